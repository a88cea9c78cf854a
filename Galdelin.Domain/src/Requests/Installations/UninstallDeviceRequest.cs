/*
 * Input for uninstalling a device: comments and a unique id.
 */
namespace Galdelin.Domain.Requests.Installations;

public class UninstallDeviceRequest : BaseRequest
{
    public string Comments { get; set; }
    public Guid UniqueId { get; set; }
}
