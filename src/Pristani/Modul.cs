/*
 * Holds the lander's position, speed and Palivo as set from outside, and draws the lander, a
 * Palivo gauge and the speed readout onto a Graphics the caller supplies.
 */
using System.Drawing;

namespace PristaniNaMesici
{
    public class Modul
    {
        public PointF Position { get; set; }
        public PointF Speed { get; set; }

        float palivo;

		/// <summary>
		/// -1 means not yet set: the first value given to Palivo becomes the full-gauge reference,
		/// and later sets leave it alone.
		/// </summary>
		float startPalivo = -1;
        public float Palivo { get { return palivo; } set { palivo = value; if (startPalivo == -1) startPalivo = palivo; } }

        public Bitmap Picture => Properties.Resources.lunar_lander;

        /// <summary>
        /// Turns world units (y up) into pixels (y down) as a 20-unit square centred on Position;
        /// zoom 2, Position (50, 30), camera.X 0 and height 400 give X 80, Y 320, size 40.
        /// </summary>
        public RectangleF GetPosOnScreen(float zoom, PointF camera, int cameraHeight)
        {
            return new RectangleF
            {
                X = (Position.X - camera.X - 10) * zoom,
                Y = (Position.Y + 10) * -zoom + cameraHeight,
                Width = zoom * 20,
                Height = zoom * 20
            };
        }

        /// <summary>
        /// The outline spans y 35 to 135, and the bar rises from 135 by palivo/startPalivo × 100
        /// pixels: start 200 and now 50 give a 25-pixel bar.
        /// </summary>
        public void DrawPalivo(Graphics g, Size resolution)
        {
            using (Brush b = new SolidBrush(Color.Red))
                if (palivo != 0)
                    g.FillRectangle(b, resolution.Width - 25, 135 - palivo / startPalivo * 100, 20, palivo / startPalivo * 100);
            using (Pen d = new Pen(Color.Black))
                g.DrawRectangle(d, resolution.Width - 25, 35, 20, 100);
        }

        public void DrawSpeed(Graphics g)
        {
            using (Font f = new Font("arial", 15))
            using (Brush b = new SolidBrush(Color.Black))
            {
                g.DrawString($"rychlost Y: {Speed.Y}", f, b, 0, 0);
                g.DrawString($"rychlost X: {Speed.X}", f, b, 0, 30);
            }
        }
    }
}
