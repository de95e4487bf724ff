/*
 * Checks ConnectForm on the shared form thread: start stays disabled for an empty address or one
 * with a space, and clicking it marks the form valid and hands on the address and speed.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PristaniNaMesici.Tests
{
    public class ConnectFormTests
    {
        [Fact]
        public void StartWantsAnAddressWithoutSpacesAndHandsOnTheSettings()
        {
            Ui.Run(() =>
            {
                using (ConnectForm form = new ConnectForm())
                {
                    form.Show();
                    Button start = (Button)form.Controls["button_start"];

                    form.textBox_address.Text = "";
                    Assert.False(start.Enabled);
                    form.textBox_address.Text = "local host:8000";
                    Assert.False(start.Enabled);
                    form.textBox_address.Text = "localhost:8000";
                    Assert.True(start.Enabled);

                    // 5.7 comes back as MaxSpeed 5, so the speed is cut to a whole number rather
                    // than rounded.
                    form.numericUpDown_speed.Value = 5.7m;
                    start.PerformClick();

                    Assert.True(form.Valid);
                    Assert.Equal("localhost:8000", form.Address);
                    Assert.Equal(5, form.MaxSpeed);
                }
            });
        }
    }
}
