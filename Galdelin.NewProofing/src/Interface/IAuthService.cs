/*
 * Asynchronous contract for refreshing, saving and removing AuthItem records.
 */
using Galdelin.NewProofing.Models;

namespace Galdelin.NewProofing.Interface;

public interface IAuthService
{
    Task RefreshItemsAsync();

    Task RemoveItemAsync(AuthItem item);

    Task SaveItemAsync(AuthItem item);
} 
