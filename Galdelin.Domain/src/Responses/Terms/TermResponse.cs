/*
 * Identifies a terms document by UniqueId and gives its Link as a string.
 */
using System;

namespace Galdelin.Domain.Responses.Terms;

public class TermResponse
{
    public Guid UniqueId { get; set; }
    public string Link { get; set; }
}
