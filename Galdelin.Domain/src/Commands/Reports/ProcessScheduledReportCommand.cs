/*
 * Command passing one report schedule definition to a bool-returning handler. Message id and
 * routing key both equal CommandId, so each instance keeps one stable id of its own.
 */
using Galdelin.Domain.Requests.Reports;
using MediatR;

namespace Galdelin.Domain.Commands.Reports
{
    public class ProcessScheduledReportCommand : BaseCommand, IRequest<bool>
    {
        public ProcessScheduledReportCommand(string issuedBy)
            : base(issuedBy)
        { }

        public CreateReportScheduleRequest ReportScheduleDefinition { get; set; }

        public override string MessageId => CommandId.ToString();

        public override string RoutingKey => CommandId.ToString();
    }
}
