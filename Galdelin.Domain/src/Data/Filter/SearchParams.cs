/*
 * Paging, sorting, where-clause and filter inputs for a search. Every member is nullable and stays
 * null when not supplied.
 */
using System.Collections.Generic;

namespace Galdelin.Domain.Data.Filter
{
    public class SearchParams
    {
        public int? Page { get; set; }
        public IEnumerable<OrderByClause> OrderBy { get; set; }
        public IEnumerable<WhereClause> Where { get; set; }
        public IEnumerable<FilterField> Filters { get; set; }
        public int? ItemsPerPage {get;set;}
    }
}
