/*
 * Command passing a webhook request and the account ids it concerns to a bool-returning handler.
 * Results is a public field that starts as an empty string-to-int map.
 */
using Galdelin.Domain.Requests.Webhooks;
using MediatR;

namespace Galdelin.Domain.Commands.Webhook
{
    public class GenerateObjectEventCommand : BaseCommand, IRequest<bool>
    {
        public WebhookRequest Request { get; set; }

        public List<long> AccountIds { get; set; } = new List<long>();

        public Dictionary<string, int> Results = new Dictionary<string, int>();

        public GenerateObjectEventCommand(string issuedBy)
            : base(issuedBy)
        { }

        public override string MessageId => Guid.NewGuid().ToString();

        /// <summary>
        /// Request must be set before this is read, because it is dereferenced to get the device
        /// serial.
        /// </summary>
        public override string RoutingKey => Request.DeviceSerial;
    }
}
