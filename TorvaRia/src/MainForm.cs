/*
 * Holds the main window's string keys for bitmaps, display elements, tabs and buttons, along with
 * its per-session state, its WinForms and iGrid control fields, and a static accessor for one
 * shared instance. The form also implements IReconnectDialog. Most of the keys are plain names
 * looked up elsewhere. A few are format templates that take gear numbers or other arguments. The
 * only logic here is IsVisibleId, which uses fCurrentBrandId to decide whether the quick-shift and
 * TC ids count as visible; every other id is always visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using EvteRio.Windows.iGridLib;
using System.Linq;
using System.Threading;
using TorvaRia.forms;
using TorvaRia.controls;

namespace TorvaRia {
    public partial class MainForm : System.Windows.Forms.Form, IReconnectDialog {

        #region Bitmap keys, double-click, format
        const string kLantelinLogo = "LantelinLogo";
        /// <summary>
        /// Takes one format argument. For example, string.Format(kPrileVanLogoTemplate, 2) gives
        /// "PrileVanLogo2".
        /// </summary>
        const string kPrileVanLogoTemplate = "PrileVanLogo{0}";

        const string kGaugeNeedle = "GaugeNeedle";

        /// <summary>
        /// Lowercase ids for display elements. RPM, AFS and TPS each have an error and an ok id,
        /// while AFR has only an error id.
        /// </summary>
        const string kDisplayMapNameLabel = "mapname";
        const string kDisplayMapNum = "mapnum";
        const string kDisplayAfr = "afr";
        const string kDisplayTps = "tps";
        const string kDisplayRpm = "rpm";
        const string kDisplayFuelAdd = "fueladd";
        const string kDisplayTcTrimSwitch = "trimswitch";
        const string kDisplayGear = "gear";
        const string kDisplayRpmError = "rpmerror";
        const string kDisplayRpmOk = "rpmok";
        const string kDisplayAfsError = "afserror";
        const string kDisplayAfsOk = "afsok";
        const string kDisplayTpsError = "tpserror";
        const string kDisplayTpsOk = "tpsok";
        const string kDisplayAfrError = "afrerror";
        const string kDisplayAfrLabel = "afrlabel";
        const string kDisplayFuelAddLabel = "fueladdlabel";
        const string kDisplayTargetAfrTopLabel = "targetafrlabeltop";
        const string kDisplayTargetAfrBottomLabel = "targetafrlabelbot";
        const string kDisplayTargetAfrValueLabel = "targetafrvalue";
        const string kDisplayCurrentGridView = "currentgridview";
        const string kDisplayDiagnosticsLabel1 = "diagnosticslabel1";
        const string kDisplayDiagnosticsLabel2 = "diagnosticslabel2";
        const string kDisplayDiagnosticsLabel3 = "diagnosticslabel3";

        /// <summary>
        /// Ids for the TPS calibration screen: two text labels and the readouts for the minimum and
        /// maximum TPS voltage.
        /// </summary>
        const string kDisplayTpsCalibrationLabel1 = "tpscalibration1";
        const string kDisplayTpsCalibrationLabel2 = "tpscalibration2";
        const string kDisplayMinTpsVolts = "mintpsvolts";
        const string kDisplayMaxTpsVolts = "maxtpsvolts";

        const string kDisplayDiagnosticsBikeSummary = "bikesummary";
        const string kDisplayDiagnosticsSerialNumber = "serialnumber";
        const string kDisplayDiagnosticsVersionInfo = "fwappversion";

        /// <summary>
        /// Unlike the lowercase ids above, these constants are visible caption text with trailing
        /// colons, so changing one changes what the user sees.
        /// </summary>
        const string kDisplayFuelTrimByGearLabel = "Fuel Trim By Gear:"; // overrides description from map
        const string kDisplayByCylinder = "By Cylinder:";
        const string kDisplayGearPosition = "Gear Position";

        const string kDisplayTcTrimByGearLabel = "TC Trim By Gear:"; // overrides description from map

        /// <summary>
        /// The three diagnostics boxes have separate ids but share the single image key
        /// kDiagnosticsBoxImage.
        /// </summary>
        const string kDiagnosticsBox1 = "diagnosticsbox1";
        const string kDiagnosticsBox2 = "diagnosticsbox2";
        const string kDiagnosticsBox3 = "diagnosticsbox3";
        const string kDiagnosticsBoxImage = "DiagnosticsDisplayBox";

        const string kTabLoadingScreen = "LoadingScreen";
        const string kTabLoadingScreenText = "Communicating With Device";
        const string kDisabledAfrLinearGaugeMask = "DisabledAfrLinearGaugeMask";

        /// <summary>
        /// IsVisibleId matches kTabQuickShift and kTabTc by prefix. Any id that starts with
        /// "TabTc", such as "TabTc" + kTabActiveSuffix = "TabTcActive", is therefore hidden or
        /// shown along with the tab.
        /// </summary>
        const string kTabMain = "TabMain";
        const string kTabMapping = "TabMapping";
        const string kTabTc = "TabTc";
        const string kTabQuickShift = "TabQuickShift";
        const string kTabDiagnostics = "TabDiagnostics";

        /// <summary>
        /// The diagnostics tab has separate bitmap keys for its normal and alert looks.
        /// </summary>
        const string kTabDiagnosticsNormal = "DiagnosticsBtnNormal";
        const string kTabDiagnosticsAlert = "DiagnosticsBtnAlert";

        /// <summary>
        /// kTabDisabledSuffix and kButtonDisabledSuffix both hold "Disabled", so tabs and buttons
        /// share the same suffix text.
        /// </summary>
        const string kTabActiveSuffix = "Active";
        const string kTabInactiveSuffix = "Inactive";
        const string kTabDisabledSuffix = "Disabled";
        const string kTabAlertSuffix = "Alert";

        /// <summary>
        /// All three prefixes begin with "_". A StartsWith test on kBackmost0Prefix therefore also
        /// matches ids that begin with "_z" or "_Background", so such a test must check the longer
        /// prefixes first if it needs to tell them apart.
        /// </summary>
        const string kBackmost0Prefix = "_";
        const string kBackmost1Prefix = "_z";
        const string kTabBackgroundPrefix = "_Background";

        const string kCircularGauges = "CircularGauges";
        const string kLinearGauge = "LinearGauge";

        const string kButtonDisabledSuffix = "Disabled";

        const string kLeftButton = "LeftButton";
        const string kMiddleButton = "MiddleButton";

        /// <summary>
        /// Several button keys double as their on-screen captions and contain spaces, as in "Load a
        /// Map". Others, such as "ClearPage", are single words, so the key text must match exactly
        /// wherever it is looked up.
        /// </summary>
        const string kButtonLoadAMap = "Load a Map";
        const string kButtonSaveToDisk = "Save to Disk";
        const string kButtonClearPage = "ClearPage";
        const string kButtonSmooth = "Smooth";
        const string kButtonExit = "Exit";
        const string kButtonClearCollection = "ClearAfr";
        const string kButtonStart = "Start";
        const string kButtonStop = "Stop";
        const string kButtonApplyAll = "Apply All";
        const string kButtonSelectAll = "Select All";

        /// <summary>
        /// Keys for the three buttons that choose what the grid shows. The apostrophes and the
        /// percent sign are part of the key text.
        /// </summary>
        const string kButtonShowAfrs = "AFR's";
        const string kButtonShowFuelAdds = "Fuel Add %";
        const string kButtonShowTargets = "Target AFR's";

        const string kButtonRetrieve = "Retrieve";
        const string kButtonTrackRpmOn = "TrackRpmOn";
        const string kButtonTrackRpmOff = "TrackRpmOff";
        const string kButtonTrackRpmX = "TrackRpmX";
        /// <summary>
        /// The captions of the TPS capture buttons are their keys, including the abbreviated "Save
        /// Calibr.", so shortening or rewording a caption changes the lookup.
        /// </summary>
        const string kButtonCaptureMinTps = "Read Closed";
        const string kButtonCaptureMaxTps = "Read Open";
        const string kButtonCaptureCalibrateTps = "Save Calibr.";

        const string kGaugeAfr = "AfrMeter";


        /// <summary>
        /// One key for the glossed readout, plus four per-readout background ids for the map, AFR,
        /// target AFR and fuel-add readouts.
        /// </summary>
        const string kGlossedReadout = "ReflectReadOut";
        const string kMapGlossedReadoutBackground = "mapglossbg";
        const string kAfrGlossedReadoutBackground = "afrglossbg";
        const string kTargetAfrGlossedReadoutBackground = "targetafrglossbg";
        const string kFuelAddGlossedReadoutBackground = "faglossbg";

        const string kCutTimeByGear = "Cut Time By Gear:"; // overrides description from map
        const string kShiftPoint = "Shift Light RPM By Gear:"; // overrides description from map
        const string kGearPositionCalibration = "Gear Position Calibration:";
        /// <summary>
        /// Takes two format arguments. For example, string.Format(kSpinButtonLabelFormat, "X", 3)
        /// gives "SpinBtnLabelX3".
        /// </summary>
        const string kSpinButtonLabelFormat = "SpinBtnLabel{0}{1}"; // spintype gearnum: used for querying visibility of spinbtns
        /// <summary>
        /// string.Format(kGearShiftLabelFormat, 1, 2) gives "1 to 2".
        /// </summary>
        const string kGearShiftLabelFormat = "{0} to {1}"; // beginGear -> endGear, for the spinbox's label
        const string kGearLearnButtonFormat = "Learn {0}"; // "Learn N", used to query visibility of gear learn button
        /// <summary>
        /// string.Format(kGearLearnDisplayFormat, 3) gives "GearDisplay3", and
        /// kGearLearnButtonFormat with 3 gives "Learn 3".
        /// </summary>
        const string kGearLearnDisplayFormat = "GearDisplay{0}";
        const string kGearBackgroundCircle = "GearBackgroundCircle"; // initial gear position here
        const string kTpsGaugeHider = "TpsGaugeHider";

        /// <summary>
        /// An RPM at or around 700 marks the boundary between low and normal engine speed for this
        /// purpose.
        /// </summary>
        const int kLowRpmCutOff = 700; // to distinguish low RPM for burst of grid init below
        /// <summary>
        /// The fuel-trim and TC pages declare six per-gear trackbars each (Gear1 to Gear6), while
        /// the quick-shift page declares five.
        /// </summary>
        const int kMaxGear = 6; // six gears, counting 0/neut

        /// <summary>
        /// IsVisibleId compares against the values, not the constant names. The value held by
        /// kBrandSolrirex is "Qualeza", and only that string matters.
        /// </summary>
        const string kBrandSolrirex = "Qualeza";
        const string kBrandLantelin = "Lantelin";
    #endregion

        #region data
        // 0..1.0 since reading
        double fLastRpmFrac;
        double fLastTpsFrac;

        int // ADC levels of TPS
            fTpsAdcOpen; // when fully open
        int fTpsAdcClosed; // when fully closed


        TextBox fPopupEditingTextBox;
        ATextDisplay fPopupEditingTextDisplay;
        AIncModifier fPopupEditingModifier;
        bool fSuppressSave;
        TextBox fMapNameTextBox;

        /// <summary>
        /// The explicit null matches the default value a reference field gets anyway.
        /// </summary>
        AGridEditForm fAdjustSelectedCellsForm = null;
        AConnectForm fConnectForm;
    	TorvaRia.forms.frmSplash fSplashForm; // frmSometing classes in TorvaRia.Forms namespace for VS designer convenience
        TorvaRia.forms.frmDiagnostics fDiagnosticsForm;
        ADdb fDdb;
        AMap fMap;
        AMapFiler fMapFiler;

        string fOriginalFormText;

        Graphics fRenderDisplayableGraphics;

        // tablet ui
        bool fMouseDown;
        Point fMousePos;

        bool fIsDoubleClicked;

        AGraphical fDisabledAfrLinearGaugeMask;

        bool fTrackingRpm;

        /// <summary>
        /// IsVisibleId compares this value as a string. Starting at kBrandSolrirex means the
        /// quick-shift and TC ids stay hidden until this field is set to kBrandLantelin.
        /// </summary>
        string fCurrentBrandId = kBrandSolrirex; // only Qualeza color scheme for now.

        #endregion

        #region static members

        /// <summary>
        /// A static field, so every MainForm in the process shares one value. Instance exposes it
        /// read-only.
        /// </summary>
        static MainForm sInstance;

        public static MainForm Instance {
            get { return sInstance; }
        }

        /// <summary>
        /// Static, so its value is shared by every instance and is not reset when a new form is
        /// created.
        /// </summary>
        static int nextX; // for test only

        private clsCulture xCulture;

        #endregion

        #region pages
        /// <summary>
        /// These are two distinct members: fRbTcMode has type rbTcMode, while the field named
        /// rbTcMode has type TcMode. An edit that touches either one must keep the type name and
        /// the field name apart.
        /// </summary>
        rbTcMode fRbTcMode;
        TcMode rbTcMode;
        #endregion

        #region controls
        /// <summary>
        /// Both statusUpdateTimer and mappingUpdateTimer are System.Windows.Forms timers, so their
        /// Tick handlers run on the UI thread and can update controls directly.
        /// </summary>
        System.Windows.Forms.Timer statusUpdateTimer;
        /// <summary>
        /// Grid styles come in two sets, the second distinguished by a trailing "1". The styles and
        /// the two grids below are separate objects, so a change to one set does not affect the
        /// other.
        /// </summary>
        iGCellStyle iGrid1DefaultCellStyle;
        iGColHdrStyle iGrid1DefaultColHdrStyle;
        iGCellStyle iGrid1RowTextColCellStyle;
        System.Windows.Forms.Timer mappingUpdateTimer;
        ADoubleBufPanel formContentPanel;
        ContextMenuStrip fGridContextMenu;
        ToolStripMenuItem fContextMenuCopyGrid;
        ToolStripMenuItem fContextMenuPasteGrid;
        /// <summary>
        /// Two separate iGrid instances, smallGrid and largeGrid, are kept side by side.
        /// </summary>
        iGrid smallGrid;
        iGrid largeGrid;
        iGCellStyle iGrid1DefaultCellStyle1;
        iGColHdrStyle iGrid1DefaultColHdrStyle1;
        iGCellStyle iGrid1RowTextColCellStyle1;
        Button cmdTab_FuelMap;
        Button cmdTab_SelfMapping;
        Button cmdTab_QS;
        Button cmdTab_TC;
        Panel panFuelMap;
        Button cmdTab_Diagnostics;
        PictureBox picCompanyLogo;
        Panel panBlueTop;
        TorvaRia.controls.GaugesAFR gaugesAFR1;
        TorvaRia.controls.GaugesRPM gaugesRPM1;
        TorvaRia.controls.GaugesTPS gaugesTPS1;
        Panel panHeader;
        Label lblFuel_Trim;
        Button btnFooterSave;
        Button btnFooterLoad;
        Button btnFooterClear;
        Button btnFooterExit;
        PictureBox picZtype;
        Label lblFuel_Rear;
        Label lblFuel_Front;
        Label lblFuel_Gear6;
        Label lblFuel_Gear5;
        Label lblFuel_Gear4;
        Label lblFuel_Gear3;
        Label lblFuel_Gear2;
        Label lblFuel_Gear1;
        /// <summary>
        /// Each fuel trackbar here has a same-named text box (txtFuel_Rear, txtFuel_Gear1 and so
        /// on) declared further down. The quick-shift and TC trackbars follow the same pairing.
        /// </summary>
        gTrackBar.gTrackBar tbFuel_Rear;
        gTrackBar.gTrackBar tbFuel_Front;
        gTrackBar.gTrackBar tbFuel_Gear6;
        gTrackBar.gTrackBar tbFuel_Gear5;
        gTrackBar.gTrackBar tbFuel_Gear4;
        gTrackBar.gTrackBar tbFuel_Gear3;
        gTrackBar.gTrackBar tbFuel_Gear2;
        gTrackBar.gTrackBar tbFuel_Gear1;
        Label lblFuel_Gear;
        Label lblFuel_Cylinder;
        Label lblMapName;
        Panel panSelfMap;
        Button btnSelfMap_AFR;
        Button btnSelfMap_FuelAdd;
        Button btnSelfMap_TargetAfr;
        Label lblSelfMap_DispMode;
        Button btnSelfMap_Apply;
        Button btnSelfMap_Retrieve;
        Button btnSelfMap_Stop;
        Button btnSelfMap_Start;
        Label lblSelfMap_Mapping;
        TorvaRia.controls.GaugesMapGearFuel gaugesMapGearFuel1;
        /// <summary>
        /// Each X-suffixed button has a plainly named counterpart declared above, for example
        /// btnSelfMap_StopX and btnSelfMap_Stop.
        /// </summary>
        Button btnSelfMap_StopX;
        Button btnSelfMap_StartX;
        Button btnSelfMap_RetrieveX;
        Button btnSelfMap_ApplyX;
        Button btnFooterClearX;
        Button btnFooterLoadX;
        Button btnFooterSaveX;
        Panel panQS;
        gTrackBar.gTrackBar tbQS_RPM5;
        Label lblQS_RPM5;
        gTrackBar.gTrackBar tbQS_RPM4;
        Label lblQS_RPM4;
        gTrackBar.gTrackBar tbQS_RPM3;
        Label lblQS_RPM3;
        gTrackBar.gTrackBar tbQS_RPM2;
        gTrackBar.gTrackBar tbQS_RPM1;
        Label lblQS_RPM_desc;
        Label lblQS_RPM2;
        Label lblQS_RPM1;
        Label lblQS_Gear5;
        Label lblQS_Gear4;
        Label lblQS_Gear3;
        Label lblQS_Gear_desc;
        Label lblQS_Gear2;
        Label lblQS_Gear1;
        Panel panQS_gridplace;
        gTrackBar.gTrackBar tbQS_Gear5;
        gTrackBar.gTrackBar tbQS_Gear4;
        gTrackBar.gTrackBar tbQS_Gear3;
        gTrackBar.gTrackBar tbQS_Gear2;
        gTrackBar.gTrackBar tbQS_Gear1;
        Panel panQS_RPM;
        Panel panTC;
        gTrackBar.gTrackBar tbTC_Gear6;
        gTrackBar.gTrackBar tbTC_Gear5;
        gTrackBar.gTrackBar tbTC_Gear4;
        gTrackBar.gTrackBar tbTC_Gear3;
        gTrackBar.gTrackBar tbTC_Gear2;
        gTrackBar.gTrackBar tbTC_Gear1;
        Label lblTC_Gear_desc;
        Label lblTC_Gear6;
        Label lblTC_Gear5;
        Label lblTC_Gear4;
        Label lblTC_Gear3;
        Label lblTC_Gear2;
        Label lblTC_Gear1;
        Button btnTC_Expert;
        Button btnTC_Amateur;
        Button btnTC_Novice;
        Button btnTC_Default;
        Label lblTC_Mode;
        Label lblTC_SwitchDesc;
        Label lblTC_SwitchPos;
        TextBox txtFuel_Rear;
        TextBox txtFuel_Front;
        TextBox txtFuel_Gear6;
        TextBox txtFuel_Gear5;
        TextBox txtFuel_Gear4;
        TextBox txtFuel_Gear3;
        TextBox txtFuel_Gear2;
        TextBox txtFuel_Gear1;
        TextBox txtQS_RPM5;
        TextBox txtQS_RPM4;
        TextBox txtQS_RPM3;
        TextBox txtQS_RPM2;
        TextBox txtQS_RPM1;
        TextBox txtQS_Gear5;
        TextBox txtQS_Gear4;
        TextBox txtQS_Gear3;
        TextBox txtQS_Gear2;
        TextBox txtQS_Gear1;
        TextBox txtTC_Gear6;
        TextBox txtTC_Gear5;
        TextBox txtTC_Gear4;
        TextBox txtTC_Gear3;
        TextBox txtTC_Gear2;
        TextBox txtTC_Gear1;
        /// <summary>
        /// opLeft, opTop, opRight, opBottom and opLeft2 are panels grouped with the opText label.
        /// </summary>
        Panel opLeft;
        Panel opTop;
        Label opText;
        CheckBox chkShowCrossHairs;
        ToolStripMenuItem fContextMenuTrackOn;
        Panel opRight;
        Panel opBottom;
        Panel opLeft2;
        Panel panBlueBottom;
        Label lblQS_RPM_sizer;
        Panel panFuelMap_Underline;
        /// <summary>
        /// Each quick-shift gear label lblQS_GearN has a matching lblQS_GearN_ms label.
        /// </summary>
        Label lblQS_Gear5_ms;
        Label lblQS_Gear4_ms;
        Label lblQS_Gear3_ms;
        Label lblQS_Gear2_ms;
        Label lblQS_Gear1_ms;
        /// <summary>
        /// The rpmMarker panel is declared alongside the fContextMenuRpmMarker menu item, and the
        /// grid context menu also holds copy, paste and track items.
        /// </summary>
        Panel rpmMarker;
        ToolStripMenuItem fContextMenuRpmMarker;
        Button btnFooterSelect;
        Button btnFooterSelectX;
        PictureBox picTwitter;
        PictureBox picFacebook;
        Button btnTCsens;
        Label lblTC_Mode_Expert;
        Label lblTC_Mode_Default;
        Button cmdTab_Settings;
        #endregion

        /// <summary>
        /// Decides whether a tab or screen element with this id is shown for the active brand. The
        /// quick-shift and TC ids are shown only when fCurrentBrandId equals kBrandLantelin, and
        /// every other id is always shown. A null id throws here rather than returning false.
        /// </summary>
        private bool IsVisibleId(string id) {
            // The check is a case-sensitive, culture-aware StartsWith, so an id such as
            // "tabtcactive" is not gated. With fCurrentBrandId at its starting value "Qualeza",
            // "TabTcActive" returns false and "TabMain" returns true.
            if (id.StartsWith(kTabQuickShift) || id.StartsWith(kTabTc))
                return fCurrentBrandId == kBrandLantelin; 
            else return true;
        }
    }
}
