/*
 * Command that asks a MediatR handler for a bool result for the item with UniqueId. Both its
 * MessageId and its RoutingKey are that id's string form.
 */
using MediatR;

namespace Galdelin.Domain.Commands
{
    /// <summary>
    /// Base activate command class.
    /// </summary>
    public class BaseActivateCommand : BaseCommand, IRequest<bool>, IHasUniqueId
    {
        public Guid UniqueId { get; set; }

        public override string MessageId => UniqueId.ToString();

        public override string RoutingKey => UniqueId.ToString();

        public BaseActivateCommand(string issuedBy)
            : base(issuedBy)
        { }
    }
}
