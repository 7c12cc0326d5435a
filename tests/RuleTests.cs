/*
 * Checks the rules the jobs rest on. These are how reply bytes read back and how a reply split
 * over several RX$ inputs is joined. They also cover when the burst of source queries goes out,
 * how metadata is cut to length, and that a bad source leaves the module working. Outputs keeps
 * every printed line except the TX$ writes.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        private static string[] Outputs(params string[] lines)
        {
            return new ModuleRun().Run(lines).Where(line => !line.StartsWith("TX$")).ToArray();
        }

        [Fact]
        public void ToneAndBalanceReadBackTheValueWhoseSetInputSendsThatByte()
        {
            // Each reply byte reads back as the value whose set input sends that byte: 08 as 20,
            // F9 as 5, 0A as 30, and 00 as 20 for balance.
            Assert.Equal(new[] { "CURRENT_BASS[1] = 20", "CURRENT_TREBLE[1] = 5", "CURRENT_BALANCE[1] = 30", "CURRENT_BALANCE[2] = 20" },
                Outputs("RX$ = 050108\\r\\n0601F9\\r\\n07010A\\r\\n070200\\r\\n"));
        }

        [Fact]
        public void RepliesParseOnceTheirLineFeedArrivesWhateverThePieces()
        {
            var module = new ModuleRun();
            // Without its LF the reply stays in the buffer and prints nothing.
            Assert.Empty(module.Run("RX$ = 0181"));
            // The rest of the first reply completes it, while 0281 waits in the buffer for the
            // next piece.
            Assert.Equal(new[] { "POWER_STATE[33] = 1" }, module.Run("RX$ = 01\\r\\n0281").Where(line => !line.StartsWith("TX$")));
            Assert.Equal(new[] { "MUTE_STATE[33] = 1", "CURRENT_VOLUME[33] = 40" }, module.Run("RX$ = 00\\r\\n048128\\r\\n"));
        }

        [Fact]
        public void SourceQueriesGoOutOnTheFirstRealZoneReplyUntilTheNextInitialize()
        {
            var module = new ModuleRun();
            // A reply addressed to FF starts no queries.
            Assert.Empty(module.Run("RX$ = 38FF00\\r\\n"));
            string[] queries = module.Run("RX$ = 018101\\r\\n");
            // 61 lines are printed, and those at index 0 and 59 are source queries.
            Assert.Equal(61, queries.Length);
            Assert.Equal("TX$ = 298100\\r\\n", queries[0]);
            Assert.Equal("TX$ = 47810B03\\r\\n", queries[59]);
            // A later zone reply prints only its output, because the queries go out once.
            Assert.Single(module.Run("RX$ = 020201\\r\\n"));
            module.Run("INITIALIZE");
            // INITIALIZE rearms the queries, so the next zone reply starts them again.
            Assert.Equal("TX$ = 290200\\r\\n", module.Run("RX$ = 020201\\r\\n")[0]);
        }

        [Fact]
        public void MetadataTextIsSentAsHexOfAtMost64Bytes()
        {
            var module = new ModuleRun();
            // Empty text still sends the set write, with no hex bytes, and then the query.
            Assert.Equal(new[] { "TX$ = 46FF0500\\r\\n", "TX$ = 47FF0500\\r\\n" }, module.Run("SET_METADATA1$[1] = "));
            // 70 characters give 64 bytes of 41, the hex of A; the rest is dropped.
            Assert.Equal("TX$ = 46FF0500" + string.Concat(Enumerable.Repeat("41", 64)) + "\\r\\n",
                module.Run("SET_METADATA1$[1] = " + new string('A', 70))[0]);
        }

        [Fact]
        public void SourceOutsideTheTableIsCaughtAndTheModuleGoesOn()
        {
            var module = new ModuleRun();
            // A source value past the module's table throws. The exception is caught and printed,
            // nothing is sent, and the same module takes a valid source next.
            string[] printed = module.Run("SET_SOURCE[1] = 65");
            Assert.Contains(printed, line => line.Contains("IndexOutOfRangeException"));
            Assert.DoesNotContain(printed, line => line.StartsWith("TX$"));
            Assert.Contains("TX$ = 030103\\r\\n0301\\r\\n", module.Run("SET_SOURCE[1] = 4"));
        }
    }
}
