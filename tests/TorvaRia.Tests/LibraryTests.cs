/*
 * Checks two library pieces without a window: AIncModifier turning stored values into text and
 * back, and the simulation replay feeding a CSV log into the values that status reads take from
 * the cache.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using TorvaRia;
using Xunit;

namespace TorvaRia.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void IncModifierTextToValueAndBackKeepsRangeAndSpecialValue()
        {
            // Fixes '.' as the decimal point, so "12.5" prints and parses the same on any machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            AIncModifier afr = AIncModifier.InstAfrOutput;
            Assert.Equal("12.5", afr.ToString(125));
            Assert.Equal(125, afr.ParseValue("12.5"));
            // A value past the range comes back as the range's top: 99.9 gives 250, not 999.
            Assert.Equal(250, afr.ParseValue("99.9"));

            AIncModifier trim = AIncModifier.InstTcTrim;
            // -9 is the special value shown as Off; parsing accepts "off" in lower case, and -7,
            // below the range, comes back as -5.
            Assert.Equal("Off", trim.ToString(-9));
            Assert.Equal(-9, trim.ParseValue("off"));
            Assert.Equal(-5, trim.ParseValue("-7"));
        }

        [Fact]
        public void ReplaySkipsLinesThatDoNotParseAndFeedsTheStatusReads()
        {
            string log = Path.GetTempFileName();
            // A header, one good line, then a line whose rpm is not a number.
            File.WriteAllText(log, "time,rpm,tps,x,gear,afr\n0.1,7250,35.5,0,5,14.7\n0.2,bad,line\n");
            ADdb ddb = new ADdb(null);
            try
            {
                ASimulationParser.InitSimulation(true, log);
                // From any line, the header and the bad line are passed over to the one good line.
                for (int i = 0; i < 2; i++)
                {
                    ASimulationParser.GetNextValues();
                    int rpmBin, gear, tps;
                    // The rpm comes back in bins of 100 (7250 gives 72), and tps without its
                    // fraction (35.5 gives 35).
                    ddb.ReadFromCache("s.r_bin", out rpmBin);
                    ddb.ReadFromCache("s.g", out gear);
                    ddb.ReadFromCache("s.tps", out tps);
                    Assert.Equal(new[] { 72, 5, 35 }, new[] { rpmBin, gear, tps });
                }
            }
            finally
            {
                // ASimulationParser is static, so the replay is turned off again before later
                // tests run.
                ASimulationParser.InitSimulation(false, log);
                File.Delete(log);
            }
        }
    }
}
