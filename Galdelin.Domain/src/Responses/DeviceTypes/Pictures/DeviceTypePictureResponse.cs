/*
 * Carries one stored picture of a device type: numeric id, file name, optional URL and unique id.
 */
namespace Galdelin.Domain.Responses.DeviceTypes.Pictures
{
    public class DeviceTypePictureResponse : BaseResponse
    {
        public long Id { get; set; }
        public string FileName { get; set; } = null!;
        public string? Url { get; set; }
        public Guid UniqueId { get; set; }
    }
}
