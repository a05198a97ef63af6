using System;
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
        public static void Run(Action body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Mono's context posts through one static control made on the first UI thread; give
                // it one on this thread, or posts from later tests go to a thread that has ended.
                FieldInfo invokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
                if (invokeControl != null)
                {
                    Control control = new Control();
                    control.CreateControl();
                    invokeControl.SetValue(null, control);
                }
                try { body(); }
                catch (Exception e) { failure = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception("UI thread failed: " + failure.Message, failure);
        }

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
