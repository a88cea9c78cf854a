/*
 * One page of items with a continuation token and a total count. Data is a public field that
 * starts as an empty list.
 */
using System.Collections.Generic;

namespace Galdelin.Domain.Data.Cosmos
{
    public class PagedDataSet<T>
    {
        public string ContinuationToken { get; set; }

        public int Total { get; set; }

        public IEnumerable<T> Data = new List<T>();
    }
}
