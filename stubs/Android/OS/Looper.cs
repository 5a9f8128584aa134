// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Android.OS
{
    /// <summary>A thread with a message queue; the device's main looper is the app's main thread.</summary>
    public sealed partial class Looper : Java.Lang.Object
    {
        sealed partial class Message
        {
            public long Due;
            public Action Action;
            public object Token;
        }

        readonly object _lock = new object();
        readonly List<Message> _queue = new List<Message>();
        readonly Stopwatch _clock = Stopwatch.StartNew();
        readonly Action<Exception> _onError;
        int _operations;
        bool _running, _quit;

        internal Looper(string name, Action<Exception> onError)
        {
            _onError = onError;
            SynchronizationContext = new LooperSynchronizationContext(this);
            // Each looper gets its own background thread, unlike Android, where a looper runs on
            // the thread that prepared it.
            Thread = new Thread(Loop) { Name = name, IsBackground = true };
            Thread.Start();
        }

        internal Thread Thread { get; }
        internal SynchronizationContext SynchronizationContext { get; }
        internal bool IsCurrentThread => Thread.CurrentThread == Thread;

        /// <summary>
        /// Null when no device is running, while on Android the main looper always exists.
        /// </summary>
        public static Looper MainLooper => Host.AndroidDevice.Current?.Looper;

        internal void Post(Action action, long delayMillis = 0, object token = null)
        {
            lock (_lock)
            {
                if (_quit) return;
                var m = new Message { Due = _clock.ElapsedMilliseconds + Math.Max(0, delayMillis), Action = action, Token = token };
                int i = _queue.FindIndex(q => q.Due > m.Due);
                _queue.Insert(i < 0 ? _queue.Count : i, m);
                Monitor.PulseAll(_lock);
            }
        }

        internal void RemoveByOwner(object owner)
        {
            lock (_lock)
            {
                _queue.RemoveAll(m => m.Token == owner);
                Monitor.PulseAll(_lock);
            }
        }

        internal void ChangeOperations(int delta)
        {
            lock (_lock)
            {
                _operations += delta;
                Monitor.PulseAll(_lock);
            }
        }

        internal bool WaitIdle(TimeSpan timeout)
        {
            var deadline = _clock.Elapsed + timeout;
            lock (_lock)
            {
                while (!_quit && (_queue.Count > 0 || _running || _operations > 0))
                {
                    var left = deadline - _clock.Elapsed;
                    if (left <= TimeSpan.Zero) return false;
                    Monitor.Wait(_lock, left);
                }
                return true;
            }
        }

        internal void Quit()
        {
            lock (_lock)
            {
                _quit = true;
                _queue.Clear();
                Monitor.PulseAll(_lock);
            }
            if (!IsCurrentThread) Thread.Join(TimeSpan.FromSeconds(5));
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(SynchronizationContext);
            while (true)
            {
                Action action;
                lock (_lock)
                {
                    while (true)
                    {
                        if (_quit) return;
                        if (_queue.Count > 0)
                        {
                            long wait = _queue[0].Due - _clock.ElapsedMilliseconds;
                            if (wait <= 0) break;
                            Monitor.Wait(_lock, (int)Math.Min(wait, int.MaxValue));
                        }
                        else Monitor.Wait(_lock);
                    }
                    action = _queue[0].Action;
                    _queue.RemoveAt(0);
                    _running = true;
                }
                try { action(); }
                catch (Exception e) { _onError(e); }
                lock (_lock)
                {
                    _running = false;
                    Monitor.PulseAll(_lock);
                }
            }
        }

        sealed partial class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper _looper;
            public LooperSynchronizationContext(Looper looper) { _looper = looper; }
            public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (_looper.IsCurrentThread) { d(state); return; }
                Exception error = null;
                using var done = new ManualResetEventSlim();
                _looper.Post(() => { try { d(state); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
                if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            }
            public override void OperationStarted() => _looper.ChangeOperations(1);
            public override void OperationCompleted() => _looper.ChangeOperations(-1);
            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public partial class Handler : Java.Lang.Object
    {
        readonly Looper _looper;
        public Handler(Looper looper) { _looper = looper ?? throw new InvalidOperationException("No looper"); }
        /// <summary>
        /// Returns true even after Quit, when Post drops the message, whereas Android returns false
        /// then.
        /// </summary>
        public bool PostDelayed(Action action, long delayMillis)
        {
            _looper.Post(action, delayMillis, this);
            return true;
        }
        /// <summary>
        /// The token is ignored and every message this handler posted is removed, whereas Android
        /// removes only those with a matching token unless the token is null.
        /// </summary>
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) => _looper.RemoveByOwner(this);
    }
}
