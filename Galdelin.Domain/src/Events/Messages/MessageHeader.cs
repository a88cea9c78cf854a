/*
 * Holds the hardware, firmware and software versions, the manufacturer, and the SIM ICCID that
 * accompany a raw device message.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Messages;
public class MessageHeader
{
    public MessageHeader()
    {
    }
    
    public string? HardwareVersion { get; set; }
    public string? FirmwareVersion { get; set; }
    public string? SoftwareVersion { get; set; }
    public EManufacturer Manufacturer { get; set; }
    public string? Iccid { get; set; }
}
