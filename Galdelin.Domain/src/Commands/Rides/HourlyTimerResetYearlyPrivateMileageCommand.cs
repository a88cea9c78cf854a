/*
 * Timer command carrying a Date for the yearly private mileage reset. Message id and routing key
 * both equal the CommandId set at construction.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Rides
{
    public class HourlyTimerResetYearlyPrivateMileageCommand : BaseCommand, IRequest<bool>
    {
        public HourlyTimerResetYearlyPrivateMileageCommand(string issuedBy)
           : base(issuedBy)
        { }
        public DateTime Date { get; set; }

        public override string MessageId => CommandId.ToString();

        public override string RoutingKey => CommandId.ToString();
    }
}
