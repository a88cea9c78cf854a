/*
 * Holds a raw message's payload as a loose name-to-value map whose values may be null.
 */
namespace Galdelin.Domain.Events.Messages;
public class MessageBody
{
    public MessageBody()
    {
    }
    
    public IDictionary<string, object?> Data { get; set; } = new Dictionary<string, object?>();
}
