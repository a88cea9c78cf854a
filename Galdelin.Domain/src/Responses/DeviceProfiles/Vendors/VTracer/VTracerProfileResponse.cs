/*
 * Adds network names to the base profile; the list is null unless set.
 */
namespace Galdelin.Domain.Responses.DeviceProfiles.Vendors.VTracer;

public class VTracerProfileResponse : BaseDeviceProfileResponse
{
    public VTracerProfileResponse() { }
    public IList<string> ProvisionedNetworks { get; set; }
}
