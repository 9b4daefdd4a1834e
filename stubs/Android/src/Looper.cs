// Stand-in for Android's main thread (Mono.Android: Android.OS.Looper): one thread running a message queue,
// with the synchronization context that Xamarin.Android installs on it, so awaits return to the main thread.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        [ThreadStatic] static Looper current;

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly object gate = new object();

        Looper(Thread thread) { Thread = thread; }

        public static Looper MainLooper { get; private set; }

        public Thread Thread { get; }

        public bool IsCurrentThread => Thread == Thread.CurrentThread;

        public static Looper MyLooper() => current;

        public static void Prepare()
        {
            if (current != null) throw new InvalidOperationException("Only one Looper may be created per thread");
            current = new Looper(Thread.CurrentThread);
        }

        // Makes the calling thread the main thread. A new main thread may replace one whose loop has ended.
        public static void PrepareMainLooper()
        {
            if (MainLooper != null && !MainLooper.queue.IsAddingCompleted)
                throw new InvalidOperationException("The main Looper has already been prepared.");
            Prepare();
            MainLooper = current;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(current));
            // The device's locale is the process's default culture, as the app's process starts with it on Android;
            // the main thread keeps no culture of its own, so it follows the app's later changes to the defaults.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = Android.Host.DeviceSettings.Locale;
        }

        // Runs the calling thread's queue until Quit. An exception thrown by a message ends the loop and
        // the program, as a crash on Android's main thread does.
        public static void Loop()
        {
            var looper = current ?? throw new InvalidOperationException("No Looper; Looper.prepare() wasn't called on this thread.");
            foreach (var action in looper.queue.GetConsumingEnumerable())
                action();
        }

        public void Quit()
        {
            lock (gate) queue.CompleteAdding();
        }

        internal bool Enqueue(Action action, TimeSpan delay)
        {
            if (delay > TimeSpan.Zero)
            {
                Task.Delay(delay).ContinueWith(_ => Enqueue(action, TimeSpan.Zero), TaskScheduler.Default);
                return !queue.IsAddingCompleted;
            }
            lock (gate)
            {
                if (queue.IsAddingCompleted) return false;
                queue.Add(action);
                return true;
            }
        }

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper looper;

            public LooperSynchronizationContext(Looper looper) { this.looper = looper; }

            public override void Post(SendOrPostCallback d, object state) => looper.Enqueue(() => d(state), TimeSpan.Zero);

            public override void Send(SendOrPostCallback d, object state)
            {
                if (looper.IsCurrentThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    looper.Enqueue(() => { try { d(state); } finally { done.Set(); } }, TimeSpan.Zero);
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
