/*
 * Lists the states of a white label, with NONE as the default.
 */
namespace Galdelin.Domain.Enums.WhiteLabels;

public enum EWhiteLabelStatus
{
    NONE,
    CREATED,
    READY
}
