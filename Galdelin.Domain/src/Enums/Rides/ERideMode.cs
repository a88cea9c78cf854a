/*
 * Lists the ride purposes, with NONE as the default.
 */
namespace Galdelin.Domain.Enums.Rides;

public enum ERideMode
{
	NONE,
    BUSINESS,
    PRIVATE,
    COMMUTE
}
