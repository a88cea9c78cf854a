// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
namespace CommunityToolkit.Maui;

/// <summary>Start-up hook that MauiProgram calls on the builder.</summary>
public static class AppBuilderExtensions
{
    /// <summary>
    /// The stand-in has no handlers or platform services to register, so this returns the
    /// builder unchanged.
    /// </summary>
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder)
    {
        ArgumentNullException.ThrowIfNull(builder);
        return builder;
    }
}
