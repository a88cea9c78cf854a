/*
 * Event adding a named point of interest to an account, with an optional address and optional
 * coordinates, streamed under "accounts-" plus AccountId.
 */
namespace Galdelin.Domain.Events.Accounts.PointsOfInterest;

public class AccountPointOfInterestCreatedEvent : BaseEvent, IHasUniqueId
{
    public AccountPointOfInterestCreatedEvent()
    {
    }

    public Guid AccountId { get; set; }
    public Guid UniqueId { get; set; }
    public string Name { get; set; }
    public string? Address { get; set; }
    public double? Lat { get; set; }
    public double? Long { get; set; }

    public override string StreamId => $"accounts-{AccountId}";
    public override string EventCategory => "accounts";
}
