using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TorvaRia.Tests
{
    /// <summary>
    /// The program's main window as a user meets it, for the job tests: offline with a chosen model,
    /// or connected to the stand-in device (stubs/device) on its own port.
    /// </summary>
    public sealed class ProgramHarness : IDisposable
    {
        public const string kRegistryKey = @"Software\Lantelin\Z-Mapper";
        const string kPort = "/dev/ttyUSB8";
        static bool sImagesLoaded;

        public MainForm Form;
        Process fDevice;
        object fSavedPort;

        /// <summary>
        /// deviceType null: offline ("Use disconnected" with model offlineType); else the stand-in
        /// device of that DeviceType number is started and the program connects to it.
        /// </summary>
        public ProgramHarness(int? deviceType = null, DeviceType offlineType = DeviceType.PrileVanTc)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(kRegistryKey);
            key.SetValue("UserCultureName", "en-US");
            fSavedPort = key.GetValue("DefaultComPort");
            LoadProgramImages();
            if (deviceType.HasValue)
            {
                fDevice = Process.Start(new ProcessStartInfo("python3", "stubs/device/device.py --port " + kPort + " --type " + deviceType.Value) { WorkingDirectory = RepoDir(), UseShellExecute = false });
                for (int i = 0; i < 50 && !File.Exists(kPort); i++) Thread.Sleep(100);
                key.SetValue("DefaultComPort", kPort);
            }
            Form = new MainForm(false);
            if (!deviceType.HasValue)
            {
                AComPort.OfflineMode = true;
                typeof(ADdb).GetField("fOfflineDeviceType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Get<ADdb>("fDdb"), offlineType);
            }
            Form.Show();
        }

        /// <summary>The repository's root, found from the test assembly's folder.</summary>
        public static string RepoDir()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/device/device.py"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>AResourceLib reads the entry assembly's images; under the test host that is not the program.</summary>
        static void LoadProgramImages()
        {
            if (sImagesLoaded) return;
            Assembly program = typeof(MainForm).Assembly;
            foreach (string name in program.GetManifestResourceNames())
            {
                if (name.StartsWith("TorvaRia.images.")) AResourceLib.SetBmpResOverride(name.Substring("TorvaRia.".Length), new Bitmap(program.GetManifestResourceStream(name)));
            }
            sImagesLoaded = true;
        }

        /// <summary>Runs the window's messages until the condition holds or the time is up.</summary>
        public bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>A field of the main window (its controls are private), by name.</summary>
        public T Get<T>(string fieldName)
        {
            return (T)typeof(MainForm).GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(Form);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            AComPort.OfflineMode = false;
            RegistryKey key = Registry.CurrentUser.CreateSubKey(kRegistryKey);
            if (null != fDevice)
            {
                fDevice.Kill();
                fDevice.WaitForExit();
                File.Delete(kPort);
                if (null == fSavedPort) key.DeleteValue("DefaultComPort", false);
                else key.SetValue("DefaultComPort", fSavedPort);
            }
        }
    }
}
