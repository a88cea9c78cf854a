/*
 * Returns an access token with its UTC expiry, a validity flag and a message.
 */
namespace Galdelin.Domain.Responses.Auth;

public class TokenResponse
{
    public string AccessToken { get; set; }
    public DateTimeOffset ExpiresOnUtc { get; set; }
    public bool IsValid { get; set; }
    public string Message { get; set; }
}
