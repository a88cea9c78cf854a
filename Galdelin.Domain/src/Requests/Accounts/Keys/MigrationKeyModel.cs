/*
 * Holds one migrated key, with its label, key string and active state.
 */
namespace Galdelin.Domain.Requests.Accounts.Keys;

public class MigrationKeyModel
{
    public string? Label { get; set; }
    public string? Key { get; set; }
    public bool IsActive { get; set; }
}
