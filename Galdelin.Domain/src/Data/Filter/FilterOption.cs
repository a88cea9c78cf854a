/*
 * Filter field plus its selectable key/label options, which start as an empty list.
 */
using System.Collections.Generic;

namespace Galdelin.Domain.Data.Filter
{
    public class FilterOption : FilterField
    {
        public IEnumerable<KeyObject> Options { get; set; } = new List<KeyObject>();
    }
}
