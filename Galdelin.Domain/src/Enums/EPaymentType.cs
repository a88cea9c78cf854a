/*
 * Lists the payment timings, prepaid or postpaid.
 */
namespace Galdelin.Domain.Enums;

public enum EPaymentType
{
	PREPAID,
	POSTPAID
}
