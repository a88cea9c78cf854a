/*
 * Command to deactivate an account through BaseDeactivateCommand. Each read of MessageId yields a
 * new GUID string.
 */
namespace Galdelin.Domain.Commands.Accounts;

public class DeactivateAccountCommand : BaseDeactivateCommand
{
    public DeactivateAccountCommand() : base(string.Empty)
    {
    }

    public DeactivateAccountCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
}
