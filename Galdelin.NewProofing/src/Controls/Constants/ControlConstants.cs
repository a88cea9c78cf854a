namespace Galdelin.NewProofing.Controls.Constants;

internal static class ControlConstants
{
    // Default sizes and spacing
    public const double DefaultBoxSize = 50;
    /// <summary>
    /// Dot size stays below the 50 box size so the dot fits inside a box.
    /// </summary>
    public const double DefaultDotSize = 20;
    public const double DefaultBoxSpacing = 5;
    public const int DefaultPINLength = 4;

    // Default colours as static property
    public static Color DefaultColor = Colors.Black;
    public static Color DefaultBoxBackgroundColor = Colors.Transparent;
}
