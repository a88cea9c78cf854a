/*
 * Carries an optional name and an optional unique id; either may be left null.
 */
namespace Galdelin.Domain.Requests.Accounts.ThirdPartyApi;

public class ConfigureAccountApiRequest : BaseRequest
{
    public string? Name { get; set; }
    public Guid? UniqueId { get; set; }
}
