/*
 * Ride search filters added to SearchParams: group, object type, object and key id lists, ride
 * mode, a date range, and ignition and driver flags.
 */
using Galdelin.Domain.Data.Filter;
using Galdelin.Domain.Enums.Rides;

namespace Galdelin.Domain.Requests.Rides
{
    public class ObjectRidesSearchParams : SearchParams
    {
        /// <summary>
        /// These lists have no initializer, so they stay null when the body omits them.
        /// </summary>
        public IList<Guid> Groups { get; set; }
        public IList<Guid> ObjectTypes { get; set; }
        public IList<Guid> Objects { get; set; }
        public ERideMode? RideMode { get; set; }
        public bool IncludeRidesWithoutDriver { get; set; }
        public IList<Guid> Keys { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool? StartedWithoutIgnition { get; set; }
    }
}
