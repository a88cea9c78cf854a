/*
 * API base URL, plus a token endpoint URL and client id and secret for obtaining tokens.
 */
namespace Galdelin.Domain.Configuration
{
    public class MVApiSettings
    {
        public string BaseUrl { get; set; }
        public string TokenUrl { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
    }
}
