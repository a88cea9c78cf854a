/*
 * Lists the currencies, with NONE as the default of 0.
 */
namespace Galdelin.Domain.Enums;

public enum ECurrency
{
    NONE,
    EUR,
    USD
}
