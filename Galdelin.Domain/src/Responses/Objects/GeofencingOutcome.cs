/*
 * Holds ids of entered and exited geofences, both starting as empty, mutable lists.
 */
using System.Collections.Generic;

namespace Galdelin.Domain.Responses.Objects;

public class GeofencingOutcome
{
    public IList<long> EnteredGeofences { get; set; } = new List<long>();

    public IList<long> ExitedGeofences { get; set; } = new List<long>();
}
