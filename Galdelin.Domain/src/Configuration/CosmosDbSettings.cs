/*
 * Account and key for one Cosmos DB connection; Settings holds two.
 */
namespace Galdelin.Domain.Configuration
{
    public class CosmosDbSettings
    {
        public string Key { get; set; }
        public string Account { get; set; }
    }
}
