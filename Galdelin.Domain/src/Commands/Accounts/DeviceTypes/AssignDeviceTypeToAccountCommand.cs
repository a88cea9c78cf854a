/*
 * Carries a MediatR request, answered with a bool, to link a device type to an account with an
 * optional currency and price.
 */
using Galdelin.Domain.Enums;

using MediatR;

namespace Galdelin.Domain.Commands.Accounts.DeviceTypes;

public class AssignDeviceTypeToAccountCommand : BaseCommand, IRequest<bool>
{
	public AssignDeviceTypeToAccountCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid DeviceTypeId { get; set; }

	public ECurrency? Currency { get; set; }
	public double? Price { get; set; }

	/// <summary>
	/// One account and device type pair always yields the same id, for example account A and type T
	/// give "A_T".
	/// </summary>
	public override string MessageId => $"{AccountId}_{DeviceTypeId}";
	public override string RoutingKey => AccountId.ToString();
}
