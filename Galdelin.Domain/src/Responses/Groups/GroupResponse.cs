/*
 * Extends the base group with the objects it contains, starting as an empty list.
 */
using Galdelin.Domain.Responses.Objects;

namespace Galdelin.Domain.Responses.Groups
{
    public class GroupResponse : BaseGroupResponse
    {
        public IList<ObjectResponse> Objects { get; set; } = new List<ObjectResponse>();
    }
}
