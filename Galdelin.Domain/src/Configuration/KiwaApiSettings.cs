/*
 * Base URL, user name and secret for one external API.
 */
namespace Galdelin.Domain.Configuration
{
    public class KiwaApiSettings
    {
        public string BaseUrl { get; set; }
        public string Secret { get; set; }
        public string UserName { get; set; }
    }
}
