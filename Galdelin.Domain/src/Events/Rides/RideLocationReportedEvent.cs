/*
 * Reports one position sample for a ride, appended to that ride's stream.
 */
using System;

using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Rides
{
    public class RideLocationReportedEvent : BaseEvent, IHasUniqueId
    {
        public Guid UniqueId { get; set; }
        /// <summary>
        /// Date is the sample's own time, kept apart from the inherited EventDate.
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// Coordinates are nullable, so a sample may carry only an address, speed or direction.
        /// </summary>
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public string Address { get; set; }
        public ELocationProvider LocationProvider { get; set; }
        public string Direction { get; set; }
        public double? Speed { get; set; }

        public RideLocationReportedEvent()
        {
        }

        public override string StreamId => $"rides-{UniqueId}";
        
        public override string EventCategory => "rides";
    }
}
