using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PristaniNaMesici.Tests
{
    public class WindowTests
    {
        [Fact]
        public void SpustitStartsAnAttemptThatTheArrowKeysFly()
        {
            Ui.Run(() =>
            {
                using (StandIn.Start(100, 100, 0, 0, 20, 80, 120))
                {
                    using (Window window = new Window())
                    using (Timer confirm = new Timer { Interval = 50 })
                    {
                        try
                        {
                            window.Show();
                            // Clicks OK in the settings dialog once Spustit has opened it.
                            confirm.Tick += (sender, e) =>
                            {
                                SetPristaniWindow dialog = Application.OpenForms.OfType<SetPristaniWindow>().FirstOrDefault();
                                if (dialog != null)
                                    ((Button)dialog.AcceptButton).PerformClick();
                            };
                            confirm.Start();
                            window.MainMenuStrip.Items[0].PerformClick();
                            confirm.Stop();

                            Assert.NotNull(((PictureBox)window.Controls["pictureBox"]).Image);

                            Ui.Key(window, Ui.WM_KEYDOWN, Keys.Up);
                            System.Threading.Thread.Sleep(200);
                            // The up engine burns fuel on the server.
                            string[] state = new WebClient().DownloadString($"http://{StandIn.Address}/stav?id=1").Split('\n');
                            Assert.True(float.Parse(state[3], CultureInfo.InvariantCulture) < 20);
                        }
                        finally
                        {
                            // Window leaves its attempt running when it is disposed (the program
                            // ends with it), so the test stops it before it can reach another test.
                            ((IDisposable)typeof(Window).GetField("pristani", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window))?.Dispose();
                        }
                    }
                }
            });
        }
    }
}
