/*
 * Records a device type picture's creation, streamed per picture id under the "icons" category
 * rather than "devicetypes".
 */
namespace Galdelin.Domain.Events.DeviceTypes.Pictures;

public class DeviceTypePictureCreatedEvent : BaseEvent
{
    public override string StreamId => $"devicetypepictures-{UniqueId}";
    public override string EventCategory => "icons";

    public string? FileName { get; set; }
    public string? Url { get; set; }
    public Guid UniqueId { get; set; }
}
