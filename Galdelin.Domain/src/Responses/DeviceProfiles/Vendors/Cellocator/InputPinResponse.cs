/*
 * Names an input pin by long Id and device type; it has the same shape as OutputPinResponse.
 */
namespace Galdelin.Domain.Responses.DeviceProfiles.Vendors.Cellocator;

public class InputPinResponse : BaseResponse
{
    public InputPinResponse()
    {
    }

    public long Id { get; set; }
    public string DeviceType { get; set; }
    public string Name { get; set; }
}
