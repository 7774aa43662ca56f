using System.IO;
using Xunit;

namespace TorvaRia.Tests
{
    public class AMapFilerTests
    {
        /// <summary>
        /// Offline, the device image answers for the device; ProcessIo needs a dialog to report to.
        /// </summary>
        internal class NoDialog : IReconnectDialog
        {
            public void HideConnectingIndicator() { }
            public bool ShowConnectionDialog(out DeviceType offlineDeviceType) { offlineDeviceType = DeviceType.None; return true; }
            public void ShowConnectingIndicator(double progressFraction) { }

            public static ADdb CreateOfflineDdb()
            {
                ADdb ddb = new ADdb(new NoDialog());
                AComPort.OfflineMode = true;
                return ddb;
            }
        }

        [Fact]
        public void SavedPageLoadsBackIntoMapAndDevice()
        {
            ADdb ddb = NoDialog.CreateOfflineDdb();
            AMap map = new AMap(ddb);
            AMapFiler filer = new AMapFiler(map);
            string path = Path.GetTempFileName();
            map.FuelAdjustTable.SetCellByIndex(3, 2, -7);
            map.FuelTrimByCylinderTable.SetCellByIndex(0, 1, 4);
            map.MapName = "Track";
            filer.SaveMap(path, MapFileType.FuelMap);

            map.FuelAdjustTable.SetCellByIndex(3, 2, 20);
            map.FuelTrimByCylinderTable.SetCellByIndex(0, 1, 0);
            map.MapName = "Other";
            filer.LoadMap(path, MapFileType.FuelMap);

            Assert.Equal(-7, map.FuelAdjustTable.GetCellByIndex(3, 2));
            Assert.Equal("Track", map.MapName);
            ddb.ReadFromDevice(DdbSection.MapsAndAfr);
            AMap device = new AMap(ddb);
            device.ReadMap();
            Assert.Equal(-7, device.FuelAdjustTable.GetCellByIndex(3, 2));
            Assert.Equal(4, device.FuelTrimByCylinderTable.GetCellByIndex(0, 1));
            Assert.Equal("Track", device.MapName);
            string shown;
            Assert.True(filer.HasLastMapFileName(MapFileType.FuelMap, out shown));
            Assert.Equal(Path.GetFileName(path), shown);
        }

        [Fact]
        public void FileOfAnotherPageOrMalformedIsRefused()
        {
            AMap map = new AMap(NoDialog.CreateOfflineDdb());
            AMapFiler filer = new AMapFiler(map);
            string tcPath = Path.GetTempFileName();
            filer.SaveMap(tcPath, MapFileType.TractionControlParameters);
            string badPath = Path.GetTempFileName();
            File.WriteAllText(badPath, "CutTimeByUpFromGear\n5\n5\nx\n");
            map.FuelAdjustTable.SetCellByIndex(0, 0, 9);
            map.CutTimeTable.SetCellByIndex(0, 0, 15);

            Assert.ThrowsAny<System.Exception>(() => filer.LoadMap(tcPath, MapFileType.FuelMap));
            Assert.ThrowsAny<System.Exception>(() => filer.LoadMap(badPath, MapFileType.QuickShiftParameters));
            Assert.Equal(9, map.FuelAdjustTable.GetCellByIndex(0, 0));
            Assert.Equal(15, map.CutTimeTable.GetCellByIndex(0, 0));
        }

        [Fact]
        public void ClearCurrentPageZeroesOnlyThatPageOnTheDevice()
        {
            ADdb ddb = NoDialog.CreateOfflineDdb();
            AMap map = new AMap(ddb);
            map.TcAdjustTable.SetCellByIndex(5, 5, 6);
            map.FuelAdjustTable.SetCellByIndex(5, 5, 6);
            map.WriteMap();

            new AMapFiler(map).ClearCurrentPage(MapFileType.TractionControlParameters);

            ddb.ReadFromDevice(DdbSection.MapsAndAfr);
            AMap device = new AMap(ddb);
            device.ReadMap();
            Assert.Equal(0, device.TcAdjustTable.GetCellByIndex(5, 5));
            Assert.Equal(6, device.FuelAdjustTable.GetCellByIndex(5, 5));
        }
    }
}
