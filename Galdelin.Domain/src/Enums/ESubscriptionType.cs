/*
 * Lists the billing periods for a subscription, where Descriptions explain the two twelve-month
 * variants.
 */
using System.ComponentModel;

namespace Galdelin.Domain.Enums
{
    public enum ESubscriptionType
    {
        PER_MONTH,
        [Description("12 months as of the start date")]
		PER_12_MONTHS,
        /// <summary>
        /// PER_YEAR follows calendar years, while PER_12_MONTHS counts twelve months from the start
        /// date.
        /// </summary>
        [Description("Always from the 1st of the year until the last day of that year")]
		PER_YEAR,
		PRE_PAID
	}
}
