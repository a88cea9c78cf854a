using MediatR;

namespace Galdelin.Domain.Commands.Notifications;

/// <summary>
/// Request, answered with a bool, that sets the received and interacted-with times on the history
/// entry with the given id, where either time may be null; it routes by that id's decimal text, so
/// id 42 routes as "42".
/// </summary>
public class UpdateNotificationHistoryCommand : BaseCommand, IRequest<bool>
{
    public UpdateNotificationHistoryCommand(string issuedBy) : base(issuedBy)
    {
    }

    public long Id { get; set; }
    public DateTime? ReceivedAt { get; set; }
    public DateTime? InteractedWithAt { get; set; }
    
    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => Id.ToString();
}
