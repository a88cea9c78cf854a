/*
 * Push registration input: installation id, platform, push channel, and tags defaulting to an
 * empty array.
 */
namespace Galdelin.Domain.Requests.Notifications;

public class DeviceInstallationRequest
{
    public string InstallationId { get; set; } = default!;

    public string Platform { get; set; } = default!;

    public string PushChannel { get; set; } = default!;

    public IList<string> Tags { get; set; } = Array.Empty<string>();
}
