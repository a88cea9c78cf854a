/*
 * Audit and soft-delete fields inherited by response types; BaseTrackedEntity in storage declares
 * the same seven properties.
 */
using System;

namespace Galdelin.Domain.Responses;

public abstract class BaseResponse
{
    public string CreatedBy { get; set; }
    public DateTime Created { get; set; }
    public string UpdatedBy { get; set; }
    public DateTime? LastUpdated { get; set; }
    public string DeletedBy { get; set; }
    public DateTime? Deleted { get; set; }
    public bool IsDeleted { get; set; }
}
