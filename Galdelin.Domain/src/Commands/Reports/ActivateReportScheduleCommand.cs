/*
 * Activates the report schedule named by the inherited UniqueId. Unlike the base class, MessageId
 * is a new GUID on each read; routing stays on UniqueId.
 */
namespace Galdelin.Domain.Commands.Reports
{
    public class ActivateReportScheduleCommand : BaseActivateCommand
    {
        public ActivateReportScheduleCommand(string issuedBy)
            : base(issuedBy)
        { }

        public ActivateReportScheduleCommand()
            : base(string.Empty)
        { }

        public long AccountId { get; set; }

        public override string MessageId => Guid.NewGuid().ToString();
    }
}
