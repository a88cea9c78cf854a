/*
 * Lists the states of a subscription, with None as the default.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Enums
{
	public enum ESubscriptionStatus
	{
		None,
		Active,
		PendingCancellation,
		Cancelled,
		WhiteLabelPendingUserActivation
	}
}
