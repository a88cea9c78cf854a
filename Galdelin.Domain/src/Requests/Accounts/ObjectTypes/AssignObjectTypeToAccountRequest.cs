/*
 * Names the object type to link to an account by its Guid.
 */
namespace Galdelin.Domain.Requests.Accounts.ObjectTypes;

public class AssignObjectTypeToAccountRequest : BaseRequest
{
   public Guid ObjectTypeId { get; set; }
}
