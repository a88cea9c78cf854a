/*
 * Azure AD app registration settings: client id and secret, tenant, Graph endpoint and resource
 * id, and policy and auth URLs. Also holds a recovery app id, a tenant resource name, and a key
 * and password pair for token enrichment. Settings.AzureAD holds one instance.
 */
namespace Galdelin.Domain.Configuration
{
    public class AzureADSettings
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string TenantId { get; set; }
        public string GraphEndpoint { get; set; }
        public string GraphResourceId { get; set; }
        public string PolicyUrl { get; set; }
        public string ThirdPartyApiIssuerFQDN { get; set; }
        public string RecoveryAppAppId { get; set; }
        public string AuthUrl { get; set; }
        public string TenantResourceName { get; set; }
        public string TokenEnrichmentKey { get; set; }
        public string TokenEnrichmentPassword { get; set; }
    }
}
