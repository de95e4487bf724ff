using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace PristaniNaMesici.Tests
{
    public class GameTests
    {
        /// <summary>
        /// Wraps a reply as an ASCII stream, so ReadDataFromReader can be fed states without a
        /// server.
        /// </summary>
        internal static StreamReader Reply(string text) => new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(text)));

        [Fact]
        public async Task StartReadsTheFirstStateAndEnginesStayOnUntilChanged()
        {
            using (StandIn.Start(100, 100, 0, 0, 20, 80, 120))
            {
                Game game = new Game(StandIn.Address);
                await game.StartAsync();

                Assert.True(game.Started);
                Assert.Equal(1u, game.ID);
                Assert.Equal(100f, game.X);
                Assert.Equal(20f, game.Fuel);
                Assert.Equal(80f, game.LandingLeft);
                Assert.Equal(120f, game.LandingRight);

                await game.UpdateAsync(true, false, false);
                await Task.Delay(200);
                await game.UpdateAsync(true, false, false);
                float fuel = game.Fuel;
                await Task.Delay(200);
                await game.UpdateAsync(true, false, false);

                Assert.True(fuel < 20);
                Assert.True(game.Fuel < fuel);
            }
        }

        [Theory]
        [InlineData("Zdar!\n", Game.CurrentStateEnum.Landed)]
        [InlineData("Krach!\n", Game.CurrentStateEnum.Crashed)]
        public void TheEndLinesSetTheState(string reply, Game.CurrentStateEnum state)
        {
            Game game = new Game(StandIn.Address);
            // A normal state comes first, so the test can show that the end reply leaves the
            // earlier position alone.
            game.ReadDataFromReader(Reply("1\n100 50\n1 -2\n20\n80 120\n"));

            game.ReadDataFromReader(Reply(reply));

            Assert.Equal(state, game.CurrentState);
            Assert.Equal(50f, game.Y);
        }

        [Fact]
        public void AStateWithTheWrongCountOfNumbersThrows()
        {
            Game game = new Game(StandIn.Address);

            Assert.Throws<IndexOutOfRangeException>(() => game.ReadDataFromReader(Reply("1\n100 50 3\n1 -2\n20\n80 120\n")));
        }

        [Fact]
        public void NumbersReadTheSameInACzechCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // cs-CZ writes decimals with a comma, so parsing "100.5" by the current culture would
            // not give 100.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
            try
            {
                Game game = new Game(StandIn.Address);
                game.ReadDataFromReader(Reply("1\n100.5 50\n1 -2.25\n19.5\n80 120\n"));

                Assert.Equal(100.5f, game.X);
                Assert.Equal(-2.25f, game.Dy);
                Assert.Equal(19.5f, game.Fuel);
            }
            finally
            {
                // Restored so that later tests on this thread keep their culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TheTimeBeforeLandingHoldsHighAboveTheGround()
        {
            Game game = new Game(StandIn.Address);
            game.ReadDataFromReader(Reply("1\n100 30\n0 0\n20\n80 120\n"));

            // 20 above the ground: sqrt(1 + 40 / 7) - 1.
            Assert.Equal(1.591, game.TimeBeforeLanding, 3);
        }
    }
}
