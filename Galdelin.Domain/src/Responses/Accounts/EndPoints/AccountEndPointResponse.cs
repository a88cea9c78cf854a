/*
 * Links an account to one customer-events URL, identified by its own UniqueId.
 */
namespace Galdelin.Domain.Responses.Accounts.EndPoints;

public class AccountEndPointResponse : BaseResponse, IHasUniqueId
{
    public Guid AccountId { get; set; }
    public Guid UniqueId { get; set; }
    public string UrlCustomerEvents { get; set; }
}
