/*
 * Carries a new account user's personal details, role, alarm-contact flag, priority and the
 * objects or object groups the user is linked to.
 */
namespace Galdelin.Domain.Requests.Accounts.Users;

public class CreateAccountUserRequest : BaseRequest
{
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Email { get; set; }
    public string? Phone { get; set; }
    public string? PreferredLanguage { get; set; }
    public Guid? Key { get; set; }
    public string? HomeAddress { get; set; }
    public Guid Role { get; set; }
    public bool IsAlarmContact { get; set; }
    /// <summary>
    /// Defaults to true, whereas Priority has no initializer and stays null when omitted, unlike
    /// the existing-user request, where it defaults to Int32.MaxValue.
    /// </summary>
    public bool SendEmailNotification { get; set; } = true;
    public int? Priority { get; set; }
    public IList<Guid>? LinkedObjects { get; set; }
    public IList<Guid>? LinkedObjectGroups { get; set; }
    public bool? LinkedToAllObjects { get; set; } = true;
}
