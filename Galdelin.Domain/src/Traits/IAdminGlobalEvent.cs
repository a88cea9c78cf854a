namespace Galdelin.Domain.Traits
{
    /// <summary>
    /// Marks an event that every admin receives, whatever the account.
    /// </summary>
    public interface IAdminGlobalEvent
    {
    }
}
