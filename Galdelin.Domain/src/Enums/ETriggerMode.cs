/*
 * Lists the input trigger modes, with NONE as the default.
 */
namespace Galdelin.Domain.Enums;

public enum ETriggerMode
{
	NONE,
	Latching,
	NonLatching,
	Ground,
	Positive
}
