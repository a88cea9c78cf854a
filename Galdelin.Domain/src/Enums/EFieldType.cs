/*
 * Lists the input kinds a form field can use.
 */
namespace Galdelin.Domain.Enums;

public enum EFieldType
{
	TEXT,
	NUMBER,
	DATE,
	NL_LICENSE_PLATE,
	DROPDOWN,
	RADIO
}
