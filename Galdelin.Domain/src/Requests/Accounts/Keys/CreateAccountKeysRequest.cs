/*
 * Carries the key ids to create, starting from an empty list.
 */
namespace Galdelin.Domain.Requests.Accounts.Keys;

public class CreateAccountKeysRequest : BaseRequest
{
    public IList<string> KeyIds { get; set; } = new List<string>();
}
