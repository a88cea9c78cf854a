/*
 * Applies one optional key id to a list of ride ids.
 */
namespace Galdelin.Domain.Requests.Rides.Bulk
{
    public class UpdateRidesKeyBulkRequest : BaseRequest
    {
        public Guid? KeyId { get; set; }

        public IList<Guid> Rides { get; set; } = new List<Guid>();
    }
}
