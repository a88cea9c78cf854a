/*
 * MediatR request, answered with a bool, that carries exactly the product fields of
 * CreateProductCrmCommand. A field added to one is not carried by the other unless added there
 * too. ProductGroupId, Vat and TelecomVatReversed are non-nullable, so an update that omits them
 * sends 0 or false rather than no value. Routed by UniqueId, with a fresh GUID MessageId per read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.CRM.Products;

public class UpdateProductCrmCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public string? Name { get; set; }
    public string? Type { get; set; }
    public string? BillingType { get; set; }
    public string? Code { get; set; }
    public string? LedgerAccount { get; set; }
    public string? Manufacturer { get; set; }
    public string? PartNumber { get; set; }
    public int ProductGroupId { get; set; }
    public int Vat { get; set; }
    public bool TelecomVatReversed { get; set; }
    public string? Description { get; set; }
    public bool? IsMainProduct { get; set; }
    public bool? AutoCreateAllPurchaseFromBdc { get; set; }

    public UpdateProductCrmCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
