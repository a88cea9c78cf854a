/*
 * Describes one installation for activation: its id and account, the metadata field values, and
 * the device and service involved, each held in its own class.
 */
using Galdelin.Domain.Responses.Fields;

namespace Galdelin.Domain.Responses.Activations;

public class ActivationInstallationInfo
{
    public string InstallationId { get; set; }
    /// <summary>
    /// Metadata is null until assigned; each entry pairs a Field string and a Value string with a
    /// FieldResponse.
    /// </summary>
    public IList<ActivationObjectInfo> Metadata { get; set; }
    public DeviceInstallationInfo DeviceInfo { get; set; }
    public ServiceInstallationInfo ServiceInfo { get; set; }
    public Guid AccountId { get; set; }
}

public class ActivationObjectInfo
{
    public string Field { get; set; }
    public string Value { get; set; }
    public FieldResponse FieldInfo { get; set; }
}

public class DeviceInstallationInfo
{
    public Guid UniqueId { get; set; }
    public string Name { get; set; }
    public string SerialNumber { get; set; }
    public string DeviceTypeName { get; set; }
    public Guid DeviceTypeUniqueId { get; set; }
}

public class ServiceInstallationInfo
{
    public Guid UniqueId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
}
