/*
 * Lists the payment methods, with Invoice as the default.
 */
namespace Galdelin.Domain.Enums;

public enum EPaymentMethod
{
    Invoice,
    AutomaticCollection
}
