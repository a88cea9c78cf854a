/*
 * Records an update to a device type picture, streamed per picture id under the "icons" category
 * rather than "devicetypes".
 */
namespace Galdelin.Domain.Events.DeviceTypes.Pictures;

public class DeviceTypePictureUpdatedEvent : BaseEvent
{
    public override string StreamId => $"devicetypepictures-{UniqueId}";
    public override string EventCategory => "icons";

    public string? FileName { get; set; }
    public string? Url { get; set; }
    public Guid UniqueId { get; set; }
}
