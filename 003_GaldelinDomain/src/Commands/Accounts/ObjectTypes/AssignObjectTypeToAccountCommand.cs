using MediatR;

namespace Galdelin.Domain.Commands.Accounts.ObjectTypes;

/// <summary>
/// Assigns an object type to an account.
/// </summary>
public class AssignObjectTypeToAccountCommand : BaseCommand, IRequest<bool>
{
	public AssignObjectTypeToAccountCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid ObjectTypeId { get; set; }
	/// <summary>
	/// Same pattern as removal, so the assign and remove of one pair produce equal ids.
	/// </summary>
	public override string MessageId => $"{AccountId}_{ObjectTypeId}";
	public override string RoutingKey => AccountId.ToString();
}
