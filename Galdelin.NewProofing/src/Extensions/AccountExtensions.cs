using Galdelin.Domain.Responses;
using Galdelin.Domain.Responses.Accounts;

namespace Galdelin.NewProofing.Extensions;

/// <summary>
/// Mappings from the back end's account responses to the app's selected account.
/// </summary>
public static class AccountExtensions
{
    /// <summary>
    /// The account's id and name, as the job keeps them in StateHelper.SelectedAccount.
    /// </summary>
    public static BasicInfoResponse MapToBasicInfoResponse(this SimplifiedAccountResponse account) =>
        account is null ? null : new BasicInfoResponse { UniqueId = account.UniqueId, Name = account.Name };
}
