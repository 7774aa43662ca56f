using System.Globalization;
using System.Threading;
using EvteRio.Windows.iGridLib;
using Xunit;

namespace TorvaRia.Tests
{
    public class ATableManagementTests
    {
        [Fact]
        public void TableLoadedIntoGridRetrievesEqual()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            AMap map = new AMap(null);
            ATable fuel = map.CreateRpmTpsTable();
            fuel.SetCellByIndex(0, 0, -12);
            fuel.SetCellByIndex(35, 11, 40);
            ATable cut = map.CreateCutLevelsTable();
            cut.SetCellByIndex(0, 3, 7);
            iGrid large = new iGrid();
            iGrid small = new iGrid();
            large.Size = small.Size = new System.Drawing.Size(800, 400);

            ATableManagement.LoadTableIntoGrid(large, fuel, AIncModifier.InstFuelAdd, false);
            ATableManagement.LoadTableIntoGrid(small, cut, AIncModifier.InstCutLevel, false);

            Assert.Equal("-12", large.Cells[11, 1].Text);
            Assert.Equal("+40", large.Cells[0, 36].Text);
            Assert.Equal("100%", large.Cells[0, 0].Text);
            Assert.Equal("18000", large.Cells[12, 36].Text);
            Assert.Equal(1, large.FrozenArea.ColCount);
            Assert.Equal("7", small.Cells[8, 0].Text);
            ATable fuelBack = map.CreateRpmTpsTable();
            ATable cutBack = map.CreateCutLevelsTable();
            ATableManagement.RetrieveTableFromGrid(large, fuelBack, AIncModifier.InstFuelAdd);
            ATableManagement.RetrieveTableFromGrid(small, cutBack, AIncModifier.InstCutLevel);
            Assert.Equal(fuel.ToString(), fuelBack.ToString());
            Assert.Equal(cut.ToString(), cutBack.ToString());
        }
    }
}
