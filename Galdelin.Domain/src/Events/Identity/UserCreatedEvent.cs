
/*
 * Carries the profile data recorded when a user is created, published under the identity category
 * and keyed to one stream per user.
 */
namespace Galdelin.Domain.Events.Identity;
public class UserCreatedEvent
    :BaseEvent
{
    public UserCreatedEvent()
    {
    }
    
    public string FirstName { get; set; } = default!;
    public string LastName { get; set; } = default!;
    public string Email { get; set; } = default!;
    public string? Phone { get; set; } = default!;
    public string? HomeAddress { get; set; } = default!;
    public string PreferredLanguage { get; set; } = default!;
    public Guid UserId { get; set; }
    public Guid? SecurityQuestionId { get; set; }
    public string? SecurityQuestionResponse { get; set; }
    /// <summary>
    /// The Guid prints in its default hyphenated form, so every event for one user lands in the
    /// same users-&lt;guid&gt; stream.
    /// </summary>
    public override string StreamId => $"users-{UserId}";
    public override string EventCategory => EventCategories.Identity;
}
