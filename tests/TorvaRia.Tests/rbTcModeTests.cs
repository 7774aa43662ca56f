using Xunit;

namespace TorvaRia.Tests
{
    public class rbTcModeTests
    {
        [Fact]
        public void SetModeReadsBackFromTheDevice()
        {
            ADdb ddb = AMapFilerTests.NoDialog.CreateOfflineDdb();
            rbTcMode tcMode = new rbTcMode();
            tcMode.tcDdb = ddb;
            tcMode.tcMap = new AMap(ddb);

            tcMode.SetTcMode(TcMode.Amateur);

            Assert.Equal(TcMode.Amateur, tcMode.GetTcMode());
        }
    }
}
