/*
 * Event replacing a geozone's settings with the same fields as the creation event, and also
 * exposing its UniqueId through IHasUniqueId.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Accounts.Geozones;

public class AccountGeozoneUpdatedEvent : BaseEvent, IHasUniqueId, IAccountEvent
{
    public AccountGeozoneUpdatedEvent()
    {
    }

    public Guid AccountId { get; set; }
    public Guid UniqueId { get; set; }
    public string Name { get; set; } = null!;
    public Guid? IconId { get; set; }
    public string GeoJson { get; set; }
    public bool IsEnabled { get; set; }
    /// <summary>
    /// Starts empty rather than null, so a reader can iterate it when no objects were sent.
    /// </summary>
    public IList<Guid> AssignedObjects { get; set; } = new List<Guid>();
    public bool? AssignedToAllObjects { get; set; }
    /// <summary>
    /// Keyed by AccountId, so geozone creations, updates and removals for one account share a
    /// stream.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixAccounts}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixAccounts;
}
