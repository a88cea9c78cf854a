/*
 * Extends the profile-creation request with optional LPWAN networks and an external profile id.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.DeviceProfiles.Vendors.VTracer;

public class CreateVTracerProfileRequest : CreateDeviceProfileRequest
{
    public IList<ELpWanNetworks>? ProvisionedNetworks { get; set; }
    public Guid ExternalProfileId { get; set; }
}
