/*
 * Lists the focus animation choices a control can use, including none.
 */
namespace Galdelin.NewProofing.Controls.Enums;

public enum FocusAnimationType
{
    None,
    ZoomInOut,
    ScaleUp
}
