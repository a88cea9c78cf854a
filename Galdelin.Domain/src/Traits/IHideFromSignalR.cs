namespace Galdelin.Domain.Traits
{
    /// <summary>
    /// Marks an event that is not pushed to connected clients.
    /// </summary>
    public interface IHideFromSignalR
    {
    }
}
