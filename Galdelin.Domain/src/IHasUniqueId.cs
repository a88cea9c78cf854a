/*
 * Lets code read or set a command's Guid without knowing its concrete type.
 */
namespace Galdelin.Domain;

public interface IHasUniqueId
{
    Guid UniqueId { get; set; }
}
