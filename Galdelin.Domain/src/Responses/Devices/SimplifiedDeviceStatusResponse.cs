/*
 * Resembles the requested side of DeviceStatusResponse, but the requesting and reporting users are
 * referenced by Guid instead of as user objects.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.Devices;

namespace Galdelin.Domain.Responses.Devices;

public class SimplifiedDeviceStatusResponse : BaseSimplifiedDeviceStatusResponse
{
    public SimplifiedDeviceStatusResponse()
    {
    }

    public DateTime? Requested { get; set; }
    public string? Value { get; set; }
    public Guid? RequestedUser { get; set; }

    public Guid? ReportedUser { get; set; }
}
