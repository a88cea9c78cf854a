/*
 * Update counterpart of the schedule create input; it has no account id, and its UniqueId is
 * non-nullable rather than optional.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Enums.Reports;
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.Reports
{
    public class UpdateReportScheduleRequest : BaseUpdateRequest, IHasUniqueId
    {
        public Guid UniqueId { get; set; }

        public CreateReportRequest ReportDefinition { get; set; }

        /// <summary>
        /// Null when omitted, since this list has no initializer.
        /// </summary>
        public List<string> Recipients { get; set; }

        public string Body { get; set; }

        public EFrequency DeliveryFrequencyType { get; set; }

        public TimeOnly? DeliveryTime { get; set; }

        public EAccountStatus Status { get; set; }

        public EReportExportType ExportType { get; set; }
    }
}
