/*
 * Immutable email address with an optional display name that defaults to null.
 */
namespace Galdelin.Domain.Data.Messaging
{
    public record EmailAddress(string Email, string Name = null);
}
