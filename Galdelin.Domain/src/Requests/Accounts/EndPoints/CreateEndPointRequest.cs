/*
 * Carries one optional customer-events URL for creating an endpoint.
 */
namespace Galdelin.Domain.Requests.Accounts.EndPoints;

public class CreateEndPointRequest: BaseRequest
{
   public string? UrlCustomerEvents { get; set; }
}
