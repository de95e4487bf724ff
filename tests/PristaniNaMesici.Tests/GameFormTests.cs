using System.Windows.Forms;
using Xunit;

namespace PristaniNaMesici.Tests
{
    public class GameFormTests
    {
        [Fact]
        public void TheFormShowsTheServersValuesAndTheKeysDriveTheEngines()
        {
            Ui.Run(() =>
            {
                using (StandIn.Start(100, 100, 0, 0, 20, 80, 120))
                {
                    using (GameForm form = new GameForm(new Game(StandIn.Address)))
                    {
                        form.Show();
                        // The labels read "???" until the form has the server's first state;
                        // WaitFor runs the form's timers for up to ten seconds.
                        Ui.WaitFor(() => form.Controls["label_fuel_val"].Text != "???");

                        Assert.Equal("20", form.Controls["label_fuel_val"].Text);
                        // The lander's X of 100 lies between the pad edges 80 and 120, so the
                        // distance shown is 0.
                        Assert.Equal("X: 0", form.Controls["label_landing_distance_x"].Text);
                        Assert.Equal("X: 100", form.Controls["label_position_x"].Text);

                        // The keys go to the focused control, as they do when a user types.
                        Control zoom = form.Controls["checkBox_zoom"];
                        CheckBox up = (CheckBox)form.Controls["checkBox_engine_up"];
                        Ui.Key(zoom, Ui.WM_KEYDOWN, Keys.W);
                        Assert.True(up.Checked);
                        Ui.Key(zoom, Ui.WM_KEYUP, Keys.W);
                        Assert.False(up.Checked);
                        Ui.Key(zoom, Ui.WM_KEYUP, Keys.I);
                        Assert.True(up.Checked);
                    }
                }
            });
        }
    }
}
