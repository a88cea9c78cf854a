/*
 * Lists the profile configuration kinds, with explicit values 0 and 1.
 */
namespace Galdelin.Domain.Enums;

public enum EProfileConfigurationType
{
	Common = 0,
	Immobiliser = 1
}
