using MediatR;

namespace Galdelin.Domain.Commands.Notifications;

/// <summary>
/// Request, answered with a bool, that names a notification by its long id; MessageId is a new GUID
/// on each read and routing uses CommandId.
/// </summary>
public class SendNotificationCommand : BaseCommand, IRequest<bool>
{
    public SendNotificationCommand(string issuedBy) : base(issuedBy)
    {
    }
    public long NotificationId { get; set; }
    
    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => CommandId.ToString();
}
