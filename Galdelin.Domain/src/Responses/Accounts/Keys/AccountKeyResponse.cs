using Galdelin.Domain.Responses.Accounts.Users;

namespace Galdelin.Domain.Responses.Accounts.Keys;

/// <summary>
/// Driver key for an account; activation and deactivation each record a date and a user.
/// </summary>
public class AccountKeyResponse : BaseResponse, IHasUniqueId
{
    public Guid UniqueId { get; set; }

    /// <summary>
    ///     Code of the key
    /// </summary>
    public string KeyId { get; set; }

    /// <summary>
    ///     No effect
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    ///     The status of the key
    /// </summary>
    public bool IsActive { get; set; }

    /// <summary>
    ///     The date when the key was activated by a user
    /// </summary>
    public DateTime? ActivationDate { get; set; }

    /// <summary>
    ///     The user that status the key to active
    /// </summary>
    public SimplifiedUserResponse ActivatedUser { get; set; }

    /// <summary>
    ///     The date when the key was deactivated by a user
    /// </summary>
    public DateTime? DeactivationDate { get; set; }

    /// <summary>
    ///     The user that status the key to inactive
    /// </summary>
    public SimplifiedUserResponse DeactivatedUser { get; set; }

    public Guid AccountId { get; set; }
    /// <summary>
    /// Null when no private mileage is recorded for the year.
    /// </summary>
    public double? YearPrivateMileage { get; set; }
}
