/*
 * Adds status, user and object counts, and an optional parent id to the basic info fields.
 */
namespace Galdelin.Domain.Responses.Accounts;

public class CustomerSearchAccountResponse : BasicInfoResponse
{
    public string Status { get; set; }
    public int UsersCount { get; set; }
    public int ObjectsCount { get; set; }
    public Guid? ParentId { get; set; }
}
