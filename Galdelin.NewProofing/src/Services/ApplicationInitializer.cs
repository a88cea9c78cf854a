using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.Extensibility;

namespace Galdelin.NewProofing.Services;

/// <summary>
/// Stamps every telemetry item with the app's role and version, so the installer's logs can be
/// told apart from the other clients'.
/// </summary>
public class ApplicationInitializer : ITelemetryInitializer
{
    private static readonly System.Reflection.AssemblyName App = typeof(ApplicationInitializer).Assembly.GetName();

    public void Initialize(ITelemetry telemetry)
    {
        telemetry.Context.Cloud.RoleName = App.Name;
        telemetry.Context.Component.Version = App.Version?.ToString();
    }
}
