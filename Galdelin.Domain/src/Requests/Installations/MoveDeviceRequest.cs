/*
 * Input for moving a device: comments and a unique id.
 */
namespace Galdelin.Domain.Requests.Installations;

public class MoveDeviceRequest : BaseRequest
{
    public string Comments { get; set; }
    public Guid UniqueId { get; set; }
}
