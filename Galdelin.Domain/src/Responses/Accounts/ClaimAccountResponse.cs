/*
 * Carries contact details for an account identified by UniqueId; only PhoneNumber is declared
 * nullable.
 */
namespace Galdelin.Domain.Responses.Accounts;

public class ClaimAccountResponse : IHasUniqueId
{
    public string Name { get; set; }
    public string Address { get; set; }
    public string Email { get; set; }
    public string? PhoneNumber { get; set; }
    public Guid UniqueId { get; set; }
}
