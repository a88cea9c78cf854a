using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Interface;
using Microsoft.Datasync.Client;
using Microsoft.Datasync.Client.Authentication;

namespace Galdelin.NewProofing.Services;

public class RemoteAuthService : IAuthService
{

    private readonly SemaphoreSlim _asyncLock = new SemaphoreSlim(1, 1);

    DatasyncClient _client;
    IRemoteTable<AuthItem> _table;
    bool _initialized = false;

    /// <summary>
    /// Read only during initialization, so replacing it after the client has been built does not
    /// change the requests.
    /// </summary>
    public Func<Task<AuthenticationToken>> TokenRequestor;

    public event EventHandler<AuthServiceEventArgs> TodoItemsUpdated;

    public RemoteAuthService()
    {
        TokenRequestor = null;
    }

    public RemoteAuthService(Func<Task<AuthenticationToken>> tokenRequestor)
    {
        TokenRequestor = tokenRequestor;
    }

    /// <summary>
    /// Initialize the <see cref="IAuthService"/>.
    /// </summary>
    private async Task InitializeAsync()
    {
        if (_initialized)
            return;

        try
        {
            await _asyncLock.WaitAsync();

            // Checked again inside the lock because another caller may have finished
            // initialization while this one was waiting.
            if (_initialized)
                return;

            var httpClientOptions = new DatasyncClientOptions
            {
                HttpPipeline = new HttpMessageHandler[] { new LoggingHandler() }
            };

            AuthenticationProvider authenticationProvider;

            if (TokenRequestor != null)
            {
                authenticationProvider = new GenericAuthenticationProvider(
                    tokenRequestor: TokenRequestor,
                    tokenHeaderName: "Authorization");

                _client = new DatasyncClient(
                    endpoint: AppConstants.ServiceUri,
                    authenticationProvider: authenticationProvider,
                    options: httpClientOptions);
            }
            else
            {
                _client = new DatasyncClient(
            endpoint: AppConstants.ServiceUri,
            options: httpClientOptions);
            }


            _table = _client.GetRemoteTable<AuthItem>();

            _initialized = true;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            // Also runs on the early return above, so a caller that finds initialization already
            // done still gives back its slot.
            _asyncLock.Release();
        }
    }

    /// <summary>
    /// Only makes sure the client and table exist; it does not fetch any items.
    /// </summary>
    public async Task RefreshItemsAsync()
    {
        await InitializeAsync();
    }

    public async Task RemoveItemAsync(AuthItem item)
    {
        if (item == null)
            throw new ArgumentNullException(nameof(item));

        // An item without an Id is skipped: nothing is deleted and no event is raised.
        if (item.Id is null)
            return;

        await InitializeAsync();
        await _table.DeleteItemAsync(item);
        TodoItemsUpdated?.Invoke(this, new AuthServiceEventArgs(AuthServiceEventArgs.ListAction.Delete, item));
    }

    /// <summary>
    /// Saves an item. The Id property is checked: if it's null, then it's added to
    /// the remote table. Otherwise, the item is updated.
    /// </summary>
    public async Task SaveItemAsync(AuthItem item)
    {
        if (item == null)
            throw new ArgumentException(nameof(item));

        await InitializeAsync();
        // The event is raised only after the table call returns, so if the insert or replace
        // throws, no Add or Update event is sent.
        var action = item.Id is null ? AuthServiceEventArgs.ListAction.Add : AuthServiceEventArgs.ListAction.Update;
        if (item.Id is null)
        {
            await _table.InsertItemAsync(item);

        }
        else
            await _table.ReplaceItemAsync(item);

        // Let the UI know the items in this collection have changed.
        TodoItemsUpdated?.Invoke(this, new AuthServiceEventArgs(action, item));
    }
}
