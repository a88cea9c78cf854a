/*
 * A full user profile with contact details, preferred language, an optional key and working hours.
 */
using Galdelin.Domain.Responses.WorkingHours;

namespace Galdelin.Domain.Responses.Accounts.Users;

public class UserResponse : BaseResponse, IHasUniqueId
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string Phone { get; set; }
    public string PreferredLanguage { get; set; }
    public Guid? Key { get; set; }
    public string HomeAddress { get; set; }
    public Guid UniqueId { get; set; }
    public string WorkingHoursType { get; set; }
    /// <summary>
    /// WorkingHours and ObjectsCount both start empty; ObjectsCount is a list of GroupCount
    /// entries, not a single number.
    /// </summary>
    public IList<WorkingHoursResponse> WorkingHours { get; set; } = [];
    public IList<GroupCount> ObjectsCount { get; set; } = [];
}
