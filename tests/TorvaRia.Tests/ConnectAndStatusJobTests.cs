using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TorvaRia.Tests
{
    /// <summary>
    /// Issue 10: connecting, the live status, the tabs by model, log replay, the debug window and
    /// the links, each driven through the main window as a user would.
    /// </summary>
    public class ConnectAndStatusJobTests
    {
        const string kLivePort = "/dev/ttyUSB8"; // the harness's stand-in device
        const string kDeadPort = "/dev/ttyUSB20"; // a serial line that opens but never answers

        /// <summary>A control or field of a form, by name.</summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Acts on the connect dialog as soon as it is open (it is modal, shown from the status
        /// read), then stops.
        /// </summary>
        static System.Windows.Forms.Timer OnConnectDialog(Action<AConnectForm> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is AConnectForm && form.Visible)
                    {
                        timer.Stop();
                        act((AConnectForm)form);
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>A pseudo-terminal linked as a port name, that nothing answers on.</summary>
        static Process StartDeadPort()
        {
            Process dead = Process.Start(new ProcessStartInfo("python3", "-c \"import os,time; m,s=os.openpty(); os.symlink(os.ttyname(s),'" + kDeadPort + "'); time.sleep(120)\"") { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(kDeadPort); i++) Thread.Sleep(100);
            return dead;
        }

        /// <summary>
        /// The main window started connected through the given saved port settings (manual, as the
        /// connect dialog leaves them), for the cases the harness's start by default port can't
        /// give. beforeShow runs before the first read from the device.
        /// </summary>
        static MainForm StartOnPort(string port)
        {
            typeof(ProgramHarness).GetMethod("LoadProgramImages", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Registry.CurrentUser.CreateSubKey(ProgramHarness.kRegistryKey).SetValue("UserCultureName", "en-US");
            MainForm form = new MainForm(false);
            AComPort.AutoConfigPort = false;
            Field<ADdb>(form, "fDdb").GetComPort().SetPortSettings(port, "9600", "8", "1", "None", "None");
            form.Show();
            return form;
        }

        [DeviceLinkTests.ShimFact]
        public void ConnectDialogManualPortConnectsToTheChosenDevice()
        {
            Process dead = StartDeadPort();
            Process live = Process.Start(new ProcessStartInfo("python3", "stubs/device/device.py --port " + kLivePort + " --type 3") { WorkingDirectory = ProgramHarness.RepoDir(), UseShellExecute = false });
            MainForm form = null;
            try
            {
                for (int i = 0; i < 50 && !File.Exists(kLivePort); i++) Thread.Sleep(100);
                // The saved port is a line where no device answers: after 10 s the dialog opens,
                // where the user specifies the stand-in's port.
                using (OnConnectDialog(dialog =>
                {
                    Field<RadioButton>(dialog, "manualModeButton").Checked = true;
                    Field<ComboBox>(dialog, "portList").SelectedItem = kLivePort;
                    Field<Button>(dialog, "okButton").PerformClick();
                }))
                {
                    form = StartOnPort(kDeadPort);
                    Assert.True(WaitFor(() => Field<TorvaRia.controls.GaugesRPM>(form, "gaugesRPM1").Gauge_Value > 0, 20000));
                }
            }
            finally
            {
                if (null != form) { form.Close(); form.Dispose(); }
                foreach (Process device in new Process[] { dead, live }) { device.Kill(); device.WaitForExit(); }
                File.Delete(kDeadPort);
                File.Delete(kLivePort);
                AComPort.AutoConfigPort = true;
            }
        }

        static bool WaitFor(Func<bool> condition, int milliseconds)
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
    }
}
