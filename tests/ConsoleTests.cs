using Xunit;

namespace solriBex.Tests
{
    public class ConsoleTests
    {
        [Fact]
        public void HelpUnknownCommandAndExit()
        {
            string output = new SolribexProcess().Type("help", "fly away", "exit", "help");

            Assert.Contains("login [user [password]]", output);
            Assert.Contains("conf number number [number ...]", output);
            Assert.Contains("The command or its syntax is not correct.", output);
            Assert.Contains("Type help to see the commands.", output);
            Assert.EndsWith("Goodbye." + System.Environment.NewLine, output);
            Assert.Equal(output.IndexOf("solriBex commands:"), output.LastIndexOf("solriBex commands:"));
        }
    }
}
