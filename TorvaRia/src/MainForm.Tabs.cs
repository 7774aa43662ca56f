/*
 * Drives the main window's tab strip and its connecting indicator. A click on one of the four top
 * tabs records that tab's name and calls cmdTab_ResetAll, which grays every top tab and then lets
 * rbHandlePanelChanged show that tab's panel, gauges and footer buttons and highlight its button.
 * The hover handlers swap tab images but never gray the tab whose name is stored in
 * rbCurrentTabName. The Diagnostics tab opens a modal dialog instead of switching panels. The show
 * and hide indicator methods move onto the window's thread, then toggle a loading-screen graphic
 * and the splash form.
 */
namespace TorvaRia
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using EvteRio.Windows.iGridLib;
    using Microsoft.VisualBasic;
    using TorvaRia.forms;
    using TorvaRia.controls;

    public partial class MainForm : Form, IReconnectDialog
    {
        /// <summary>
        /// Does work only while the loading-screen graphic is visible, so calling it again after
        /// the indicator is hidden changes nothing.
        /// </summary>
        public void HideConnectingIndicator()
        {
            // The typed console calls these from its own thread; the window's controls are drawn
            // on the window's thread.
            if (InvokeRequired)
            {
                // Invoke runs the call on the window's thread and blocks the calling thread until
                // it returns, so the indicator is hidden by the time the caller goes on.
                Invoke(new Action(HideConnectingIndicator));
                return;
            }
            // The graphic is hidden first, then the displayables are refreshed and the window
            // repainted, and only then is the splash form hidden.
            if (fGraphicals[kTabLoadingScreen].Visible)
            {
                fGraphicals[kTabLoadingScreen].Visible = false;
                this.RefreshTabDisplayables(true);
                this.Refresh();
                fSplashForm.Hide();
            }
        }

        /// <summary>
        /// A progressFraction of -1 shows only the loading-screen graphic and text, and leaves the
        /// splash form and its progress value alone.
        /// </summary>
        public void ShowConnectingIndicator(double progressFraction)
        {
            if (InvokeRequired)
            {
                // The argument goes with the delegate, so the window's thread sees the same
                // fraction the caller passed.
                Invoke(new Action<double>(ShowConnectingIndicator), progressFraction);
                return;
            }
            // The fraction is stored before the refresh below, and the splash progress is later
            // computed from this field.
            fProgressFraction = progressFraction;
            fGraphicals[kTabLoadingScreen].Visible = true;
            fTextDisplays[kTabLoadingScreenText].Visible = true;
            this.RefreshTabDisplayables(true);
            this.Refresh();
            if (progressFraction != -1)
            {
                fSplashForm.Show();
                // The splash is kept on top only while the connect form is hidden, so it cannot
                // cover that form.
                fSplashForm.TopMost = !fConnectForm.Visible;
                // Scales the fraction to a percentage. Convert.ToInt16 rounds to the nearest whole
                // number, with ties to the even one, so 0.375 gives 37.5 and then 38. A result
                // outside the Int16 range throws OverflowException.
                fSplashForm.prgValue = Convert.ToInt16(fProgressFraction * 100);
                if (fConnectForm.Visible == false)
                {
                    fSplashForm.Refresh();
                }
            }
        }


        /// <summary>
        /// Each MouseEnter handler shows a tab's highlighted image. The QS tab also switches to
        /// black text to suit its image.
        /// </summary>
        private void cmdTab_FuelMap_MouseEnter(object sender, System.EventArgs e)
        {
            cmdTab_FuelMap.BackgroundImage = Properties.Resources.tab_fuel;
        }
        private void cmdTab_SelfMapping_MouseEnter(object sender, System.EventArgs e)
        {
            cmdTab_SelfMapping.BackgroundImage = Properties.Resources.tab_fuel;
        }
        private void cmdTab_QS_MouseEnter(object sender, System.EventArgs e)
        {
            cmdTab_QS.BackgroundImage = Properties.Resources.tab_shift;
            cmdTab_QS.ForeColor = Color.Black;
        }
        private void cmdTab_TC_MouseEnter(object sender, System.EventArgs e)
        {
            cmdTab_TC.BackgroundImage = Properties.Resources.tab_traction;
        }
        private void cmdTab_Diagnostics_MouseEnter(object sender, System.EventArgs e)
        {
            cmdTab_Diagnostics.BackgroundImage = Properties.Resources.tab_diag;
            // The tooltip is placed 100 pixels to the left of the button, and the point is
            // converted from window to screen coordinates.
            Point loc = new Point(cmdTab_Diagnostics.Location.X - 100, cmdTab_Diagnostics.Location.Y);
            xShared.rbShowToolTip(this, this.PointToScreen(loc), "cmdTab_Diagnostics");
        }
        /// <summary>
        /// Each MouseLeave handler grays its tab unless it is the current one. The literal must
        /// match the one the tab's Click handler stores; otherwise the selected tab would lose its
        /// highlight when the pointer leaves it.
        /// </summary>
        private void cmdTab_FuelMap_MouseLeave(object sender, System.EventArgs e)
        {
            if (rbCurrentTabName != "cmdTab_FuelMap")
                cmdTab_FuelMap.BackgroundImage = Properties.Resources.tab_topgray;
        }
        private void cmdTab_SelfMapping_MouseLeave(object sender, System.EventArgs e)
        {
            if (rbCurrentTabName != "cmdTab_SelfMapping")
                cmdTab_SelfMapping.BackgroundImage = Properties.Resources.tab_topgray;
        }
        private void cmdTab_QS_MouseLeave(object sender, System.EventArgs e)
        {
            if (rbCurrentTabName != "cmdTab_QS")
            {
                cmdTab_QS.BackgroundImage = Properties.Resources.tab_topgray;
                cmdTab_QS.ForeColor = Color.White;
            }
        }
        private void cmdTab_TC_MouseLeave(object sender, System.EventArgs e)
        {
            if (rbCurrentTabName != "cmdTab_TC")
                cmdTab_TC.BackgroundImage = Properties.Resources.tab_topgray;
        }
        private void cmdTab_Diagnostics_MouseLeave(object sender, System.EventArgs e)
        {
            if (rbCurrentTabName != "cmdTab_Diagnostics")
                cmdTab_Diagnostics.BackgroundImage = Properties.Resources.tab_bottomgray;
            ATipForm.HideTip(); // The ToolTip needs to be dismissed manually
        }

        /// <summary>
        /// The name is stored before cmdTab_ResetAll runs, so a MouseLeave that fires afterwards
        /// keeps this tab highlighted.
        /// </summary>
        private void cmdTab_FuelMap_Click(object sender, System.EventArgs e)
        {
            rbCurrentTabName = "cmdTab_FuelMap";
            this.cmdTab_ResetAll(cmdTab_FuelMap);
        }

        private void cmdTab_SelfMapping_Click(object sender, System.EventArgs e)
        {
            rbCurrentTabName = "cmdTab_SelfMapping";
            this.cmdTab_ResetAll(cmdTab_SelfMapping);
            this.rbHandlePanelChanged(cmdTab_SelfMapping);
        }

        private void cmdTab_QS_Click(object sender, System.EventArgs e)
        {
            rbCurrentTabName = "cmdTab_QS";
            this.cmdTab_ResetAll(cmdTab_QS);
        }

        private void cmdTab_TC_Click(object sender, System.EventArgs e)
        {
            rbCurrentTabName = "cmdTab_TC";
            this.cmdTab_ResetAll(cmdTab_TC);
        }

        private void cmdTab_Diagnostics_Click(object sender, System.EventArgs e)
        {
            cmdTab_Diagnostics.BackgroundImage = Properties.Resources.tab_diag;
            // A new dialog is built on each click and given the current data objects, culture and
            // window width before it opens.
            fDiagnosticsForm = new TorvaRia.forms.frmDiagnostics();
            fDiagnosticsForm.Ddb = fDdb;
            fDiagnosticsForm.Map = fMap;
            fDiagnosticsForm.kLowRpmCutOff = kLowRpmCutOff;
            fDiagnosticsForm.ParentWidth = this.Width;
            fDiagnosticsForm.Gauge_Culture = xCulture;
            // ShowDialog blocks until the dialog closes. The field refers to the dialog only while
            // it is open and is cleared afterwards.
            fDiagnosticsForm.ShowDialog();
            fDiagnosticsForm = null;
            cmdTab_Diagnostics.BackgroundImage = Properties.Resources.tab_bottomgray;
        }

        /// <summary>
        /// Shared by all four top-tab Click handlers. It does not touch the Diagnostics tab.
        /// </summary>
        private void cmdTab_ResetAll(Button cmdTab)
        {
            // All four top tabs are grayed first, and the QS text is set back to white.
            // rbHandlePanelChanged then highlights only the chosen button.
            cmdTab_FuelMap.BackgroundImage = Properties.Resources.tab_topgray;
            cmdTab_SelfMapping.BackgroundImage = Properties.Resources.tab_topgray;
            cmdTab_QS.BackgroundImage = Properties.Resources.tab_topgray;
            cmdTab_TC.BackgroundImage = Properties.Resources.tab_topgray;
            cmdTab_QS.ForeColor = Color.White;
            rbHandlePanelChanged(cmdTab);
        }

        /// <summary>
        /// Switches the visible panel, gauges and footer buttons to match cmdTab, then refreshes
        /// the grids and reads the device type.
        /// </summary>
        private void rbHandlePanelChanged(Button cmdTab)
        {
            // The adjust form is hidden and pending grid edits are saved before any panel is
            // hidden.
            fAdjustSelectedCellsForm.Visible = false;
            SaveCurrentGridEdits();
            // Matches on the button's Name property. A button whose Name is not one of these four
            // strings reaches the default case.
            switch (cmdTab.Name)
            {
                case "cmdTab_FuelMap":

                    cmdTab.BackgroundImage = Properties.Resources.tab_fuel;
                    panTC.Visible = false;
                    panQS.Visible = false;
                    panQS_gridplace.Visible = false;
                    panSelfMap.Visible = false;
                    panFuelMap.Visible = true;
                    gaugesMapGearFuel1.Gauge_TrackOn_Visible = true;
                    gaugesMapGearFuel1.Gauge_FuelAdjust_Visible = true;
                    gaugesMapGearFuel1.Gauge_Gear_Visible = fMap.HasFeature(InstalledFeature.GearDependentAfrMap);
                    gaugesMapGearFuel1.Gauge_Map_Visible = true;
                    gaugesMapGearFuel1.Gauge_ZafmStatus_Visible = true;
                    gaugesMapGearFuel1.Gauge_TargetAfr_Visible = false;
                    gaugesAFR1.Visible = true;
                    gaugesRPM1.Visible = true;
                    gaugesRPM1.Gauge_IndicatorVisible = true;
                    gaugesTPS1.Visible = true;
                    gaugesTPS1.Gauge_IndicatorVisible = true;
                    gaugesTPS1.Gauge_LabelText = xCulture.Translate("Throttle").ToUpper();
                    btnFooterLoad.Visible = true;
                    btnFooterSave.Visible = true;
                    btnFooterClear.Visible = true;
                    btnFooterSelect.Visible = true;
                    smallGrid.Visible = false;
                    fActiveTabId = kTabMain;
                    // The RPM marker is shown again only if it is hidden and its context-menu item
                    // is checked. The QS tab always hides it.
                    if (!rpmMarker.Visible && fContextMenuRpmMarker.Checked) rpmMarker.Visible = true;
                    btnTCsens.Visible = false;
                    break;

                case "cmdTab_SelfMapping":

                    cmdTab.BackgroundImage = Properties.Resources.tab_fuel;
                    panQS.Visible = false;
                    panQS_gridplace.Visible = false;
                    panFuelMap.Visible = false;
                    panTC.Visible = false;
                    panSelfMap.Visible = true;
                    gaugesMapGearFuel1.Gauge_TrackOn_Visible = true;
                    gaugesMapGearFuel1.Gauge_FuelAdjust_Visible = true;
                    gaugesMapGearFuel1.Gauge_Gear_Visible = fMap.HasFeature(InstalledFeature.GearDependentAfrMap);
                    gaugesMapGearFuel1.Gauge_Map_Visible = true;
                    gaugesMapGearFuel1.Gauge_ZafmStatus_Visible = true;
                    gaugesMapGearFuel1.Gauge_TargetAfr_Visible = true;
                    gaugesAFR1.Visible = true;
                    gaugesRPM1.Visible = true;
                    gaugesRPM1.Gauge_IndicatorVisible = true;
                    gaugesTPS1.Visible = true;
                    gaugesTPS1.Gauge_IndicatorVisible = true;
                    gaugesTPS1.Gauge_LabelText = xCulture.Translate("Throttle").ToUpper();
                    // On the self-mapping tab, Load and Save are shown only when the AFR view mode
                    // is Absolute. Clear is always hidden here.
                    if (fMap.AfrViewMode == AfrViewMode.Absolute)
                    {
                        btnFooterLoad.Visible = true;
                        btnFooterSave.Visible = true;
                    }
                    else
                    {
                        btnFooterLoad.Visible = false;
                        btnFooterSave.Visible = false;
                    }
                    btnFooterClear.Visible = false;
                    btnFooterSelect.Visible = true;
                    smallGrid.Visible = false;
                    fActiveTabId = kTabMapping;
                    if (!rpmMarker.Visible && fContextMenuRpmMarker.Checked) rpmMarker.Visible = true;
                    btnTCsens.Visible = false;
                    break;

                case "cmdTab_QS":

                    cmdTab.BackgroundImage = Properties.Resources.tab_shift;
                    cmdTab.ForeColor = Color.Black;
                    panFuelMap.Visible = false;
                    panSelfMap.Visible = false;
                    panTC.Visible = false;
                    panQS.Visible = true;
                    panQS_gridplace.Visible = true;
                    gaugesMapGearFuel1.Gauge_TrackOn_Visible = false;
                    gaugesMapGearFuel1.Gauge_FuelAdjust_Visible = false;
                    gaugesMapGearFuel1.Gauge_Gear_Visible = fMap.HasFeature(InstalledFeature.GearDependentAfrMap);
                    gaugesMapGearFuel1.Gauge_Map_Visible = true;
                    gaugesMapGearFuel1.Gauge_ZafmStatus_Visible = false;
                    gaugesMapGearFuel1.Gauge_TargetAfr_Visible = false;
                    // On the QS tab the AFR gauge appears only when the map has the AfrSensor
                    // feature, and the RPM and throttle indicators are turned off.
                    gaugesAFR1.Visible = fMap.HasFeature(InstalledFeature.AfrSensor);
                    gaugesRPM1.Visible = true;
                    gaugesRPM1.Gauge_IndicatorVisible = false;
                    gaugesTPS1.Visible = true;
                    gaugesTPS1.Gauge_IndicatorVisible = false;
                    gaugesTPS1.Gauge_LabelText = xCulture.Translate("Throttle").ToUpper();
                    btnFooterSave.Visible = true;
                    btnFooterLoad.Visible = true;
                    btnFooterClear.Visible = true;
                    btnFooterSelect.Visible = false;
                    smallGrid.Visible = false;
                    fActiveTabId = kTabQuickShift;
                    this.rpmMarker.Visible = false;
                    btnTCsens.Visible = false;
                    break;

                case "cmdTab_TC":

                    cmdTab.BackgroundImage = Properties.Resources.tab_traction;
                    panFuelMap.Visible = false;
                    panSelfMap.Visible = false;
                    panQS.Visible = false;
                    panQS_gridplace.Visible = false;
                    panTC.Visible = true;
                    gaugesMapGearFuel1.Gauge_TrackOn_Visible = true;
                    gaugesMapGearFuel1.Gauge_FuelAdjust_Visible = false;
                    gaugesMapGearFuel1.Gauge_Gear_Visible = fMap.HasFeature(InstalledFeature.GearDependentAfrMap);
                    gaugesMapGearFuel1.Gauge_Map_Visible = true;
                    gaugesMapGearFuel1.Gauge_ZafmStatus_Visible = false;
                    gaugesMapGearFuel1.Gauge_TargetAfr_Visible = false;
                    gaugesAFR1.Visible = true;
                    gaugesRPM1.Visible = true;
                    gaugesRPM1.Gauge_IndicatorVisible = true;
                    gaugesTPS1.Visible = true;
                    gaugesTPS1.Gauge_IndicatorVisible = true;
                    btnFooterSave.Visible = true;
                    btnFooterLoad.Visible = true;
                    btnFooterClear.Visible = true;
                    btnFooterSelect.Visible = true;
                    // The TC tab relabels the throttle gauge. The other cases set the label back,
                    // so switching away restores it.
                    gaugesTPS1.Gauge_LabelText = xCulture.Translate("Cut Level").ToUpper();
                    fActiveTabId = kTabTc;
                    // The small grid is refreshed before it is made visible, so it does not first
                    // appear with stale contents. Only the TC tab shows it.
                    this.rbRefreshSmallGrid();
                    smallGrid.Visible = true;
                    if (!rpmMarker.Visible && fContextMenuRpmMarker.Checked) rpmMarker.Visible = true;
                    btnTCsens.Visible = true;
                    break;

                // An unknown name shows the error box but does not return, so the grid refresh and
                // device-type read below still run.
                default:

                    MessageBox.Show("ERROR: tab selection name not specified!", "Tab Select", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    break;
            }

            // Runs after every case, once fActiveTabId has been updated.
            RefreshGrids();

            int deviceType;
            // The device read is requested first, and the value is then taken from the cache into
            // deviceType.
            fDdb.ReadFromDevice("p.device_type");
            fDdb.ReadFromCache("p.device_type", out deviceType);
            gaugesMapGearFuel1.Gauge_DeviceType = deviceType;

            // Checked after the switch because every case makes the throttle gauge visible. On
            // this device type the gauge is hidden whichever tab is chosen.
            if (deviceType == (int)DeviceType.ZTrax)
            {
                gaugesTPS1.Visible = false;
            }
        }
    }
}
