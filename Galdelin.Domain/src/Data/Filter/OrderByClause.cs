/*
 * One sort instruction: a field name and whether to sort ascending.
 */
namespace Galdelin.Domain.Data.Filter
{    
    public class OrderByClause
    {
        public string Field { get; set; }
        public bool Ascending { get; set; }
    }
}
