/*
 * Pairs an account id with a user id as an immutable positional record.
 */
namespace Galdelin.Domain.Requests.Accounts.Objects;

public record AccountUserLinkInfo(
   Guid AccountId,
   Guid UserId
);
