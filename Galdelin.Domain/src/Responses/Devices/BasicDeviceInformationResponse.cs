/*
 * Carries a device's minimal identity: display name, unique id and optional serial number, exposed
 * through IHasUniqueId.
 */
namespace Galdelin.Domain.Responses.Devices
{
    public class BasicDeviceInformationResponse : BaseResponse, IHasUniqueId
    {
        public string Name { get; set; } = null!;
        public Guid UniqueId { get; set; }
        public string? SerialNumber { get; set; }
    }
}
