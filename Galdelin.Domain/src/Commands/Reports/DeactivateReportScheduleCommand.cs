/*
 * Deactivates the report schedule named by the inherited UniqueId for AccountId. MessageId becomes
 * a fresh GUID on each read instead of UniqueId.
 */
namespace Galdelin.Domain.Commands.Reports
{
    public class DeactivateReportScheduleCommand : BaseDeactivateCommand
    {
        public DeactivateReportScheduleCommand(string issuedBy)
            : base(issuedBy)
        { }
        public DeactivateReportScheduleCommand()
            : base(string.Empty)
        { }

        public long AccountId { get; set; }

        public override string MessageId => Guid.NewGuid().ToString();
    }
}
