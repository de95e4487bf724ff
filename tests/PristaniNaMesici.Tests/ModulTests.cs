/*
 * Checks how Modul maps its position to the screen and how it draws its fuel bar.
 */
using System.Drawing;
using Xunit;

namespace PristaniNaMesici.Tests
{
    public class ModulTests
    {
        [Fact]
        public void ThePositionOnScreenFlipsTheHeightAndZooms()
        {
            Modul modul = new Modul { Position = new PointF(50, 30) };

            // With zoom 2, (50, 30) becomes (100, 60), and 60 up from the bottom of a 400 px
            // screen is row 340; the expected 40 by 40 rectangle is centred on (100, 340).
            Assert.Equal(new RectangleF(80, 320, 40, 40), modul.GetPosOnScreen(2, new PointF(0, 0), 400));
        }

        [Fact]
        public void TheFirstFuelSetIsAFullTank()
        {
            // The first value set, 20, counts as the full tank, so setting 10 after it leaves
            // half.
            Modul modul = new Modul { Palivo = 20 };
            modul.Palivo = 10;

            using (Bitmap image = new Bitmap(100, 200))
            {
                using (Graphics g = Graphics.FromImage(image))
                    modul.DrawPalivo(g, image.Size);

                // Half of the 100 px bar, from 85 down to 135, is red.
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(85, 110).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), image.GetPixel(85, 60).ToArgb());
            }
        }
    }
}
