/*
 * An immutable positional record pairing an account with a user, with value-based equality over
 * those two members.
 */
using Galdelin.Domain.Responses.Accounts.Users;

namespace Galdelin.Domain.Responses.Accounts.Objects;

public record AccountUserLinkInfoResponse(SimplifiedAccountResponse Account, SimplifiedUserResponse User);
