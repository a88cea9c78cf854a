/*
 * Carries a MediatR request, answered with a bool, to create a group on an account with an
 * optional custom alarm configuration and member objects.
 */
using Galdelin.Domain.Requests.AlarmDesk;

using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Groups;

public class CreateAndAssignGroupToAccountCommand : BaseCommand, IRequest<bool>
{
	public CreateAndAssignGroupToAccountCommand(string issuedBy) : base(issuedBy)
	{
	}
	public string Name { get; set; }
	/// <summary>
	/// Nullable, so the group id may be left out when it is created.
	/// </summary>
	public Guid? UniqueId { get; set; }
	public Guid AccountId { get; set; }
	public bool HasCustomAlarmConfiguration { get; set; }
	public AlarmConfigurations AlarmsConfiguration { get; set; }
	/// <summary>
	/// The default is a fixed-size empty array, so calling Add on it throws NotSupportedException.
	/// To add members, assign a new list instead.
	/// </summary>
	public IList<Guid> Objects { get; set; } = Array.Empty<Guid>();
	public override string MessageId => Guid.NewGuid().ToString();
	public override string RoutingKey => AccountId.ToString();
}
