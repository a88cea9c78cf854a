/*
 * Immutable pairing of a field's unique id with its value as text.
 */
namespace Galdelin.Domain.Requests.Objects
{
    public record DynamicFieldValue(Guid FieldUniqueId, string Value);
}
