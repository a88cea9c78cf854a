/*
 * Job kinds are numbered from 1, so a default zero matches no member.
 */
namespace Galdelin.NewProofing.Enums;

public enum InstallationType
{
	Installation = 1,
	Uninstall = 2,
	Malfunction = 3,
	Check = 4,
	Replace = 5,
	Move = 6,
	ReExamination = 7
}
