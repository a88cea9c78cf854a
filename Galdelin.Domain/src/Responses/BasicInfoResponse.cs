/*
 * Pairs a Guid UniqueId with a Name, exposed through IHasUniqueId.
 */
using System;

namespace Galdelin.Domain.Responses;

public class BasicInfoResponse : IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public string Name { get; set; }
}
