/*
 * One page of results with a row count and filter options. Both lists start empty rather than
 * null.
 */
using System.Collections.Generic;

namespace Galdelin.Domain.Data.Filter
{
    public class PagedResult<T>
    {
        public int RowCount { get; set; }
        public IEnumerable<T> Results { get; set; } = new List<T>();
        public IEnumerable<FilterOption> Filters { get; set; } = new List<FilterOption>();
    }
}
