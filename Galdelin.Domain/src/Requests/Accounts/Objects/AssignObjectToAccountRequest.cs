/*
 * Names the object to link to an account by its Guid.
 */
namespace Galdelin.Domain.Requests.Accounts.Objects;

public class AssignObjectToAccountRequest : BaseRequest
{
   public Guid ObjectId { get; set; }
}
