/*
 * Enumerates field kinds; with no explicit values, TEXT is zero and the default.
 */
namespace Galdelin.NewProofing.Enums
{
	public enum EFieldType
	{
		TEXT, NUMBER, DATE, NL_LICENSE_PLATE
	}
}
