/*
 * Adds a UniqueId that JSON skips, so code supplies it rather than the body.
 */
using System.Text.Json.Serialization;

namespace Galdelin.Domain.Requests.UniqueId
{
    public class BaseUniqueIdUpdateRequest : BaseRequest
    {
        [JsonIgnore]
        public Guid? UniqueId { get; set; }
    }
}
