/*
 * Device update extended with dynamic-field metadata and a patch flag defaulting to true.
 */
using Galdelin.Domain.Requests.Objects;

namespace Galdelin.Domain.Requests.Devices;

public class MigrationUpdateDeviceRequest : UpdateDeviceRequest
{
    public IList<DynamicFieldValue>? Metadata { get; set; }
    public bool? DoPatchUpdate { get; set; } = true;
}
