/*
 * Lists the states an alarm moves through, with Created as the default.
 */
namespace Galdelin.Domain.Enums
{
	public enum EAlarmStatus
	{
		Created,
		Delayed,
		Resolved
	}
}
