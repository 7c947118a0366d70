/*
 * Wraps Device.StartTimer with a cancellable callback that runs once after the interval, or
 * repeatedly while autoReset is true. Stop cancels the current token and swaps in a fresh one, so
 * later Start calls work again.
 */
using System;
using System.Threading;
using Xamarin.Forms;

namespace Driven
{
    public class MyTimer
    {
        private readonly TimeSpan timespan;
        private readonly Action callback;
        private readonly bool autoReset;
        private CancellationTokenSource cancellation;

        public MyTimer(TimeSpan timespan, Action callback, bool autoReset = false)
        {
            this.timespan = timespan;
            this.callback = callback;
            this.autoReset = autoReset;

            this.cancellation = new CancellationTokenSource();

        }

        public void Start()
        {
            // Each timer checks the token it started with, so Stop's swap cannot revive it.
            CancellationTokenSource cts = this.cancellation; // safe copy
            Device.StartTimer(this.timespan, () =>
            {
                // Cancellation is seen only at the next tick, never mid-wait.
                if (cts.IsCancellationRequested) return false;
                this.callback.Invoke();
                return this.autoReset;
            });
        }

        public void Stop()
        {
            Interlocked.Exchange(ref this.cancellation, new CancellationTokenSource()).Cancel();
        }
    }
}
