/*
 * Pairs a value string with the map field it belongs to.
 */
using Galdelin.Domain.Responses.Fields;

namespace Galdelin.Domain.Responses.Objects;

public sealed class ObjectMapMetadataResponse
{
    public string Value { get; set; }

    public FieldMapResponse Field { get; set; }
}
