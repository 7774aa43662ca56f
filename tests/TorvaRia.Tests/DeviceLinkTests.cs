using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;
using Xunit;

namespace TorvaRia.Tests
{
    public class DeviceLinkTests
    {
        const string kPort = "/dev/ttyUSB9";
        const string kRegistryKey = @"Software\Lantelin\Z-Mapper";

        /// <summary>
        /// Mono's SerialPort opens the stand-in's pseudo-terminal only with the modem-line shim preloaded.
        /// </summary>
        public class ShimFactAttribute : FactAttribute
        {
            public ShimFactAttribute()
            {
                if (!(Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("modemshim.so"))
                {
                    Skip = "Needs the stand-in device's shim: LD_PRELOAD=$PWD/stubs/device/modemshim.so dotnet test (after make -C stubs/device).";
                }
            }
        }

        [ShimFact]
        public void MapValueWrittenToTheDeviceReadsBack()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/device/device.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            Process device = Process.Start(new ProcessStartInfo("python3", "stubs/device/device.py --port " + kPort) { WorkingDirectory = dir, UseShellExecute = false });
            object savedPort = Registry.CurrentUser.CreateSubKey(kRegistryKey).GetValue("DefaultComPort");
            Registry.CurrentUser.CreateSubKey(kRegistryKey).SetValue("DefaultComPort", kPort);
            try
            {
                for (int i = 0; i < 50 && !File.Exists(kPort); i++) Thread.Sleep(100);
                int value = 0;
                Task link = Task.Run(() =>
                {
                    ADdb writer = Connect();
                    writer.WriteToDevice(42, "m.map1.fa[3][5]");
                    writer.Disconnect();
                    ADdb reader = Connect();
                    reader.ReadFromDevice("m.map1.fa[3][5]");
                    reader.ReadFromCache("m.map1.fa[3][5]", out value);
                    reader.Disconnect();
                });
                Assert.True(link.Wait(30000), "no answer from the stand-in device");
                Assert.Equal(42, value);
            }
            finally
            {
                device.Kill();
                device.WaitForExit();
                File.Delete(kPort);
                RegistryKey key = Registry.CurrentUser.CreateSubKey(kRegistryKey);
                if (null == savedPort) key.DeleteValue("DefaultComPort", false);
                else key.SetValue("DefaultComPort", savedPort);
                AComPort.AutoConfigPort = true;
            }
        }

        private static ADdb Connect()
        {
            ADdb ddb = new ADdb(null);
            AComPort.AutoConfigPort = false;
            ddb.GetComPort().SetPortSettings(kPort, "9600", "8", "1", "None", "None");
            return ddb;
        }
    }
}
