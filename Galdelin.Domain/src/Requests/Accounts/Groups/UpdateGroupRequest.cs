/*
 * Carries the same group fields as CreateGroupRequest, plus a UniqueId that picks the group.
 */
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.Accounts.Groups;

public class UpdateGroupRequest : BaseUpdateRequest, IHasUniqueId
{
   public string? Name { get; set; }
   /// <summary>
   /// Array.Empty is fixed-size, so Add throws unless a new list is assigned first.
   /// </summary>
   public IList<Guid> Objects { get; set; } = Array.Empty<Guid>();
   public bool HasCustomAlarmConfiguration { get; set; }
   public AlarmConfigurations? AlarmsConfiguration { get; set; }
   public Guid UniqueId { get; set; }
}
