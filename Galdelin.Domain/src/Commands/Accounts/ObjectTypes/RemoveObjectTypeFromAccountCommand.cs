using MediatR;

namespace Galdelin.Domain.Commands.Accounts.ObjectTypes;

/// <summary>
/// Removes an object type from an account.
/// </summary>
public class RemoveObjectTypeFromAccountCommand : BaseCommand, IRequest<bool>
{
	public RemoveObjectTypeFromAccountCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid ObjectTypeId { get; set; }
	/// <summary>
	/// Distinct from the assign command's id for the same account and type pair.
	/// </summary>
	public override string MessageId => $"{AccountId}_{ObjectTypeId}_remove";
	public override string RoutingKey => AccountId.ToString();
}
