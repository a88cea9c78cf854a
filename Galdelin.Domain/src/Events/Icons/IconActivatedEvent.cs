/*
 * Records an icon's activation, with file name and URL, on the stream named after UniqueId.
 */
namespace Galdelin.Domain.Events.Icons;

public class IconActivatedEvent : BaseEvent
{
    public override string StreamId => $"icons-{UniqueId}";
    public override string EventCategory => "icons";

    public string? FileName { get; set; }
    public string? Url { get; set; }
    public Guid UniqueId { get; set; }
}
