/*
 * Adds the same VTracer networks and external profile id to the abstract update request.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.DeviceProfiles.Vendors.VTracer;

public class UpdateVTracerProfileRequest : UpdateDeviceProfileRequest
{
    public IList<ELpWanNetworks>? ProvisionedNetworks { get; set; }
    public Guid ExternalProfileId { get; set; }
}
