/*
 * SendGrid base URL and token, with Templates defaulting to a new SendGridEmailTemplates instance.
 */
namespace Galdelin.Domain.Configuration
{
    public class SendGridSettings
    {
        public string BaseUrl { get; set; }
        public string AccessToken { get; set; }
        public SendGridEmailTemplates Templates { get; set; } = new SendGridEmailTemplates();
    }
}
