/*
 * Wraps an unparsed device message with its header and key-value body, both created non-null by
 * default.
 */
namespace Galdelin.Domain.Events.Messages;
public class RawMessageReportedEvent : BaseEvent
{
    public RawMessageReportedEvent()
    {
    }
    
    public string? ExternalId { get; set; }
    public DateTime ReceivedDate { get; set; }
    public MessageHeader Header { get; set; } = new MessageHeader();
    public MessageBody Body { get; set; } = new MessageBody();
    /// <summary>
    /// As with the connectivity event, the month suffix comes from the clock when StreamId is read,
    /// not from ReceivedDate.
    /// </summary>
    public override string StreamId => $"{EventCategories.Devices}-{ExternalId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => EventCategories.Devices;
}
