/*
 * Names an output pin by long Id and device type; it has the same shape as InputPinResponse.
 */
namespace Galdelin.Domain.Responses.DeviceProfiles.Vendors.Cellocator;

public class OutputPinResponse : BaseResponse
{
    public OutputPinResponse()
    {
    }

    public long Id { get; set; }
    public string DeviceType { get; set; }
    public string Name { get; set; }
}
