/*
 * Returns the Guid of a created item plus an optional AcceptedDate, which is null when not set.
 */
using System;

namespace Galdelin.Domain.Responses;

public class ItemCreationResponse : IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public DateTime? AcceptedDate { get; set; }
}
