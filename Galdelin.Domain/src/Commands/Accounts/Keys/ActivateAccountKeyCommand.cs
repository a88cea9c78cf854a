/*
 * Describes activating a key on an account, with an optional user, activation date and label, on
 * top of BaseActivateCommand.
 */
using Galdelin.Domain.Commands;

namespace Galdelin.Domain.Commands.Accounts.Keys;

public class ActivateAccountKeyCommand : BaseActivateCommand
{
	public ActivateAccountKeyCommand(string issuedBy) : base(issuedBy)
	{
	}

	/// <summary>
	/// This constructor lets the command be built without an issuer and passes string.Empty to the
	/// base.
	/// </summary>
	public ActivateAccountKeyCommand() : base(string.Empty)
	{
	}

	public Guid? UserId { get; set; }
	public DateTime? ActivationDate { get; set; }
	public Guid AccountId { get; set; }

	public string? Label { get; set; }

	/// <summary>
	/// Each read creates a new Guid.
	/// </summary>
	public override string MessageId => Guid.NewGuid().ToString();
}
