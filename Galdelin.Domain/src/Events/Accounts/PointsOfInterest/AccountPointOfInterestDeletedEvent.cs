/*
 * Event deleting a point of interest, identified by UniqueId, from the "accounts-" plus AccountId
 * stream.
 */
namespace Galdelin.Domain.Events.Accounts.PointsOfInterest;

public class AccountPointOfInterestDeletedEvent : BaseEvent, IHasUniqueId
{
    public AccountPointOfInterestDeletedEvent()
    {
    }

    public Guid AccountId { get; set; }
    public Guid UniqueId { get; set; }

    public override string StreamId => $"accounts-{AccountId}";
    public override string EventCategory => "accounts";
}
