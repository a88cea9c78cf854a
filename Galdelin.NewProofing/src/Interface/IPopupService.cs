/*
 * Shows CommunityToolkit popups, either without waiting or awaiting a boolean result.
 */
using CommunityToolkit.Maui.Views;

namespace Galdelin.NewProofing.Interface;

public interface IPopupService
{
    void ShowPopup(Popup popup);

    Task<bool> ShowResultPopup(Popup popup);
}
