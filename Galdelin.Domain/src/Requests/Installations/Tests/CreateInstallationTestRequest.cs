/*
 * Creates an installation test over the listed module ids; the list starts empty.
 */
namespace Galdelin.Domain.Requests.Installations.Tests;

public class CreateInstallationTestRequest : BaseRequest
{
    public IList<Guid> Modules { get; set; } = new List<Guid>();
}
