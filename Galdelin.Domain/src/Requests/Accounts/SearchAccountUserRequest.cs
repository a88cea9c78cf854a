namespace Galdelin.Domain.Requests.Accounts;

/// <summary>
/// Holds one optional email string as the only search input.
/// </summary>
public class SearchAccountUserRequest
{
    public string? Email { get; set; }
}
