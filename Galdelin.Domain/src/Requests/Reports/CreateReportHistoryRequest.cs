/*
 * Pairs a report definition with an optional unique id.
 */
namespace Galdelin.Domain.Requests.Reports
{
    public class CreateReportHistoryRequest : BaseRequest
    {
        public Guid? UniqueId { get; set; }
        public CreateReportRequest ReportDefinition { get; set; }
    }
}
