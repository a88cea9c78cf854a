/*
 * Wraps a settable list of report items, where T must implement IBaseReportItemResponse.
 */
namespace Galdelin.Domain.Responses.Reports
{
    public interface IBaseReportItemListResponse<T> where T : IBaseReportItemResponse
    {
        public IList<T> Items { get; set; }
    }    
}
