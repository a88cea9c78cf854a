/*
 * Filter key and label with an optional type; equality compares only Key.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Data.Filter
{
    public class FilterField : KeyObject
    {
        public EFilterType? Type { get; set; }
    }
}
