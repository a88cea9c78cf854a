/*
 * States for tag search, activation and deactivation, each with scan, in-progress and result
 * stages, plus shared Start and Error.
 */
namespace Galdelin.NewProofing.Sylevex.Enums;

public enum TagActivationState
{
    Start,
    ScanToSearchTag,
    SearchingTag, 
    TagFound,
    TagSearchError,
    ScanToActivateTag,
    SavingUnitCode,
    ActivatingTag,
    TagActivated,
    ScanToDeactivateTag,
    DeactivatingTag,
    TagDeactivated,
    Error
}
