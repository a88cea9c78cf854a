/*
 * Pairs an integer id with a name for an account's industry.
 */
namespace Galdelin.Domain.Responses.Accounts;

public class AccountIndustryResponse
{
    public int Id { get; set; }
    public string Name { get; set; }
}
