/*
 * Updates an endpoint's customer-events URL, picking the endpoint by UniqueId.
 */
namespace Galdelin.Domain.Requests.Accounts.EndPoints;

public class UpdateEndPointRequest : BaseRequest
{
   public Guid UniqueId { get; set; }
   public string? UrlCustomerEvents { get; set; }
}
