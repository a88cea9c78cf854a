/*
 * A reduced form of AccountUserInfoResponse without names, key or counts; LinkedToAllObjects again
 * defaults to true, and LinkedObjects is null until assigned.
 */
namespace Galdelin.Domain.Responses.Accounts.Users;

public class SimplifiedAccountUserInfoResponse
{
    public Guid? ParentAccountId { get; set; }
    public Guid AccountId { get; set; }
    public string AccountName { get; set; }
    public Guid UserId { get; set; }
    public string Email { get; set; }
    public Guid Role { get; set; }
    public bool IsAccountDeactivated { get; set; }
    public IList<Guid> LinkedObjects { get; set; }
    public bool? LinkedToAllObjects { get; set; } = true;
}
