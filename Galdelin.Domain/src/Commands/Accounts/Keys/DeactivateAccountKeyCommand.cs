/*
 * Describes deactivating an account key, with an optional user and deactivation date, on top of
 * BaseActivateCommand.
 */
using Galdelin.Domain.Commands;

using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Keys;

public class DeactivateAccountKeyCommand : BaseActivateCommand
{
	public DeactivateAccountKeyCommand(string issuedBy) : base(issuedBy)
	{
	}

	/// <summary>
	/// This constructor passes string.Empty as the issuer, just as the activate command does.
	/// </summary>
	public DeactivateAccountKeyCommand() : base(string.Empty)
	{
	}

	public Guid? UserId { get; set; }
	public DateTime? DeactivationDate { get; set; }
	public Guid AccountId { get; set; }

	/// <summary>
	/// Each read creates a new Guid.
	/// </summary>
	public override string MessageId => Guid.NewGuid().ToString();
}
