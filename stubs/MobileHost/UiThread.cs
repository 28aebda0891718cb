// Stands in for Android's main looper: one thread that runs every UI action in order, with a
// SynchronizationContext so that awaits in pages come back to it, and timers that post to it.
// It also tells the text screen when the app has settled (no UI work, no HTTP request, no
// timer or animation about to fire).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace MobileHost
{
    public sealed class UiThread : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback Callback, object State)> _queue = new BlockingCollection<(SendOrPostCallback, object)>();
        readonly Thread _thread;
        readonly Stopwatch _clock = Stopwatch.StartNew();
        readonly HashSet<HostTimer> _timers = new HashSet<HostTimer>();
        int _busy;
        long _lastWork;

        /// <summary>Runs on the UI thread after each action (the platform reacting to page changes).</summary>
        public event Action AfterWork;

        /// <summary>An exception an action left unhandled.</summary>
        public event Action<Exception> Unhandled;

        public UiThread()
        {
            _thread = new Thread(Loop) { IsBackground = true, Name = "UI" };
            _thread.Start();
            HttpRequests.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == _thread;

        public void Post(Action action) => Post(_ => action(), null);

        public override void Post(SendOrPostCallback d, object state) => _queue.Add((d, state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent)
            {
                d(state);
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                }, null);
                done.Wait();
            }
            if (error != null)
                throw error;
        }

        public void Invoke(Action action) => Send(_ => action(), null);

        public T Invoke<T>(Func<T> func)
        {
            T result = default;
            Send(_ => result = func(), null);
            return result;
        }

        public override SynchronizationContext CreateCopy() => this;

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            var timer = new HostTimer(this, interval, callback);
            lock (_timers)
                _timers.Add(timer);
            timer.Schedule();
        }

        /// <summary>
        /// True when no action has run for quiet, none is queued, no HTTP request is in flight, no
        /// animation runs and no timer is due within a second.
        /// </summary>
        public bool IsSettled(TimeSpan quiet)
        {
            if (_queue.Count > 0 || Volatile.Read(ref _busy) != 0 || HttpRequests.InFlight > 0 || HostTicker.Running)
                return false;
            if (_clock.ElapsedMilliseconds - Interlocked.Read(ref _lastWork) < quiet.TotalMilliseconds)
                return false;
            lock (_timers)
            {
                foreach (var timer in _timers)
                    if (timer.DueAt - _clock.ElapsedMilliseconds < 1000 && timer.Runs < 10)
                        return false;
            }
            return true;
        }

        /// <summary>Waits until the app has settled, at most timeout.</summary>
        public void WaitSettled(TimeSpan quiet, TimeSpan timeout)
        {
            var end = _clock.Elapsed + timeout;
            while (!IsSettled(quiet) && _clock.Elapsed < end)
                Thread.Sleep(20);
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var (callback, state) in _queue.GetConsumingEnumerable())
            {
                Volatile.Write(ref _busy, 1);
                try
                {
                    callback(state);
                    AfterWork?.Invoke();
                }
                catch (Exception e)
                {
                    // On Android, an exception that an action on the main looper leaves unhandled
                    // ends the app by default; this loop passes it to Unhandled and goes on with
                    // the next queued action.
                    Unhandled?.Invoke(e);
                }
                finally
                {
                    Interlocked.Exchange(ref _lastWork, _clock.ElapsedMilliseconds);
                    Volatile.Write(ref _busy, 0);
                }
            }
        }

        sealed class HostTimer
        {
            readonly UiThread _owner;
            readonly TimeSpan _interval;
            readonly Func<bool> _callback;
            Timer _timer;

            public HostTimer(UiThread owner, TimeSpan interval, Func<bool> callback)
            {
                _owner = owner;
                _interval = interval;
                _callback = callback;
            }

            public long DueAt { get; private set; }

            public int Runs { get; private set; }

            public void Schedule()
            {
                DueAt = _owner._clock.ElapsedMilliseconds + (long)_interval.TotalMilliseconds;
                _timer = new Timer(_ => _owner.Post(Fire), null, _interval, Timeout.InfiniteTimeSpan);
            }

            void Fire()
            {
                _timer.Dispose();
                Runs++;
                var again = false;
                try
                {
                    again = _callback();
                }
                finally
                {
                    if (again)
                        Schedule();
                    else
                        lock (_owner._timers)
                            _owner._timers.Remove(this);
                }
            }
        }
    }

    /// <summary>Counts the HTTP requests in flight, from HttpClient's diagnostic events.</summary>
    static class HttpRequests
    {
        static int _inFlight;
        static IDisposable _subscription;

        public static int InFlight => Volatile.Read(ref _inFlight);

        public static void Start()
        {
            if (_subscription == null)
                _subscription = DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(listener =>
                {
                    if (listener.Name == "HttpHandlerDiagnosticListener")
                        listener.Subscribe(new Observer<KeyValuePair<string, object>>(OnEvent), name => name.StartsWith("System.Net.Http.HttpRequestOut", StringComparison.Ordinal));
                }));
        }

        static void OnEvent(KeyValuePair<string, object> e)
        {
            if (e.Key == "System.Net.Http.HttpRequestOut.Start")
                Interlocked.Increment(ref _inFlight);
            else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
                Interlocked.Decrement(ref _inFlight);
        }

        sealed class Observer<T> : IObserver<T>
        {
            readonly Action<T> _next;

            public Observer(Action<T> next) => _next = next;

            public void OnCompleted() { }

            public void OnError(Exception error) { }

            public void OnNext(T value) => _next(value);
        }
    }
}
