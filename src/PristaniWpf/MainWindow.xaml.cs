using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace PristaniNaMesici
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// These fields are static and public so that Module.Update can stop the loop and reset the
        /// timer when the server ends the attempt.
        /// </summary>
        public static bool running = false;
        public static Stopwatch watch = new Stopwatch();

        /// <summary>
        /// Key events fill this list on the UI thread, and the update thread reads it through
        /// IsKeyPressed; each of them locks it.
        /// </summary>
        private static List<Key> keyList = new List<Key>();

        private Module module;
        private bool connected = false;

        /// <summary>
        /// Konstruktor okna programu.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            // Both loops are foreground threads that never end, so Window_Closing has to kill the
            // process.
            new Thread(Update).Start();
            new Thread(UpdateUI).Start();
        }

        #region Methods

        #region Threads

        /// <summary>
        /// Funkce volaná asynchronně, která aktualizuje stav modulu.
        /// </summary>
        private void Update()
        {
            while (true)
            {
                if (running)
                {
                    // Time is the gap since the previous tick in seconds, as the stopwatch restarts
                    // on every tick; Module.Update burns fuel by the second.
                    long elapsed = watch.ElapsedMilliseconds;
                    watch.Restart();
                    module.Update(elapsed / 1000f);
                }
                // A sleep of 20 ms gives roughly 50 updates a second, and each one makes two
                // server requests.
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Funkce volaná asynchronně, která aktualizuje uživatelské prostředí.
        /// </summary>
        private void UpdateUI()
        {
            while (true)
            {
                if (running)
                {
                    Application.Current.Dispatcher.Invoke(() => bStart.IsEnabled = false);
                    string[] lines = Regex.Split(Server.GetState(module), "\r\n|\r|\n");
                    int id = 0;
                    double x = 0;
                    double y = 0;
                    double vx = 0;
                    double vy = 0;
                    double targetx = 0;
                    double targety = 0;
                    try
                    {
                        // If parsing fails partway, the fields not yet parsed stay 0 and the
                        // labels show zeros rather than leaving the loop.
                        id = int.Parse(lines[0]);
                        x = double.Parse(lines[1].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
                        y = double.Parse(lines[1].Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
                        vx = double.Parse(lines[2].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
                        vy = double.Parse(lines[2].Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
                        targetx = double.Parse(lines[4].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
                        targety = double.Parse(lines[4].Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch { }
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        lCislo.Content = "Identifikační číslo: " + id;
                        lPozice.Content = string.Format("Pozice: {0}, {1}", x, y);
                        lRychlost.Content = string.Format("Rychlost: {0}, {1}", vx, vy);
                        pbPalivo.Value = module.Fuel;
                        lPozicePristani.Content = string.Format("Pozice přistání: {0}, {1}", targetx, targety);
                    });
                    Thread.Sleep(200);
                }
                else
                {
                    if (connected)
                        Application.Current.Dispatcher.Invoke(() => bStart.IsEnabled = true);
                }
            }
        }

        #endregion

        #region UI Methods

        private void bPrihlaseni_Click(object sender, RoutedEventArgs e)
        {
            lPrihlaseni.Content = "Přihlašuji...";
            new Thread(Connect).Start();
        }

        /// <summary>
        /// Připojí program k serveru a aktualizuje uživatelské prostředí.
        /// </summary>
        private void Connect()
        {
            string adresa = "";
            // The text box may only be read on the UI thread, so its value is copied out through
            // the dispatcher.
            Application.Current.Dispatcher.Invoke(() => adresa = tbPrihlaseniAdresa.Text);
            if (Server.Connect("http://" + adresa))
            {
                connected = true;
                ConnectUI();
            }
            else
            {
                connected = false;
                DisconnectUI();
            }
        }

        /// <summary>
        /// Změní informace zobrazovaného v uživatelském prostředí na informaci o úspěšném připojení k serveru.
        /// </summary>
        private void ConnectUI()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                lPrihlaseni.Content = "Přihlášeno";
            });
        }

        /// <summary>
        /// Změní informace zobrazovaného v uživatelském prostředí na informaci o neúspěšném připojení k serveru.
        /// </summary>
        private void DisconnectUI()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                lPrihlaseni.Content = "Nepřihlášeno";
            });
        }

        /// <summary>
        /// Spustí nový pokus o přistání.
        /// </summary>
        private void bStart_Click(object sender, RoutedEventArgs e)
        {
            canvas.Children.Clear();
            // This runs on the UI thread, so the window blocks until the server answers /start.
            module = Module.FromString(Server.Start());
            canvas.Children.Add(module.Image);

            // The stopwatch starts before running is set, so the first Update tick never sees a
            // stopped timer.
            watch.Start();
            running = true;

            Rectangle target = new Rectangle();
            target.Width = 10;
            target.Height = 10;
            target.HorizontalAlignment = HorizontalAlignment.Center;
            target.VerticalAlignment = VerticalAlignment.Center;
            target.Fill = Brushes.Black;
            canvas.Children.Add(target);
            Canvas.SetLeft(target, module.TargetX);
            Canvas.SetTop(target, module.TargetY);
        }

        /// <summary>
        /// Ukončí přihlášení aplikaci po zavření.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This exits the whole process so that the endless worker threads do not keep the
            // application alive after the window closes.
            Environment.Exit(0);
        }

        /// <summary>
        /// Zachytává klávesy, na které uživatel stiskl.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Auto-repeat fires KeyDown repeatedly while a key is held, and this check keeps each
            // key in the list only once.
            lock (keyList)
                if (!keyList.Contains(e.Key))
                    keyList.Add(e.Key);
        }

        /// <summary>
        /// Zachytává klávesy, ze kterých uživatel odebral stisk.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            lock (keyList)
                if (keyList.Contains(e.Key))
                    keyList.Remove(e.Key);
        }

        /// <summary>
        /// Zjišťuje, zda je stisknutá klávesa.
        /// </summary>
        /// <param name="key">Klávesa, kterou chceme zkontrolovat.</param>
        /// <returns>Vrací true, pokud je klávesa stisknutá, jinak vrací false.</returns>
        public static bool IsKeyPressed(Key key)
        {
            lock (keyList)
                if (keyList.Contains(key))
                    return true;
                else
                    return false;
        }

        #endregion

        #endregion
    }
}
