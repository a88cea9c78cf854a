/*
 * Error codes for the command scheduler, given explicit values from 0 to 2.
 */
namespace Galdelin.Domain.Enums;

public enum ECommandSchedulerErrorTypes
{
	NONE = 0,
	DEVICE_NOT_CONNECTED = 1,
	MESSAGE_NOT_SENT = 2
}
