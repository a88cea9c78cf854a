/*
 * Carries a group's name, member object ids and an optional alarm configuration for creating it.
 */
using Galdelin.Domain.Requests.AlarmDesk;

namespace Galdelin.Domain.Requests.Accounts.Groups;

public class CreateGroupRequest : BaseRequest
{
   public string? Name { get; set; }
   /// <summary>
   /// Array.Empty is fixed-size, so Add throws unless a new list is assigned first.
   /// </summary>
   public IList<Guid> Objects { get; set; } = Array.Empty<Guid>();
   public bool HasCustomAlarmConfiguration { get; set; }
   public AlarmConfigurations? AlarmsConfiguration { get; set; }
}
