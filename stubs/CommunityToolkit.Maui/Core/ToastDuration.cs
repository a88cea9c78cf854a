// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
namespace CommunityToolkit.Maui.Core;

/// <summary>How long a toast stays on screen.</summary>
public enum ToastDuration
{
    Short,
    Long,
}
