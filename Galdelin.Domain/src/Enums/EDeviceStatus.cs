/*
 * Holds two enums: the lifecycle states of a device and the keys for named device status values.
 */
namespace Galdelin.Domain.Enums;

public enum EDeviceStatus
{
	STOCK,
	ACTIVE,
	PENDING_ACTIVATION,
	PENDING_DEACTIVATION,
	DEACTIVATED,
	ERROR
}

/// <summary>
/// Members count up from NONE at 0, so inserting a member shifts the numbers of the members after
/// it.
/// </summary>
public enum EDeviceStatusKey
{
	NONE,
	IMMOBILIZER,
	IGNITION,
	ALARM,
	PANIC_BUTTON,
	EXTERNAL_VOLTAGE_HIGH,
	BATTERY_DISCONNECTED,
	EXTERNAL_VOLTAGE,
    IS_OPERATING,
    IS_FORWARD_PTO_RUNNING,
    IS_REAR_PTO_RUNNING,
    TAG_ACTIVATION_DATE,
	KEY
}
