using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Stubs;

namespace PristaniNaMesici.Tests
{
    /// <summary>
    /// The stand-in game server for one test, with every lander starting as given, at the
    /// address that Window asks; disposing it stops it.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        public const int Port = 8000;
        public const string Address = "localhost:8000";

        readonly LunarServer server;

        StandIn(double[] start)
        {
            server = new LunarServer(Port, start);
            server.Start();
        }

        public static StandIn Start(params double[] start) => new StandIn(start);

        public void Dispose() => server.Stop();
    }

    static class Ui
    {
        public const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101;

        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs a test of forms on the one thread that all of them share: under Mono the timers of
        /// a form did not always tick when the tests ran on several threads.
        /// </summary>
        public static void Run(Action test)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        test();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Runs the forms' messages and timers until done, or ten seconds have passed.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Hands a key message to the control, as a key typed while it has the focus.
        /// </summary>
        public static void Key(Control control, int msg, Keys key)
        {
            Message m = Message.Create(control.Handle, msg, (IntPtr)key, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { m });
        }
    }
}
