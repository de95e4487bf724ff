/*
 * Starts the game by taking settings from a connection dialog or from command-line arguments. It
 * then builds a Game and shows it in a GameForm whose timer runs at the chosen rate.
 */
using System;
using System.Windows.Forms;

namespace PristaniNaMesici
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Game game;
            int ms = 50;
            // With no arguments the dialog runs first, and closing it without a valid result ends
            // the program. The tick rate becomes a truncated interval: 20 per second gives 50 ms,
            // and 3 gives 333 ms.
            if (args.Length == 0)
            {
                ConnectForm cf = new ConnectForm();
                Application.Run(cf);
                if (!cf.Valid)
                {
                    Console.WriteLine("Closed");
                    return;
                }
                
                game = new Game(cf.Address, cf.MaxSpeed);
                game.AutopilotActive = true;
                ms = (int)(1000 / cf.numericUpDown_ticks.Value);

            } else
            {
                // The first argument takes the place of the dialog's address. A second argument,
                // if present, is parsed as the integer speed limit; otherwise 0 is used. The
                // interval stays at 50 ms.
                if (args.Length == 1)
                    game = new Game(args[0], 0);
                else
                    game = new Game(args[0], int.Parse(args[1]));
            }
                



            GameForm form = new GameForm(game);
            form.timer_ticks.Interval = ms;
            Application.Run(form);



        }
    }
}
