/*
 * Records a password reset for one user, sharing the users-<guid> stream with the other identity
 * events and carrying the temporary password.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Identity;
public class UserPasswordResetEvent : BaseEvent, IUserEvent
{
    public UserPasswordResetEvent()
    {
    }
    
    public Guid UserId { get; set; }
    public override string StreamId => $"users-{UserId}";
    public override string EventCategory => EventCategories.Identity;
    public string TemporaryPassword {get;set;} = string.Empty;
}
