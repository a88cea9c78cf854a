/*
 * MediatR request, answered with a bool, that carries what an activation portal order supplies for
 * one device: company and contact details, alarm persons, the installation request, bank data, the
 * activation code and the subscription. RoutingKey is the DeviceId.
 */
using Galdelin.Domain.Requests.ActivationPortal;
using Galdelin.Domain.Requests.Installations;
using Galdelin.Domain.Requests.Subscriptions;
using MediatR;

namespace Galdelin.Domain.Commands.ActivationPortal
{
    public class EnsureAccountAndCreateSubscriptionForDeviceCommand : BaseCommand, IRequest<bool>
    {
        public bool IsPrivateOrder { get; set; }
        public CompanyInfo CompanyInfo { get; set; }
        public ContactInfo UserInfo { get; set; }
        /// <summary>
        /// Starts as an empty list, so a sender that adds no alarm persons still passes a non-null
        /// list.
        /// </summary>
        public IList<ContactInfo> AlarmPersons { get; set; } = new List<ContactInfo>();
        public CreateInstallationRequest InstallationRequest { get; set; }
        public Guid SubscriptionId { get; set; }
        public Guid? AccountId { get; set; }
        public string AccountHolderName { get; set; }
        public string BankAccountNumber { get; set; }
        public string ActivationCode { get; set; }
        public Guid DeviceId { get; set; }
        public Guid InstallationId { get; set; }

        public EnsureAccountAndCreateSubscriptionForDeviceCommand(string issuedBy) : base(issuedBy)
        { }

        /// <summary>
        /// Deterministic: the two GUIDs are joined with no separator, giving 36 plus 36 = 72
        /// characters, so resending the same device and subscription yields the same MessageId.
        /// </summary>
        public override string MessageId => $"{DeviceId.ToString()}{SubscriptionId}";
        public override string RoutingKey => DeviceId.ToString();
    }
}
