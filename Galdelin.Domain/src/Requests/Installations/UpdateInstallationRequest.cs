/*
 * Tracks an installation in progress: the current step, the chosen account, device type, device,
 * object type, service and object, an embedded object update, free-form information blocks, device
 * modules, white label, test, previous device, and an optional new account to create. UniqueId
 * names the target.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Id;
using Galdelin.Domain.Requests.Objects;

namespace Galdelin.Domain.Requests.Installations;

public class UpdateInstallationRequest : BaseUpdateRequest, IHasUniqueId
{
    public string Name { get; set; } = default!;
    public Guid UniqueId { get; set; }
    public Guid UserId { get; set; }
    public string? CurrentStep { get; set; }
    public Guid? AccountId { get; set; }
    public Guid? DeviceTypeId { get; set; }
    public Guid? DeviceId { get; set; }
    public Guid? ObjectTypeId { get; set; }
    public Guid? ServiceId { get; set; }
    public Guid? ObjectId { get; set; }
    public UpdateObjectRequest? ObjectRequest { get; set; }
    /// <summary>
    /// These three are typed as object, so System.Text.Json reads any JSON value here as a
    /// JsonElement.
    /// </summary>
    public object? ObjectInformation { get; set; }
    public object? InstallationInformation { get; set; }
    public object? ServiceInformation { get; set; }
    public IList<Guid>? DeviceModules { get; set; }
    public Guid? WhiteLabelId { get; set; }
    public Guid? InstallationTestId { get; set; }
    public EInstallationType InstallationType { get; set; }
    public Guid? PreviousDeviceId { get; set; }
    public CreateInstallationAccountRequest? CreateAccountRequest { get; set; }
}
