using Galdelin.Domain.Enums.Reports;
using Galdelin.Domain.Enums.Rides;
using Galdelin.Domain.Responses.Reports;
using MediatR;

namespace Galdelin.Domain.Commands.Reports
{
    /// <summary>
    /// Builds a report whose item type T must implement IBaseReportItemResponse.
    /// </summary>
    public class CreateReportCommand<T> : BaseCommand, IRequest<BaseReportResponse<T>>
        where T : IBaseReportItemResponse
    {
        public CreateReportCommand(string issuedBy)
            : base(issuedBy)
        {
        }

        /// <summary>
        /// Gets or sets the start date for the report.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the end date for the report.
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets the object types to filter the report.
        /// </summary>
        public IList<Guid> ObjectType { get; set; }

        /// <summary>
        /// Gets or sets the objects to filter the report.
        /// </summary>
        public IList<Guid> Object { get; set; }

        /// <summary>
        /// Gets or sets the groups to filter the report.
        /// </summary>
        public IList<Guid> Group { get; set; }

        /// <summary>
        /// Gets or sets the keys to filter the report.
        /// </summary>
        public IList<Guid> Key { get; set; }

        /// <summary>
        /// Gets or sets the report type.
        /// </summary>
        public EReportType ReportType { get; set; }

        /// <summary>
        /// Gets or sets the days of the week to filter the report.
        /// </summary>
        public IList<DayOfWeek> DaysOfWeek { get; set; }

        /// <summary>
        /// Gets or sets the start time for the report.
        /// </summary>
        public DateTimeOffset? StartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time for the report.
        /// </summary>
        public DateTimeOffset? EndTime { get; set; }

        /// <summary>
        /// Gets or sets the ride modes to filter the report.
        /// </summary>
        public IList<ERideMode> RideModes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to include rides that started without ignition.
        /// </summary>
        public bool? StartedWithoutIgnition { get; set; }

        /// <summary>
        /// Message id and route are the report type name, so all reports of one type share both.
        /// </summary>
        public override string MessageId => ReportType.ToString();

        public override string RoutingKey => ReportType.ToString();
    }
}
