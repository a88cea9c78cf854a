/*
 * Carries an optional comment and a flag for whether the alarm is also handled.
 */
namespace Galdelin.Domain.Requests.AlarmDesk;

public class ReportTheftRequest : BaseRequest
{
    public string? Comment { get; set; }
    public bool HandleAlarm { get; set; }
}
