/*
 * Lists the states of an installation, with IN_PROGRESS as the default.
 */
namespace Galdelin.Domain.Enums;

public enum EInstallationStatus
{
	IN_PROGRESS,
	COMPLETED,
	FAILED
}
