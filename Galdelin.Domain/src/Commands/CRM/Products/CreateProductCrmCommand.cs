/*
 * MediatR request, answered with a bool, that describes a CRM product with its codes, ledger
 * account, manufacturer data and VAT settings. Most text fields are nullable references.
 * ProductGroupId, Vat and TelecomVatReversed are plain values, so they fall back to 0 or false
 * when the sender omits them. Routed by UniqueId.
 */
using MediatR;

namespace Galdelin.Domain.Commands.CRM.Products;

public class CreateProductCrmCommand : BaseCommand, IRequest<bool>, IHasUniqueId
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
    /// <summary>
    /// An int, so only whole-number values can be carried.
    /// </summary>
    public int Vat { get; set; }
    public bool TelecomVatReversed { get; set; }
    public string? Description { get; set; }
    public bool? IsMainProduct { get; set; }
    public bool? AutoCreateAllPurchaseFromBdc { get; set; }

    public CreateProductCrmCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
