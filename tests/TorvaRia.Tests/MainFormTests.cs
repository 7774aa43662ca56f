using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The forms and AComPort.OfflineMode are shared by the whole process: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorvaRia.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void OfflineMainFormReachesItsFirstStatusTick()
        {
            // A stored language keeps the first-start language dialog closed.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Lantelin\Z-Mapper");
            object saved = key.GetValue("UserCultureName");
            key.SetValue("UserCultureName", "en-US");
            // AResourceLib reads the entry assembly's images, and here the test host is the entry.
            Assembly program = typeof(MainForm).Assembly;
            foreach (string name in program.GetManifestResourceNames())
            {
                if (name.StartsWith("TorvaRia.images.")) AResourceLib.SetBmpResOverride(name.Substring("TorvaRia.".Length), new Bitmap(program.GetManifestResourceStream(name)));
            }
            MainForm form = null;
            try
            {
                form = new MainForm(false);
                // Offline before it is shown: no port is tried and the connect dialog never opens.
                AComPort.OfflineMode = true;
                form.Show();
                // Only the status timer's tick writes the mode into the caption.
                Stopwatch watch = Stopwatch.StartNew();
                while (!form.Text.Contains("(Offline Mode)") && watch.ElapsedMilliseconds < 10000)
                {
                    Application.DoEvents();
                }
                Assert.Contains("(Offline Mode)", form.Text);
            }
            finally
            {
                if (form != null) form.Close();
                AComPort.OfflineMode = false;
                if (saved == null) key.DeleteValue("UserCultureName"); else key.SetValue("UserCultureName", saved);
            }
        }
    }
}
