/*
 * Pairs a device type with an optional default profile and optional CanFile name, path and content
 * type; ObjectTypeResponse holds a list of these.
 */
using Galdelin.Domain.Responses.DeviceProfiles;
using Galdelin.Domain.Responses.DeviceTypes;

namespace Galdelin.Domain.Responses.ObjectTypes;

public class DeviceTypeProfileResponse
{
    public DeviceTypeResponse DeviceType { get; set; }

    public BaseDeviceProfileResponse? DefaultProfile { get; set; }

    public string? CanFileName { get; set; }

    public string? CanFilePath { get; set; }

    public string? CanFileContentType { get; set; }
}
