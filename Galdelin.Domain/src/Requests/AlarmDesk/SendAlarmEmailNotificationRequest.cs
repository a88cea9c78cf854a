/*
 * Holds two optional lists of email addresses (default and additional) and the message text.
 */
namespace Galdelin.Domain.Requests.AlarmDesk;

public class SendAlarmEmailNotificationRequest : BaseRequest
{
    public IList<string>? DefaultEmails { get; set; }
    public IList<string>? AdditionalEmails { get; set; }

    public string? Message { get; set; }
}
