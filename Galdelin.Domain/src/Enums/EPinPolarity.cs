/*
 * Lists pin polarities, regular or inverted.
 */
namespace Galdelin.Domain.Enums;

public enum EPinPolarity
{
	REGULAR,
	INVERTED
}
