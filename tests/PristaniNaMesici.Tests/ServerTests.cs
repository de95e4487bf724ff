using System.IO;
using Xunit;

namespace PristaniNaMesici.Tests
{
    /// <summary>
    /// The WPF program's Server; Mono runs it, but no WPF type.
    /// </summary>
    public class ServerTests
    {
        public ServerTests()
        {
            // The build leaves Lands beside the WPF program; the tests run from their own folder.
            Directory.CreateDirectory("Lands");
        }

        [Fact]
        public void ConnectTellsWhetherTheServerAnswers()
        {
            Assert.False(Server.Connect("http://localhost:1"));

            using (StandIn.Start(100, 100, 0, 0, 20, 80, 120))
            {
                Assert.True(Server.Connect("http://" + StandIn.Address));
            }
        }

        [Fact]
        public void StartSavesTheAttemptInLands()
        {
            using (StandIn.Start(100, 100, 0, 0, 20, 80, 120))
            {
                Server.Connect("http://" + StandIn.Address);
                string file = "Lands/" + Directory.GetFiles("Lands").Length + ".txt";

                string content = Server.Start();

                Assert.Equal("1\n100 100\n0 0\n20\n80 120\n", content);
                Assert.Equal(content, File.ReadAllText(file));
            }
        }
    }
}
