/*
 * Edits one ride: its key, mode and comments, start and end points of interest, and corrected
 * start and end addresses with coordinates.
 */
using Galdelin.Domain.Enums.Rides;
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.Rides
{
    public class UpdateRideRequest : BaseUpdateRequest, IHasUniqueId
    {
        public Guid UniqueId { get; set; }

        public Guid? KeyId { get; set; }

        public ERideMode RideMode { get; set; }

        public string Comments { get; set; }

        public Guid? StartAddressPointOfInterest { get; set; }

        public Guid? EndAddressPointOfInterest { get; set; }

        /// <summary>
        /// Each corrected address has its own nullable latitude and longitude, so the text and the
        /// position can be sent separately.
        /// </summary>
        public string CorrectedEndAddress { get; set; }

        public double? CorrectedEndLatitude { get; set; }

        public double? CorrectedEndLongitude { get; set; }

        public string CorrectedStartAddress { get; set; }

        public double? CorrectedStartLatitude { get; set; }

        public double? CorrectedStartLongitude { get; set; }
    }
}
