/*
 * Input for starting an installation for a user, with its type and optional current device,
 * previous device and previous installation ids.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.Installations;

public class CreateInstallationRequest : BaseRequest
{
    public string Name { get; set; } = default!;
    public Guid UserId { get; set; }
    public EInstallationType InstallationType { get; set; }
    public Guid? DeviceId { get; set; }
    public Guid? PreviousDeviceId { get; set; }
    public Guid? PreviousInstallationId { get; set; }
}
