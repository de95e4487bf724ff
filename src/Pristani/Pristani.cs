/*
 * Runs one landing attempt against an HTTP server and shows it in a PictureBox. The constructor
 * requests /start, then a 20 ms timer either polls /stav with the returned ID or, on autopilot,
 * sends engine commands; SetMotor sends key state the same way. Each reply passes through Set,
 * which fills the Modul and the pad edges, and then Draw, which renders a new frame. A reply whose
 * first line is not an integer ends the attempt: the timer stops and End receives that line.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace PristaniNaMesici
{
    public class Pristani : IDisposable
    {
        public int ID { get; private set; }

        public string Address { get; private set; }
        public Modul Modul { get; private set; }
        public PictureBox Control { get;  }

        /// <summary>
        /// Both System and System.Windows.Forms are imported but only the latter has a Timer, so
        /// ticks and their blocking requests run on the UI thread.
        /// </summary>
        Timer timer = new Timer()
        {
            Interval = 20
        };

        public float FinishL { get; private set; }
        public float FinishR { get; private set; }
        public bool AutoPilot { get;  }

        /// <summary>
        /// Control.Width / 200 divides integers, so that term is a whole number (680 wide gives 3);
        /// the height term shrinks once the module climbs above 190 so it stays in view, e.g.
        /// height 494 at Y 290 gives 494/300 ≈ 1.65, the smaller one.
        /// </summary>
        public float Zoom => Math.Min(Control.Width / 200, Control.Height / Math.Max(Modul.Position.Y + 10, 200));
        public PointF Camera
        {
            // Centres the pad midpoint horizontally and keeps world y 0 at the bottom; pad
            // 100–140, width 680, zoom 3 gives 120 − 340/3 ≈ 6.67.
            get
            {
                //posun podle středu podložky
                float camPosX = (FinishL + (FinishR - FinishL) / 2) - Control.Width / 2 / Zoom;

                return new PointF(camPosX, 0);
            }
        }

        public event Action<string> End;
        /// <summary>
        /// Set by Set when the server ends the attempt, so the constructor does not start the timer
        /// afterwards.
        /// </summary>
        bool ended;

        public Pristani(string address, PictureBox control, bool autoPilot = false)
        {
            AutoPilot = autoPilot;
            Control = control;
            Address = address;

            Modul = new Modul();

            // The start request fills ID and the first state before the timer begins polling with
            // that ID; an attempt that the start request already ended is not polled.
            Update(address + "/start");
            timer.Tick += (sender, e) =>
            {
                if (AutoPilot)
                    AutoPilotControl();
                else
                    Update($"{Address}/stav?id={ID}");
            };
            if (!ended)
                timer.Start();
        }

        /// <summary>
        /// Blocks until the full reply is read; Draw runs even when Set ended the attempt, so the
        /// last parsed state stays on screen.
        /// </summary>
        protected void Update(string address)
        {
            //výměna řídících dat a dat o stavu stroje

            //nastavit request
            WebRequest request = WebRequest.Create(address);
            request.Method = "GET";

            //načítat odpověď
            using (WebResponse response = request.GetResponse())
            using (StreamReader stream = new StreamReader(response.GetResponseStream(), Encoding.ASCII))
                Set(stream);

            //vykreslit
            Draw();
        }

        /// <summary>
        /// Expects five lines: ID, "x y" position, "x y" speed, Palivo and the pad's left and right
        /// edges; the "." separator makes parsing independent of the current culture.
        /// </summary>
        void Set(StreamReader stream)
        {
            NumberFormatInfo ni = new NumberFormatInfo();
            ni.NumberDecimalSeparator = ".";

            //ID modulu
            string idString = stream.ReadLine();
            int id;
            if (int.TryParse(idString, out id))
                ID = id;
            else
            {
                // The ID keeps its previous value and the later lines are not read.
                timer.Stop();
                ended = true;
                End?.Invoke(idString);
                return;
            }

            //pozice modulu
            string[] arrP = stream.ReadLine().Split(' ');
            Modul.Position = new PointF
            {
                X = float.Parse(arrP[0], ni),
                Y = float.Parse(arrP[1], ni)
            };

            //rychlost modulu
            string[] arrS = stream.ReadLine().Split(' ');
            Modul.Speed = new PointF
            {
                X = float.Parse(arrS[0], ni),
                Y = float.Parse(arrS[1], ni)
            };

            //palivo
            Modul.Palivo = float.Parse(stream.ReadLine(), ni);

            //podložka
            string[] arrF = stream.ReadLine().Split(' ');
            FinishL = float.Parse(arrF[0], ni);
            FinishR = float.Parse(arrF[1], ni);
        }

        /// <summary>
        /// Sends all three flags as 1 or 0 with the current ID, and the reply is parsed and drawn
        /// like a poll.
        /// </summary>
        public void SetMotor(bool up, bool left, bool right)
        => Update($"{Address}/stav?id={ID}&nahoru={(up ? 1 : 0)}&doleva={(left ? 1 : 0)}&doprava={(right ? 1 : 0)}");

        public void Dispose()
        {
            timer.Dispose();
        }

        void Draw()
        {
            float zoom = Zoom;
            PointF camera = Camera;

            // A fresh bitmap per frame; the previous one is disposed only after this one is fully
            // drawn.
            Bitmap image = new Bitmap(Control.Width, Control.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.DarkGray);
                g.DrawImage(Modul.Picture, Modul.GetPosOnScreen(zoom, camera, Control.Height));
                // The pad is a 3-pixel line on the image's bottom row, from FinishL to FinishR.
                using (Pen p = new Pen(Color.Black, 3))
                    g.DrawLine(p, zoom * (FinishL - camera.X), image.Height - 1, zoom * (FinishR - camera.X), image.Height - 1);
                Modul.DrawPalivo(g, Control.ClientSize);
                Modul.DrawSpeed(g);
            }

            if (Control.Image != null)
                Control.Image.Dispose();
            Control.Image = image;

            Control.Invalidate();
        }


        void AutoPilotControl()
        {
            // Thrusts upward only while falling faster than 4 units; otherwise it turns the engines
            // off, as the server keeps an engine on until it is told otherwise.
            if (Modul.Speed.Y < -4)
                SetMotor(true, false, false);
            else
                SetMotor(false, false, false);
        }
    }
}
