/*
 * Summarises a device's profile by serial number and device-type name; its IO mappings start as an
 * empty list.
 */
namespace Galdelin.Domain.Responses.DeviceProfiles;

public class DeviceProfileInfoResponse
{
    public Guid UniqueId { get; set; }
    public string SerialNumber { get; set; }
    public string Name { get; set; }
    public string DeviceType { get; set; }

    public IList<DeviceIoMappingResponse> Mappings { get; set; } = new List<DeviceIoMappingResponse>();
}
