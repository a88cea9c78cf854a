/*
 * Command that asks a MediatR handler for a bool result for the item with UniqueId. MessageId and
 * RoutingKey both use that id, so repeats for one item share them.
 */
using MediatR;

namespace Galdelin.Domain.Commands
{
    /// <summary>
    /// Base deactivate command class.
    /// </summary>
    public class BaseDeactivateCommand : BaseCommand, IRequest<bool>, IHasUniqueId
    {
        public Guid UniqueId { get; set; }

        public override string MessageId => UniqueId.ToString();

        public override string RoutingKey => UniqueId.ToString();

        public BaseDeactivateCommand(string issuedBy)
          : base(issuedBy)
        { }
    }
}
