/*
 * Adds status, device type, ignition and immobilizer flags, the SIM card and a profile id to the
 * basic device information. Nullable members stay null when unknown, and the profile is referenced
 * only by its Guid.
 */
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.Domain.Responses.SimCards;

namespace Galdelin.Domain.Responses.Devices;

public class SimplifiedDeviceResponse : BasicDeviceInformationResponse
{
    public SimplifiedDeviceResponse()
    {
    }

    public string Status { get; set; }
    public SimplifiedDeviceTypeResponse? DeviceType { get; set; }
    public bool? IgnitionOn { get; set; }
    public bool? ImmobilizerOn { get; set; }

    public SimCardResponse? SimCard { get; set; }
    public Guid? DeviceProfileId { get; set; }

}
