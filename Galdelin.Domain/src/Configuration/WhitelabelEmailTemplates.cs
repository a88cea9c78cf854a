/*
 * Maps an account and a Guid key to a template id.
 */
namespace Galdelin.Domain.Configuration
{
    public class WhitelabelEmailTemplates
    {
        public Guid AccountId { get; set; }

        public Guid Key { get; set; }

        public string TemplateId { get; set; }
    }
}
