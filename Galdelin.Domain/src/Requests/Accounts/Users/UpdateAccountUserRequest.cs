/*
 * Carries the same user fields as creation plus the UniqueId of the user being updated; it has no
 * email-notification flag.
 */
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.Accounts.Users;

public class UpdateAccountUserRequest : BaseUpdateRequest, IHasUniqueId
{
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Email { get; set; }
    public string? Phone { get; set; }
    public string? PreferredLanguage { get; set; }
    public Guid? Key { get; set; }
    public string? HomeAddress { get; set; }
    /// <summary>
    /// Role and UniqueId are non-nullable Guids, so omitted values become Guid.Empty.
    /// </summary>
    public Guid Role { get; set; }
    public bool IsAlarmContact { get; set; }
    public int? Priority { get; set; }
    public Guid UniqueId { get; set; }
    public IList<Guid>? LinkedObjects { get; set; }
    public IList<Guid>? LinkedObjectGroups { get; set; }
    /// <summary>
    /// Defaults to true when omitted, as in the create and assign requests.
    /// </summary>
    public bool? LinkedToAllObjects { get; set; } = true;
}
