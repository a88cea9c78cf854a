/*
 * Flattens one user's membership of an account: parent account, role, key and deactivation state,
 * plus the objects the user is linked to.
 */
namespace Galdelin.Domain.Responses.Accounts.Users;

public class AccountUserInfoResponse
{
    public Guid? ParentAccountId { get; set; }
    public string ParentAccountName { get; set; }
    public Guid AccountId { get; set; }
    public long AccountInternalId { get; set; }
    public string AccountName { get; set; }
    public Guid UserId { get; set; }
    public string Email { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public Guid Role { get; set; }
    public Guid? Key { get; set; }
    public bool IsAccountDeactivated { get; set; }
    public IList<Guid> LinkedObjects { get; set; }
    /// <summary>
    /// Defaults to true, so an instance not set otherwise reads as linked to every object, while
    /// LinkedObjects stays null.
    /// </summary>
    public bool? LinkedToAllObjects { get; set; } = true;
    public int UsersCount { get; set; }
    public IList<GroupCount> AccountLinkedObjects { get; set; } = [];
}
