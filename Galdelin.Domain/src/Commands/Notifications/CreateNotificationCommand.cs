using Galdelin.Domain.Enums;
using MediatR;

namespace Galdelin.Domain.Commands.Notifications;

/// <summary>
/// Request answered with a long, carrying a push notification's title, body, URL, type and a list
/// of history user ids that starts empty.
/// </summary>
public class CreateNotificationCommand : BaseCommand, IRequest<long>
{
    public CreateNotificationCommand(string issuedBy) : base(issuedBy)
    {
    }

    public string Body { get; set; }
    public List<long> HistoryUserIds { get; set; } = new();
    public string Title { get; set; }
    public string Url { get; set; }
    public EPushNotificationType Type { get; set; }

    public override string MessageId => Guid.NewGuid().ToString();
    /// <summary>
    /// The command routes by CommandId, while MessageId is a new GUID on each read.
    /// </summary>
    public override string RoutingKey => CommandId.ToString();
}
