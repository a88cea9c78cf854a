/*
 * A lightweight id plus a LastUpdated stamp, which is null when never set.
 */
using System;

namespace Galdelin.Domain.Responses;

public class SimplifiedResponse : IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public DateTime? LastUpdated { get; set; }
}
