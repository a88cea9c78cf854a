/*
 * Update counterpart of the subscription create input, with the same plan fields plus a UniqueId.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Id;
using Galdelin.Domain.Requests.AlarmDesk;

namespace Galdelin.Domain.Requests.Subscriptions
{
    public class UpdateSubscriptionRequest : BaseUpdateRequest, IHasUniqueId
    {
        public string Name { get; set; }
        public string Details { get; set; }

        public ESubscriptionType SubscriptionType { get; set; }
        public EContractTerm ContractTerm { get; set; }

        /// <summary>
        /// As ushort, month counts range from 0 to 65535, so a negative JSON number fails to bind.
        /// </summary>
        public ushort ProlongationInMonths { get; set; }

        public ushort TerminationInMonths { get; set; }

        public ECurrency Currency { get; set; }

        public double ValuePerMonth { get; set; }

        public Guid ServiceId { get; set; }

        public Guid UniqueId { get; set; }

        /// <summary>
        /// DeviceTypes starts empty when omitted, unlike AlarmsConfiguration, which stays null.
        /// </summary>
        public IList<Guid> DeviceTypes { get; set; } = new List<Guid>();

        public AlarmConfigurations AlarmsConfiguration { get; set; }
    }
}
