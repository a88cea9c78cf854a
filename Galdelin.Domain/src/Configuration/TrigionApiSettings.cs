/*
 * Settings holding a base URL and an activation flag.
 */
namespace Galdelin.Domain.Configuration
{
    public class TrigionApiSettings
    {
        public string BaseUrl { get; set; }

        public bool IsActivated { get; set; }
    }
}
