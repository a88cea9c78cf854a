/*
 * Base for update requests; System.Text.Json always skips its numeric Id.
 */
using System.Text.Json.Serialization;

namespace Galdelin.Domain.Requests.Id;

public class BaseUpdateRequest() : BaseRequest()
{
    [JsonIgnore]
    public long? Id { get; set;  }
}
