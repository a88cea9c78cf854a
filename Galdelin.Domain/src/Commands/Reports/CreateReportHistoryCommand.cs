/*
 * Command recording a report history entry for an account, with its report definition and export
 * status, for a bool-returning handler. MessageId is new on each read, and routing uses CommandId.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Reports;
using MediatR;

namespace Galdelin.Domain.Commands.Reports
{
    public class CreateReportHistoryCommand : BaseCommand, IRequest<bool>
    {
        public CreateReportHistoryCommand(string issuedBy)
            : base(issuedBy)
        { }

        public Guid AccountUniqueId { get; set; }

        public CreateReportRequest ReportDefinition { get; set; }

        public EExportStatus Status { get; set; }

        public override string MessageId => Guid.NewGuid().ToString();

        public override string RoutingKey => CommandId.ToString();
    }
}
