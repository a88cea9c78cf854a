/*
 * Reuses ObjectResponse unchanged under the account namespace, adding no members.
 */
using Galdelin.Domain.Responses.Objects;

namespace Galdelin.Domain.Responses.Accounts.Objects;

public class AccountObjectResponse : ObjectResponse
{
}
