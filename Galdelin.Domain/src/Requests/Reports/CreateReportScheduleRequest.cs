/*
 * Schedule for emailing a report: account, definition, recipient addresses, body text, delivery
 * frequency and time of day, status and export format.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Enums.Reports;

namespace Galdelin.Domain.Requests.Reports
{
    public class CreateReportScheduleRequest : BaseRequest
    {
        public Guid AccountUniqueId { get; set; }

        public Guid? UniqueId { get; set; }

        public CreateReportRequest ReportDefinition { get; set; }

        /// <summary>
        /// Unlike the report filter lists, Recipients has no initializer, so it is null when the
        /// body omits it.
        /// </summary>
        public List<string> Recipients { get; set; }

        public string Body { get; set; }

        public EFrequency DeliveryFrequencyType { get; set; }

        public TimeOnly? DeliveryTime { get; set; }

        public EAccountStatus Status { get; set; }

        public EReportExportType ExportType { get; set; }
    }
}
