/*
 * Records an icon's deactivation, still carrying file name and URL, on the stream named after
 * UniqueId.
 */
namespace Galdelin.Domain.Events.Icons;

public class IconDeactivatedEvent : BaseEvent
{
    public override string StreamId => $"icons-{UniqueId}";
    public override string EventCategory => "icons";

    public string? FileName { get; set; }
    public string? Url { get; set; }
    public Guid UniqueId { get; set; }
}
