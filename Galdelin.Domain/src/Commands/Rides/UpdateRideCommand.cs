/*
 * Command editing one ride, found by UniqueId within an account and object. It carries the ride's
 * key, mode, comments, start and end points of interest, and corrected start and end addresses
 * with coordinates.
 */
using Galdelin.Domain.Enums.Rides;
using MediatR;

namespace Galdelin.Domain.Commands.Rides
{
    public class UpdateRideCommand : BaseCommand, IRequest<bool>, IHasUniqueId
    {
        public Guid UniqueId { get; set; }

        public Guid? KeyId { get; set; }

        public ERideMode RideMode { get; set; }

        public string Comments { get; set; }

        public Guid? StartAddressPointOfInterest { get; set; }

        public Guid? EndAddressPointOfInterest { get; set; }

        public string CorrectedEndAddress { get; set; }

        public double? CorrectedEndLatitude { get; set; }

        public double? CorrectedEndLongitude { get; set; }

        public string CorrectedStartAddress { get; set; }

        public double? CorrectedStartLatitude { get; set; }

        public double? CorrectedStartLongitude { get; set; }

        public Guid AccountId { get; set; }

        public Guid ObjectId { get; set; }

        public UpdateRideCommand(string issuedBy)
            : base(issuedBy)
        {
        }

        public override string MessageId => Guid.NewGuid().ToString();

        /// <summary>
        /// Updates for one ride share this routing key, while MessageId is new on each read.
        /// </summary>
        public override string RoutingKey => UniqueId.ToString();
    }
}
