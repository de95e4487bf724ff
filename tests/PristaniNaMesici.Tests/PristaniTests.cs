using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace PristaniNaMesici.Tests
{
    public class PristaniTests
    {
        /// <summary>
        /// Flies one attempt from the given start until the server ends it, then a little longer,
        /// and returns every word that End raised.
        /// </summary>
        static List<string> Fly(bool autoPilot, params double[] start)
        {
            using (StandIn.Start(start))
            {
                List<string> ends = new List<string>();
                Ui.Run(() =>
                {
                    using (PictureBox box = new PictureBox { Width = 400, Height = 300 })
                    using (Pristani pristani = new Pristani("http://" + StandIn.Address, box, autoPilot))
                    {
                        Assert.Equal(1, pristani.ID);
                        Assert.NotNull(box.Image);
                        pristani.End += ends.Add;
                        Ui.WaitFor(() => ends.Count > 0);
                        // The extra wait lets a second End show up if one came.
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                    }
                });
                return ends;
            }
        }

        /// <summary>
        /// From 10.5 high at -1, the lander reaches 10 in about 0.26 s at about -2.8. At x 30 its
        /// left edge, 20, is off the pad from 80 to 120; at x 100 its edges, 90 and 110, are on it.
        /// </summary>
        [Theory]
        [InlineData(30, "Krach!")]
        [InlineData(100, "Zdar!")]
        public void TheEndIsToldOnceAndThePollingStops(double x, string word)
        {
            Assert.Equal(new[] { word }, Fly(false, x, 10.5, 0, -1, 20, 80, 120));
        }

        [Fact]
        public void TheAutopilotLandsAFastFallOverThePad()
        {
            // Falling freely from 25 at -8, it would reach 10 at about -16.5, over the limit of
            // 10, so only braking lands it.
            Assert.Equal(new[] { "Zdar!" }, Fly(true, 100, 25, 0, -8, 20, 80, 120));
        }
    }
}
