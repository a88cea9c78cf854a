/*
 * Configuration naming one API and subscription, plus a list of API Management resources. Each
 * resource has its own name, key and resource group.
 */
using System.Collections.Generic;

namespace Galdelin.Domain.Configuration
{
    public class ApiManagementConfig
    {
        public string ApiIdentifier { get; set; }
        public string SubscriptionId { get; set; }
        public List<ApimConfig> ApimConfigs { get; set; }
    }

    /// <summary>
    /// One entry per resource. The key is held per resource, not shared across the list.
    /// </summary>
    public class ApimConfig
    {
        public string ResourceName { get; set; }
        public string ApiKey { get; set; }
        public string ResourceGroupName { get; set; }
    }
}
