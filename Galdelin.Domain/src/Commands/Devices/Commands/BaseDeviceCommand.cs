/*
 * Abstract base for device commands that gives each one the device's unique id, serial number and
 * device type on top of the base command fields.
 */
using Galdelin.Domain.Enums;
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public abstract class BaseDeviceCommand : BaseCommand
{
    public Guid UniqueId { get; set; }
    public string SerialNumber { get; set; }
    public EDeviceType DeviceType { get; set; }

    protected BaseDeviceCommand(string issuedBy) : base(issuedBy)
    {
    }
}
