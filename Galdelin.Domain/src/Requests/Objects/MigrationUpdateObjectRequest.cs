/*
 * Object update used for migration that adds location; Status defaults to ACTIVE and DoPatchUpdate
 * to true unless the body sets them.
 */
using Galdelin.Domain.Data.Location;
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.Objects
{
    public class MigrationUpdateObjectRequest : UpdateObjectRequest
    {
        public LocationInfo LocationInfo { get; set; }

        public EObjectStatus? Status { get; set; } = EObjectStatus.ACTIVE;

        public bool? DoPatchUpdate { get; set; } = true;
    }
}
