/*
 * A recursive tree node for an account hierarchy: each node nests its child accounts in Children,
 * which starts empty, so leaf nodes need no null checks.
 */
using Galdelin.Domain.Responses.Accounts.Users;

namespace Galdelin.Domain.Responses.Accounts;

public class AccountHierarchyResponse
{
    public Guid AccountId { get; set; }
    public string AccountName { get; set; }
    public IList<AccountHierarchyResponse> Children { get; set; } = [];
    public bool IsAccountDeactivated { get; set; }
    public int UsersCount { get; set; }
    public IList<GroupCount> AccountLinkedObjects { get; set; } = [];
}
