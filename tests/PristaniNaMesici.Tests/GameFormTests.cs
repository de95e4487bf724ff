using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Stubs;
using Xunit;

namespace PristaniNaMesici.Tests
{
    public class GameFormTests
    {
        static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101;

        static void Key(Control control, int msg, Keys key)
        {
            Message m = Message.Create(control.Handle, msg, (IntPtr)key, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { m });
        }

        [Fact]
        public void TheFormShowsTheServersValuesAndTheKeysDriveTheEngines()
        {
            LunarServer server = StandIn.Start(100, 100, 0, 0, 20, 80, 120);
            try
            {
                using (GameForm form = new GameForm(new Game(StandIn.Address)))
                {
                    form.Show();
                    WaitFor(() => form.Controls["label_fuel_val"].Text != "???");

                    Assert.Equal("20", form.Controls["label_fuel_val"].Text);
                    Assert.Equal("X: 0", form.Controls["label_landing_distance_x"].Text);
                    Assert.Equal("X: 100", form.Controls["label_position_x"].Text);

                    // The keys go to the focused control, as they do when a user types.
                    Control zoom = form.Controls["checkBox_zoom"];
                    CheckBox up = (CheckBox)form.Controls["checkBox_engine_up"];
                    Key(zoom, WM_KEYDOWN, Keys.W);
                    Assert.True(up.Checked);
                    Key(zoom, WM_KEYUP, Keys.W);
                    Assert.False(up.Checked);
                    Key(zoom, WM_KEYUP, Keys.I);
                    Assert.True(up.Checked);
                }
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
