/*
 * Extends a user with an account role, an alarm-contact flag and object links; Priority defaults
 * to int.MaxValue, so an unset user ranks last, and LinkedToAllObjects defaults to true.
 */
namespace Galdelin.Domain.Responses.Accounts.Users;

public class AccountUserResponse : UserResponse
{
    public Guid Role { get; set; }

    /// <summary>
    ///     1 is highest priority
    /// </summary>
    public int? Priority { get; set; } = int.MaxValue;

    public bool IsAlarmContact { get; set; } = false;
    public bool? LinkedToAllObjects { get; set; } = true;
    public IList<BasicInfoResponse> LinkedObjects { get; set; }
}
