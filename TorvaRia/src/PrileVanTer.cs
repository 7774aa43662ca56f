/*
 * Drives the main form's custom-drawn interface. RefreshTabDisplayables works out which graphical
 * elements, text readouts, gauges and buttons are visible, based on the active tab, the product
 * variant, the installed features and the calibration mode. RefreshGrids then loads the matching
 * map table into the grids. GetText and SetText convert between element ids and live values, which
 * are read from the fDdb cache or stored in fMap tables. MainForm_Paint renders every displayable
 * in a fixed layering order, then draws gauges, masks and the loading screen on top, with the
 * active tab id and fRenderDisplayableGraphics shared between these steps.
 */
using System.Collections.Generic;
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
namespace TorvaRia
{
	public partial class MainForm : Form, IReconnectDialog
{
	#region --- MENU ITEM HANDLERS ---
	/// <summary>
	/// Recomputes the visibility, captions and fonts of every tab-dependent element from the
	/// current fActiveTabId, fMap features and calibration state. When refreshAll is true, it also
	/// reloads the map name box and the grids. It is called from MainForm_Paint both with and
	/// without refreshAll.
	/// </summary>
	private void RefreshTabDisplayables(bool refreshAll)
	{
		// True while manual AFR calibration is running, which pins the UI to the mapping tab and
		// disables most other controls below.
		var afrMode = fMap.AfrMode == AfrMode.ManualCalibration;
		// showZAFM and showQualeza are always opposites, and they select which branding's elements
		// appear.
		var showZAFM = IsQualeza() == false;
		var showQualeza = !showZAFM;
		
		RefreshBrandingOrModel();
		// During calibration the mapping tab is forced active, whatever tab the user last chose.
		if (afrMode)
			fActiveTabId = kTabMapping;
		foreach (var tabId in kLantelinTabIds) {
			// With no active tab yet, the first id in kLantelinTabIds becomes active.
			if (fActiveTabId == null) {
				fActiveTabId = tabId;
			}
			// isActive decides both the background and the tab image, so it is computed once per
			// tab id.
			var isActive = (fActiveTabId == tabId);
			// Qualeza shows one shared background on every tab except diagnostics. Otherwise each
			// tab has its own background per brand, keyed by prefix + tab id + brand id.
			if (IsQualeza() && tabId != kTabDiagnostics) {
				fGraphicals["_BackgroundQualeza"].Visible = true;
			} else {
				fGraphicals[kTabBackgroundPrefix + tabId + fCurrentBrandId].Visible = isActive;
			}
			// While calibrating, every tab except diagnostics and the active one is drawn
			// disabled. The checks below also disable a tab whose feature is missing, whether or
			// not it is active.
			var showAsDisabled = ((tabId != kTabDiagnostics) && !isActive) && afrMode;
			if ((tabId == kTabTc) && fMap.HasFeature(InstalledFeature.TrimSwitch)== false) {
				showAsDisabled = true;
			} else if ((tabId == kTabQuickShift) && fMap.HasFeature(InstalledFeature.QuickShift) == false) {
				showAsDisabled = true;
			} else if ((tabId == kTabMapping) && fMap.IsSet(DiagnosticCode.WidebandConnected) == false) {
				showAsDisabled = true;
			}
			if (tabId != kTabDiagnostics) {
				// A tab id absent from GetTabIds is not built for this configuration, so none of
				// its three images is shown. For a built tab, the active image follows isActive,
				// and the disabled image replaces the inactive one when showAsDisabled is set.
				var showAsBuilt = (Array.IndexOf(GetTabIds(), tabId) != -1);
				fGraphicals[tabId + kTabActiveSuffix].Visible = showAsBuilt && isActive;
				fGraphicals[tabId + kTabInactiveSuffix].Visible = showAsBuilt && !isActive && !showAsDisabled;
				fGraphicals[tabId + "Disabled"].Visible = showAsBuilt && showAsDisabled;
			}
		}
		var showMainTab = IsMainTab();
		var showMappingTab = IsMappingTab();
		var showTcTab = IsTcTab();
		var showQuickShiftTab = IsQuickShiftTab();
		var showDiagnosticsTab = IsDiagnosticsTab();

		// The diagnostics tab is treated like the loading screen, so readouts such as the map
		// number and gear are hidden there.
		var showLoadingScreen = fGraphicals[kTabLoadingScreen].Visible || showDiagnosticsTab;
		string _alarmString, _alarmTitle;
		// Only the boolean results are used here. The alarm strings are overwritten by each call
		// and then discarded.
		bool isAfsAlert = IsAfsError(out _alarmString, out _alarmTitle, false);
		var isTpsAlert = IsTpsError(out _alarmString);
		var isRpmAlert = IsRpmError(out _alarmString);
		var showAdjustCellsButton = !IsDiagnosticsTab() && !IsTcTab();
		var showLinearAfrGauge = IsMainTab() || IsMappingTab();

		var showTpsGaugeHider = fMap.HasFeature(InstalledFeature.ShiftSwitch);
		int tmpInt32;
		// Reads the device type from the cache and lets fDdb override it. The result only selects
		// which logo is shown further down.
		fDdb.ReadFromCache("p.device_type", out tmpInt32);
		var deviceType = (DeviceType)tmpInt32;
		fDdb.OverrideDeviceType(ref deviceType);

		// The cell adjustment form is hidden on tabs with no editable main grid.
		if (showQuickShiftTab || showDiagnosticsTab)
		{
			this.fAdjustSelectedCellsForm.Hide();
		}

		// The shared load button takes a caption per tab. On the diagnostics tab the caption keeps
		// its previous value, and the button itself is hidden by the loading-screen rule below.
		if (showMainTab) {
			((ATextButton)fGraphicals[kButtonLoadAMap]).Text = "Load Fuel Map";
		} else if (showMappingTab) {
			((ATextButton)fGraphicals[kButtonLoadAMap]).Text = "Load Targets";
		} else if (showTcTab) {
			((ATextButton)fGraphicals[kButtonLoadAMap]).Text = "Load TC Map";
		} else if (showQuickShiftTab) {
			((ATextButton)fGraphicals[kButtonLoadAMap]).Text = "Load QS Map";
		}
		fGraphicals[kCircularGauges].Visible = showAdjustCellsButton;
		fGraphicals[kLinearGauge].Visible = showZAFM && showLinearAfrGauge;
		fGraphicals[kGearBackgroundCircle].Visible = !showDiagnosticsTab && fMap.HasFeature(InstalledFeature.AlternativeGearSensor);
		fTextDisplays[kDisplayGearPosition].Visible = !showDiagnosticsTab && fMap.HasFeature(InstalledFeature.AlternativeGearSensor);
		fGraphicals[kTpsGaugeHider].Visible = showTpsGaugeHider && showQuickShiftTab;
		fTextDisplays[kDisplayAfr].Visible = showLinearAfrGauge;
		fTextDisplays[kDisplayAfrError].Visible = showLinearAfrGauge;
		fTextDisplays[kDisplayAfrError].FontType = GraphicFontType.DimCenter;
		fTextDisplays[kDisplayFuelAdd].Visible = showLinearAfrGauge;
		fTextDisplays[kDisplayFuelTrimByGearLabel].Visible = showZAFM && showMainTab && fMap.HasFeature(InstalledFeature.AlternativeGearSensor);
		fTextDisplays[kDisplayByCylinder].Visible = showZAFM && showMainTab && fMap.HasFeature(InstalledFeature.FuelTrimByCylinderTable);
		fTextDisplays[kDisplayTcTrimByGearLabel].Visible = showQualeza ? false : showTcTab;
		fTextDisplays[kDisplayMapNum].Visible = !showLoadingScreen && !showTpsGaugeHider;
		fTextDisplays[kDisplayTps].Visible = (showMainTab || showMappingTab || showQuickShiftTab) && !showTpsGaugeHider;
		fTextDisplays[kDisplayRpm].Visible = (showMainTab || showMappingTab) || showQuickShiftTab;
		fTextDisplays[kDisplayTcTrimSwitch].Visible = showTcTab;
		fTextDisplays[kDisplayGear].Visible = showZAFM && !showLoadingScreen;

		fTextDisplays[kDisplayRpmError].Visible = showDiagnosticsTab && isRpmAlert;
		fTextDisplays[kDisplayRpmOk].Visible = showDiagnosticsTab && !isRpmAlert;
		fTextDisplays[kDisplayAfsError].Visible = showDiagnosticsTab && !showTpsGaugeHider && isAfsAlert;
		fTextDisplays[kDisplayAfsOk].Visible = showDiagnosticsTab && !showTpsGaugeHider && !isAfsAlert;
		fTextDisplays[kDisplayTpsError].Visible = showDiagnosticsTab && isTpsAlert;
		fTextDisplays[kDisplayTpsOk].Visible = showDiagnosticsTab && !isTpsAlert;

		fTextDisplays[kDisplayAfrLabel].Visible = showDiagnosticsTab == false && showQualeza;
		fTextDisplays[kDisplayFuelAddLabel].Visible = showDiagnosticsTab == false && showQualeza;
		fTextDisplays[kDisplayTargetAfrTopLabel].Visible = showDiagnosticsTab == false && showQualeza && showMappingTab;
		fTextDisplays[kDisplayTargetAfrBottomLabel].Visible = showDiagnosticsTab == false && showQualeza && showMappingTab;
		fTextDisplays[kDisplayTargetAfrValueLabel].Visible = showDiagnosticsTab == false && showMappingTab;
		fTextDisplays[kDisplayTargetAfrValueLabel].FontType = showQualeza ? GraphicFontType.BoldCenter : GraphicFontType.ValueCenterDim;
		fTextDisplays[kDisplayCurrentGridView].Visible = showDiagnosticsTab == false && showQualeza && showMappingTab;
		
		fTextDisplays[kDisplayDiagnosticsLabel1].Visible = showDiagnosticsTab;
		fTextDisplays[kDisplayDiagnosticsLabel2].Visible = showDiagnosticsTab;
		fTextDisplays[kDisplayDiagnosticsLabel3].Visible = showDiagnosticsTab && !showTpsGaugeHider;
		fGraphicals[kDiagnosticsBox1].Visible = !showQualeza && showDiagnosticsTab;
		fGraphicals[kDiagnosticsBox2].Visible = !showQualeza && showDiagnosticsTab;
		fGraphicals[kDiagnosticsBox3].Visible = !showQualeza && showDiagnosticsTab && !showTpsGaugeHider;
		
		fTextDisplays[kDisplayTpsCalibrationLabel1].Visible = showDiagnosticsTab && !showTpsGaugeHider;
		fTextDisplays[kDisplayTpsCalibrationLabel2].Visible = showDiagnosticsTab && !showTpsGaugeHider;
		fTextDisplays[kDisplayMinTpsVolts].Visible = showDiagnosticsTab && !showTpsGaugeHider;
		fTextDisplays[kDisplayMaxTpsVolts].Visible = showDiagnosticsTab && !showTpsGaugeHider;

		var showBikeInfo = showDiagnosticsTab && fMap.HasFeature(InstalledFeature.BikeInfo);
		fTextDisplays[kDisplayDiagnosticsBikeSummary].Visible = showBikeInfo;
		fTextDisplays[kDisplayDiagnosticsSerialNumber].Visible = showBikeInfo;
		fTextDisplays[kDisplayDiagnosticsVersionInfo].Visible = showDiagnosticsTab;

		fTextDisplays[kCutTimeByGear].Visible = showQuickShiftTab;
		fTextDisplays[kShiftPoint].Visible = showQuickShiftTab && fMap.HasFeature(InstalledFeature.ShiftSwitch);
		
		fTextDisplays[kGearPositionCalibration].Visible = showDiagnosticsTab && fMap.HasFeature(InstalledFeature.AlternativeGearSensor);
		// Shows the five gear-shift labels for gear pairs 1→2 through 5→6. The loop stops before 6
		// because each label names gear and gear + 1.
		for (var gear = 1; gear < 6; gear++) {
			var id = String.Format(kGearShiftLabelFormat, gear, gear + 1);
			fTextDisplays[id].Visible = showQuickShiftTab;
		}
		
		// Each spin button group is visible only on its owning tab and, where it applies, only
		// when the fMap feature that backs its table is installed.
		SetSpinButtonsVisible(SpinButtonGroup.FuelTrimByGear, showZAFM && showMainTab && fMap.HasFeature(InstalledFeature.AlternativeGearSensor));
		SetSpinButtonsVisible(SpinButtonGroup.FuelTrimByCylinder, showZAFM && showMainTab && fMap.HasFeature(InstalledFeature.FuelTrimByCylinderTable));
		SetSpinButtonsVisible(SpinButtonGroup.TcTrim, showTcTab);
		SetSpinButtonsVisible(SpinButtonGroup.CutTime, showQuickShiftTab);
		SetSpinButtonsVisible(SpinButtonGroup.ShiftPoint, showQuickShiftTab && fMap.HasFeature(InstalledFeature.ShiftSwitch));

		// Diagnostics output background circle
		var diagnosticsOutputEnabled = fMap.HasFeature(InstalledFeature.DiagnosticsOutput);
		// The diagnostics tab badge appears only with the DiagnosticsOutput feature. It shows the
		// alert image if any of the AFS, RPM or TPS checks fails, and the normal image otherwise.
		fGraphicals[kTabDiagnosticsAlert].Visible = diagnosticsOutputEnabled == true && (isAfsAlert || isRpmAlert || isTpsAlert);
		fGraphicals[kTabDiagnosticsNormal].Visible = diagnosticsOutputEnabled == true && !fGraphicals[kTabDiagnosticsAlert].Visible;

		// Load and save stay hidden during the loading screen and calibration. On the mapping tab
		// they appear only in the TargetAfrs view, because the other views show computed data.
		fGraphicals[kButtonLoadAMap].Visible =
			showLoadingScreen == false && afrMode == false &&
			(showMappingTab == false || fMap.AfrViewMode == AfrViewMode.TargetAfrs);
		fGraphicals["Load a MapDisabled"].Visible =
			showLoadingScreen == false && showMappingTab == false && true == false;
		fGraphicals[kButtonSaveToDisk].Visible =
			showLoadingScreen == false && afrMode == false &&
			(showMappingTab == false || fMap.AfrViewMode == AfrViewMode.TargetAfrs);
		fGraphicals["Save to DiskDisabled"].Visible =
			showLoadingScreen == false && showMappingTab == false && true == false;
		fGraphicals[kButtonClearPage].Visible =
			showLoadingScreen == false && showMappingTab == false && true == true;
		fGraphicals["ClearPageDisabled"].Visible =
			showLoadingScreen == false && showMappingTab == false && true == false;
		fGraphicals[kButtonSmooth].Visible = showLoadingScreen == false && showMainTab == true;
		fGraphicals["SmoothDisabled"].Visible = showMainTab == false && true == false;
		fGraphicals[kButtonExit].Visible = fGraphicals[kTabLoadingScreen].Visible == false;

		fGraphicals[kButtonClearCollection].Visible = showMappingTab == true && afrMode == false;
		fGraphicals["ClearAfrDisabled"].Visible = afrMode;
		// Start and stop swap on AfrMode, so exactly one of them is live on the mapping tab. Each
		// disabled image fills the slot whenever its live button is hidden there.
		fGraphicals[kButtonStart].Visible = showMappingTab == true &&
			fMap.AfrMode != AfrMode.ManualCalibration;
		fGraphicals["StartDisabled"].Visible = showMappingTab == true &&
			fGraphicals[kButtonStart].Visible == false;
		fGraphicals[kButtonStop].Visible = showMappingTab == true &&
			fMap.AfrMode == AfrMode.ManualCalibration;
		fGraphicals["StopDisabled"].Visible = showMappingTab == true &&
			fGraphicals[kButtonStop].Visible == false;

		// Apply All belongs to the measured and fuel-add views and Select All to the target view.
		// Each one's disabled image shows during calibration in its own view.
		fGraphicals[kButtonApplyAll].Visible = showMappingTab == true &&
			afrMode == false && fMap.AfrViewMode != AfrViewMode.TargetAfrs;
		fGraphicals["Apply AllDisabled"].Visible = afrMode == true &&
			fMap.AfrViewMode != AfrViewMode.TargetAfrs;
		fGraphicals[kButtonSelectAll].Visible = showMappingTab == true &&
			afrMode == false && fMap.AfrViewMode == AfrViewMode.TargetAfrs;
		fGraphicals["Select AllDisabled"].Visible = afrMode == true &&
			fMap.AfrViewMode == AfrViewMode.TargetAfrs;
		fGraphicals[kButtonRetrieve].Visible = showMappingTab == true &&
			afrMode == false;
		fGraphicals["RetrieveDisabled"].Visible = afrMode;
		// Only the view button matching the current AfrViewMode is drawn, so it indicates which of
		// the three grid views is showing.
		fGraphicals[kButtonShowAfrs].Visible = showMappingTab == true &&
			fMap.AfrViewMode == AfrViewMode.MeasuredAfrs;
		fGraphicals[kButtonShowFuelAdds].Visible = showMappingTab == true &&
			fMap.AfrViewMode == AfrViewMode.OutputFuelAdds;
		fGraphicals[kButtonShowTargets].Visible = showMappingTab == true &&
			fMap.AfrViewMode == AfrViewMode.TargetAfrs;

		fGraphicals[kButtonCaptureMinTps].Visible = showDiagnosticsTab == true && !showTpsGaugeHider;
		fGraphicals[kButtonCaptureMaxTps].Visible = showDiagnosticsTab == true && !showTpsGaugeHider;
		// Saving the TPS calibration is offered only after both the closed and the open ADC
		// readings have been captured. A reading of zero counts as not captured and shows the
		// disabled image instead.
		fGraphicals[kButtonCaptureCalibrateTps].Visible = showDiagnosticsTab == true &&
			fTpsAdcClosed != 0 && fTpsAdcOpen != 0 && !showTpsGaugeHider;
		fGraphicals["Save Calibr.Disabled"].Visible = showDiagnosticsTab == true &&
			fGraphicals[kButtonCaptureCalibrateTps].Visible == false && !showTpsGaugeHider;

		fGraphicals[kMapGlossedReadoutBackground].Visible =
			showQualeza && (showMainTab || showMappingTab) && !showTpsGaugeHider;

		fGraphicals[kTargetAfrGlossedReadoutBackground].Visible = showQualeza == false ? false : showMappingTab;
		fGraphicals[kAfrGlossedReadoutBackground].Visible = (showQualeza && (showMainTab ? true : showMappingTab));
		fGraphicals[kFuelAddGlossedReadoutBackground].Visible = (showQualeza && (showMainTab ? true : showMappingTab));

		fGauges[kGaugeAfr].Visible = showMainTab ? true : showMappingTab == true;

		// Off the Qualeza variant, the generic logo is shown alongside the one mapped to the
		// device type. If the device type has no entry in fLogoKeys, visibleKey stays empty and no
		// mapped logo matches.
		fGraphicals[kLantelinLogo].Visible = !showQualeza;
		var visibleKey = "";
		if (fLogoKeys.ContainsKey(deviceType)) {
			visibleKey = fLogoKeys[deviceType];
		}
		// Only the logo mapped to the current device type is shown, and none of them on Qualeza.
		foreach (var dt in fLogoKeys.Keys) {
			var key = fLogoKeys[dt];
			fGraphicals[key].Visible = !showQualeza && visibleKey == key;
		}
		// Renaming the map is blocked during calibration. This is only reapplied on a full
		// refresh.
		if (refreshAll) {
			fMapNameTextBox.Enabled = !afrMode;
		}
		fTextDisplays[kDisplayMapNameLabel].Visible = fMapNameTextBox.Visible;
		if (refreshAll) {
			// Raises fSuppressSave while the map name and grids are reloaded, then restores the
			// earlier value in finally. This way a caller that already had it raised keeps it
			// raised, and an exception from RefreshGrids does not leave it stuck on.
			var oldValue = fSuppressSave;
			fSuppressSave = true;
			try {
				fMapNameTextBox.Text = fMap.MapName;
				RefreshGrids();
			} finally {
				fSuppressSave = oldValue;
			}
		}
		
		// The RPM tracking toggle only makes sense when the large grid is shown. The X marker
		// mirrors the On state.
		fGraphicals[kButtonTrackRpmOn].Visible = largeGrid.Visible && fTrackingRpm == true;
		fGraphicals[kButtonTrackRpmOff].Visible = largeGrid.Visible && fTrackingRpm == false;
		fGraphicals[kButtonTrackRpmX].Visible = fGraphicals[kButtonTrackRpmOn].Visible;

		// The gear learn buttons and readouts for gears 1 to 6 belong to the diagnostics tab and
		// need the alternative gear sensor.
		for (var gear = 1; gear <= 6; gear++) {
			var buttonId = String.Format(kGearLearnButtonFormat, gear);
			fGraphicals[buttonId].Visible = showDiagnosticsTab && fMap.HasFeature(InstalledFeature.AlternativeGearSensor );
			var displayId = String.Format(kGearLearnDisplayFormat, gear);
			fTextDisplays[displayId].Visible = showDiagnosticsTab && fMap.HasFeature(InstalledFeature.AlternativeGearSensor);
		}
		fTextDisplays[kTabLoadingScreenText].Visible = fGraphicals[kTabLoadingScreen].Visible;
	} // RefreshTabDisplayables
	
	/// <summary>
	/// Fills the grids from the fMap table that belongs to the active tab. The main tab shows the
	/// fuel adjust table. The mapping tab shows one of three AFR tables, chosen by AfrViewMode. The
	/// TC tab fills both grids. Afterwards it sets the large grid's editability and colouring for
	/// whatever it now holds.
	/// </summary>
	private void RefreshGrids()
	{
		if (this.IsMainTab() || this.IsMappingTab())
		{
			if(IsMainTab())
			{
				ATableManagement.LoadTableIntoGrid(this.largeGrid, fMap.FuelAdjustTable, AIncModifier.InstFuelTrimByGear, fTrackingRpm);
			}
			else
			{
				// MeasuredAfrs selects the results table, OutputFuelAdds selects the temporary
				// fuel adds, and any other view mode falls through to the target table.
				var tbl = (AfrViewMode.MeasuredAfrs == fMap.AfrViewMode)
					? fMap.AfrResultsTable
					: ((fMap.AfrViewMode == AfrViewMode.OutputFuelAdds) ? fMap.AfrTempFuelAddsTable : fMap.AfrTargetsTable);
				// Mapping views colour cells from AfrTempColorsTable and never follow RPM
				// tracking. Fuel-add values use the fuel trim modifier, while AFR values use the
				// AFR output modifier.
				ATableManagement.LoadTableIntoGrid(this.largeGrid, tbl, fMap.AfrTempColorsTable, fMap.AfrViewMode == AfrViewMode.OutputFuelAdds ? AIncModifier.InstFuelTrimByGear : AIncModifier.InstAfrOutput, false); 
			}
		}
		else if (this.IsTcTab())
		{
			ATableManagement.LoadTableIntoGrid(this.largeGrid, fMap.TcAdjustTable, AIncModifier.InstTcAdjust, fTrackingRpm);
			ATableManagement.LoadTableIntoGrid(this.smallGrid, fMap.CutLevelTable, AIncModifier.InstCutLevel, fTrackingRpm);
			rbGridCellColoring(this.smallGrid);
		}
		// The large grid is read-only when the mapping tab shows anything other than targets, or
		// whenever RPM tracking is on. For example, the mapping tab in the MeasuredAfrs view gives
		// !(false || false) = true.
		this.largeGrid.ReadOnly = !(!this.IsMappingTab() || AfrViewMode.TargetAfrs == fMap.AfrViewMode) || fTrackingRpm;
		// A read-only grid gets no context menu, so its cells cannot be edited through menu
		// actions.
		this.largeGrid.ContextMenuStrip = this.largeGrid.ReadOnly ? null : this.fGridContextMenu;
		rbGridCellColoring(this.largeGrid);
		// On XP both grids use 90% of the generic body font size, rounded to a whole point. For
		// example, size 10 becomes 9 and size 9 becomes 8.1, which rounds to 8.
		if (clsShared.rbOSisXP)
		{
			this.largeGrid.Font = new System.Drawing.Font(this.largeGrid.Font.Name,
				(System.Single)Convert.ToInt16(clsCulture.fontGenericBody.Size * 0.9) , System.Drawing.FontStyle.Regular);
			this.smallGrid.Font = this.largeGrid.Font;
		}

		
	} // RefreshGrids

	#endregion

	#region UI Element Accessors
	/// <summary>
	/// The cached RPM bin is in hundreds, so a bin of 35 is shown as 3500.
	/// </summary>
	private int GetDisplayRpm()
	{
		int rpmBin;
		fDdb.ReadFromCache("s.r_bin", out rpmBin);
		rpmBin *= 100;
		return rpmBin;
	}
		
	#endregion
	
	#region --- UI TEXT ACCESSOR AND DYNAMIC UPDATERS ---
	/// <summary>
	/// Returns the text for a displayable, identified by id or by its spin button instance. Spin
	/// buttons read cell (0, Index) of their group's table and format it through the button's
	/// modifier. Gear learn displays show the stored ratio for their gear, and the other ids come
	/// from the switch. Any id not matched falls through to the exception at the end.
	/// </summary>
	private string GetText(string id, ATextDisplay display)
	{
		if (display is ASpinButton) {
			var spinButton = display as ASpinButton;
			var table = this.GetTableForSpinButtonGroup(spinButton.Group);
			var rawValue = table.GetCellByIndex(0, spinButton.Index);
			// Only the shift point table is scaled for display, so a raw value of 5 is shown as
			// 500. SetText divides by the same factor before storing.
			if (fMap.ShiftPointTable == table)
			{
				rawValue *= 100; // Cut time is 10us resolution, shift point is 1ms
			}
			return spinButton.Modifier.ToString(rawValue) ;
		} else {
			
			// Gear learn display ids are generated from the format for gears 1 to 6, so they are
			// matched here before the fixed ids in the switch.
			for (var gear = 1; gear <= 6 ; gear++) {
				var gId = String.Format(kGearLearnDisplayFormat, gear);
				if(gId == id) {
					var value = fMap.GetGearStoreRatio(gear);
					return value.ToString();
				}
			}
			
			switch (id) {
					case kTabLoadingScreenText:
						return xCulture.Translate(kTabLoadingScreenText);
					case kDisplayMapNameLabel:
						return "Comment";
					case kDisplayAfrLabel:
						return "AFR";
					case kDisplayFuelAddLabel:
						return "Fuel Adjust";
					case kDisplayTargetAfrTopLabel:
						return "Target";
					case kDisplayTargetAfrBottomLabel:
						return "AFR";
					case kDisplayTargetAfrValueLabel:
						return AIncModifier.InstAfrOutput.ToString(fMap.CurrentTargetAfr);
					case kDisplayCurrentGridView:
						return (AfrViewMode.TargetAfrs == fMap.AfrViewMode)
							? "Target AFR" : (AfrViewMode.MeasuredAfrs == fMap.AfrViewMode)
							? "Measured AFR" : "Fuel Adjustment";
					case kDisplayMapNum:
					{
						int mapNum;
						fDdb.ReadFromCache("s.map_number", out mapNum);
						return "MAP" + mapNum.ToString();
					}
					case kDisplayAfr:
						// AFR shows blank whenever the error readout has text. Without fuel
						// feedback it shows "LOW RPM" below kLowRpmCutOff and "WARMUP" otherwise.
						// Only with feedback does it show the averaged measured value.
						if (GetText(kDisplayAfrError, null) == "") {
							if (false ==fMap.IsSet(DiagnosticCode.FuelFeedback)) {
								if (kLowRpmCutOff > GetDisplayRpm()) {
									return "LOW RPM";
								} else {
									return "WARMUP";
								}
							} else {
								int rawValue = fMap.GetAveragedCurrentAfr();
								return AIncModifier.InstAfrOutput.ToString(rawValue);
							}
						} else {
							return "";
						}
					case kDisplayAfrError:
					{
						string displayTextLong, displayTextShort;
						// The short AFS text is returned for any of three conditions: an AFS
						// error, a disconnected wideband, or no fuel feedback. In the last two
						// cases the text is whatever IsAfsError set when it reported no error.
						if (IsAfsError(out displayTextLong, out displayTextShort, false)
							|| fMap.IsSet(DiagnosticCode.WidebandConnected) == false
							|| fMap.IsSet(DiagnosticCode.FuelFeedback) == false) {
							return displayTextShort;
						} else {
							return "";
						}
					}
					case kDisplayRpmError:
					{
						string displayText;
						return IsRpmError(out displayText) ? displayText : "";
					}
					case kDisplayRpmOk:
					{
						string displayText;
						return IsRpmError(out displayText) == false ? displayText : "";
					}
					case kDisplayAfsError:
					{
						string displayTextLong, displayTextShort;
						// The AFS readouts use the long description, while the AFR error line
						// above uses the short one.
						return IsAfsError(out displayTextLong, out displayTextShort, false) ? displayTextLong : "";
					}
					case kDisplayAfsOk:
					{
						string displayTextLong, displayTextShort;
						return IsAfsError(out displayTextLong, out displayTextShort, false) == false ? displayTextLong : "";
					}
					case kDisplayTpsError:
					{
						string displayText;
						return IsTpsError(out displayText) ? displayText : "";
					}
					case kDisplayTpsOk:
					{
						string displayText;
						// The result is ignored, so the OK readout shows whatever text IsTpsError
						// produced. Its visibility is handled separately in
						// RefreshTabDisplayables.
						IsTpsError(out displayText);
						return displayText;
					}
					case kDisplayTps:
					{
						int tps;
						fDdb.ReadFromCache("s.tps", out tps);
						return (tps.ToString()) + "%";
					}
					case kDisplayRpm:
					{
						int displayRpm = GetDisplayRpm();
						return displayRpm.ToString();
					}
					case kDisplayFuelAdd:
					{
						int total = fMap.GetCurrentTotalFuelAdjust();
						return total.ToString();
					}
					case kDisplayTcTrimSwitch:
					{
						int rawValue;
						fDdb.ReadFromCache("s.trim_switch", out rawValue);
						// The raw values -6 and 127 are both shown as "Off", and any other value
						// is shown as its number.
						if (-6 == rawValue || 127 == rawValue) {
							return "Off";
						} else {
							return rawValue.ToString();
						}
					}
					case kDisplayGear:
						if (fMap.HasFeature(InstalledFeature.AlternativeGearSensor) == true) {
							int gear; 
							fDdb.ReadFromCache("s.g", out gear);
							// Gear 0 is shown as neutral, "N".
							if (0 == gear) {
								return "N";
							} else {
								return gear.ToString();
							}
						} else {
							return "";
						}
					case kDisplayMaxTpsVolts:
						// Each ADC count is scaled by 0.0195 and formatted to two decimals, so a
						// count of 100 reads "1.95 V".
						return (((float)fTpsAdcOpen) * 0.0195).ToString("0.00") + " V";
					case kDisplayMinTpsVolts:
						return (((float)fTpsAdcClosed) * 0.0195).ToString("0.00") + " V";
					case kDisplayDiagnosticsLabel1:
							return fMap.HasFeature(InstalledFeature.ShiftSwitch) ? "Shift Switch" : "TPS";
					case kDisplayDiagnosticsLabel2:
							return "RPM";
					case kDisplayDiagnosticsLabel3:
							return (IsQualeza() ? "D.A.T.A" : "ZAFM");
					case kDisplayTpsCalibrationLabel1:
							return "TPS";
					case kDisplayTpsCalibrationLabel2:
							return "Calibration";
					case kDisplayDiagnosticsBikeSummary:
					{
						string year, make, model;
						fDdb.ReadFromCache("p.year", out year);
						fDdb.ReadFromCache("p.make", out make);
						fDdb.ReadFromCache("p.model", out model);
						return String.Format("{0}    {1}    {2}", year, make, model);
					}
					case kDisplayDiagnosticsSerialNumber:
							return  "S/N: " + fDdb.ReadSerialNumber();
					case kDisplayDiagnosticsVersionInfo:
							return  "Software:" + AAppInfo.Version + "               Firmware:" + fDdb.ReadVersionFromCache();
			}
		}
		throw new Exception(String.Format("{0} not defined.", id));
	} // GetText
	
	/// <summary>
	/// Writes edited text back into the map. Spin buttons parse the value with their modifier,
	/// store it in cell (0, Index) of their group's table and persist it with WriteMap. Gear learn
	/// displays store the ratio for their gear, and any other id is ignored. int.Parse throws if a
	/// gear learn value is not an integer.
	/// </summary>
	private void SetText(string id, string value, ATextDisplay display)
	{
		if (display is ASpinButton) {
			var spinButton = display as ASpinButton;
			var parsedValue = spinButton.Modifier.ParseValue(value);
			var table = this.GetTableForSpinButtonGroup(spinButton.Group);
			if (fMap.ShiftPointTable == table)
			{
				parsedValue /= 100; // Cut time is 10us resolution, shift point is 1ms
			}
			table.SetCellByIndex(0, spinButton.Index, parsedValue);
			fMap.WriteMap();
		} else {
			for (var gear = 1; gear <= 6 ; gear++) {
				var gId = String.Format(kGearLearnDisplayFormat, gear);
				if(gId == id) {
					fMap.SetGearStoreRatio(gear,  int.Parse(value));
				}
			}
		}
	} // SetText
	#endregion
	
	#region --- SPIN BUTTON FUNCTIONS ---	
	/// <summary>
	/// Maps each spin button group to the fMap table that holds its values. GetText, SetText and
	/// GetSpinButtonCount all resolve tables through here, and a group not listed throws.
	/// </summary>
	private ATable GetTableForSpinButtonGroup(SpinButtonGroup group)
	{
		switch (group){
			case SpinButtonGroup.FuelTrimByGear:
				return fMap.FuelTrimByGearTable;
			case SpinButtonGroup.FuelTrimByCylinder:
				return fMap.FuelTrimByCylinderTable;
			case SpinButtonGroup.CutTime:
				return fMap.CutTimeTable;
			case SpinButtonGroup.ShiftPoint:
				return fMap.ShiftPointTable;
			case SpinButtonGroup.TcTrim:
				return fMap.TcTrimTable;
			default:
				throw new Exception(String.Format("Unexpected spin button group: {0}.", group.ToString()));
		}
	}
	
	/// <summary>
	/// The number of spin buttons in a group equals the Y axis size of its table.
	/// </summary>
	private int GetSpinButtonCount(SpinButtonGroup group)
	{
		var table = this.GetTableForSpinButtonGroup(group);
		return table.YAxis.GetSize();
	}
	
	/// <summary>
	/// Ignores group and index and advances the shared nextX by 100 on each call. Successive calls
	/// therefore return points 100 pixels apart along y = 100, and the result depends on how many
	/// calls came before.
	/// </summary>
	private System.Drawing.Point GetSpinButtonOffset(SpinButtonGroup group, int index)
	{
		nextX += 100;
		return new System.Drawing.Point(nextX,100);
	}
	#endregion
	
	#region --- GRAPHICAL ELEMENT FUNCTIONS ---
	
	#region --- General element handler ---
	private delegate void DisplayableProc(ADisplayable inst);
	/// <summary>
	/// Gathers every spin button, graphical, text display and gauge into one list, then reorders it
	/// so the draw order gives correct layering before applying doProc to each element.
	/// </summary>
	private void DoForAllDisplayable(DisplayableProc doProc) {
		var elements = new List<ADisplayable>();
		
		foreach (var spinButtonList in fSpinButtons.Values) {
			foreach (var item in spinButtonList) {
				elements.Add(item);
			}
		}
		foreach (var item in fGraphicals.Values) {
			elements.Add(item);
		}
		foreach (var item in fTextDisplays.Values) {
			elements.Add(item);
		}
		foreach (var item in fGauges.Values) {
			elements.Add(item);
		}
		// Moves each tab background found after index 0 to the front, so backgrounds are drawn
		// first, underneath everything. After the move, ii-- keeps the loop from skipping the
		// element that now occupies index ii.
		for (var ii = 0; ii < elements.Count; ii++) {
			var inst = elements[ii];
			if (0 < ii && inst is AGraphical && (inst as AGraphical).Id.StartsWith(kTabBackgroundPrefix)) {
				elements.Insert(0, inst);
				elements.RemoveAt(ii + 1);
				ii--;
			}
		}
		var fixedArray = elements.ToArray();
		// Walks backward from the next-to-last element, appending each spin button to the end and
		// removing it from its old slot. Entries below ii are never shifted by this, so
		// elements[ii] is still fixedArray[ii] at each step, and the spin buttons end up drawn
		// above the other elements.
		for (var ii = fixedArray.Length - 2; 0 <= ii; ii-- ) {
			var inst = fixedArray[ii];
			if (inst is ASpinButton) {
				elements.Add(inst);
				elements.RemoveAt(ii);
			}
		}
		// The loading screen is left out of the general pass because MainForm_Paint draws it last,
		// over everything else.
		if (elements.Contains(fGraphicals[kTabLoadingScreen])) {
			elements.Remove(fGraphicals[kTabLoadingScreen]);
		}
		foreach (var inst in elements) {
			doProc(inst);
		}
	}
	
	private void RenderDisplayable(ADisplayable inst)
	{
		// Visible graphicals are also traced to the debug output as each one is rendered.
		if (inst is AGraphical && (inst as AGraphical).Visible)
		{
			System.Diagnostics.Debug.WriteLine((inst as AGraphical).Id + " " + inst.ToString());
		}
		// fRenderDisplayableGraphics is only set for the duration of MainForm_Paint, so this
		// delegate is meant to run inside that pass.
		inst.Render(this.fRenderDisplayableGraphics);
	}
	
	private void HitTestDisplayable(ADisplayable inst)
	{
		inst.HitTest(fMousePos, fMouseDown, fIsDoubleClicked);
	}
	
	private void MainForm_Paint(object sender, PaintEventArgs e)
	{
		var tabIds = GetTabIds();	
		// Falls back to the first built tab when no tab is active, or when the active tab is not
		// built in the current configuration.
		if (fActiveTabId == null || -1 == Array.IndexOf(tabIds, fActiveTabId)) {
			fActiveTabId = tabIds[0];
		}
		fRenderDisplayableGraphics = e.Graphics;
		// Diagnostics tab displays readouts from tabs; set up text and
		// visibility in order render them all to image before displaying
		// ZAFM-specific diagnostics page.
		if (fActiveTabId == kTabDiagnostics) {
			// The diagnostics view needs the first tab's readouts to be rendered first. Freezing
			// state updates lets that tab be refreshed and painted by a recursive call. The
			// recursion stops after one level because fActiveTabId is no longer diagnostics. The
			// recursive call clears fRenderDisplayableGraphics, so it is set again before
			// diagnostics is restored and fully refreshed.
			fActiveTabId = GetTabIds()[0];
			if (fActiveTabId == kTabDiagnostics) {
				// Painting diagnostics requires at least one other tab to borrow readouts from.
				throw new Exception("Unexpected error -- no tabs defined other than diagnostics");
			}
			ADisplayable.FreezeStateUpdates();
			RefreshTabDisplayables(false);
			MainForm_Paint(sender, e);
			fRenderDisplayableGraphics = e.Graphics;
			ADisplayable.UnfreezeStateUpdates();
			fActiveTabId = kTabDiagnostics;
			RefreshTabDisplayables(true);
		}
		DoForAllDisplayable(new DisplayableProc(RenderDisplayable));
		fRenderDisplayableGraphics = null;

		// Gauge drawn after all rendering to ensure nothing overlaps it.
		if (fGraphicals[kCircularGauges].Visible) {
			RenderCircularGauges(e.Graphics);
		}

		if (IsMainTab() || IsMappingTab()) {
			RenderLinearGaugeTicks( e.Graphics);
		}
		if (fDisabledAfrLinearGaugeMask.Visible) {
			fDisabledAfrLinearGaugeMask.Render(e.Graphics);
		}
		
		// The loading screen, its text and the progress bar come last, so they cover everything
		// else while loading.
		if (fGraphicals[kTabLoadingScreen].Visible) {
			fGraphicals[kTabLoadingScreen].Render(e.Graphics);
			fTextDisplays[kTabLoadingScreenText].Render(e.Graphics);
			DrawProgressBar(e.Graphics);
		}
	} // MainForm_Paint
	#endregion
	
	private void DrawProgressBar(System.Drawing.Graphics graphics)
	{
		// The bar is drawn only for fractions above 0 and below 1.1. The fill width is 413 ×
		// fraction rounded to the nearest pixel, so 0.5 gives 207 and 1.05 gives 434, which
		// extends past the outline.
		if (0 < fProgressFraction && fProgressFraction < 1.1f) {
			var rect = new System.Drawing.Rectangle(313, 268, 413, 16);
			using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.DarkGray, 2)) {
				graphics.DrawRectangle(pen, rect);
			}
			rect.Width = (int)(rect.Width * fProgressFraction + 0.5);
			graphics.FillRectangle(System.Drawing.Brushes.Gray, rect);
		}
	}
	#endregion

}// MainForm
}
