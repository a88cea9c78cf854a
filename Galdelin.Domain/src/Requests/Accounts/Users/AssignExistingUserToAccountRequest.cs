/*
 * Links an existing user, found by an optional key, to an account with a role and alarm-contact
 * settings.
 */
namespace Galdelin.Domain.Requests.Accounts.Users;

public class AssignExistingUserToAccountRequest : BaseRequest
{
    public Guid? Key { get; set; }
    public Guid Role { get; set; }
    public bool IsAlarmContact { get; set; }
    /// <summary>
    /// Defaults to Int32.MaxValue (2147483647) when not supplied, and LinkedToAllObjects defaults
    /// to true.
    /// </summary>
    public int? Priority { get; set; } = Int32.MaxValue;
    public IList<Guid>? LinkedObjects { get; set; }
    public IList<Guid>? LinkedObjectGroups { get; set; }
    public bool? LinkedToAllObjects { get; set; } = true;
}
