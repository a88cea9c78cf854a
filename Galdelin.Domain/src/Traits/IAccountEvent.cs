/*
 * Trait contracts for events that concern either a single account id or a list of account ids.
 */
namespace Galdelin.Domain.Traits
{
    public interface IAccountEvent
    {
        public Guid AccountId { get; set; }
    }    
    public interface IMultipleAccountsEvent
    {
        public IList<Guid> Accounts { get; set; }
    }  
}
