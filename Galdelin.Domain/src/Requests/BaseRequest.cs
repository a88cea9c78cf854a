/*
 * Request base whose issuer and issue time System.Text.Json skips, so only code can set them.
 */
using System.Text.Json.Serialization;

namespace Galdelin.Domain.Requests
{
    public class BaseRequest
    {
        [JsonIgnore]
        public string IssuedBy { get; set; }

        [JsonIgnore]
        public DateTime? Issued { get; set; }
    }
}
