/*
 * Command asking a bool-returning handler to set CO2 emissions for the ride with RideId. Routing
 * uses UniqueId, and MessageId is new on each read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Rides
{
    public class SetCO2EmissionsForRideCommand : BaseCommand, IRequest<bool>
    {
        public Guid UniqueId { get; set; }

        public long RideId { get; set; }

        public SetCO2EmissionsForRideCommand(string issuedBy)
            : base(issuedBy)
        {
        }

        public override string MessageId => Guid.NewGuid().ToString();

        public override string RoutingKey => UniqueId.ToString();
    }
}
