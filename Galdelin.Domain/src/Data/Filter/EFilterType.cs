/*
 * Lists the ways a filter compares values: partial match, exact value or range.
 */
namespace Galdelin.Domain.Data.Filter;

public enum EFilterType
{
    PartialMatch,
    ExactValue,
    Range
}
