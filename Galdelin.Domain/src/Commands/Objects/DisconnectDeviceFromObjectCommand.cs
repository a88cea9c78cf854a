/*
 * Names the object by the inherited UniqueId and the device to detach by DeviceId. Routing uses
 * UniqueId.
 */
namespace Galdelin.Domain.Commands.Objects
{
    public class DisconnectDeviceFromObjectCommand : BaseActivateCommand
    {
        public Guid DeviceId { get; set; }

        public DisconnectDeviceFromObjectCommand(string issuedBy)
            : base(issuedBy)
        { }

        public DisconnectDeviceFromObjectCommand()
            : base(string.Empty)
        { }
    }
}
