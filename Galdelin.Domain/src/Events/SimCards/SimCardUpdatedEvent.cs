/*
 * Adds nothing to SimCardCreatedEvent, so an update carries the whole card state.
 */
namespace Galdelin.Domain.Events.SimCards
{
    public class SimCardUpdatedEvent : SimCardCreatedEvent
    {
        public SimCardUpdatedEvent()
        {
        }
    }
}
