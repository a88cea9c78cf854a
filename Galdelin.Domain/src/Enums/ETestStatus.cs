/*
 * Lists the states of a test, with NONE as the default.
 */
namespace Galdelin.Domain.Enums;

public enum ETestStatus
{
	NONE,
	RUNNING,
	SUCCEEDED,
	FAILED
}
