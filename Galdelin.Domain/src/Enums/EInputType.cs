/*
 * Lists the wet or dry input kinds. A type of the same name exists in Modules.Steps.
 */
namespace Galdelin.Domain.Enums;

public enum EInputType
{
	WET,
	DRY
}
