/*
 * Trait contract for an event that belongs to a single user, identified by a Guid.
 */
namespace Galdelin.Domain.Traits
{
    public interface IUserEvent
    {
        public Guid UserId { get; set; }
    }    
}
