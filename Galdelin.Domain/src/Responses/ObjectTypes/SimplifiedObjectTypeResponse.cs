/*
 * A reduced object type view with id, name, icon and a parent of the same reduced type, without
 * fields, device types or services.
 */
using Galdelin.Domain.Responses.Icons;
using System;

namespace Galdelin.Domain.Responses.ObjectTypes;

public class SimplifiedObjectTypeResponse : BaseResponse, IHasUniqueId
{
    public Guid UniqueId { get; set; }

    public string Name { get; set; }

    public SimplifiedObjectTypeResponse ParentObjectType { get; set; }

    public IconResponse Icon { get; set; }
}
