/*
 * Request shapes for creating a device profile: an abstract base holding the name, description,
 * device type and input/output mappings, which vendor subclasses extend, and the per-mapping
 * entry.
 */
using System.Text.Json.Serialization;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.DeviceProfiles.Vendors.Cellocator;
using Galdelin.Domain.Requests.DeviceProfiles.Vendors.VTracer;

namespace Galdelin.Domain.Requests.DeviceProfiles;

/// <summary>
/// Lets System.Text.Json write a value typed as this abstract class with the properties of its
/// actual vendor subclass.
/// </summary>
[JsonDerivedType(typeof(CreateVTracerProfileRequest))]
[JsonDerivedType(typeof(CreateCellocatorProfileRequest))]
public abstract class CreateDeviceProfileRequest : BaseRequest
{
    public string Name { get; set; } = default!;
    public string? Description { get; set; }
    public Guid DeviceTypeId { get; set; }
    public IList<DeviceIoMappingRequest> Mappings { get; set; } = new List<DeviceIoMappingRequest>();
}

public class DeviceIoMappingRequest
{
    public long DataPointId { get; set; }

    public long IdentifierId { get; set; }

    public ETriggerMode? TriggerMode { get; set; }

    public bool? IsInverted { get; set; }

    public string? DynamicFields { get; set; }

    public string? Formula { get; set; }
}
