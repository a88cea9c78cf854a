/*
 * Holds an optional list of contact-person ids and the message text.
 */
namespace Galdelin.Domain.Requests.AlarmDesk;

public class SendAlarmSmsNotificationRequest : BaseRequest
{
    public IList<Guid>? ContactPersons { get; set; }

    public string? Message { get; set; }
}
