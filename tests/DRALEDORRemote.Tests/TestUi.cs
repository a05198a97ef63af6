using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Tests share port 5011 and one X display: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRALEDORRemote.Tests
{
    /// <summary>
    /// Runs test code on an STA thread with a WinForms synchronization context, as the program's
    /// UI thread is, and pumps its messages while waiting.
    /// </summary>
    public static class TestUi
    {
        // Mono's WindowsFormsSynchronizationContext posts through one static control made on the
        // first thread that creates such a context, so every test's UI work runs on that one thread.
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static TestUi()
        {
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { failure = e; }
                done.Set();
            });
            // A modal window nobody answers would block the UI thread for good.
            if (!done.WaitOne(180000))
                throw new TimeoutException("UI thread blocked, by a modal window left open?");
            if (failure != null)
                throw new Exception("UI thread failed: " + failure.Message, failure);
        }

        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>A field of a window, read as its handlers see it.</summary>
        public static object Field(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
        public static T Field<T>(object o, string name) { return (T)Field(o, name); }

        /// <summary>Runs a window's own handler, as its control's event would.</summary>
        public static void Call(object o, string method, params object[] args) { o.GetType().GetMethod(method, Any).Invoke(o, args); }

        /// <summary>Pumps messages until the condition holds; false after the timeout.</summary>
        public static bool PumpUntil(Func<bool> condition, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
