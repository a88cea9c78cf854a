// Part of the phone's stand-in (not the app): the UI thread that Android would give the app, with
// the dispatcher, timers and synchronization context that MAUI's platform layer would provide.
using System.Collections.Concurrent;
using Microsoft.Maui.Dispatching;

namespace Galdelin.AndroidHost;

/// <summary>
/// One thread that runs queued work in order, like a phone's main thread.
/// </summary>
public sealed class UiThread : SynchronizationContext, IDispatcher, IDispatcherProvider
{
    private readonly BlockingCollection<Action> _queue = new();
    private readonly Thread _thread;

    public UiThread()
    {
        _thread = new Thread(Run) { IsBackground = true, Name = "phone-main" };
        _thread.Start();
    }

    public bool IsMainThread => Thread.CurrentThread == _thread;

    public bool IsDispatchRequired => !IsMainThread;

    /// <summary>An error thrown by queued work, which the app would have crashed on.</summary>
    public event Action<Exception>? Unhandled;

    private void Run()
    {
        SetSynchronizationContext(this);
        foreach (var work in _queue.GetConsumingEnumerable())
        {
            try { work(); }
            catch (Exception ex) { Unhandled?.Invoke(ex); }
        }
    }

    public void Stop() => _queue.CompleteAdding();

    public override void Post(SendOrPostCallback d, object? state) => Dispatch(() => d(state));

    public override void Send(SendOrPostCallback d, object? state) => Invoke(() => d(state)).GetAwaiter().GetResult();

    public bool Dispatch(Action action)
    {
        if (!_queue.IsAddingCompleted) _queue.Add(action);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => Dispatch(action));
        return true;
    }

    public IDispatcherTimer CreateTimer() => new Timer(this);

    public IDispatcher GetForCurrentThread() => this;

    /// <summary>Runs work on this thread and waits for it, awaits included.</summary>
    public Task<T> Invoke<T>(Func<Task<T>> work)
    {
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Dispatch(async () =>
        {
            try { done.SetResult(await work()); }
            catch (Exception ex) { done.SetException(ex); }
        });
        return done.Task;
    }

    public Task Invoke(Func<Task> work) => Invoke(async () => { await work(); return true; });

    public Task Invoke(Action work) => Invoke(() => { work(); return Task.CompletedTask; });

    /// <summary>A dispatcher timer whose ticks run on the UI thread.</summary>
    private sealed class Timer(UiThread ui) : IDispatcherTimer
    {
        private System.Threading.Timer? _timer;

        public TimeSpan Interval { get; set; }

        public bool IsRepeating { get; set; } = true;

        public bool IsRunning => _timer != null;

        public event EventHandler? Tick;

        public void Start()
        {
            Stop();
            var period = IsRepeating ? Interval : Timeout.InfiniteTimeSpan;
            _timer = new System.Threading.Timer(_ => ui.Dispatch(OnTick), null, Interval, period);
        }

        private void OnTick()
        {
            if (_timer == null) return;
            if (!IsRepeating) Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }

        public void Stop()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }
}
