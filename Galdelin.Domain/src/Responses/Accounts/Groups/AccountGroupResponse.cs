/*
 * Derives from the GroupResponse in the Groups namespace, not the CRM one, and adds no members.
 */
using Galdelin.Domain.Responses.Groups;

namespace Galdelin.Domain.Responses.Accounts.Groups;

public class AccountGroupResponse : GroupResponse
{
}
