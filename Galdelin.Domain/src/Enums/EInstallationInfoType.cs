/*
 * Lists the kinds of installation information.
 */
namespace Galdelin.Domain.Enums;

public enum EInstallationInfoType
{
	OBJECT,
	INSTALLATION,
	SERVICE,
	METADATA
}
