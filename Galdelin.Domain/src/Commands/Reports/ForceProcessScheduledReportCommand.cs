/*
 * Command asking a bool-returning handler to process an account's scheduled reports now. MessageId
 * is new on each read, and routing uses CommandId.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Reports
{
    public class ForceProcessScheduledReportCommand : BaseCommand, IRequest<bool>
    {
        public ForceProcessScheduledReportCommand(string issuedBy)
          : base(issuedBy)
        { }

        public long AccountId { get; set; }

        public override string MessageId => Guid.NewGuid().ToString();

        public override string RoutingKey => CommandId.ToString();
    }
}
