using System.Windows.Input;
using Galdelin.AndroidHost;
using Microsoft.AspNetCore.Builder;
using Galdelin.Backend;
using Microsoft.Maui.Controls;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galdelin.NewProofing.Tests;

/// <summary>
/// The back-end stand-in on a free 127.0.0.1 port and the app started on the phone's stand-in: a
/// test acts as the user through the pages' view models and reads what the back end stored.
/// </summary>
public sealed class Phone : IAsyncDisposable
{
    private Phone(WebApplication backend, PhoneHost host, List<string> screen, string data)
    {
        Backend = backend;
        Host = host;
        _screen = screen;
        DataFolder = data;
    }

    public WebApplication Backend { get; }

    public BackendState Stored => Backend.State();

    public PhoneHost Host { get; }

    private readonly List<string> _screen;

    /// <summary>What the user saw, line by line, so far (the UI thread goes on adding lines).</summary>
    public string[] Screen { get { lock (_screen) return [.. _screen]; } }

    public string DataFolder { get; }

    public string BackendUrl => Backend.Urls.First() + "/installations/v1";

    /// <summary>Exceptions thrown inside the app, for the message of a test that times out.</summary>
    private static readonly List<string> Thrown = [];

    static Phone() => AppDomain.CurrentDomain.FirstChanceException += (_, e) =>
    {
        lock (Thrown) Thrown.Add($"{e.Exception.GetType().Name}: {e.Exception.Message} {e.Exception.StackTrace?.Split('\n').FirstOrDefault()}");
    };

    private string Said()
    {
        lock (Thrown) return $"the screen said:\n{string.Join("\n", Screen)}\nthe app threw:\n{string.Join("\n", Thrown.TakeLast(40))}";
    }

    public static async Task<Phone> StartAsync(bool signedIn = true, string? dataFolder = null, WebApplication? backend = null)
    {
        if (backend is null)
        {
            backend = BackendApp.Create(["--urls", "http://127.0.0.1:0"]);
            await backend.StartAsync();
        }
        var data = dataFolder ?? Directory.CreateTempSubdirectory("phone").FullName;
        var screen = new List<string>();
        var host = await PhoneHost.StartAsync(backend.Urls.First() + "/installations/v1", data, line => { lock (screen) screen.Add(line); }, signedIn);
        return new Phone(backend, host, screen, data);
    }

    /// <summary>Stops the phone and starts the app again on the same phone and back end.</summary>
    public async Task<Phone> RestartAsync(bool signedIn = true)
    {
        Host.Dispose();
        return await StartAsync(signedIn, DataFolder, Backend);
    }

    public Page? Page => Host.CurrentPage;

    /// <summary>The tab bar's titles.</summary>
    public string[] TabTitles =>
        ((Shell)Host.Window.Page!).Items[0].Items.SelectMany(section => section.Items).Select(content => content.Title).ToArray();

    /// <summary>Waits until the page in front is a <typeparamref name="T"/>, and gives its view model.</summary>
    public async Task<T> WaitForPage<T>(int seconds = 20) where T : Page
    {
        for (var waited = 0; waited < seconds * 20; waited++)
        {
            if (Page is T page) return page;
            await Task.Delay(50);
        }
        throw new TimeoutException($"{typeof(T).Name} not shown; {Said()}");
    }

    public async Task Until(Func<bool> condition, string what, int seconds = 20)
    {
        for (var waited = 0; waited < seconds * 20; waited++)
        {
            if (await Host.Ui.Invoke(() => Task.FromResult(condition()))) return;
            await Task.Delay(50);
        }
        throw new TimeoutException($"{what}; {Said()}");
    }

    /// <summary>Does what a tap does: runs the command on the UI thread.</summary>
    public Task Tap(ICommand command, object? parameter = null) => Host.Ui.Invoke(() => command.Execute(parameter));

    public Task Ui(Action action) => Host.Ui.Invoke(action);

    public Task Ui(Func<Task> action) => Host.Ui.Invoke(action);

    public async ValueTask DisposeAsync()
    {
        Host.Dispose();
        await Backend.StopAsync();
    }
}
