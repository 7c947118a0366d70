// Stand-in for Mono.Android (the Android runtime API): Android.OS.Looper and Handler, the message queue a thread runs, as the app's main thread does.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static Looper mainLooper;
        [ThreadStatic]
        static Looper current;

        readonly object sync = new object();
        readonly List<Message> queue = new List<Message>();
        bool quitting;

        Looper()
        {
            Thread = Thread.CurrentThread;
        }

        public static Looper MainLooper => mainLooper;

        public Thread Thread { get; }

        public bool IsCurrentThread => Thread == Thread.CurrentThread;

        // Milliseconds since the process started, the clock the queue runs on.
        public static long UptimeMillis => clock.ElapsedMilliseconds;

        public static Looper MyLooper() => current;

        public static void Prepare()
        {
            if (current != null)
                throw new InvalidOperationException("Only one Looper may be created per thread");
            current = new Looper();
        }

        // Makes the calling thread the app's main thread; await continuations on it come back to its queue.
        public static void PrepareMainLooper()
        {
            if (mainLooper != null)
                throw new InvalidOperationException("The main Looper has already been prepared.");
            Prepare();
            mainLooper = current;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(mainLooper));
        }

        // Runs the queue on the calling thread until Quit (it may be run again later); an exception thrown by a message ends the loop and
        // reaches the caller, as an uncaught exception on the main thread ends the app.
        public static void Loop()
        {
            var looper = current ?? throw new InvalidOperationException("No Looper; Looper.Prepare() wasn't called on this thread.");
            looper.quitting = false;
            while (looper.Next() is Action action)
                action();
        }

        public void Quit()
        {
            lock (sync)
            {
                // Pending messages stay in the queue, so a later Loop runs them, whereas a real
                // Looper's quit discards the messages that have not run yet.
                quitting = true;
                Monitor.PulseAll(sync);
            }
        }

        Action Next()
        {
            lock (sync)
            {
                while (!quitting)
                {
                    if (queue.Count == 0)
                    {
                        Monitor.Wait(sync);
                        continue;
                    }
                    long wait = queue[0].When - UptimeMillis;
                    if (wait <= 0)
                    {
                        var action = queue[0].Action;
                        queue.RemoveAt(0);
                        return action;
                    }
                    Monitor.Wait(sync, (int)Math.Min(wait, int.MaxValue));
                }
                return null;
            }
        }

        internal bool Enqueue(Action action, long when, object token)
        {
            lock (sync)
            {
                var message = new Message { Action = action, When = when, Token = token };
                int index = queue.FindIndex(m => m.When > when);
                queue.Insert(index < 0 ? queue.Count : index, message);
                Monitor.PulseAll(sync);
                // Always true in this stub, even after Quit, whereas a real Handler's post returns
                // false once its looper is quitting.
                return true;
            }
        }

        internal void Remove(object token, Action action)
        {
            lock (sync)
                queue.RemoveAll(m => m.Token == token && (action == null || m.Action == action));
        }

        sealed class Message
        {
            public Action Action;
            public long When;
            public object Token;
        }
    }

    public class Handler : Java.Lang.Object
    {
        public Handler(Looper looper)
        {
            Looper = looper ?? throw new ArgumentNullException(nameof(looper));
        }

        public Looper Looper { get; }

        public bool Post(Action action) => Looper.Enqueue(action, Looper.UptimeMillis, this);

        public bool PostDelayed(Action action, long delayMillis) => Looper.Enqueue(action, Looper.UptimeMillis + Math.Max(0, delayMillis), this);

        public void RemoveCallbacks(Action action) => Looper.Remove(this, action);
    }

    sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Handler handler;

        public LooperSynchronizationContext(Looper looper)
        {
            handler = new Handler(looper);
        }

        public override void Post(SendOrPostCallback d, object state) => handler.Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (handler.Looper.IsCurrentThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Exception error = null;
                handler.Post(() =>
                {
                    try
                    {
                        d(state);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    done.Set();
                });
                done.Wait();
                if (error != null)
                    throw error;
            }
        }

        public override SynchronizationContext CreateCopy() => this;
    }
}
