/*
 * Base URL and access token for configuring one external API client.
 */
namespace Galdelin.Domain.Configuration
{
    public class AfasOnlineApiClientOptions
    {
        public string ApiBaseUrl { get; set; }
        public string Token { get; set; }
    }
}
