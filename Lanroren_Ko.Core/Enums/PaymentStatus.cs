/*
 * Lists payment states; Pending is 0, so it is the default value.
 */
namespace Lanroren_Ko.Core.Enums
{
    public enum PaymentStatus
    {
        Pending,
        Cancelled,
        Success,
    }
}
