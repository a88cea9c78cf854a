/*
 * Access token and originator value for a messaging provider client.
 */
namespace Galdelin.Domain.Configuration
{
    public class MessageBirdSettings
    {
        public string AccessToken { get; set; }
        public string Originator { get; set; }
    }
}
