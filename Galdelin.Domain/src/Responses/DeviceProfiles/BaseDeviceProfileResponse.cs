/*
 * Base shape for device profiles. The JsonDerivedType attributes register the Cellocator and
 * VTracer subclasses, so System.Text.Json writes their extra properties when a value is serialized
 * as this base type. No type discriminator is set, so the JSON carries no type tag. A new vendor
 * subclass needs its own attribute here.
 */
using System.Text.Json.Serialization;
using Galdelin.Domain.Responses.DeviceProfiles.Vendors.Cellocator;
using Galdelin.Domain.Responses.DeviceProfiles.Vendors.VTracer;

namespace Galdelin.Domain.Responses.DeviceProfiles;

[JsonDerivedType(typeof(CellocatorProfileResponse))]
[JsonDerivedType(typeof(VTracerProfileResponse))]
public class BaseDeviceProfileResponse : BaseResponse, IHasUniqueId
{
    public BaseDeviceProfileResponse()
    {
    }

    public Guid UniqueId { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public Guid? DeviceTypeId { get; set; }
    /// <summary>
    /// Starts as an empty list, so it is not null after construction.
    /// </summary>
    public IList<DeviceIoMappingResponse> Mappings { get; set; } = new List<DeviceIoMappingResponse>();
}
