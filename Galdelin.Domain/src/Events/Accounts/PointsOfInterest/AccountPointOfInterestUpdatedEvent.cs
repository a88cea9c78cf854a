/*
 * Event replacing a point of interest's name, address and coordinates; Lat and Long are nullable,
 * so either may be absent, and it uses the "accounts-" plus AccountId stream.
 */
namespace Galdelin.Domain.Events.Accounts.PointsOfInterest;

public class AccountPointOfInterestUpdatedEvent : BaseEvent, IHasUniqueId
{
    public AccountPointOfInterestUpdatedEvent()
    {
    }

    public Guid AccountId { get; set; }
    public Guid UniqueId { get; set; }
    public string Name { get; set; }
    public string? Address { get; set; }
    public double? Lat { get; set; }
    public double? Long { get; set; }

    public override string StreamId => $"accounts-{AccountId}";
    public override string EventCategory => "accounts"; }
