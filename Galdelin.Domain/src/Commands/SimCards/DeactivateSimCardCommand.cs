/*
 * Deactivates the SIM card named by the inherited UniqueId, which is both its routing key and
 * message id.
 */
namespace Galdelin.Domain.Commands.SimCards
{
    public class DeactivateSimCardCommand : BaseDeactivateCommand
    {
        public DeactivateSimCardCommand(string issuedBy)
            : base(issuedBy)
        { }
        public DeactivateSimCardCommand()
            : base(string.Empty)
        { }
    }
}
