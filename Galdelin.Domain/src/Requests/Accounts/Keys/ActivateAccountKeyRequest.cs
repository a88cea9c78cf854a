/*
 * Carries an optional label for activating an account key.
 */
namespace Galdelin.Domain.Requests.Accounts.Keys;

public class ActivateAccountKeyRequest : BaseRequest
{
    public string? Label { get; set; }
}
