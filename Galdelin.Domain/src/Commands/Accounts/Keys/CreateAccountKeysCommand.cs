/*
 * Carries a MediatR request, answered with a bool, to create keys for an account under a
 * caller-supplied key id.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Keys;

public class CreateAccountKeysCommand : BaseCommand, IRequest<bool>
{
	public CreateAccountKeysCommand(string issuedBy) : base(issuedBy)
	{
	}

	public string KeyId { get; set; }
	public Guid AccountId { get; set; }
	/// <summary>
	/// The caller's KeyId is used as the id with no change, so it must be set before the id is
	/// read.
	/// </summary>
	public override string MessageId => KeyId;
	public override string RoutingKey => AccountId.ToString();
}
