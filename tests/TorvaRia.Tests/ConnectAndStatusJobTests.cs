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
using static TorvaRia.Tests.ProgramHarness;

namespace TorvaRia.Tests
{
    /// <summary>
    /// Connecting, the live status, the tabs by model, log replay and the debug window,
    /// each driven through the main window as a user would.
    /// </summary>
    public class ConnectAndStatusJobTests
    {
        const string kDeadPort = "/dev/ttyUSB20"; // a serial line that opens but never answers

        #region helpers

        static object Call(object owner, Type type, string method, params object[] arguments)
        {
            return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, arguments);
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

        #endregion

        [ShimFact]
        public void ConnectDialogManualPortConnectsToTheChosenDevice()
        {
            using (ProgramHarness bench = ProgramHarness.Bench())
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
                    Assert.True(bench.WaitFor(() => bench.Get<GaugesRPM>("gaugesRPM1").Gauge_Value > 0, 20000));
                }
            }
        }

        [ShimFact]
        public void ConnectDialogUseDisconnectedRunsTheChosenModelOffline()
        {
            object savedType = Key().GetValue("OfflineType");
            try
            {
                using (ProgramHarness bench = ProgramHarness.Bench())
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
                        Assert.True(bench.WaitFor(() => bench.Form.Text.Contains("(Offline Mode)")), bench.Form.Text);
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

        [ShimFact]
        public void ConnectDialogExitOrAnUnknownDeviceEndsTheProgram()
        {
            using (ProgramHarness bench = ProgramHarness.Bench())
            {
                bench.DeadLine(kDeadPort);
                using (OnDialog<AConnectForm>(dialog => Field<Button>(dialog, "closeButton").PerformClick()))
                {
                    bench.Show(kDeadPort, true);
                }
                Assert.True(bench.Form.IsDisposed);
                Assert.Empty(Application.OpenForms);
            }
            // A device of no known type: its message, then the window closes without setting up.
            using (ProgramHarness bench = ProgramHarness.Bench())
            {
                bench.Device(kLivePort, "--type 255");
                string caption = null;
                using (OnDialog<Form>(box =>
                {
                    caption = box.Text;
                    ((Button)Find(box, c => c is Button)).PerformClick();
                }))
                {
                    bench.Show(kLivePort, false);
                }
                Assert.Equal("Invalid device", caption);
                Assert.True(bench.Form.IsDisposed);
            }
        }

        [ShimFact]
        public void LiveStatusFollowsTheDeviceMapSwitchOperatingPointAndRpmMarker()
        {
            object savedMarker = Key().GetValue("RpmMarkerValue");
            try
            {
                using (ProgramHarness bench = ProgramHarness.Bench())
                {
                    bench.Device(kLivePort, "--type 3 --map-seconds 3");
                    // Found by the automatic port search, which tries the saved port first.
                    bench.Show(kLivePort, false);
                    ADdb ddb = bench.Get<ADdb>("fDdb");
                    AMap map = bench.Get<AMap>("fMap");
                    GaugesMapGearFuel status = bench.Get<GaugesMapGearFuel>("gaugesMapGearFuel1");
                    Func<string, int> cache = section => { int value; ddb.ReadFromCache(section, out value); return value; };

                    // The gauges show what the device reports.
                    Assert.True(bench.WaitFor(() => bench.Get<GaugesRPM>("gaugesRPM1").Gauge_Value > 0));
                    Assert.Equal(cache("s.r_bin") * 100, bench.Get<GaugesRPM>("gaugesRPM1").Gauge_Value);
                    Assert.Equal(cache("s.tps"), bench.Get<GaugesTPS>("gaugesTPS1").Gauge_Value);
                    Assert.Equal(map.GetDisplayableAfr(cache("s.afr_sensor")) / 10.0, bench.Get<GaugesAFR>("gaugesAFR1").Gauge_Value, 1);
                    Assert.Equal(cache("s.fap"), status.Gauge_FuelAdjust);
                    Assert.InRange(status.Gauge_Gear, 1, 6);
                    Assert.Equal(cache("s.g"), status.Gauge_Gear);
                    Assert.True(status.Gauge_Gear_Visible);

                    // The rider's map switch is followed: number and map name.
                    TextBox mapName = bench.Get<TextBox>("fMapNameTextBox");
                    Assert.True(bench.WaitFor(() => 2 == status.Gauge_Map && "MAP 2" == mapName.Text));
                    Assert.True(bench.WaitFor(() => 1 == status.Gauge_Map && "MAP 1" == mapName.Text));

                    // Grid context menu: follow the operating point, with the cross-hairs.
                    iGrid grid = bench.Get<iGrid>("largeGrid");
                    RightClick(grid, 3, 5);
                    Assert.Same(bench.Get<ContextMenuStrip>("fGridContextMenu"), grid.ContextMenuStrip);
                    bench.Get<ToolStripMenuItem>("fContextMenuTrackOn").PerformClick();
                    Label opText = bench.Get<Label>("opText");
                    Assert.True(bench.WaitFor(() =>
                    {
                        int rpmIndex, tpsIndex, gearIndex;
                        map.GetCurrentOperatingPoint(out rpmIndex, out tpsIndex, out gearIndex);
                        return null != grid.CurCell && grid.CurCell.RowIndex == 11 - tpsIndex && grid.CurCell.ColIndex == rpmIndex + 1
                            && opText.Visible && opText.Text == grid.CurCell.Value.ToString();
                    }));

                    // A click on the grid stops following; the RPM marker is set through its input box.
                    RightClick(grid, 3, 5);
                    Assert.True(bench.WaitFor(() => !status.Gauge_TrackOn && null != grid.ContextMenuStrip));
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

        [ShimFact]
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

        [ShimFact]
        public void LogReplayDrivesTheGaugesAndSelfMapping()
        {
            // One operating point: 4200 rpm (fuel map column 7), 35 % throttle (row 5), 4th gear, AFR 13.0.
            string log = Path.GetTempFileName();
            File.WriteAllText(log, "time,rpm,tps,x,gear,afr,stable\n" + string.Concat(System.Linq.Enumerable.Repeat("0.00,4200,35.0,0,4,13.0,1\n", 20)));
            try
            {
                using (ProgramHarness bench = ProgramHarness.Bench())
                {
                    bench.Device(kLivePort, "--type 3");
                    bool started = false;
                    Assert.True(bench.Run(new string[] { "-s", log }, form =>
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

        [ShimFact]
        public void DebugSwitchShowsTheTraceOfTheCommandsSent()
        {
            using (ProgramHarness bench = ProgramHarness.Bench())
            {
                bench.Device(kLivePort, "--type 3");
                Assert.True(bench.Run(new string[] { "-d" }, form =>
                {
                    foreach (Form open in Application.OpenForms)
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
