// A plain stand-in for the lunar-landing game server, which can't be had here. It hands out
// landers over HTTP by the rules the clients count on, so that the programs can be tried and
// tested on this machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
    public class LunarServer
    {
        const double Gravity = -7, UpPower = 12, UpFuel = 1, SidePower = 6, SideFuel = 0.5;

        class Lander
        {
            public int Id;
            public double X, Y, Dx, Dy, Fuel, Left, Right;
            public bool Up, ToLeft, ToRight;
            public DateTime Last;
            public string End;
        }

        readonly HttpListener listener = new HttpListener();
        readonly double[] start;
        readonly Dictionary<int, Lander> landers = new Dictionary<int, Lander>();
        readonly Random random = new Random();
        Thread thread;

        /// <param name="start">x y dx dy fuel left right of every new lander; null for a random one.</param>
        public LunarServer(int port = 8000, double[] start = null)
        {
            listener.Prefixes.Add($"http://localhost:{port}/");
            this.start = start;
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
            thread.Join();
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) // the listener was stopped
                {
                    return;
                }
                Console.WriteLine(context.Request.Url.PathAndQuery);
                string reply = Answer(context.Request);
                if (reply == null)
                    context.Response.StatusCode = 404;
                byte[] bytes = Encoding.ASCII.GetBytes(reply ?? "");
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        string Answer(HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath;
            if (path == "/")
                return "";
            if (path == "/start")
            {
                Lander lander = NewLander();
                landers.Add(lander.Id, lander);
                return State(lander);
            }
            if (path == "/stav")
            {
                int id;
                Lander lander;
                if (!int.TryParse(request.QueryString["id"], out id) || !landers.TryGetValue(id, out lander))
                    return null;
                if (lander.End == null)
                {
                    // The time since the last request passed with the engines as they were; the
                    // request sets them from now on, and an engine it does not name keeps its state.
                    Move(lander);
                    lander.Up = Engine(request, "nahoru", lander.Up);
                    lander.ToLeft = Engine(request, "doleva", lander.ToLeft);
                    lander.ToRight = Engine(request, "doprava", lander.ToRight);
                }
                return State(lander);
            }
            return null;
        }

        static bool Engine(HttpListenerRequest request, string name, bool state)
        {
            string value = request.QueryString[name];
            return value == null ? state : value == "1";
        }

        Lander NewLander()
        {
            double[] s = start;
            if (s == null)
            {
                double left = random.NextDouble() * 160;
                s = new[] { 20 + random.NextDouble() * 160, 100, 0, 0, 20, left, left + 40 };
            }
            return new Lander
            {
                Id = landers.Count + 1,
                X = s[0], Y = s[1], Dx = s[2], Dy = s[3], Fuel = s[4], Left = s[5], Right = s[6],
                Last = DateTime.UtcNow
            };
        }

        /// <summary>
        /// Moves the lander on by the real time since its last request, and ends the attempt when
        /// its bottom reaches the ground.
        /// </summary>
        static void Move(Lander l)
        {
            DateTime now = DateTime.UtcNow;
            double t = (now - l.Last).TotalSeconds;
            l.Last = now;

            double ax = 0, ay = Gravity;
            if (l.Fuel > 0)
            {
                if (l.Up)
                {
                    ay += UpPower;
                    l.Fuel -= UpFuel * t;
                }
                if (l.ToLeft)
                {
                    ax -= SidePower;
                    l.Fuel -= SideFuel * t;
                }
                if (l.ToRight)
                {
                    ax += SidePower;
                    l.Fuel -= SideFuel * t;
                }
                l.Fuel = Math.Max(l.Fuel, 0);
            }
            l.X += l.Dx * t + ax * t * t / 2;
            l.Y += l.Dy * t + ay * t * t / 2;
            l.Dx += ax * t;
            l.Dy += ay * t;

            if (l.Y <= 10)
            {
                bool onPad = l.X - 10 >= l.Left && l.X + 10 <= l.Right;
                l.End = onPad && Math.Abs(l.Dx) <= 10 && Math.Abs(l.Dy) <= 10 ? "Zdar!" : "Krach!";
            }
        }

        static string State(Lander l)
        {
            if (l.End != null)
                return l.End + "\n";
            return string.Join("\n", l.Id, Number(l.X) + " " + Number(l.Y), Number(l.Dx) + " " + Number(l.Dy),
                Number(l.Fuel), Number(l.Left) + " " + Number(l.Right)) + "\n";
        }

        static string Number(double value) => value.ToString("0.###", CultureInfo.InvariantCulture);

        /// <summary>
        /// Arguments: [port] [x y dx dy fuel left right].
        /// </summary>
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8000;
            double[] start = args.Length > 1 ? args.Skip(1).Select(a => double.Parse(a, CultureInfo.InvariantCulture)).ToArray() : null;
            new LunarServer(port, start).Start();
            Console.WriteLine($"Stand-in game server at http://localhost:{port}/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
