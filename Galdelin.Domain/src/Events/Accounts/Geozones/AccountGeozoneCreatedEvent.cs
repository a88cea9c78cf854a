/*
 * Event defining a new geozone on an account: name, optional icon, GeoJSON shape, enabled flag and
 * the objects it applies to.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Accounts.Geozones;

public class AccountGeozoneCreatedEvent : BaseEvent, IAccountEvent
{
    public AccountGeozoneCreatedEvent()
    {
    }

    public Guid AccountId { get; set; }
    public Guid UniqueId { get; set; }
    /// <summary>
    /// null! only silences nullable warnings; Name stays null until assigned.
    /// </summary>
    public string Name { get; set; } = null!;
    public Guid? IconId { get; set; }
    public string GeoJson { get; set; }
    public bool IsEnabled { get; set; }
    public IList<Guid> AssignedObjects { get; set; } = new List<Guid>();
    /// <summary>
    /// Nullable, so it can be left unset as well as true or false, next to the explicit
    /// AssignedObjects list.
    /// </summary>
    public bool? AssignedToAllObjects { get; set; }
    public override string StreamId => $"{StreamPrefixes.NamePrefixAccounts}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixAccounts;
}
