using System.Threading.Tasks;
using Xunit;

namespace PristaniNaMesici.Tests
{
    /// <summary>
    /// Each test sets the state the autopilot decides on, as a server reply, and lets it send its
    /// choice to the stand-in.
    /// </summary>
    public class AutopilotTests
    {
        static async Task Steer(Game game, string x, string dx, string dy)
        {
            string state = "1\n" + x + " 50\n" + dx + " " + dy + "\n20\n80 120\n";
            game.ReadDataFromReader(GameTests.Reply(state));
            await game.UpdateByAutopilot();
        }

        [Fact]
        public async Task TheUpEngineBrakesAFastFallAndStopsForASlowOne()
        {
            using (StandIn.Start(100, 50, 0, 0, 20, 80, 120))
            {
                Game game = new Game(StandIn.Address);
                await game.StartAsync();

                await Steer(game, "100", "0", "-6");
                Assert.True(game.EngineUp);
                await Task.Delay(100);
                await Steer(game, "100", "0", "-4.5");
                Assert.True(game.EngineUp);
                // The server heard it: the engine burnt fuel.
                Assert.True(game.Fuel < 20);

                await Steer(game, "100", "0", "-3");
                Assert.False(game.EngineUp);
            }
        }

        [Fact]
        public async Task TheSideEnginesWorkAgainstTheDriftAndTheSpeedLimit()
        {
            using (StandIn.Start(100, 50, 0, 0, 20, 80, 120))
            {
                Game game = new Game(StandIn.Address);
                await game.StartAsync();
                await Steer(game, "100", "2", "0");
                Assert.True(game.EngineLeft);
                Assert.False(game.EngineRight);
                await Steer(game, "100", "-2", "0");
                Assert.False(game.EngineLeft);
                Assert.True(game.EngineRight);
                // Right of the pad and slow, as left of it, no side engine fires.
                await Steer(game, "200", "0", "0");
                Assert.False(game.EngineLeft);
                Assert.False(game.EngineRight);

                // Far left of the pad and slow, the autopilot alone would fire nothing.
                Game limited = new Game(StandIn.Address, 3);
                await limited.StartAsync();
                await Steer(limited, "50", "5", "0");
                Assert.True(limited.EngineLeft);
                Assert.False(limited.EngineRight);
            }
        }
    }
}
