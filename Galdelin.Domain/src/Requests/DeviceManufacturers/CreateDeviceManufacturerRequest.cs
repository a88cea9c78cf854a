/*
 * Carries only the manufacturer name for creation.
 */
namespace Galdelin.Domain.Requests.DeviceManufacturers;

public class CreateDeviceManufacturerRequest : BaseRequest
{
    public string? ManufacturerName { get; set; }
}
