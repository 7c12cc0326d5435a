/*
 * Drives the module through the example host, one test for each job, and checks the exact lines it
 * prints: mostly the TX$ writes, and the outputs that RX$ replies set. Sent starts a fresh
 * ModuleRun and keeps only the TX$ lines, so outputs and traces drop out. Tests that need state
 * across steps keep one ModuleRun and call Run more than once. Each call returns only what was
 * printed since the previous one. Expected text shows CR and LF as \r and \n because the host
 * prints them escaped.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>One test for each job of the module: an input and what the module does with it.</summary>
    public class JobTests
    {
        /// <summary>
        /// A fresh host on each call, so no earlier reply or input carries over, and the writes
        /// come back in the order they were sent.
        /// </summary>
        private static string[] Sent(params string[] lines)
        {
            return new ModuleRun().Run(lines).Where(line => line.StartsWith("TX$")).ToArray();
        }

        [Fact]
        public void InitializeQueriesEveryStateOfAllZones()
        {
            // This compares everything printed, not only the TX$ lines. So it also shows that
            // initialize sets no output and sends nine queries, each as a separate write.
            Assert.Equal(new[]
            {
                "TX$ = 01FF\\r\\n", "TX$ = 02FF\\r\\n", "TX$ = 03FF\\r\\n", "TX$ = 04FF\\r\\n", "TX$ = 05FF\\r\\n",
                "TX$ = 06FF\\r\\n", "TX$ = 07FF\\r\\n", "TX$ = 38FF\\r\\n", "TX$ = 4FFF\\r\\n",
            }, new ModuleRun().Run("INITIALIZE"));
        }

        [Fact]
        public void AllOnAndAllOffSetAndQueryThePowerOfAllZones()
        {
            // Each all-zones command goes out as a set write followed by a separate query write.
            // The per-zone power inputs below send both in one write.
            Assert.Equal(new[] { "TX$ = 01FF01\\r\\n", "TX$ = 01FF\\r\\n", "TX$ = 01FF00\\r\\n", "TX$ = 01FF\\r\\n" },
                Sent("ALL_ON", "ALL_OFF"));
        }

        [Fact]
        public void PowerSetsAndQueriesTheZoneInOneWrite()
        {
            // POWER_TOGGLE sends its own byte where on and off send theirs, with the same query
            // appended in the same write.
            Assert.Equal(new[] { "TX$ = 010201\\r\\n0102\\r\\n", "TX$ = 018100\\r\\n0181\\r\\n", "TX$ = 01C504\\r\\n01C5\\r\\n", "TX$ = 010001\\r\\n0100\\r\\n" },
                Sent("POWER_ON[2]", "POWER_OFF[33]", "POWER_TOGGLE[69]", "POWER_ON[96]"));
        }

        [Fact]
        public void MuteSetsAndQueriesTheZone()
        {
            Assert.Equal(new[] { "TX$ = 020100\\r\\n0201\\r\\n", "TX$ = 020101\\r\\n0201\\r\\n", "TX$ = 020102\\r\\n0201\\r\\n" },
                Sent("MUTE_ON[1]", "MUTE_OFF[1]", "MUTE_TOGGLE[1]"));
        }

        [Fact]
        public void VolumeStepsThenQueriesTheVolume()
        {
            Assert.Equal(new[] { "TX$ = 1101\\r\\n0401\\r\\n", "TX$ = 1201\\r\\n0401\\r\\n" },
                Sent("VOLUME_UP[1]", "VOLUME_DOWN[1]"));
        }

        [Fact]
        public void LevelsAreSentAsBytesThenQueried()
        {
            // Volume 40 goes out as the byte 28, its hex value. Bass, treble and balance do not go
            // out as their hex: 5 gives F9, 20 gives 08 and 10 gives F6.
            Assert.Equal(new[] { "TX$ = 040228\\r\\n0402\\r\\n", "TX$ = 0501F9\\r\\n0501\\r\\n", "TX$ = 060108\\r\\n0601\\r\\n", "TX$ = 0701F6\\r\\n0701\\r\\n" },
                Sent("SET_VOLUME[2] = 40", "SET_BASS[1] = 5", "SET_TREBLE[1] = 20", "SET_BALANCE[1] = 10"));
        }

        [Fact]
        public void SourceIsSentAsItsDeviceIndexThenQueried()
        {
            // The source value is not sent as it is: 4 goes out as 03 and 1 as 05.
            // SELECT_SOURCE_NOW resends zone 2's stored source as two writes rather than one.
            Assert.Equal(new[] { "TX$ = 030103\\r\\n0301\\r\\n", "TX$ = 030205\\r\\n0302\\r\\n", "TX$ = 030205\\r\\n", "TX$ = 0302\\r\\n" },
                Sent("SET_SOURCE[1] = 4", "SET_SOURCE[2] = 1", "SELECT_SOURCE_NOW[2]"));
        }

        [Fact]
        public void AllZonesGoToASourceOrARemoteSource()
        {
            // ALL_ZONES_TO_REMOTE_SOURCE[1] sends 20 where ALL_ZONES_TO_SOURCE[4] sends 03, each
            // followed by a separate query write.
            Assert.Equal(new[] { "TX$ = 03FF03\\r\\n", "TX$ = 03FF\\r\\n", "TX$ = 03FF20\\r\\n", "TX$ = 03FF\\r\\n" },
                Sent("ALL_ZONES_TO_SOURCE[4]", "ALL_ZONES_TO_REMOTE_SOURCE[1]"));
        }

        [Fact]
        public void MetadataIsWrittenAsHexThenQueried()
        {
            // The text Hi goes out as 4869, the hex of its ASCII bytes. METADATA1$ to METADATA4$
            // give the bytes 00 to 03 after the position byte, and position 12 goes out as 0B.
            Assert.Equal(new[]
            {
                "TX$ = 46FF05004869\\r\\n", "TX$ = 47FF0500\\r\\n", "TX$ = 46FF06014869\\r\\n", "TX$ = 47FF0601\\r\\n",
                "TX$ = 46FF07024869\\r\\n", "TX$ = 47FF0702\\r\\n", "TX$ = 46FF0B034869\\r\\n", "TX$ = 47FF0B03\\r\\n",
            }, Sent("SET_METADATA1$[1] = Hi", "SET_METADATA2$[2] = Hi", "SET_METADATA3$[3] = Hi", "SET_METADATA4$[12] = Hi"));
        }

        [Fact]
        public void ZoneRepliesSetTheZoneOutputsOnTheirPositions()
        {
            var module = new ModuleRun();
            // One RX$ holds six replies, and each is parsed once its LF is in the buffer. A name
            // reply with no text gives the default name Zone 6.
            string[] printed = module.Run("RX$ = 018101\\r\\n02C500\\r\\n030085\\r\\n040128\\r\\n1C054869\\r\\n1C06\\r\\n");
            // Keeps the non-TX$ lines that hold " = ", which leaves out the source queries that
            // the first zone reply starts.
            Assert.Equal(new[] { "POWER_STATE[33] = 1", "MUTE_STATE[69] = 1", "CURRENT_SOURCE[96] = 1", "CURRENT_VOLUME[1] = 40", "ZONE_NAME$[5] = Hi", "ZONE_NAME$[6] = Zone 6" },
                printed.Where(line => !line.StartsWith("TX$") && line.Contains(" = ")));
            // A reply addressed to FF makes the module throw. The runtime catches the exception
            // and prints its name.
            Assert.Contains(module.Run("RX$ = 01FF01\\r\\n"), line => line.Contains("IndexOutOfRangeException"));
            // The same module still parses the next reply. It prints no query now, because the
            // queries have gone out once already.
            Assert.Equal(new[] { "CURRENT_VOLUME[2] = 40" }, module.Run("RX$ = 040228\\r\\n"));
        }

        [Fact]
        public void SourceRepliesSetNamesAndMetadata()
        {
            // A remote source reply with a run of 34 hex zeros before the name. The bare 4FFF01
            // after it prints nothing.
            string remote = "4FFF01" + new string('0', 34) + "4869";
            string[] printed = new ModuleRun().Run("RX$ = 29FF050000004869\\r\\n29FF00\\r\\n46FF0B014869\\r\\n" + remote + "\\r\\n4FFF01\\r\\n");
            // Exact equality shows these replies start no queries. The byte 05 lands on
            // SOURCE_NAME$[1] and 00 on [5], the reverse of SET_SOURCE's mapping. An empty name
            // reply gives S5.
            Assert.Equal(new[] { "SOURCE_NAME$[1] = Hi", "SOURCE_NAME$[5] = S5", "METADATA2$[12] = Hi", "REMOTE_SOURCE_NAME$[2] = Hi" }, printed);
        }

        [Fact]
        public void RefreshResendsTheStoredMetadataOfEverySource()
        {
            var module = new ModuleRun();
            // Stores metadata through replies; what this prints is not checked.
            module.Run("RX$ = 46FF05004869\\r\\n46FF0B004869\\r\\n");
            string[] printed = module.Run("REFRESH_SOURCE_METADATA");
            // The refresh first clears each output, then prints the stored text again.
            Assert.Equal(new[] { "METADATA1$[1] = ", "METADATA1$[1] = Hi" }, printed.Where(line => line.StartsWith("METADATA1$[1] ")));
            Assert.Equal(new[] { "METADATA1$[12] = ", "METADATA1$[12] = Hi" }, printed.Where(line => line.StartsWith("METADATA1$[12] ")));
        }

        [Fact]
        public void DebugShowsTheParserTracesOnlyWhileOn()
        {
            var module = new ModuleRun();
            Assert.Empty(module.Run("RX$ = 38FF00\\r\\n"));
            // With debug on, the parser traces each byte of the reply in parentheses.
            Assert.Contains("(38) (FF) (00)", module.Run("DEBUG_ENABLED = 1", "RX$ = 38FF00\\r\\n"));
            Assert.Empty(module.Run("DEBUG_ENABLED = 0", "RX$ = 38FF00\\r\\n"));
        }
    }
}
