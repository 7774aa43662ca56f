using System.Globalization;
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
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            AIncModifier afr = AIncModifier.InstAfrOutput;
            Assert.Equal("12.5", afr.ToString(125));
            Assert.Equal(125, afr.ParseValue("12.5"));
            Assert.Equal(250, afr.ParseValue("99.9"));

            AIncModifier trim = AIncModifier.InstTcTrim;
            Assert.Equal("Off", trim.ToString(-9));
            Assert.Equal(-9, trim.ParseValue("off"));
            Assert.Equal(-5, trim.ParseValue("-7"));
        }

        [Fact]
        public void SmoothingABlockAveragesFromTheOldValuesAndLeavesTheRest()
        {
            ATable table = new ATable(new ATableAxisByStep("x", 0, 3, 1), new ATableAxisByStep("y", 0, 2, 1));
            table.SetCellByIndex(1, 1, 9);
            table.SetCellByIndex(2, 1, 18);
            table.SetCellByIndex(0, 0, 90);

            ASmoothing.SmoothData(table, 1, 2, 1, 1);

            Assert.Equal(13, table.GetCellByIndex(1, 1));
            Assert.Equal(3, table.GetCellByIndex(2, 1));
            Assert.Equal(90, table.GetCellByIndex(0, 0));
        }
    }
}
