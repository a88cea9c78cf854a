/*
 * Carries a client id, client secret, audience and grant type for a token request, all as optional
 * strings.
 */
namespace Galdelin.Domain.Requests.Auth;

public class GetTokenRequest : BaseRequest
{
    public string? ClientId { get; set; }
    public string? ClientSecret { get; set; }
    public string? Audience { get; set; }
    public string? GrantType { get; set; }
}
