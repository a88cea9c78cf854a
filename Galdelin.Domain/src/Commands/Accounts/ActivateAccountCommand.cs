/*
 * Command to activate an account through BaseActivateCommand. Each read of MessageId yields a new
 * GUID string.
 */
namespace Galdelin.Domain.Commands.Accounts;

public class ActivateAccountCommand : BaseActivateCommand
{
    public ActivateAccountCommand() : base(string.Empty)
    {
    }

    public ActivateAccountCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
}
