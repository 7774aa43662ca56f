/*
 * Configures the main form from the device's installed features and the user's culture, then keeps
 * its gauges and sliders in step with the map and cached device data. rbControlsSetup enables tabs
 * and shows or hides feature-specific controls through fMap.HasFeature, picks the traction-control
 * mode button, reads the device type, and then calls rbCultureSetup to apply translated,
 * upper-cased captions and shared fonts. rbUpdateGauges copies live cached values into the gauges
 * only while a feature panel is visible. rbUpdateSliders loads row 0 of each installed feature's
 * table into its trackbars.
 */
using System;
using System.Windows.Forms;

namespace TorvaRia
{
  partial class MainForm
  {
   
    /// <summary>
    /// blVisibility is reassigned from HasFeature at the start of each feature block and then
    /// drives every control in that block, so each block's controls follow only their own feature.
    /// NumberOfPages counts how many of the fuel map, self mapping, quick shift and traction
    /// control features are installed.
    /// </summary>
    private void rbControlsSetup()
    {
      bool blVisibility = false;
      int NumberOfPages = 0;

      // The logo is chosen from the cached device type, which is read here before the device type
      // is requested from the device further down.
      picZtype.BackgroundImage = rbGetDeviceTypeLogo();

      // The Diagnostics tab is usable only when the device reports the RealTimeStatus feature.
      cmdTab_Diagnostics.Enabled = (fMap.HasFeature(InstalledFeature.RealTimeStatus));

      // Reset gauges
      gaugesMapGearFuel1.Visible = true;
      // Only the combined map/gear/fuel gauge starts visible; the AFR, RPM and TPS gauges are
      // hidden here.
      gaugesAFR1.Visible = false;
      gaugesRPM1.Visible = false;
      gaugesTPS1.Visible = false;
                                    
      gaugesRPM1.Gauge_IndicatorVisible = true;
      gaugesTPS1.Gauge_IndicatorVisible = true;

      // show the controls.

      // MAP VISIBLE.
      blVisibility = fMap.HasFeature(InstalledFeature.FuelBase);
      // Example: with only FuelBase and Tc installed, NumberOfPages ends at 2.
      if (blVisibility) { NumberOfPages++; }
      largeGrid.Visible = blVisibility;
      cmdTab_FuelMap.Enabled = blVisibility;
      panFuelMap.Visible = blVisibility;
      // The track-on, fuel-adjust and map readouts on the combined gauge belong to the fuel map,
      // so they share its visibility.
      gaugesMapGearFuel1.Gauge_TrackOn_Visible = blVisibility;
      gaugesMapGearFuel1.Gauge_FuelAdjust_Visible = blVisibility;
      gaugesMapGearFuel1.Gauge_Map_Visible = blVisibility;

      // Fuel by Cyl
      blVisibility = fMap.HasFeature(InstalledFeature.FuelTrimByCylinder);
      // Front and rear cylinder trim each have a label, a trackbar and a text box, and all of them
      // follow FuelTrimByCylinder.
      lblFuel_Cylinder.Visible = blVisibility;
      lblFuel_Front.Visible = blVisibility;
      lblFuel_Rear.Visible = blVisibility;
      tbFuel_Front.Visible = blVisibility;
      txtFuel_Front.Visible = blVisibility;
      tbFuel_Rear.Visible = blVisibility;
      txtFuel_Rear.Visible = blVisibility;

      // Fuel by Gear
      blVisibility = fMap.HasFeature(InstalledFeature.FuelTrimByGear);
      // The gear readout follows gear trim here; rbUpdateGauges also hides it and sets the gear to
      // -1 whenever the feature is missing.
      gaugesMapGearFuel1.Gauge_Gear_Visible = blVisibility;
      lblFuel_Trim.Visible = blVisibility;
      panFuelMap_Underline.Visible = blVisibility;
      lblFuel_Gear.Visible = blVisibility;
      lblFuel_Gear1.Visible = blVisibility;
      lblFuel_Gear2.Visible = blVisibility;
      lblFuel_Gear3.Visible = blVisibility;
      lblFuel_Gear4.Visible = blVisibility;
      lblFuel_Gear5.Visible = blVisibility;
      lblFuel_Gear6.Visible = blVisibility;
      tbFuel_Gear1.Visible = blVisibility;
      tbFuel_Gear2.Visible = blVisibility;
      tbFuel_Gear3.Visible = blVisibility;
      tbFuel_Gear4.Visible = blVisibility;
      tbFuel_Gear5.Visible = blVisibility;
      tbFuel_Gear6.Visible = blVisibility;
      txtFuel_Gear1.Visible = blVisibility;
      txtFuel_Gear2.Visible = blVisibility;
      txtFuel_Gear3.Visible = blVisibility;
      txtFuel_Gear4.Visible = blVisibility;
      txtFuel_Gear5.Visible = blVisibility;
      txtFuel_Gear6.Visible = blVisibility;


      // SELF MAPPING 
      blVisibility = fMap.HasFeature(InstalledFeature.SelfMapping);
      if (blVisibility) { NumberOfPages++; }
      cmdTab_SelfMapping.Enabled = blVisibility;


      // QUIKSHIFT
      blVisibility = fMap.HasFeature(InstalledFeature.QkShft);
      if (blVisibility) { NumberOfPages++; }
      cmdTab_QS.Enabled = blVisibility;

      // by RPM
      panQS_RPM.Visible = fMap.HasFeature(InstalledFeature.QsRpm);
      

      // TRACTION CONTROL
      blVisibility = fMap.HasFeature(InstalledFeature.Tc);
      if (blVisibility) { NumberOfPages++; }
      cmdTab_TC.Enabled = blVisibility;
      

      // TRACTION CONTROL MODE
      this.rbTcMode = fRbTcMode.GetTcMode();      
      // rbCurrentTcMode stores the Name of the button for the device's mode. Only Expert and
      // Default also set the check image. Any unlisted value falls to the default branch, which
      // selects Default.
      switch (this.rbTcMode)
      {
        case TcMode.Novice:
          rbCurrentTcMode = btnTC_Novice.Name;              
          break;
        case TcMode.Amateur:
          rbCurrentTcMode = btnTC_Amateur.Name;              
          break;
        case TcMode.Expert:
          rbCurrentTcMode = btnTC_Expert.Name;
          btnTC_Expert.BackgroundImage = Properties.Resources.check_on;
          break;
        case TcMode.Default:
          rbCurrentTcMode = btnTC_Default.Name; 
          btnTC_Default.BackgroundImage = Properties.Resources.check_on;
          break;
        // For an unrecognised mode, Default and Expert are enabled, Novice and Amateur are
        // disabled, and Default is marked as selected.
        default:
          btnTC_Default.Enabled = true;
          btnTC_Novice.Enabled = false;
          btnTC_Amateur.Enabled  = false;
          btnTC_Expert.Enabled = true;
          rbCurrentTcMode = btnTC_Default.Name;
          btnTC_Default.BackgroundImage = Properties.Resources.check_on;
          break;
      }
      
      // catching up with the misse'd data
      fDdb.ReadFromDevice("p.device_type");
    

      // More Properties needed after we got the device info
      int deviceId;
      // This reads the same key that was just requested from the device, and the combined gauge
      // receives the resulting id.
      fDdb.ReadFromCache("p.device_type", out deviceId);
      gaugesMapGearFuel1.Gauge_DeviceType = deviceId;

      // hide the TPS for the Trax device.
      if (deviceId == (int)DeviceType.ZTrax)
      { 
        // A ZTrax device keeps the TPS gauge hidden, whatever earlier steps set.
        gaugesTPS1.Visible = false;
      }

      // Captions and fonts are applied after visibility and the device type are settled.
      rbCultureSetup();

      // Settings
      if ("1" == xShared.RegistryReadSetting("HideToolTips", "0", false))
      {
        // Only the exact registry string "1" turns tooltips off. The default "0", and any other
        // value, leaves them on.
        clsShared.rbSettHideToolTips = true;
      }
      else
      {
        clsShared.rbSettHideToolTips = false;
      }
    }

    /// <summary>
    /// Every caption is passed through xCulture.Translate and then upper-cased. Headings use
    /// fontGenericSubject and ordinary captions use fontGenericBody. Each "X" twin button copies
    /// text and font from its partner, so the partner must be set first.
    /// </summary>
    private void rbCultureSetup()
    {
      cmdTab_Diagnostics.Text = xCulture.Translate("Diagnostics").ToUpper();
      cmdTab_Diagnostics.Font = clsCulture.fontGenericBody;
      cmdTab_Settings.Text = xCulture.Translate("Settings").ToUpper();
      cmdTab_Settings.Font = clsCulture.fontGenericBody;
      
            
      // Gauges
      gaugesTPS1.Gauge_LabelText_IsArabic = xCulture.UserCultureIsArabic;
      // The TPS label's Arabic flag is set from the user culture before the label text.
      gaugesTPS1.Gauge_LabelText_Text = xCulture.Translate("Throttle").ToUpper();

      // The combined gauge receives the culture object. RenderGaugeResize runs only after all its
      // texts and its font are assigned, so it lays out the final strings.
      gaugesMapGearFuel1.Gauge_Culture = xCulture;
      gaugesMapGearFuel1.Gauge_TrackOn = false;
      gaugesMapGearFuel1.Gauge_TrackOn_Text = xCulture.Translate("Follow Operating Point").ToUpper();
      gaugesMapGearFuel1.Gauge_FuelAdjust_Text = xCulture.Translate("Fuel Adjust").ToUpper();
      gaugesMapGearFuel1.Gauge_Gear_Text = xCulture.Translate("Gear").ToUpper();
      gaugesMapGearFuel1.Gauge_Map_Text = xCulture.Translate("Map").ToUpper();
      gaugesMapGearFuel1.Gauge_SetFontSize = clsCulture.fontGenericBody;
      gaugesMapGearFuel1.RenderGaugeResize();

      // footer buttons
      btnFooterSave.Text = xCulture.Translate("Save").ToUpper();
      btnFooterSave.Font = clsCulture.fontGenericBody;
      // The twin button mirrors the partner's already-translated text and font instead of
      // translating again.
      btnFooterSaveX.Text = btnFooterSave.Text;
      btnFooterSaveX.Font = btnFooterSave.Font;

      btnFooterLoad.Text = xCulture.Translate("Load").ToUpper();
      btnFooterLoad.Font = clsCulture.fontGenericBody;
      btnFooterLoadX.Text = btnFooterLoad.Text;
      btnFooterLoadX.Font = btnFooterLoad.Font;

      btnFooterClear.Text = xCulture.Translate("Clear").ToUpper();
      btnFooterClear.Font = clsCulture.fontGenericBody;
      btnFooterClearX.Text = btnFooterClear.Text;
      btnFooterClearX.Font = btnFooterClear.Font;

      btnFooterSelect.Text = xCulture.Translate(kButtonSelectAll).ToUpper();
      btnFooterSelect.Font = clsCulture.fontGenericBody;
      btnFooterSelectX.Text = btnFooterSelect.Text;
      btnFooterSelectX.Font = btnFooterSelect.Font;

      btnFooterExit.Text = xCulture.Translate(kButtonExit).ToUpper();
      btnFooterExit.Font = clsCulture.fontGenericBody;

      // map name
      lblMapName.Text = xCulture.Translate("Comment:").ToUpper();
      lblMapName.Font = clsCulture.fontGenericBody;

      // global context menu items
      fContextMenuCopyGrid.Text = xCulture.Translate("Copy Entire Grid").ToString();
      // The context menu items use ToString instead of ToUpper, so they keep the translation's own
      // casing.
      fContextMenuPasteGrid.Text = xCulture.Translate("Paste Entire Grid").ToString();
      fContextMenuTrackOn.Text = xCulture.Translate("Follow Operating Point").ToString();
      fContextMenuRpmMarker.Text = xCulture.Translate("Set RPM Marker").ToString();

      // FUEL MAP
      cmdTab_FuelMap.Text = xCulture.Translate("Fuel Map").ToUpper();
      cmdTab_FuelMap.Font = clsCulture.fontGenericSubject;

      // fuel trim percent
      lblFuel_Trim.Text = xCulture.Translate("Fuel Trim %").ToUpper();
      lblFuel_Trim.Font = clsCulture.fontGenericSubject;
      lblFuel_Gear.Text = xCulture.Translate("Gear").ToUpper();
      lblFuel_Gear.Font = clsCulture.fontGenericSubject;

      lblFuel_Cylinder.Text = xCulture.Translate("Cylinder").ToUpper();
      lblFuel_Cylinder.Font = clsCulture.fontGenericBody;

      lblFuel_Front.Text = xCulture.Translate("Front").ToUpper();
      lblFuel_Front.Font = clsCulture.fontGenericBody;
      lblFuel_Rear.Text = xCulture.Translate("Rear").ToUpper();
      lblFuel_Rear.Font = clsCulture.fontGenericBody;

      lblFuel_Gear1.Font = clsCulture.fontGenericBody;
      lblFuel_Gear2.Font = clsCulture.fontGenericBody;
      lblFuel_Gear3.Font = clsCulture.fontGenericBody;
      lblFuel_Gear4.Font = clsCulture.fontGenericBody;
      lblFuel_Gear5.Font = clsCulture.fontGenericBody;
      lblFuel_Gear6.Font = clsCulture.fontGenericBody;


      // SELF MAPPING VIEW
      cmdTab_SelfMapping.Text = xCulture.Translate("Self Mapping").ToUpper();
      cmdTab_SelfMapping.Font = clsCulture.fontGenericBody;

      // Display Mode
      lblSelfMap_DispMode.Text = xCulture.Translate("Display Mode").ToUpper();
      lblSelfMap_DispMode.Font = clsCulture.fontGenericSubject;
      lblSelfMap_Mapping.Text = xCulture.Translate("Mapping").ToUpper();
      lblSelfMap_Mapping.Font = clsCulture.fontGenericSubject;
      // Display mode options
      btnSelfMap_TargetAfr.Text = xCulture.Translate("Target AFR").ToUpper();
      btnSelfMap_TargetAfr.Font = clsCulture.fontGenericBody;
      btnSelfMap_AFR.Text = xCulture.Translate("Recorded AFR Data").ToUpper();
      btnSelfMap_AFR.Font = clsCulture.fontGenericBody;
      btnSelfMap_FuelAdd.Text = xCulture.Translate("Suggested Fuel Adjustment").ToUpper();
      btnSelfMap_FuelAdd.Font = clsCulture.fontGenericBody;
      // Mapping buttons
      btnSelfMap_Start.Text = xCulture.Translate(kButtonStart).ToUpper();
      btnSelfMap_Start.Font = clsCulture.fontGenericBody;
      btnSelfMap_StartX.Text = btnSelfMap_Start.Text;
      btnSelfMap_StartX.Font = btnSelfMap_Start.Font;

      btnSelfMap_Stop.Text = xCulture.Translate(kButtonStop).ToUpper();
      btnSelfMap_Stop.Font = clsCulture.fontGenericBody;
      btnSelfMap_StopX.Text = btnSelfMap_Stop.Text;
      btnSelfMap_StopX.Font = btnSelfMap_Stop.Font;

      btnSelfMap_Retrieve.Text = xCulture.Translate(kButtonRetrieve).ToUpper();
      btnSelfMap_Retrieve.Font = clsCulture.fontGenericBody;
      btnSelfMap_RetrieveX.Text = btnSelfMap_Retrieve.Text;
      btnSelfMap_RetrieveX.Font = btnSelfMap_Retrieve.Font;

      btnSelfMap_Apply.Text = xCulture.Translate(kButtonApplyAll).ToUpper();
      btnSelfMap_Apply.Font = clsCulture.fontGenericBody;
      btnSelfMap_ApplyX.Text = btnSelfMap_Apply.Text;
      btnSelfMap_ApplyX.Font = btnSelfMap_Apply.Font;


      // QUICK SHIFT
      cmdTab_QS.Text = xCulture.Translate("Quick Shift").ToUpper();
      cmdTab_QS.Font = clsCulture.fontGenericBody;

      // Cut Time By Gear
      lblQS_Gear_desc.Text = xCulture.Translate("Cut Time By Gear").ToUpper();
      lblQS_Gear_desc.Font = clsCulture.fontGenericSubject;
      lblQS_Gear1.Font = clsCulture.fontGenericBody;
      // Every "_ms" label takes lblQS_Gear1's font, which was set to the body font one line
      // earlier.
      lblQS_Gear1_ms.Font = lblQS_Gear1.Font;
      lblQS_Gear2.Font = clsCulture.fontGenericBody;
      lblQS_Gear2_ms.Font = lblQS_Gear1.Font;
      lblQS_Gear3.Font = clsCulture.fontGenericBody;
      lblQS_Gear3_ms.Font = lblQS_Gear1.Font;
      lblQS_Gear4.Font = clsCulture.fontGenericBody;
      lblQS_Gear4_ms.Font = lblQS_Gear1.Font;
      lblQS_Gear5.Font = clsCulture.fontGenericBody;
      lblQS_Gear5_ms.Font = lblQS_Gear1.Font;

      // Cut Time By RPM
      lblQS_RPM_desc.Font = clsCulture.fontGenericSubject;
      // The sizer label is given the same subject font as the RPM description label.
      lblQS_RPM_sizer.Font = lblQS_RPM_desc.Font;
      lblQS_RPM1.Font = clsCulture.fontGenericBody;
      lblQS_RPM2.Font = clsCulture.fontGenericBody;
      lblQS_RPM3.Font = clsCulture.fontGenericBody;
      lblQS_RPM4.Font = clsCulture.fontGenericBody;
      lblQS_RPM5.Font = clsCulture.fontGenericBody;

      // TRACTION CONTROL
      cmdTab_TC.Text = xCulture.Translate("Traction Control").ToUpper();
      cmdTab_TC.Font = clsCulture.fontGenericBody;

      // TC Mode
      lblTC_Mode_Default.Text = xCulture.Translate("Default").ToUpper();
      lblTC_Mode.Font = clsCulture.fontGenericSubject;
      lblTC_Mode_Expert.Text = xCulture.Translate("Expert").ToUpper();
      lblTC_Mode_Expert.Font = clsCulture.fontGenericBody;
      lblTC_Mode.Text = xCulture.Translate("TC Mode").ToUpper();
      lblTC_Mode.Font = clsCulture.fontGenericSubject;

      // TC Trim Switch
      lblTC_SwitchDesc.Text = xCulture.Translate("TC Adjust Switch").ToUpper();
      lblTC_SwitchDesc.Font = clsCulture.fontGenericBody;

      // TC Trim By Gear
      lblTC_Gear_desc.Text = xCulture.Translate("TC Trim By Gear").ToUpper();
      lblTC_Gear_desc.Font = clsCulture.fontGenericBody;
      // The switch-position label starts as the translated "Off"; rbUpdateGauges replaces it while
      // the TC tab is active.
      lblTC_SwitchPos.Text = xCulture.Translate("Off").ToUpper();
      lblTC_SwitchPos.Font = clsCulture.fontGenericBody;

      // TC Sensitivity
      btnTCsens.Text = xCulture.Translate("TC Sensitivity").ToUpper();
      btnTCsens.Font = clsCulture.fontGenericBody;

      // The culture is published through clsShared only after all of this form's captions are set.
      clsShared.AppCulture = xCulture;
    }

    /// <summary>
    /// The gauge block runs only while the fuel map, self map, quick shift or TC panel is visible.
    /// The self-mapping tab state, the target AFR and the TC switch label are updated independently
    /// of that check.
    /// </summary>
    private void rbUpdateGauges()
    {
      string resultSummary;
      string status;

      if (panFuelMap.Visible || panSelfMap.Visible || panQS.Visible || panTC.Visible)
      {
        // TPS
        int throttleValue;
        fDdb.ReadFromCache("s.tps", out throttleValue);
        gaugesTPS1.Gauge_Value = throttleValue;

        // RPM
        int rpm = GetDisplayRpm();
        gaugesRPM1.Gauge_Value = rpm;

        // AFR
        int afsRaw;
        // afsValue stays 0 when IsAfsOk fails or the formatted string is empty, so the AFR gauge
        // then shows 0.
        double afsValue = 0;
        string afsFlooredResult;
        if (IsAfsOk(out resultSummary, out status, false))
        {
          fDdb.ReadFromCache("s.afr_sensor", out afsRaw);
          afsRaw = fMap.GetDisplayableAfr(afsRaw);
          
          afsFlooredResult = AIncModifier.InstAfrOutput.ToString(afsRaw);
          
          if (afsFlooredResult.Length > 0)
          {
            afsValue = Convert.ToDouble(afsFlooredResult); 
          }
        }
        gaugesAFR1.Gauge_Value = afsValue;

        // TRACK ON
        fTrackingRpm = gaugesMapGearFuel1.Gauge_TrackOn;

        // FUEL ADJUST
        gaugesMapGearFuel1.Gauge_FuelAdjust = fMap.GetCurrentTotalFuelAdjust();

        // MAP
        if (AComPort.OfflineMode)
        {
          // The map readout is 0 in offline mode, 1 when fMap.IsMap1 is true, and 2 otherwise.
          gaugesMapGearFuel1.Gauge_Map = 0;
        }
        else
        {
          if (fMap.IsMap1)
          {
            gaugesMapGearFuel1.Gauge_Map = 1;
          }
          else
          {
            gaugesMapGearFuel1.Gauge_Map = 2;
          }
        }

        // GEAR
        int gear;
        if (fMap.HasFeature(InstalledFeature.FuelTrimByGear))
        {
          fDdb.ReadFromCache("s.g", out gear);
          gaugesMapGearFuel1.Gauge_Gear = gear;
        }
        else
        {
          // Without gear trim, the gear is set to -1 and its readout is hidden on every update.
          gaugesMapGearFuel1.Gauge_Gear = -1;
          gaugesMapGearFuel1.Gauge_Gear_Visible = false;
        }

        // ZAFM STATUS CODE
        bool blnAfsError = IsAfsError(out resultSummary, out status, true);
        // Only the summary text from IsAfsError is shown, as the status text on the combined
        // gauge.
        gaugesMapGearFuel1.Gauge_ZafmStatus_Text = resultSummary;

      }

      // The self-mapping tab needs both the SelfMapping diagnostic code and the feature. It is
      // re-evaluated on every update, overriding the enablement set in rbControlsSetup.
      if ( fMap.IsSet(DiagnosticCode.SelfMapping) &&  fMap.HasFeature(InstalledFeature.SelfMapping) )
      { 
        cmdTab_SelfMapping.Enabled = true;
      }
      else
      {
        cmdTab_SelfMapping.Enabled = false;
      }

      if (panSelfMap.Visible)
      {
        // The target AFR is formatted with the same InstAfrOutput formatter as the live AFR, and
        // only while the self-map panel is visible.
        gaugesMapGearFuel1.Gauge_TargetAfr_Value = AIncModifier.InstAfrOutput.ToString(fMap.CurrentTargetAfr); 
      }

      if (fActiveTabId == kTabTc)
      {
        // TC switch position
        int tcTrim = 0;
        fDdb.ReadFromCache("s.trim_switch", out tcTrim);
        // A switch reading of -6 or 127 is shown as the translated "Off". Any other value is
        // printed as a number, for example 3 shows "3".
        if (-6 == tcTrim || 127 == tcTrim)
        {
          lblTC_SwitchPos.Text = xCulture.Translate("Off").ToUpper();
        }
        else
        {
          lblTC_SwitchPos.Text = tcTrim.ToString();
        }
      }
    }

    /// <summary>
    /// Each installed feature's table is read from row 0, and the column index is the slider's
    /// position minus one. Fuel by gear and TC use columns 0 to 5, cylinder trim uses 0 to 1, and
    /// both quick shift tables use 0 to 4.
    /// </summary>
    private void rbUpdateSliders()
    {
      if (fMap.HasFeature(InstalledFeature.FuelTrimByCylinder))
      {
        // Fuel By Cylinder
        tbFuel_Front.Value = fMap.FuelTrimByCylinderTable.GetCellByIndex(0, 0);
        tbFuel_Rear.Value = fMap.FuelTrimByCylinderTable.GetCellByIndex(0, 1);
      }

      if (fMap.HasFeature(InstalledFeature.FuelTrimByGear))
      {
        // Fuel By Gear
        tbFuel_Gear1.Value = fMap.FuelTrimByGearTable.GetCellByIndex(0, 0);
        tbFuel_Gear2.Value = fMap.FuelTrimByGearTable.GetCellByIndex(0, 1);
        tbFuel_Gear3.Value = fMap.FuelTrimByGearTable.GetCellByIndex(0, 2);
        tbFuel_Gear4.Value = fMap.FuelTrimByGearTable.GetCellByIndex(0, 3);
        tbFuel_Gear5.Value = fMap.FuelTrimByGearTable.GetCellByIndex(0, 4);
        tbFuel_Gear6.Value = fMap.FuelTrimByGearTable.GetCellByIndex(0, 5);
      }

      if (fMap.HasFeature(InstalledFeature.QkShft))
      {
        // Quik Shift - Cut Time By Gear
        tbQS_Gear1.Value = fMap.CutTimeTable.GetCellByIndex(0, 0);
        tbQS_Gear2.Value = fMap.CutTimeTable.GetCellByIndex(0, 1);
        tbQS_Gear3.Value = fMap.CutTimeTable.GetCellByIndex(0, 2);
        tbQS_Gear4.Value = fMap.CutTimeTable.GetCellByIndex(0, 3);
        tbQS_Gear5.Value = fMap.CutTimeTable.GetCellByIndex(0, 4);
      }

      if (fMap.HasFeature(InstalledFeature.QsRpm))
      {
        // Quik Shift - Cut Time by RPM
        tbQS_RPM1.Value = fMap.ShiftPointTable.GetCellByIndex(0, 0) * 100;
        tbQS_RPM2.Value = fMap.ShiftPointTable.GetCellByIndex(0, 1) * 100;
        tbQS_RPM3.Value = fMap.ShiftPointTable.GetCellByIndex(0, 2) * 100;
        tbQS_RPM4.Value = fMap.ShiftPointTable.GetCellByIndex(0, 3) * 100;
        tbQS_RPM5.Value = fMap.ShiftPointTable.GetCellByIndex(0, 4) * 100;
      }

      if (fMap.HasFeature(InstalledFeature.Tc))
      {
        // Traction Control
        tbTC_Gear1.Value = fMap.TcTrimTable.GetCellByIndex(0, 0);
        tbTC_Gear2.Value = fMap.TcTrimTable.GetCellByIndex(0, 1);
        tbTC_Gear3.Value = fMap.TcTrimTable.GetCellByIndex(0, 2);
        tbTC_Gear4.Value = fMap.TcTrimTable.GetCellByIndex(0, 3);
        tbTC_Gear5.Value = fMap.TcTrimTable.GetCellByIndex(0, 4);
        tbTC_Gear6.Value = fMap.TcTrimTable.GetCellByIndex(0, 5);
      }
    }
  }
}
