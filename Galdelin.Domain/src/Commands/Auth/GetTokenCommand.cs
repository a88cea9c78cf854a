/*
 * MediatR request answered with a TokenResponse, carrying client credentials, audience and grant
 * type.
 */
using Galdelin.Domain.Responses.Auth;
using MediatR;

namespace Galdelin.Domain.Commands.Auth;

public class GetTokenCommand : BaseCommand, IRequest<TokenResponse>
{
    public GetTokenCommand(string issuedBy) : base(issuedBy)
    {
    }

    public string ClientId { get; set; }
    public string ClientSecret { get; set; }
    public string Audience { get; set; }
    public string GrantType { get; set; }
    /// <summary>
    /// Both keys are the ClientId string itself, so ClientId must be set before either is read.
    /// </summary>
    public override string MessageId => ClientId.ToString();
    public override string RoutingKey => ClientId.ToString();
}
