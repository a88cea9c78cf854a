/*
 * Command asking a bool-returning handler to copy the object with UniqueId to a customer, given by
 * optional account and white label ids plus name, email and phone.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Objects
{
    public class DuplicateObjectToCustomerCommand : BaseCommand, IRequest<bool>, IHasUniqueId
    {
        public Guid UniqueId { get; set; }

        public Guid? AccountId { get; set; }

        public Guid? WhiteLabelId { get; set; }

        public string Name { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public DuplicateObjectToCustomerCommand()
            : base(string.Empty)
        { }
        public DuplicateObjectToCustomerCommand(string issuedBy)
            : base(issuedBy)
        {
        }
        /// <summary>
        /// A new GUID is made on each read, so two reads of one command give different ids.
        /// </summary>
        public override string MessageId => Guid.NewGuid().ToString();

        public override string RoutingKey => UniqueId.ToString();
    }
}
