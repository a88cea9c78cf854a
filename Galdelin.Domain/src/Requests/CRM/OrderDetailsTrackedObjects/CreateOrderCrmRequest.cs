/*
 * Order payload holding a cost center, an end-user reference, a purchase order, a start date and a
 * customer given as an id-and-name reference.
 */
namespace Galdelin.Domain.Requests.CRM.OrderDetailsTrackedObjects;

public class CreateOrderCrmRequest
{
    public string? CostCenter { get; set; }

    public string? EnduserReference { get; set; }

    public string? PurchaseOrder { get; set; }

    public CreateCrmBaseRequest? Customer { get; set; }

    public DateTime? DateStart { get; set; }
}
