using Xunit;

namespace TorvaRia.Tests
{
    public class ASymbolTableTests
    {
        [Fact]
        public void LoadVersionResolvesNamesAndArrayElements()
        {
            ASymbolTable table = new ASymbolTable();
            table.LoadVersion(ASymbolTable.kMaxKnownVersion);

            AMapPosition fa = table.GetMapPosById("m.map1.fa");
            AMapPosition cell = table.GetMapPosById("m.map1.fa[2][3]");

            Assert.Equal(IoGroup.ParamAndMap, fa.IoGroup);
            Assert.Equal(new int[] { 37, 13 }, fa.ArraySizes);
            Assert.Equal(fa.Start + 2 * 13 + 3, cell.Start);
            Assert.Equal(1, cell.Length);
        }
    }
}
