using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TorvaRia.Tests
{
    public class AConfirmGearFormTests
    {
        const string kRegistryKey = @"Software\Lantelin\Z-Mapper";

        [Fact]
        public void StoredDontAskAgainSkipsTheDialogAndProceeds()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(kRegistryKey);
            object saved = key.GetValue("ConfirmGear");
            key.SetValue("ConfirmGear", "0");

            // Should the dialog open anyway, this closes it, which answers Cancel.
            Timer timer = new Timer();
            timer.Interval = 500;
            timer.Tick += (s, e) => { if (Application.OpenForms.Count > 0) Application.OpenForms[0].Close(); };
            timer.Start();
            try
            {
                Assert.True(AConfirmGearForm.DoShowDialog());
            }
            finally
            {
                timer.Dispose();
                if (saved == null) key.DeleteValue("ConfirmGear"); else key.SetValue("ConfirmGear", saved);
            }
        }
    }
}
