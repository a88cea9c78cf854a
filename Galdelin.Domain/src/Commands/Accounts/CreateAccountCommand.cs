/*
 * MediatR request, answered with a bool, that carries the data to create an account: name, parent,
 * BOBOID and billing, visiting and shipping addresses. MessageId is a fresh GUID on every read,
 * while RoutingKey follows the inherited CommandId.
 */
using Galdelin.Domain.Commands.Addresses;
using MediatR;

namespace Galdelin.Domain.Commands.Accounts;

public class CreateAccountCommand : BaseCommand, IRequest<bool>
{
    public string Name { get; set; }
    public Guid ParentId { get; set; }
    public UpdateAddressCommand BillingAddress { get; set; }
    public UpdateAddressCommand VisitingAddress { get; set; }
    public UpdateAddressCommand ShippingAddress { get; set; }
    public string BOBOID { get; set; }

    public CreateAccountCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => CommandId.ToString();
}
