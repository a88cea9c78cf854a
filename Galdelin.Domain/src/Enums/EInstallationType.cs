/*
 * Lists the kinds of installation job, with NEW as the default.
 */
namespace Galdelin.Domain.Enums;

public enum EInstallationType
{
	NEW,
	REPLACEMENT,
	MOVE,
	UNINSTALL,
	RECERTIFICATION,
	MALFUNCTION_CHECK,
	MIGRATION
}
