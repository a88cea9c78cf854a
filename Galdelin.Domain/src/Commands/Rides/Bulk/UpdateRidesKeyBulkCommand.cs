/*
 * Command setting one key, or a null KeyId, on every ride id listed for an account. Rides starts
 * empty.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Rides.Bulk
{
    public class UpdateRidesKeyBulkCommand : BaseCommand, IRequest<bool>
    {
        public Guid? KeyId { get; set; }

        public Guid AccountId { get; set; }

        public IList<Guid> Rides { get; set; } = new List<Guid>();

        public UpdateRidesKeyBulkCommand(string issuedBy)
            : base(issuedBy)
        { }

        public override string MessageId => Guid.NewGuid().ToString();

        /// <summary>
        /// Commands are routed by the key value, not by the rides they touch.
        /// </summary>
        public override string RoutingKey => KeyId.ToString();
    }
}
