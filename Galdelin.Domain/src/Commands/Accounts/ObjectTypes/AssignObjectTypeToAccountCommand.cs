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
	/// Removal adds "_remove" to this pattern, so the assign and remove of one pair have distinct ids.
	/// </summary>
	public override string MessageId => $"{AccountId}_{ObjectTypeId}";
	public override string RoutingKey => AccountId.ToString();
}
