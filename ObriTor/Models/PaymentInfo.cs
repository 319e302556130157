/*
 * Declares a payment-details model class that has no members.
 */
namespace ObriTor.Models
{
    public class PaymentInfo
    {
    }
}
