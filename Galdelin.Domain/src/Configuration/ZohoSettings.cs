/*
 * Settings holding a single endpoint string.
 */
namespace Galdelin.Domain.Configuration
{
    public class ZohoSettings
    {
        public string Enpoint { get; set; }
    }
}
