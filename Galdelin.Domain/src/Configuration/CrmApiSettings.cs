/*
 * CRM API connection settings with client credentials, a user email and an API key. UseApiKey
 * stays null unless it is assigned, while IsSyncEnabled starts as false.
 */
namespace Galdelin.Domain.Configuration
{
    public class CrmApiSettings
    {
        public string BaseUrl { get; set; }
        public string ClientId { get; set; }
        public string ApiKey { get; set; }
        public string ClientSecret { get; set; }
        public string UserEmail { get; set; }
        public bool? UseApiKey { get; set; }
        public bool? IsSyncEnabled { get; set; } = false;
    }
}
