/*
 * Reuses ObjectTypeResponse unchanged under the account namespace, adding no members.
 */
using Galdelin.Domain.Responses.ObjectTypes;

namespace Galdelin.Domain.Responses.Accounts.ObjectTypes;

public class AccountObjectTypeResponse : ObjectTypeResponse
{
}
