/*
 * Command setting one ride mode on each ride id in Rides for an account. Rides starts as an empty
 * list.
 */
using Galdelin.Domain.Enums.Rides;
using MediatR;

namespace Galdelin.Domain.Commands.Rides.Bulk
{
    public class UpdateRidesModeBulkCommand : BaseCommand, IRequest<bool>
    {
        public ERideMode RideMode { get; set; }

        public Guid AccountId { get; set; }

        public IList<Guid> Rides { get; set; } = new List<Guid>();

        public UpdateRidesModeBulkCommand(string issuedBy)
            : base(issuedBy)
        { }

        public override string MessageId => Guid.NewGuid().ToString();

        /// <summary>
        /// Routing uses the enum's name, so every command with the same mode shares one routing
        /// key.
        /// </summary>
        public override string RoutingKey => RideMode.ToString();
    }
}
