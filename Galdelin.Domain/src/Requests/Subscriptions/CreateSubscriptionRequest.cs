/*
 * Input for a subscription plan: type, contract term, prolongation and termination periods in
 * months, monthly price and currency, service, device types and alarm settings.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.AlarmDesk;

namespace Galdelin.Domain.Requests.Subscriptions
{
    public class CreateSubscriptionRequest : BaseRequest
    {
        public string Name { get; set; }
        public string Details { get; set; }

        public ESubscriptionType SubscriptionType { get; set; }
        public EContractTerm ContractTerm { get; set; }

        /// <summary>
        /// As ushort, each period spans 0 to 65535 months.
        /// </summary>
        public ushort ProlongationInMonths { get; set; }
        public ushort TerminationInMonths { get; set; }

        public ECurrency Currency { get; set; }

        public double ValuePerMonth { get; set; }

        public Guid ServiceId { get; set; }

        public IList<Guid> DeviceTypes { get; set; } = new List<Guid>();

        public AlarmConfigurations AlarmsConfiguration { get; set; }
    }
}
