/*
 * All fields are nullable, so a comment can be built from any subset of ids, timestamps, note and
 * priority flag.
 */
namespace Galdelin.Domain.Requests.AlarmDesk;

public class MigrationCreateAlarmCommentRequest : BaseRequest
{
    public Guid? AlarmId { get; set; }

    public Guid? AccountId { get; set; }

    public DateTime? Created { get; set; }

    public DateTime? LastUpdated { get; set; }

    public string? Note { get; set; }

    public bool? IsPriority { get; set; }
}
