/*
 * Carries one user's updated profile, including contact details, language and security question
 * answer; the stream is keyed by UserId, and the category is "identity", not "users".
 */
namespace Galdelin.Domain.Events.Identity;

using Galdelin.Domain.Traits;

public class UserUpdatedEvent : BaseEvent, IUserEvent
{
    public override string StreamId => $"users-{UserId}";
    public override string EventCategory => "identity";

    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Email { get; set; }
    public string? Phone { get; set; }
    public string? HomeAddress { get; set; }
    public string? PreferredLanguage { get; set; }
    public Guid? SecurityQuestionId { get; set; }
    public string? SecurityQuestionResponse { get; set; }
    public Guid UserId { get; set; }
}
