/*
 * Carries a reason id, optional comment, importance and account-origin flags and an optional
 * integer delay.
 */
namespace Galdelin.Domain.Requests.AlarmDesk;

public class ClearAlarmRequest : BaseRequest
{
    public Guid Reason { get; set; }
    public string? Comment { get; set; }
    public bool IsImportant { get; set; }
    public bool IsFromAccount { get; set; }
    public int? Delay { get; set; }
}
