/*
 * Timer command carrying a Date for scheduled reports. MessageId and RoutingKey both equal the
 * CommandId fixed at construction.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Reports
{
    public class HourlyTimerScheduledReportsCommand : BaseCommand, IRequest<bool>
    {
        public HourlyTimerScheduledReportsCommand(string issuedBy)
            : base(issuedBy)
        { }
        public DateTime Date { get; set; }

        public override string RoutingKey => CommandId.ToString();

        public override string MessageId => CommandId.ToString();
    }
}
