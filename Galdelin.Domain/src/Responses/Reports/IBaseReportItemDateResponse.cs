/*
 * Extends the base report item contract so that each item carries a required, non-nullable date.
 */
using Galdelin.Domain.Responses.Reports;

namespace Galdelin.Domain.Responses.Reports
{
    public interface IBaseReportItemDateResponse : IBaseReportItemResponse
    {
        DateTime Date { get; set; }
    }
}
