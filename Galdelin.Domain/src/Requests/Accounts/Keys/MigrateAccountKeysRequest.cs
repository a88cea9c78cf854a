/*
 * Carries keys to migrate, each with its label, key and active flag.
 */
namespace Galdelin.Domain.Requests.Accounts.Keys;

public class MigrateAccountKeysRequest : BaseRequest
{
    public IList<MigrationKeyModel> Keys { get; set; } = new List<MigrationKeyModel>();
}
