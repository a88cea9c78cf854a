/*
 * Credentials and endpoints for an Azure AD management client: app identity, tenant, Graph
 * endpoint, subscription, and a management user's email and password.
 */
namespace Galdelin.Domain.Configuration
{
    public class AzureADManagementSettings
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string TenantId { get; set; }
        public string GraphEndpoint { get; set; }
        public string SubscriptionId { get; set; }
        public string ManagementUserEmail { get; set; }
        public string ManagementUserPassword { get; set; }
    }
}
