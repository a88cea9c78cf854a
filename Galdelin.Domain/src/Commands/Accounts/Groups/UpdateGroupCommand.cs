/*
 * Carries a MediatR request, answered with a bool, that replaces a group's name, alarm settings
 * and member objects, with its id exposed through IHasUniqueId.
 */
using Galdelin.Domain.Requests.AlarmDesk;

using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Groups;

public class UpdateGroupCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
	public UpdateGroupCommand(string issuedBy) : base(issuedBy)
	{
	}

	public string Name { get; set; }
	public Guid UniqueId { get; set; }
	public Guid AccountId { get; set; }
	public bool HasCustomAlarmConfiguration { get; set; }
	public AlarmConfigurations AlarmsConfiguration { get; set; }
	/// <summary>
	/// The default is a fixed-size empty array, so Add throws, and the list has to be replaced
	/// rather than extended.
	/// </summary>
	public IList<Guid> Objects { get; set; } = Array.Empty<Guid>();
	public override string MessageId => Guid.NewGuid().ToString();
	public override string RoutingKey => AccountId.ToString();
}
