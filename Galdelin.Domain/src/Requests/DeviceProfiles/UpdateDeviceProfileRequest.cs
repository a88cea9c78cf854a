/*
 * Serves as the abstract base for vendor-specific profile updates, holding name, description,
 * device type, IO mappings and the target UniqueId. Only the VTracer and Cellocator subclasses can
 * be instantiated.
 */
using System.Text.Json.Serialization;
using Galdelin.Domain.Requests.DeviceProfiles.Vendors.Cellocator;
using Galdelin.Domain.Requests.DeviceProfiles.Vendors.VTracer;
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.DeviceProfiles;

/// <summary>
/// These attributes let System.Text.Json serialize a base-typed reference with the subtype's own
/// properties; because no type discriminator is given, it cannot deserialize into this abstract
/// type.
/// </summary>
[JsonDerivedType(typeof(UpdateVTracerProfileRequest))]
[JsonDerivedType(typeof(UpdateCellocatorProfileRequest))]
public abstract class UpdateDeviceProfileRequest : BaseRequest, IHasUniqueId
{
    public string? Name { get; set; }
    public string? Description { get; set; }
    public Guid? DeviceTypeId { get; set; }
    /// <summary>
    /// The collection expression starts the mappings empty rather than null.
    /// </summary>
    public IList<DeviceIoMappingRequest> Mappings { get; set; } = [];
    public Guid UniqueId { get; set; }
}
