using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace PristaniNaMesici
{
    /// <summary>
    /// Modul přistávacího pokusu
    /// </summary>
    public class Module
    {
        private int id; // Identifikační číslo modulu.
        private double x, y; // Pozice modulu na povrchu.
        private double vx, vy; // Rychlost modulu.
        private double fuel; // Zbývající palivo.
        private double targetX, targetY; // Cíl přistání.
        private byte left, right, up; // Směr pohybu.

        private Image image; // Vizuální model modulu.

        #region Properties

        /// <summary>
        /// Identifikační číslo modulu.
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// Pozice modulu na ose X.
        /// </summary>
        public double X { get { return x; } }

        /// <summary>
        /// Pozice modulu na ose Y.
        /// </summary>
        public double Y { get { return y; } }

        /// <summary>
        /// Rychlost modulu na ose X.
        /// </summary>
        public double Vx { get { return vx; } }

        /// <summary>
        /// Rychlost modulu na ose Y.
        /// </summary>
        public double Vy { get { return vy; } }

        /// <summary>
        /// Zbývající palivo modulu.
        /// </summary>
        public double Fuel { get { return fuel; } }

        /// <summary>
        /// Cíl přistání na ose X.
        /// </summary>
        public double TargetX { get { return targetX; } }

        /// <summary>
        /// Cíl přistání na ose Y.
        /// </summary>
        public double TargetY { get { return targetY; } }

        /// <summary>
        /// Indikátor tahu doleva.
        /// </summary>
        public byte Left { get { return left; } set { left = value; } }

        /// <summary>
        /// Indikátor tahu doprava.
        /// </summary>
        public byte Right { get { return right; } set { right = value; } }

        /// <summary>
        /// Indikátor tahu nahoru.
        /// </summary>
        public byte Up { get { return up; } set { up = value; } }

        /// <summary>
        /// Vizuální model modulu.
        /// </summary>
        public Image Image { get { return image; } }

        #endregion

        #region Constructor

        /// <summary>
        /// Konstruktor modulu.
        /// </summary>
        /// <param name="id">Identifikační číslo.</param>
        /// <param name="x">Pozice na ose X.</param>
        /// <param name="y">Pozice na ose Y.</param>
        /// <param name="vx">Rychlost na ose X.</param>
        /// <param name="vy">Rychlost na ose Y.</param>
        /// <param name="targetX">Cíl přistání na ose X.</param>
        /// <param name="targetY">Cíl přistání na ose Y.</param>
        public Module(int id, double x, double y, double vx, double vy, double targetX, double targetY)
        {
            this.id = id;
            this.x = x;
            this.y = y;
            this.vx = vx;
            this.vy = vy;
            // Fuel always starts at 20 and is never taken from the server text. The fuel progress
            // bar in MainWindow.xaml uses 20 as its maximum, so the two values must change
            // together.
            fuel = 20;
            this.targetX = targetX;
            this.targetY = targetY;
            left = 0;
            right = 0;
            up = 0;

            image = new Image();
            image.Source = new BitmapImage(new Uri("Images/lunar_lander.png", UriKind.Relative));
            image.HorizontalAlignment = HorizontalAlignment.Center;
            image.VerticalAlignment = VerticalAlignment.Center;
            image.Width = 20;
            image.Height = 20;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Načte modul ze souboru.
        /// </summary>
        /// <param name="fileName">Soubor.</param>
        /// <returns>Modul.</returns>
        public static Module FromFile(string fileName)
        {
            return FromString(File.ReadAllText(fileName));
        }

        /// <summary>
        /// Načte modul z řetězce.
        /// </summary>
        /// <param name="content">Řetězec.</param>
        /// <returns>Modul.</returns>
        public static Module FromString(string content)
        {
            string[] lines = Regex.Split(content, "\r\n|\r|\n");

            // The server's reply is read by line index: line 0 is the id, line 1 holds "x y", line
            // 2 holds "vx vy", and line 4 holds "targetX targetY". Line 3 is never read here.
            int id = int.Parse(lines[0]);
            // Invariant culture makes a value like "12.5" parse the same on a Czech system, where
            // the comma is the decimal separator. Two values on one line must be separated by a
            // single space, because Split(' ') on a double space yields an empty field and the
            // parse throws.
            double x = double.Parse(lines[1].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
            double y = double.Parse(lines[1].Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
            double vx = double.Parse(lines[2].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
            double vy = double.Parse(lines[2].Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
            double targetX = double.Parse(lines[4].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
            double targetY = double.Parse(lines[4].Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);

            return new Module(id, x, y, vx, vy, targetX, targetY);
        }

        #endregion

        #region Methods

        /// <summary>
        /// This reads the same line layout as FromString, but it overwrites an existing module in
        /// place and leaves fuel, the thrust flags and the image unchanged.
        /// </summary>
        public void SetFromString(string content)
        {
            string[] lines = Regex.Split(content, "\r\n|\r|\n");

            id = int.Parse(lines[0]);
            x = double.Parse(lines[1].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
            y = double.Parse(lines[1].Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
            vx = double.Parse(lines[2].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
            vy = double.Parse(lines[2].Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
            targetX = double.Parse(lines[4].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
            targetY = double.Parse(lines[4].Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Obnoví stav modulu.
        /// </summary>
        /// <param name="time">Uplynulý čas mezi obnovami.</param>
        public void Update(double time)
        {
            // Funkce zjišťuje stav modulu ze serveru a aktualizuje informace
            // o aktuálním stavu modulu sondy na lokální kopii modulu.

            if (fuel > 0)
                fuel -= (0.5 * left + 0.5 * right + up) * time;
            else
                fuel = 0;
            // Update runs on a worker thread, while the image belongs to the UI thread, so Canvas
            // positions must be set through the dispatcher. The position drawn is the one received
            // on the previous call.
            Application.Current.Dispatcher.Invoke(() =>
            {
                Canvas.SetLeft(image, x);
                Canvas.SetTop(image, y);
            });

            // A thruster flag is 1 only while its key is held and fuel remains. Otherwise it is 0,
            // so an empty tank ignores input.
            if (MainWindow.IsKeyPressed(Key.Left))
            {
                if (fuel > 0)
                {
                    left = 1;
                }
                else
                {
                    left = 0;
                }
            }
            else
                left = 0;

            if (MainWindow.IsKeyPressed(Key.Right))
            {
                if (fuel > 0)
                {
                    right = 1;
                }
                else
                {
                    right = 0;
                }
            }
            else
                right = 0;

            if (MainWindow.IsKeyPressed(Key.Up))
            {
                if (fuel > 0)
                {
                    up = 1;
                }
                else
                {
                    up = 0;
                }
            }
            else
                up = 0;

            // The thrust flags are sent first so that the state read next can reflect them. Only x
            // and y are taken from the reply, and velocity stays as it was at start.
            Server.SendDirection(this);
            string[] lines = Regex.Split(Server.GetState(this), "\r\n|\r|\n");
            try
            {
                x = double.Parse(lines[1].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
                y = double.Parse(lines[1].Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                // A reply that does not parse as a position is treated as the end of the attempt.
                // Its first line is shown to the user, the loop stops, and the stopwatch is reset.
                MessageBox.Show(lines[0]);
                MainWindow.running = false;
                MainWindow.watch.Reset();
            }
        }

        #endregion
    }
}
