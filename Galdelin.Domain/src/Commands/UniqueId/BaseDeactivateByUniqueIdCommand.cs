/*
 * Deactivate command keyed by ItemId rather than UniqueId. Message id and routing key are both
 * ItemId, and it does not implement IHasUniqueId.
 */
using MediatR;

namespace Galdelin.Domain.Commands.UniqueId
{
    public class BaseDeactivateByUniqueIdCommand : BaseCommand, IRequest<bool>
    {
        public Guid ItemId { get; set; }

        public override string MessageId => ItemId.ToString();

        public override string RoutingKey => ItemId.ToString();

        public BaseDeactivateByUniqueIdCommand(string issuedBy)
          : base(issuedBy)
        { }
    }
}
