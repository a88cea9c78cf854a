/*
 * Input for duplicating an object to a customer: an optional account id, a contact name, email and
 * phone, and an optional white label id.
 */
namespace Galdelin.Domain.Requests.Objects
{
    public class DuplicateObjectToCustomerRequest : BaseRequest
    {
        public Guid? NewAccountId { get; set; }

        public string Name { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public Guid? WhiteLabelId { get; set; }
    }
}
