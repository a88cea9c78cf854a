/*
 * Applies one ride mode to a list of ride ids; the list defaults to empty.
 */
using Galdelin.Domain.Enums.Rides;

namespace Galdelin.Domain.Requests.Rides.Bulk
{
    public class UpdateRidesModeBulkRequest : BaseRequest
    {
        public ERideMode RideMode { get; set; }

        public IList<Guid> Rides { get; set; } = new List<Guid>();
    }
}
