using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The rules that turn the amplifier's replies into outputs.</summary>
    public class ReplyTests
    {
        private static string[] Outputs(params string[] lines)
        {
            return new ModuleRun().Run(lines).Where(line => !line.StartsWith("TX$")).ToArray();
        }

        [Fact]
        public void ToneAndBalanceReadBackTheValueWhoseSetInputSendsThatByte()
        {
            Assert.Equal(new[] { "CURRENT_BASS[1] = 20", "CURRENT_TREBLE[1] = 5", "CURRENT_BALANCE[1] = 30", "CURRENT_BALANCE[2] = 20" },
                Outputs("RX$ = 050108\\r\\n0601F9\\r\\n07010A\\r\\n070200\\r\\n"));
        }
    }
}
