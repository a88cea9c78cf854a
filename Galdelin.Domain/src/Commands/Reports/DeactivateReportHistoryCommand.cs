/*
 * Deactivates the report history entry named by the inherited UniqueId for AccountId. MessageId
 * becomes a fresh GUID on each read instead of UniqueId.
 */
namespace Galdelin.Domain.Commands.Reports
{
    public class DeactivateReportHistoryCommand : BaseDeactivateCommand
    {
        public DeactivateReportHistoryCommand(string issuedBy)
            : base(issuedBy)
        { }
        public DeactivateReportHistoryCommand()
            : base(string.Empty)
        { }

        public long AccountId { get; set; }

        public override string MessageId => Guid.NewGuid().ToString();
    }
}
