/*
 * Lists civil statuses; with no explicit values, they take 0 to 4 in order.
 */
using System;

namespace Lanroren_Ko.Core.Enums
{
    public enum CivilStatus
    {
        Single,
        Married,
        Widowed,
        Divorced,
        Separated
    }
}
