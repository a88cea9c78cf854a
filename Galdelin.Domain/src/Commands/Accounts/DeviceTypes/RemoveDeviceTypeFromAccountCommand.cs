/*
 * Carries a MediatR request, answered with a bool, to unlink an account's device type entry, which
 * is named by its UniqueId.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.DeviceTypes;

public class RemoveDeviceTypeFromAccountCommand : BaseCommand, IRequest<bool>
{
	public RemoveDeviceTypeFromAccountCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid UniqueId { get; set; }
	/// <summary>
	/// Built from the account and entry ids, so repeating the removal of one entry gives the same
	/// id.
	/// </summary>
	public override string MessageId => $"{AccountId}_{UniqueId}";
	public override string RoutingKey => AccountId.ToString();
}
