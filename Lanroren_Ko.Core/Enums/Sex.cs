/*
 * Lists two values; Male is 0, so it is the default.
 */
namespace Lanroren_Ko.Core.Enums
{
    public enum Sex
    {
        Male,
        Female
    }
}
