/*
 * Lists the repeat frequencies, with None set to -1, so the default of 0 is Daily.
 */
namespace Galdelin.Domain.Enums;

public enum EFrequency
{
	Daily,
	Weekly,
	Monthly,
	None = -1
}
