/*
 * Lists the lifecycle states of an object, with PENDING as the default.
 */
namespace Galdelin.Domain.Enums;

public enum EObjectStatus
{
    PENDING,
    ACTIVE,
    PENDING_ACTIVATION,
    PENDING_DEACTIVATION,
    DEACTIVATED,
    ERROR
}
