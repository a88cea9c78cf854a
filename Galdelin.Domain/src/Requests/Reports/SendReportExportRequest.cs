/*
 * One-off export of a report definition, in a chosen format, to a single email address.
 */
using Galdelin.Domain.Enums.Reports;

namespace Galdelin.Domain.Requests.Reports
{
    public class SendReportExportRequest
    {
        public CreateReportRequest ReportDefinition { get; set; }

        public string EmailAddress { get; set; }

        public EReportExportType ExportType { get; set; }
    }
}
