/*
 * Distinguishes old and new tag kinds, pinned to values 0 and 1.
 */
namespace Galdelin.NewProofing.Sylevex.Enums;

public enum SylevexTagType
{
    Old = 0,
    New = 1
}
