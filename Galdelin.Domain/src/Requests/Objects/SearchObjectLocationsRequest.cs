/*
 * Location search filters by object types, keys and groups, each optional.
 */
namespace Galdelin.Domain.Requests.Objects;

public class SearchObjectLocationsRequest : BaseRequest
{
    public IList<Guid>? ObjectTypes { get; set; }
    public IList<Guid>? KeyId { get; set; }
    public IList<Guid>? Groups { get; set; }
}
