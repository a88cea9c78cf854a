/*
 * Update counterpart of the terms input, adding a UniqueId.
 */
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.Terms
{
    public class UpdateTermRequest : BaseUpdateRequest, IHasUniqueId
    {
        public Guid UniqueId { get; set; }

        public string Link { get; set; }

        public Guid? WhiteLabelAccountId { get; set; }
    }
}
