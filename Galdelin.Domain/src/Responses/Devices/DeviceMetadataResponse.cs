/*
 * Holds one metadata value on a device, with the reporting user and the field as full objects; the
 * Simplified variants carry only their Guids.
 */
using Galdelin.Domain.Responses.Accounts.Users;
using Galdelin.Domain.Responses.Fields;

namespace Galdelin.Domain.Responses.Devices;

public class DeviceMetadataResponse
{
    public DeviceMetadataResponse()
    {
    }

    public DateTime ReportedOn { get; set; }
    public SimplifiedUserResponse ReportedBy { get; set; }
    public FieldResponse Field { get; set; }
    public string Value { get; set; }
    public string InformationType { get; set; }
}
