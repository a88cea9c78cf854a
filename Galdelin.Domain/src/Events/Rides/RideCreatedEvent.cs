/*
 * Carries the full state of a ride, which is the base for RideUpdatedEvent. Start date and
 * coordinates are non-nullable, while end values, mileage and speed figures are nullable, so an
 * event can describe a ride whose end is not yet recorded.
 */
using System;

using Galdelin.Domain.Enums.Rides;

namespace Galdelin.Domain.Events.Rides
{
    public class RideCreatedEvent : BaseEvent, IHasUniqueId
    {
        public Guid UniqueId { get; set; }
        public Guid? KeyId { get; set; }
        public ERideMode RideMode { get; set; }
        public string Comments { get; set; }
        public DateTime StartDate { get; set; }
        public string StartAddress { get; set; }
        public double StartLatitude { get; set; }
        public double StartLongitude { get; set; }
        public DateTime? EndDate { get; set; }
        public double? EndLatitude { get; set; }
        public double? EndLongitude { get; set; }
        public double? Mileage { get; set; }
        public double? StartMileage { get; set; }
        public double? EndMileage { get; set; }
        public double? MaxSpeed { get; set; }
        public double? AverageSpeed { get; set; }
        /// <summary>
        /// StartEventId is required, but EndEventId may be absent together with the end values.
        /// </summary>
        public Guid StartEventId { get; set; }
        public Guid? EndEventId { get; set; }
        public ERideStatus Status { get; set; }
        public Guid? StartAddressPointOfInterest { get; set; }
        public Guid? EndAddressPointOfInterest { get; set; }
        /// <summary>
        /// The Corrected* fields sit beside the raw start and end values rather than replacing
        /// them, so both versions travel in the same event.
        /// </summary>
        public string CorrectedEndAddress { get; set; }
        public double? CorrectedEndLatitude { get; set; }
        public double? CorrectedEndLongitude { get; set; }
        public string CorrectedStartAddress { get; set; }
        public double? CorrectedStartLatitude { get; set; }
        public double? CorrectedStartLongitude { get; set; }

        public RideCreatedEvent()
        {
        }

        /// <summary>
        /// The stream is per ride, so created, updated, location and completion events for one
        /// UniqueId share "rides-{UniqueId}".
        /// </summary>
        public override string StreamId => $"rides-{UniqueId}";
        
        public override string EventCategory => "rides";
    }
}
