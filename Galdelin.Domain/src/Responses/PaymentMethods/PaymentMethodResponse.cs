/*
 * Payment method as an EnumResponse subtype with no members of its own.
 */
namespace Galdelin.Domain.Responses.PaymentMethods;

public class PaymentMethodResponse : EnumResponse
{
}
