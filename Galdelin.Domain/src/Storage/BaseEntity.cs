/*
 * Audit and soft-delete fields for stored entities; BaseEntity adds a numeric Id on top of
 * BaseTrackedEntity.
 */
using System;

namespace Galdelin.Domain.Storage;

public abstract class BaseEntity : BaseTrackedEntity
{
    /// <summary>
    /// Defaults to zero until assigned.
    /// </summary>
    public long Id { get; set; }
}

public abstract class BaseTrackedEntity
{
    public string CreatedBy { get; set; }
    public DateTime Created { get; set; }
    public string UpdatedBy { get; set; }
    public DateTime? LastUpdated { get; set; }
    public string DeletedBy { get; set; }
    public DateTime? Deleted { get; set; }
    public bool IsDeleted { get; set; }
}
