/*
 * One condition: a field, a value, an optional filter type and a second value.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Data.Filter
{
    public class WhereClause
    {
        public string Field { get; set; }
        public object Value { get; set; }
        public EFilterType? Type { get; set; }
        public object Value2 { get; set; }
    }
}
