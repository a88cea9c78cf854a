/*
 * Carries a device manufacturer's Guid identity and name on top of BaseResponse; the explicit
 * constructor is empty.
 */
using Galdelin.Domain.Responses;

namespace Galdelin.Domain.Responses.DeviceManufacturers;

public class DeviceManufacturerResponse : BaseResponse
{
    public DeviceManufacturerResponse()
    {
    }

    public Guid UniqueId { get; set; }
    public string ManufacturerName { get; set; }
}
