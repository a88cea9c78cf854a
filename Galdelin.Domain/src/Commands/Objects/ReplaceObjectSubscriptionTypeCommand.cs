/*
 * Command telling a bool-returning handler to change the subscription of the object with UniqueId.
 * It names the device, subscription, service and new subscription type.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Objects
{
    public class ReplaceObjectSubscriptionTypeCommand : BaseCommand, IRequest<bool>, IHasUniqueId
    {
        public Guid UniqueId { get; set; }

        public Guid DeviceId { get; set; }

        public Guid SubscriptionId { get; set; }

        public Guid ServiceId { get; set; }

        public Guid SubscriptionTypeId { get; set; }

        public ReplaceObjectSubscriptionTypeCommand()
            : base(string.Empty)
        { }
        public ReplaceObjectSubscriptionTypeCommand(string issuedBy)
            : base(issuedBy)
        {
        }

        public override string MessageId => Guid.NewGuid().ToString();

        /// <summary>
        /// Commands for the same object share this routing key, while MessageId is new on each
        /// read.
        /// </summary>
        public override string RoutingKey => UniqueId.ToString();
    }
}
