/*
 * Command asking a MediatR handler for the WhiteLabelConfigResponse of AccountId. MessageId is new
 * on each read, and routing uses CommandId.
 */
using Galdelin.Domain.Responses.WhiteLabels;
using MediatR;

namespace Galdelin.Domain.Commands.WhiteLabels
{
    public class GetWhiteLabelConfigurationCommand : BaseCommand, IRequest<WhiteLabelConfigResponse>
    {
        public GetWhiteLabelConfigurationCommand(string issuedBy) : base(issuedBy)
        {
        }

        public Guid AccountId { get; set; }
        public override string MessageId => Guid.NewGuid().ToString();
        public override string RoutingKey => CommandId.ToString();
    }
}
