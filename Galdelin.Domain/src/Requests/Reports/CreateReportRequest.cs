/*
 * Report definition: a date range, a report type, filter id lists for object types, objects,
 * groups and keys, weekday and time-of-day windows, and ride options.
 */
using Galdelin.Domain.Enums.Reports;
using Galdelin.Domain.Enums.Rides;

namespace Galdelin.Domain.Requests.Reports
{
    public class CreateReportRequest : BaseRequest
    {
        public DateTime StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public EReportType ReportType { get; set; }

        /// <summary>
        /// Each filter list starts empty rather than null when the body leaves it out.
        /// </summary>
        public IList<Guid> ObjectType { get; set; } = new List<Guid>();

        public IList<Guid> Object { get; set; } = new List<Guid>();

        public IList<Guid> Group { get; set; } = new List<Guid>();

        public IList<Guid> Key { get; set; } = new List<Guid>();

        public IList<DayOfWeek> DaysOfWeek { get; set; } = new List<DayOfWeek>();

        public DateTimeOffset? StartTime { get; set; }

        public DateTimeOffset? EndTime { get; set; }

        public bool? ShouldNotResolveAddresses { get; set; }

        public IList<ERideMode> RideModes { get; set; } = new List<ERideMode>();

        public bool? StartedWithoutIgnition { get; set; }
    }
}
