using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using Microsoft.Win32;
using TorvaRia.controls;
using Xunit;

namespace TorvaRia.Tests
{
    /// <summary>
    /// Issue 10: connecting, the live status, the tabs by model, log replay and the debug window,
    /// each driven through the main window as a user would.
    /// </summary>
    public class ConnectAndStatusJobTests
    {
        const string kLivePort = "/dev/ttyUSB8"; // a stand-in device
        const string kDeadPort = "/dev/ttyUSB20"; // a serial line that opens but never answers

        #region helpers

        /// <summary>
        /// The program as a user starts it, with the stand-in device and serial lines it needs;
        /// Dispose ends them all and puts the saved port back.
        /// </summary>
        sealed class Bench : IDisposable
        {
            public MainForm Form;
            readonly List<Process> fProcesses = new List<Process>();
            readonly List<string> fPorts = new List<string>();
            readonly object fSavedPort;

            public Bench()
            {
                typeof(ProgramHarness).GetMethod("LoadProgramImages", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Key().SetValue("UserCultureName", "en-US");
                fSavedPort = Key().GetValue("DefaultComPort");
                AComPort.AutoConfigPort = true;
            }

            /// <summary>The stand-in device on port, with device.py's other arguments.</summary>
            public void Device(string port, string arguments)
            {
                Start(port, new ProcessStartInfo("python3", "stubs/device/device.py --port " + port + " " + arguments) { WorkingDirectory = ProgramHarness.RepoDir(), UseShellExecute = false });
            }

            /// <summary>A pseudo-terminal linked as port, that nothing answers on.</summary>
            public void DeadLine(string port)
            {
                Start(port, new ProcessStartInfo("python3", "-c \"import os,time; m,s=os.openpty(); os.symlink(os.ttyname(s),'" + port + "'); time.sleep(300)\"") { UseShellExecute = false });
            }

            void Start(string port, ProcessStartInfo info)
            {
                fProcesses.Add(Process.Start(info));
                fPorts.Add(port);
                for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
            }

            /// <summary>
            /// Starts the main window. manual: on the port settings the connect dialog leaves
            /// behind; else by the automatic search, which tries the saved port first.
            /// </summary>
            public void Show(string port, bool manual)
            {
                Key().SetValue("DefaultComPort", port);
                Form = new MainForm(false);
                if (manual)
                {
                    AComPort.AutoConfigPort = false;
                    Field<ADdb>(Form, "fDdb").GetComPort().SetPortSettings(port, "9600", "8", "1", "None", "None");
                }
                Form.Show();
            }

            public T Get<T>(string name)
            {
                return Field<T>(Form, name);
            }

            public void Dispose()
            {
                if (null != Form && !Form.IsDisposed)
                {
                    Form.Close();
                    Form.Dispose();
                }
                foreach (Process process in fProcesses)
                {
                    process.Kill();
                    process.WaitForExit();
                }
                foreach (string port in fPorts) File.Delete(port);
                AComPort.OfflineMode = false;
                AComPort.AutoConfigPort = true;
                if (null == fSavedPort) Key().DeleteValue("DefaultComPort", false);
                else Key().SetValue("DefaultComPort", fSavedPort);
            }
        }

        /// <summary>
        /// The program's settings key, opened afresh each time (Mono invalidates a held key once
        /// the program closes its own handle on it).
        /// </summary>
        static RegistryKey Key()
        {
            return Registry.CurrentUser.CreateSubKey(ProgramHarness.kRegistryKey);
        }

        /// <summary>A control or field of a form, by name.</summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        static object Call(object owner, Type type, string method, params object[] arguments)
        {
            return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, arguments);
        }

        /// <summary>Runs the window's messages until the condition holds or the time is up.</summary>
        static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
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

        /// <summary>
        /// Acts once on the first visible form of type T other than the main window as soon as it
        /// is open (the dialogs are modal, so this runs from a timer inside their loop). Should the
        /// form still be open 10 s later, it is closed, so a broken dialog fails its test instead
        /// of hanging it.
        /// </summary>
        static System.Windows.Forms.Timer OnDialog<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            T acted = null;
            Stopwatch since = new Stopwatch();
            timer.Tick += (s, e) =>
            {
                if (null != acted)
                {
                    if (since.ElapsedMilliseconds > 10000 && !acted.IsDisposed && acted.Visible) acted.Close();
                    return;
                }
                foreach (Form form in new List<Form>(EnumerateForms()))
                {
                    if (form is T && !(form is MainForm) && form.Visible)
                    {
                        acted = (T)form;
                        since.Start();
                        act(acted);
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form form in Application.OpenForms) yield return form;
        }

        static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control child in parent.Controls)
            {
                if (match(child)) return child;
                Control inner = Find(child, match);
                if (null != inner) return inner;
            }
            return null;
        }

        /// <summary>A right click on a grid cell, as Windows Forms delivers it: press, release, Click.</summary>
        static void RightClick(iGrid grid, int row, int col)
        {
            Rectangle bounds = (Rectangle)Call(grid, typeof(iGrid), "GetCellBounds", row, col, false);
            MouseEventArgs args = new MouseEventArgs(MouseButtons.Right, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0);
            Call(grid, typeof(iGrid), "OnMouseDown", args);
            Call(grid, typeof(iGrid), "OnMouseUp", args);
            Call(grid, typeof(Control), "OnClick", args);
        }

        /// <summary>
        /// Runs Program.Main with the switches, as the command line would, until script returns
        /// true (then the main window is closed) or the time is up.
        /// </summary>
        static bool RunProgram(string[] args, Func<MainForm, bool> script, int milliseconds = 30000)
        {
            bool done = false;
            Stopwatch watch = Stopwatch.StartNew();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                MainForm form = MainForm.Instance;
                if (null == form || !form.Visible) return;
                if (!done) done = script(form);
                if (done || watch.ElapsedMilliseconds > milliseconds)
                {
                    timer.Stop();
                    form.Close();
                }
            };
            timer.Start();
            typeof(MainForm).Assembly.GetType("TorvaRia.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            timer.Dispose();
            foreach (Form form in new List<Form>(EnumerateForms())) form.Close();
            return done;
        }

        #endregion

        [DeviceLinkTests.ShimFact]
        public void ConnectDialogManualPortConnectsToTheChosenDevice()
        {
            using (Bench bench = new Bench())
            {
                bench.DeadLine(kDeadPort);
                bench.Device(kLivePort, "--type 3");
                // The saved port is a line where no device answers: after 10 s the dialog opens,
                // where the user specifies the stand-in's port.
                using (OnDialog<AConnectForm>(dialog =>
                {
                    Field<RadioButton>(dialog, "manualModeButton").Checked = true;
                    Field<ComboBox>(dialog, "portList").SelectedItem = kLivePort;
                    Field<Button>(dialog, "okButton").PerformClick();
                }))
                {
                    bench.Show(kDeadPort, true);
                    Assert.True(WaitFor(() => bench.Get<GaugesRPM>("gaugesRPM1").Gauge_Value > 0, 20000));
                }
            }
        }

        [DeviceLinkTests.ShimFact]
        public void ConnectDialogUseDisconnectedRunsTheChosenModelOffline()
        {
            object savedType = Key().GetValue("OfflineType");
            try
            {
                using (Bench bench = new Bench())
                {
                    bench.DeadLine(kDeadPort);
                    // "Use disconnected" with the second model, QS4 USB: only its quick-shift tab.
                    using (OnDialog<AConnectForm>(dialog =>
                    {
                        Field<ComboBox>(dialog, "offlineList").SelectedIndex = 1;
                        Field<Button>(dialog, "workOfflineButton").PerformClick();
                    }))
                    {
                        bench.Show(kDeadPort, true);
                        Assert.True(WaitFor(() => bench.Form.Text.Contains("(Offline Mode)")), bench.Form.Text);
                    }
                    Assert.True(bench.Get<Button>("cmdTab_QS").Enabled && bench.Get<Panel>("panQS").Visible);
                    Assert.False(bench.Get<Button>("cmdTab_FuelMap").Enabled);
                    Assert.Equal("1", Key().GetValue("OfflineType"));
                }
            }
            finally
            {
                if (null == savedType) Key().DeleteValue("OfflineType", false);
                else Key().SetValue("OfflineType", savedType);
            }
        }

        [DeviceLinkTests.ShimFact]
        public void ConnectDialogExitEndsTheProgram()
        {
            using (Bench bench = new Bench())
            {
                bench.DeadLine(kDeadPort);
                using (OnDialog<AConnectForm>(dialog => Field<Button>(dialog, "closeButton").PerformClick()))
                {
                    bench.Show(kDeadPort, true);
                }
                Assert.True(bench.Form.IsDisposed);
                Assert.Empty(EnumerateForms());
            }
        }

        [DeviceLinkTests.ShimFact]
        public void LiveStatusFollowsTheDeviceMapSwitchOperatingPointAndRpmMarker()
        {
            object savedMarker = Key().GetValue("RpmMarkerValue");
            try
            {
                using (Bench bench = new Bench())
                {
                    bench.Device(kLivePort, "--type 3 --map-seconds 3");
                    // Found by the automatic port search, which tries the saved port first.
                    bench.Show(kLivePort, false);
                    ADdb ddb = bench.Get<ADdb>("fDdb");
                    AMap map = bench.Get<AMap>("fMap");
                    GaugesMapGearFuel status = bench.Get<GaugesMapGearFuel>("gaugesMapGearFuel1");
                    Func<string, int> cache = section => { int value; ddb.ReadFromCache(section, out value); return value; };

                    // The gauges show what the device reports.
                    Assert.True(WaitFor(() => bench.Get<GaugesRPM>("gaugesRPM1").Gauge_Value > 0));
                    Assert.Equal(cache("s.r_bin") * 100, bench.Get<GaugesRPM>("gaugesRPM1").Gauge_Value);
                    Assert.Equal(cache("s.tps"), bench.Get<GaugesTPS>("gaugesTPS1").Gauge_Value);
                    Assert.Equal(map.GetDisplayableAfr(cache("s.afr_sensor")) / 10.0, bench.Get<GaugesAFR>("gaugesAFR1").Gauge_Value, 1);
                    Assert.Equal(cache("s.fap"), status.Gauge_FuelAdjust);
                    Assert.InRange(status.Gauge_Gear, 1, 6);
                    Assert.Equal(cache("s.g"), status.Gauge_Gear);
                    Assert.True(status.Gauge_Gear_Visible);

                    // The rider's map switch is followed: number and map name.
                    TextBox mapName = bench.Get<TextBox>("fMapNameTextBox");
                    Assert.True(WaitFor(() => 2 == status.Gauge_Map && "MAP 2" == mapName.Text));
                    Assert.True(WaitFor(() => 1 == status.Gauge_Map && "MAP 1" == mapName.Text));

                    // Grid context menu: follow the operating point, with the cross-hairs.
                    iGrid grid = bench.Get<iGrid>("largeGrid");
                    RightClick(grid, 3, 5);
                    Assert.Same(bench.Get<ContextMenuStrip>("fGridContextMenu"), grid.ContextMenuStrip);
                    bench.Get<ToolStripMenuItem>("fContextMenuTrackOn").PerformClick();
                    Label opText = bench.Get<Label>("opText");
                    Assert.True(WaitFor(() =>
                    {
                        int rpmIndex, tpsIndex, gearIndex;
                        map.GetCurrentOperatingPoint(out rpmIndex, out tpsIndex, out gearIndex);
                        return null != grid.CurCell && grid.CurCell.RowIndex == 11 - tpsIndex && grid.CurCell.ColIndex == rpmIndex + 1
                            && opText.Visible && opText.Text == grid.CurCell.Value.ToString();
                    }));

                    // A click on the grid stops following; the RPM marker is set through its input box.
                    RightClick(grid, 3, 5);
                    Assert.True(WaitFor(() => !status.Gauge_TrackOn && null != grid.ContextMenuStrip));
                    using (OnDialog<Form>(box =>
                    {
                        Find(box, c => c is TextBox).Text = "9000";
                        ((Button)Find(box, c => c is Button && "OK" == c.Text)).PerformClick();
                    }))
                    {
                        bench.Get<ToolStripMenuItem>("fContextMenuRpmMarker").PerformClick();
                    }
                    Panel marker = bench.Get<Panel>("rpmMarker");
                    Assert.True(marker.Visible);
                    Assert.Equal(bench.Get<GaugesRPM>("gaugesRPM1").RenderGaugeRpmMarker(9000) + Convert.ToInt16(marker.Width * 1.5), marker.Left);
                    // Kept over tab changes (the quick-shift tab hides it) and for the next start.
                    bench.Get<Button>("cmdTab_QS").PerformClick();
                    Assert.False(marker.Visible);
                    bench.Get<Button>("cmdTab_FuelMap").PerformClick();
                    Assert.True(marker.Visible);
                    bench.Form.Close();
                    Assert.Equal("9000", Key().GetValue("RpmMarkerValue"));
                }
            }
            finally
            {
                if (null == savedMarker) Key().DeleteValue("RpmMarkerValue", false);
                else Key().SetValue("RpmMarkerValue", savedMarker);
            }
        }

        [DeviceLinkTests.ShimFact]
        public void TabsFollowTheModelsFeatures()
        {
            Func<ProgramHarness, string> tabs = program =>
            {
                string enabled = "";
                foreach (string tab in new string[] { "cmdTab_FuelMap", "cmdTab_SelfMapping", "cmdTab_QS", "cmdTab_TC", "cmdTab_Diagnostics", "cmdTab_Settings" })
                {
                    enabled += program.Get<Button>(tab).Enabled ? "1" : "0";
                }
                return enabled;
            };
            // Offline: the QS4 USB has the quick-shift tab only, and opens on it.
            using (ProgramHarness program = new ProgramHarness(null, DeviceType.Qs4Usb))
            {
                Assert.True(program.WaitFor(() => program.Form.Text.Contains("(Offline Mode)")));
                Assert.Equal("001011", tabs(program));
                Assert.True(program.Get<Panel>("panQS").Visible);
            }
            // On the stand-in: quick shift without traction control, then with it.
            AComPort.AutoConfigPort = true;
            foreach (int type in new int[] { 2, 3 })
            {
                using (ProgramHarness program = new ProgramHarness(type))
                {
                    Assert.True(program.WaitFor(() => program.Get<GaugesRPM>("gaugesRPM1").Gauge_Value > 0));
                    Assert.Equal(2 == type ? "111011" : "111111", tabs(program));
                    Assert.True(program.Get<Panel>("panFuelMap").Visible);
                    foreach (string tab in new string[] { "cmdTab_SelfMapping:panSelfMap", "cmdTab_QS:panQS", "cmdTab_TC:panTC", "cmdTab_FuelMap:panFuelMap" })
                    {
                        string[] names = tab.Split(':');
                        if (!program.Get<Button>(names[0]).Enabled) continue;
                        program.Get<Button>(names[0]).PerformClick();
                        Assert.True(program.Get<Panel>(names[1]).Visible, tab);
                    }
                }
                AComPort.AutoConfigPort = true;
            }
            // The settings tab opens the settings dialog.
            using (ProgramHarness program = new ProgramHarness())
            {
                bool opened = false;
                using (OnDialog<forms.frmSettings>(dialog => { opened = true; dialog.Close(); }))
                {
                    program.Get<Button>("cmdTab_Settings").PerformClick();
                }
                Assert.True(opened);
            }
        }

        [DeviceLinkTests.ShimFact]
        public void LogReplayDrivesTheGaugesAndSelfMapping()
        {
            // One operating point: 4200 rpm (fuel map column 7), 35 % throttle (row 5), 4th gear, AFR 13.0.
            string log = Path.GetTempFileName();
            File.WriteAllText(log, "time,rpm,tps,x,gear,afr,stable\n" + string.Concat(System.Linq.Enumerable.Repeat("0.00,4200,35.0,0,4,13.0,1\n", 20)));
            try
            {
                using (Bench bench = new Bench())
                {
                    bench.Device(kLivePort, "--type 3");
                    Key().SetValue("DefaultComPort", kLivePort);
                    bool started = false;
                    Assert.True(RunProgram(new string[] { "-s", log }, form =>
                    {
                        GaugesMapGearFuel status = Field<GaugesMapGearFuel>(form, "gaugesMapGearFuel1");
                        if (!started)
                        {
                            if (4200 != Field<GaugesRPM>(form, "gaugesRPM1").Gauge_Value || 35 != Field<GaugesTPS>(form, "gaugesTPS1").Gauge_Value
                                || 4 != status.Gauge_Gear || 13.0 != Field<GaugesAFR>(form, "gaugesAFR1").Gauge_Value)
                            {
                                return false;
                            }
                            Field<Button>(form, "cmdTab_SelfMapping").PerformClick();
                            Field<Button>(form, "btnSelfMap_Start").PerformClick();
                            started = true;
                        }
                        return 130 == Field<AMap>(form, "fMap").AfrResultsTable.GetCellByIndex(7, 5);
                    }));
                }
            }
            finally
            {
                ASimulationParser.InitSimulation(false, log);
                File.Delete(log);
            }
        }

        [DeviceLinkTests.ShimFact]
        public void DebugSwitchShowsTheTraceOfTheCommandsSent()
        {
            using (Bench bench = new Bench())
            {
                bench.Device(kLivePort, "--type 3");
                Key().SetValue("DefaultComPort", kLivePort);
                Assert.True(RunProgram(new string[] { "-d" }, form =>
                {
                    foreach (Form open in EnumerateForms())
                    {
                        // The fast status read of symbol table 5 is command 08.
                        if (open is ADebugTraceForm && Find(open, c => c is TextBox).Text.Contains("Read command: 08")) return true;
                    }
                    return false;
                }));
            }
        }
    }
}
