/*
 * Lists the ways working hours can be defined.
 */
namespace Galdelin.Domain.Enums;

public enum EWorkingHoursType
{
	WEEKDAYS,
	FULLWEEK,
	CUSTOM
}
