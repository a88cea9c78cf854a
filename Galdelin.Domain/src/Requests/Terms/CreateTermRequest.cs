/*
 * A terms link with an optional white label account id; it carries no issuer fields.
 */
namespace Galdelin.Domain.Requests.Terms
{
    public class CreateTermRequest
    {
        public string Link { get; set; }

        public Guid? WhiteLabelAccountId { get; set; }
    }
}
