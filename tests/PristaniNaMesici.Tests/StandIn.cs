using Stubs;

namespace PristaniNaMesici.Tests
{
    /// <summary>
    /// Starts the stand-in game server for one test, with every lander starting as given.
    /// </summary>
    static class StandIn
    {
        public const int Port = 8123;
        public const string Address = "localhost:8123";

        public static LunarServer Start(params double[] start)
        {
            LunarServer server = new LunarServer(Port, start);
            server.Start();
            return server;
        }
    }
}
