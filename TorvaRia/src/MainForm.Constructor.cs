/*
 * Builds the main window and its drawn interface, and handles the form-level mouse, resize, close
 * and copy events. The constructor prompts for a language if none is stored in the registry and
 * loads the culture. It then creates the DDB session, the connect and splash forms, the map and
 * its filer. Next it fills string-keyed dictionaries of spin buttons, text displays, graphicals
 * and gauges, wires the grid events and restores the RPM marker from the registry. Saving is
 * suppressed for the whole build through fSuppressSave. All mouse handlers funnel into
 * MainForm_MouseMove, which records the pointer state and hit-tests every displayable.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TorvaRia.forms;

namespace TorvaRia
{
    public partial class MainForm : Form, IReconnectDialog
    {
        /// <summary>
        /// Maps each device type to the key of its logo graphical. Several device types share one
        /// key, so the loop further down must skip keys that are already present.
        /// </summary>
        private Dictionary<DeviceType, string> fLogoKeys = new Dictionary<DeviceType, string>();

        // Static text labels: sorry not localized, but we don't have any sort of system to allow this yet.
        readonly private string[] kGearNames = new string[6] { "1st", "2nd", "3rd", "4th", "5th", "6th" };
        /// <summary>
        /// Labels for Triple-group spin buttons, looked up by button index. Quad and Single groups
        /// take their labels from kGearNames instead.
        /// </summary>
        readonly private string[] kCylinderNames = new string[2] { "front", "rear" };

        /// <summary>
        /// The constructor builds background and tab-button graphicals from this list.
        /// kQualezaTabIds differs from it by leaving out TabTc and TabQuickShift.
        /// </summary>
        readonly private string[] kAllTabIds = new string[] { "TabMain", "TabMapping", "TabTc", "TabQuickShift", "TabDiagnostics" };
        readonly private string[] kLantelinTabIds = new string[] { "TabMain", "TabMapping", "TabTc", "TabQuickShift", "TabDiagnostics" };
        readonly private string[] kQualezaTabIds = new string[] { "TabMain", "TabMapping", "TabDiagnostics" };

        /// <summary>
        /// Each suffix is appended to a tab id to form a graphical key, e.g. "TabTc" + "Disabled"
        /// gives "TabTcDisabled".
        /// </summary>
        readonly private string[] kTabSuffixes = new string[] { "Active", "Inactive", "Disabled" };

        private string fActiveTabId = "TabMain";

        private double fProgressFraction = -1.0;

		// Map from group type to SpinButtons themselves
        private Dictionary<SpinButtonGroup, List<ASpinButton>> fSpinButtons = new Dictionary<SpinButtonGroup, List<ASpinButton>>();

		// Map from control name (and display id) to display object
        private Dictionary<string, ATextDisplay> fTextDisplays = new Dictionary<string, ATextDisplay>();

		// This is sorted so that we can make sure that the background doesn't overwrite new stuff that predecessors may have put up
        private SortedDictionary<string, AGraphical> fGraphicals = new SortedDictionary<string, AGraphical>();

        /// <summary>
        /// Linear gauges keyed by gauge name; the constructor adds only kGaugeAfr.
        /// </summary>
        private Dictionary<string, ALinearGauge> fGauges = new Dictionary<string, ALinearGauge>();

        private int fLastKnownNumberOfVersionChangesDetected = 0;
        /// <summary>
        /// Used here for registry access: UserCultureName is read at startup, and RpmMarkerValue is
        /// read at startup and written on close.
        /// </summary>
        private clsShared xShared = new clsShared();
        private int rbCurCellRowIndex = 0;
        private int rbCurCellColIndex = 0;
        private bool rbAlertMapChanged = false;
        /// <summary>
        /// Persisted under the registry setting "RpmMarkerValue". It is loaded near the end of the
        /// constructor and saved in MainForm_FormClosing.
        /// </summary>
        private int rbRpmMarkerValue = 0;
        private string rbCurrentTabName = "cmdTab_FuelMap";
        private string rbCurrentSelfMapDispMode = "btnSelfMap_FuelAdd";
        private string rbCurrentTcMode = "btnTC_Default";
        private IContainer components = null;

        /// <summary>
        /// debugDiagnostics only decides whether a separate ADebugTraceForm is opened. Everything
        /// else is built the same way either way.
        /// </summary>
        public MainForm(bool debugDiagnostics)
        {
            // sInstance is assigned before InitializeComponent, so code run from the designer
            // setup can already reach this instance.
            fProgressFraction = 0.0;
            sInstance = this;

            // The brand is Lantelin while everything below is built, so brand-dependent keys such
            // as the tab backgrounds and circular gauges are formed with Lantelin.
            // RefreshBrandingOrModel runs only at the end.
            fCurrentBrandId = kBrandLantelin;

            InitializeComponent();
            // Both timers are left off after the designer code runs, and nothing in this
            // constructor turns them on again.
            statusUpdateTimer.Enabled = false;
            mappingUpdateTimer.Enabled = false;

			// xCulture is created only after InitializeComponent. MainForm_Resize checks it for
			// null so that resizes fired during designer setup stop before
			// rbControlsResizeActivate.
			xCulture = new clsCulture();
	        
            // make sure KEY-VALUE table is properly loaded.
            // if no UserCultureName registry entry is found in HKCU, show the language window first.
            if (xShared.RegistryReadSetting("UserCultureName", "", false).Length == 0)
            {
                // The chosen language comes back in sLanguage but is not used here.
                // InitializeCulture(null) below runs whether or not the dialog was shown.
                string sLanguage = "";
                frmLanguage.ShowDialog(out sLanguage);
            }
            xCulture.InitializeCulture(null);

            // Keeps the designer title in fOriginalFormText before any other code can change Text.
            fOriginalFormText = Text;
            Text = fOriginalFormText;

            // Double buffering makes the form paint off-screen first, which reduces flicker when
            // many graphicals are redrawn.
            DoubleBuffered = true;
			
            // Need to suppress saving while object is under construction.  Otherwise loads edits (on a disable/enable model change msg)
            // before fMap is initialized leading to crashes.
            fSuppressSave = true;
            // The finally block turns fSuppressSave off again even if any step of the build
            // throws.
            try
            {
                AUserFile.Log("Creating DDB session");
                // The DDB session is created first because the connect form, the TC mode object,
                // the map-name length limit and the map itself all take it.
                fDdb = new ADdb(this);

                fConnectForm = new AConnectForm();
                fSplashForm = new frmSplash();

                fRbTcMode = new rbTcMode();
                fRbTcMode.tcDdb = fDdb;
                
                fConnectForm.Visible = false;
                fConnectForm.Ddb = fDdb;

                int xIcon = 0;
                int yIcon = 0;

                // Add name label text box:
                fMapNameTextBox = new TextBox();
                // The map-name box accepts no more characters than the symbol-table entry
                // "m.map1.map_name" is long, so a typed name cannot exceed the stored field.
                fMapNameTextBox.MaxLength = fDdb.SymbolTable.GetMapPosById("m.map1.map_name").Length;
                fMapNameTextBox.BackColor = Color.FromArgb(37, 38, 37);
                fMapNameTextBox.BorderStyle = BorderStyle.FixedSingle;
                fMapNameTextBox.ForeColor = Color.DarkOrange;
                fMapNameTextBox.Parent = this;
                fMapNameTextBox.Location = new Point(xIcon, yIcon);
                fMapNameTextBox.Visible = true;
                // The handler writes into fMap, which is not assigned until further down.
                // fSuppressSave keeps it from running before then.
                fMapNameTextBox.TextChanged += new EventHandler(fMapNameTextBox_TextChanged);
                fMapNameTextBox.GotFocus += new EventHandler(fMapNameTextBox_GotFocus);

                fPopupEditingTextBox = new TextBox();
                fPopupEditingTextBox.Font = new Font("Arial", 14.0f);
                fPopupEditingTextBox.BackColor = Color.FromArgb(205, 238, 239);
                // Unlike the map-name box, which sits directly on the form, the popup editor is
                // placed inside formContentPanel and starts hidden.
                fPopupEditingTextBox.Parent = formContentPanel;
                fPopupEditingTextBox.Location = new Point(xIcon, yIcon);
                fPopupEditingTextBox.Size = new Size(43, 30);
                fPopupEditingTextBox.Visible = false;
                fPopupEditingTextBox.TextAlign = HorizontalAlignment.Center;
                // Pressing Return or Escape in the popup editor closes it through
                // ClosePopupEditingTextBox.
                fPopupEditingTextBox.KeyDown += new KeyEventHandler(fPopupEditingTextBox_KeyDown);

                // Optional debug window:
                if (debugDiagnostics)
                {
                    ADebugTraceForm f = new ADebugTraceForm();
                    // The debug trace form is shown modeless, so construction continues while it
                    // stays open.
                    f.Show();
                }

                // Graphical objects:

                // Maps & mapping:
                fMap = new AMap(fDdb);

                // The filer is built on the map just created, so it must come after fMap.
                fMapFiler = new AMapFiler(fMap);

                // Spin buttons:
                foreach (SpinButtonGroup xButtonGroup in Enum.GetValues(typeof(SpinButtonGroup)))
                {
                    // GetValues lists a group again for each of its other names.
                    if (fSpinButtons.ContainsKey(xButtonGroup)) continue;
                    // Each group gets a list before its buttons are created, in the enum's value
                    // order.
                    fSpinButtons[xButtonGroup] = new List<ASpinButton>();

                    // How many buttons a group has, and where each one sits, come from
                    // GetSpinButtonCount and GetSpinButtonOffset.
                    for (int xIndex = 0; xIndex < GetSpinButtonCount(xButtonGroup); ++xIndex)
                    {
                        // Only Triple-group buttons get the "Blue" style argument; all other
                        // groups pass an empty string.
                        ASpinButton xB = new ASpinButton(this, GetSpinButtonOffset(xButtonGroup, xIndex),
                                                         xButtonGroup, GetText, SetText, xButtonGroup.ToString(), xIndex,
                                                         xButtonGroup == SpinButtonGroup.Triple ? "Blue" : "");

                        
                        
                        fSpinButtons[xButtonGroup].Add(xB);

                        bool pCylinder = (xButtonGroup == SpinButtonGroup.Triple);
                        bool pGear = (xButtonGroup == SpinButtonGroup.Quad);
                        bool pSingleButton = (xButtonGroup == SpinButtonGroup.Single);
                        // Labelled groups get a text display whose text is chosen by index. For
                        // example, Quad index 2 gets "3rd", Triple index 1 gets "rear", and Single
                        // index 0 gets "1st".
                        if (pCylinder || pGear || pSingleButton)
                            {
                            string labelKey = GetSpinButtonLabelKey(xButtonGroup, xIndex);
                            // Dictionary.Add throws on a repeated key, so GetSpinButtonLabelKey
                            // must give a distinct key for every labelled button.
                            fTextDisplays.Add(labelKey, new ATextDisplay(this, new Point(xIcon, yIcon), GraphicFontType.GrayStandardSmall, labelKey, pCylinder ? kCylinderNames[xIndex] : kGearNames[xIndex]));
                        }
                        // Double-clicking a spin button goes to the same EditableTextDoubleClick
                        // handler used by the gear-learn displays.
                        xB.DoubleClick += new ADisplayable.ClickProc(EditableTextDoubleClick);
                    }
                }

                // Tabs:
                Point xTabPosition = new Point(0, 0);

                foreach (string xTabId in kAllTabIds) // These go first, so that other objects can overwrite parts of them...
                {
                    // On Qualeza only the diagnostics background is created; every other brand
                    // gets a background for each tab. The key includes fCurrentBrandId, which was
                    // set to Lantelin before this loop runs.
                    if (!IsQualeza() || kTabDiagnostics == xTabId)
                    {
                        // Background keys join prefix, tab id and brand, e.g. kTabBackgroundPrefix
                        // + "TabMapping" + "Lantelin". Their click handler is null.
                        string xBackgroundKey = kTabBackgroundPrefix + xTabId + fCurrentBrandId;
                        AGraphical xBackground = new AGraphical(this, xTabPosition, xBackgroundKey, null);
                        fGraphicals.Add(xBackgroundKey, xBackground);

                    }
                    // The diagnostics tab gets a background but no Active, Inactive or Disabled
                    // button images.
                    if (kTabDiagnostics == xTabId) continue;// no active,inactive,disabled tabBtns in the diagnostics window

                    foreach (string xTabSuffix in kTabSuffixes)
                    {
                        string xName = xTabId + xTabSuffix;
                        // Every tab-button state image routes clicks to TabClicked, so that
                        // handler must work out which tab and state was hit.
                        AGraphical x = new AGraphical(this, xTabPosition, xName, new ADisplayable.ClickProc(TabClicked));
                        fGraphicals.Add(xName, x);
                    }
                }

                // Some hidden displays that we keep around to access their tooltips table:
                DefineButton(kTabDiagnosticsNormal, kTabDiagnosticsNormal, new Point(xIcon, yIcon), false);
                // Both diagnostics tab images are cast to ATextButton right after DefineButton.
                // The cast throws if DefineButton stored another type under these keys.
                DefineButton(kTabDiagnosticsAlert, kTabDiagnosticsAlert, new Point(xIcon, yIcon), false);
                ((ATextButton)fGraphicals[kTabDiagnosticsNormal]).Text = "";
                ((ATextButton)fGraphicals[kTabDiagnosticsAlert]).Text = "";

                // Main tab stuff:
                DefineButton(kButtonClearPage, kLeftButton, new Point(11, 516), true);
                ((ATextButton)fGraphicals[kButtonClearPage]).Text = "Clear";
                ((ATextButton)fGraphicals["ClearPageDisabled"]).Text = "Clear";

                // The indexer lookups of "ClearPageDisabled" above and "SmoothDisabled" below
                // expect DefineButton to have added those keys already; a missing key throws
                // KeyNotFoundException.
                DefineButton(kButtonSmooth, kLeftButton, new Point(xIcon, yIcon), true);
                ((ATextButton)fGraphicals[kButtonSmooth]).Text = kButtonSmooth;
                ((ATextButton)fGraphicals["SmoothDisabled"]).Text = kButtonSmooth;

                // The Exit button keeps the text DefineButton gives it, since no Text is set here.
                DefineButton(kButtonExit, kLeftButton, new Point(xIcon, yIcon), false);

				DefineButton(kButtonLoadAMap, kMiddleButton, new Point(xIcon, yIcon), true);
                DefineButton(kButtonSaveToDisk, kMiddleButton, new Point(xIcon, yIcon), true);

                // Start, Stop and Retrieve use the left-button image; the Clear button defined
                // next is relabelled "Clear", together with its "ClearAfrDisabled" entry.
                DefineButton(kButtonStart, kLeftButton, new Point(xIcon, yIcon), true);
                DefineButton(kButtonStop, kLeftButton, new Point(xIcon, yIcon), true);
                DefineButton(kButtonRetrieve, kLeftButton, new Point(xIcon, yIcon), true);
                DefineButton(kButtonClearCollection, kLeftButton, new Point(xIcon, yIcon), true);
				((ATextButton)fGraphicals[kButtonClearCollection]).Text = "Clear";
				((ATextButton)fGraphicals["ClearAfrDisabled"]).Text = "Clear";

                // Display-mode and apply/select buttons use the middle-button image.
                DefineButton(kButtonShowAfrs, kMiddleButton, new Point(xIcon, yIcon), false);
                DefineButton(kButtonShowFuelAdds, kMiddleButton, new Point(xIcon, yIcon), false);
                DefineButton(kButtonShowTargets, kMiddleButton, new Point(xIcon, yIcon), false);
                DefineButton(kButtonApplyAll, kMiddleButton, new Point(xIcon, yIcon), true);
                DefineButton(kButtonSelectAll, kMiddleButton, new Point(xIcon, yIcon), true);

                DefineButton(kButtonTrackRpmOn, kButtonTrackRpmOn, new Point(xIcon, yIcon), false);
                DefineButton(kButtonTrackRpmOff, kButtonTrackRpmOff, new Point(xIcon, yIcon), false);
                // Unlike the two tracking buttons above, the TrackRpmX image is a plain graphical
                // with no click handler.
                fGraphicals.Add(kButtonTrackRpmX, new AGraphical(this, new Point(xIcon, yIcon), kButtonTrackRpmX, null));

                DefineButton(kButtonCaptureMinTps, kMiddleButton, new Point(xIcon, yIcon), false);
                DefineButton(kButtonCaptureMaxTps, kMiddleButton, new Point(xIcon, yIcon), false);
                // The calibration button is created like the two capture buttons but with the last
                // DefineButton argument set to true.
                DefineButton(kButtonCaptureCalibrateTps, kMiddleButton, new Point(xIcon, yIcon), true);

				 // Learn gear buttons:
				for (int xIndex = 1; xIndex <= 6; ++xIndex)
				{
                    // Runs for gears 1 to 6, pairing each learn button with an editable text
                    // display, both named from format strings filled with the gear number.
                    string xButtonKey = string.Format(kGearLearnButtonFormat, xIndex);
					DefineButton(xButtonKey, kLeftButton, new Point(xIcon, yIcon), false);

                    string xDisplayKey = string.Format(kGearLearnDisplayFormat, xIndex);
                    // This constructor overload takes GetText and SetText, so the value shown
                    // comes from those callbacks. It is fixed at 45×25 and opens for editing on
                    // double-click.
                    fTextDisplays.Add(xDisplayKey, new ATextDisplay(this, new Point(xIcon, yIcon), GraphicFontType.GrayStandardSmall, GetText, SetText, xDisplayKey));
                    fTextDisplays[xDisplayKey].Size = new Size(45, 25);
                    fTextDisplays[xDisplayKey].DoubleClick += new ADisplayable.ClickProc(EditableTextDoubleClick);
                }

				// Custom logos
				fGraphicals.Add(kLantelinLogo, new AGraphical(this, new Point(xIcon, yIcon), kLantelinLogo, null));

                // The ten device types map onto five logo names: Unknown, Plain, QuickShift2 and
                // QS4 share "Plain"; Qs1 and Qs2 share "Qs"; Qst1 and Qst2 share "Tc".
                fLogoKeys.Add(DeviceType.Unknown, string.Format(kPrileVanLogoTemplate, "Plain"));
                fLogoKeys.Add(DeviceType.Plain, string.Format(kPrileVanLogoTemplate, "Plain"));
                fLogoKeys.Add(DeviceType.Qs1, string.Format(kPrileVanLogoTemplate, "Qs"));
                fLogoKeys.Add(DeviceType.Qst1, string.Format(kPrileVanLogoTemplate, "Tc"));
                fLogoKeys.Add(DeviceType.QuickShift2, string.Format(kPrileVanLogoTemplate, "Plain"));
                fLogoKeys.Add(DeviceType.MX, string.Format(kPrileVanLogoTemplate, "Mx"));
                fLogoKeys.Add(DeviceType.QS4_USB, string.Format(kPrileVanLogoTemplate, "Qs4Usb"));
                fLogoKeys.Add(DeviceType.QS4, string.Format(kPrileVanLogoTemplate, "Plain"));
                fLogoKeys.Add(DeviceType.Qs2, string.Format(kPrileVanLogoTemplate, "Qs"));
                fLogoKeys.Add(DeviceType.Qst2, string.Format(kPrileVanLogoTemplate, "Tc"));


                // The repeated logo keys mean Add alone would throw ArgumentException. The
                // ContainsKey check creates each distinct logo graphical exactly once.
                foreach (string xKey in fLogoKeys.Values)
                {
                    if (!fGraphicals.ContainsKey(xKey)) fGraphicals.Add(xKey, new AGraphical(this, new Point(xIcon, yIcon), xKey, null));
                }

				// Now just stuff that we can leave on top all the time, but moves around or changes depending on a given tab or device:
				
				// Gauges
				fGraphicals.Add(kCircularGauges, new AGraphical(this, new Point(0, 0), kCircularGauges + fCurrentBrandId, null));
				// The linear gauge image name is fixed to the Lantelin one, while the circular
				// gauges on the line above take the current brand id.
				fGraphicals.Add(kLinearGauge, new AGraphical(this, new Point(0, 0), "LinearGaugeLantelin", null));

				// Values:

				fGraphicals.Add(kMapGlossedReadoutBackground, new AGraphical(this, new Point(xIcon, yIcon), "ReflectReadOutQualeza", null));
				// The four readout backgrounds share one image name but are stored under separate
				// keys, so each can be placed on its own.
				fGraphicals.Add(kTargetAfrGlossedReadoutBackground, new AGraphical(this, new Point(xIcon, yIcon), "ReflectReadOutQualeza", null));
				fGraphicals.Add(kAfrGlossedReadoutBackground, new AGraphical(this, new Point(xIcon, yIcon), "ReflectReadOutQualeza", null));
				fGraphicals.Add(kFuelAddGlossedReadoutBackground, new AGraphical(this, new Point(xIcon, yIcon), "ReflectReadOutQualeza", null));

				fGraphicals.Add(kGearBackgroundCircle, new AGraphical(this, new Point(xIcon, yIcon), kGearBackgroundCircle, null));
				fGraphicals.Add(kTpsGaugeHider, new AGraphical(this, new Point(xIcon, yIcon), kTpsGaugeHider, null));

				// Text displays:

				AddTextDisplay(kDisplayMapNameLabel, xIcon, yIcon, 200, 60, IsQualeza() ? GraphicFontType.GrayTitleLargeCondensed : GraphicFontType.GrayStandardSmall);
                // This overload takes the same constant as both key and initial text, so the label
                // shows its key until changed.
                fTextDisplays.Add(kDisplayFuelTrimByGearLabel, new ATextDisplay(this, new Point(xIcon, yIcon), GraphicFontType.GrayStandardSmall, kDisplayFuelTrimByGearLabel, kDisplayFuelTrimByGearLabel));
                fTextDisplays.Add(kDisplayByCylinder, new ATextDisplay(this, new Point(xIcon, yIcon), GraphicFontType.GrayStandardSmall, kDisplayByCylinder, kDisplayByCylinder));
                fTextDisplays.Add(kDisplayTcTrimByGearLabel, new ATextDisplay(this, new Point(xIcon, yIcon), GraphicFontType.GrayStandardSmall, kDisplayTcTrimByGearLabel, kDisplayTcTrimByGearLabel));
				
                // The AFR value and the AFR error value have the same 117×69 size and differ only
                // in gray versus red font.
                AddTextDisplay(kDisplayAfr, xIcon, yIcon, 117, 69, GraphicFontType.GrayLargeCondensed);
				AddTextDisplay(kDisplayAfrError, xIcon, yIcon, 117, 69, GraphicFontType.RedLargeCondensed);
				AddTextDisplay(kDisplayFuelAdd, xIcon, yIcon, 117, 69, GraphicFontType.GrayLargeCondensed);
				AddTextDisplay(kDisplayGear, xIcon, yIcon, 63, 63, GraphicFontType.GrayLargeCondensed);
                fTextDisplays.Add(kDisplayGearPosition, new ATextDisplay(this, new Point(xIcon, yIcon), GraphicFontType.GrayStandardSmall, kDisplayGearPosition, kDisplayGearPosition));
				
				AddTextDisplay(kDisplayMapNum, xIcon, yIcon, 116, 72, GraphicFontType.GrayLargeCondensed);

				AddTextDisplay(kDisplayRpm, xIcon, yIcon, 91, 25, GraphicFontType.GrayMedium);
				AddTextDisplay(kDisplayTps, xIcon, yIcon, 91 , 25, GraphicFontType.GrayMedium);
				AddTextDisplay(kDisplayTcTrimSwitch, xIcon, yIcon, 46, 31, GraphicFontType.GrayMedium);
				
                // TPS, RPM and AFS each get an error/ok display pair of equal size, 216×31, one in
                // red and one in green.
                AddTextDisplay(kDisplayTpsError, xIcon, yIcon, 216 , 31, GraphicFontType.RedStandardCondensed);
                AddTextDisplay(kDisplayTpsOk, xIcon, yIcon, 216, 31, GraphicFontType.GreenStandardCondensed);

				AddTextDisplay(kDisplayRpmError, xIcon, yIcon, 216, 31, GraphicFontType.RedStandardCondensed);
				AddTextDisplay(kDisplayRpmOk, xIcon, yIcon, 216, 31, GraphicFontType.GreenStandardCondensed);
                
                AddTextDisplay(kDisplayAfsError, xIcon, yIcon, 216, 31, GraphicFontType.RedStandardCondensed);
				AddTextDisplay(kDisplayAfsOk, xIcon, yIcon, 216, 31, GraphicFontType.GreenStandardCondensed);

				// These displays are given width and height from xIcon and yIcon, both 0.
				AddTextDisplay(kDisplayTpsCalibrationLabel1, xIcon, yIcon, xIcon, yIcon, GraphicFontType.GrayStandardSmall);
				AddTextDisplay(kDisplayTpsCalibrationLabel2, xIcon, yIcon, xIcon, yIcon, GraphicFontType.GrayStandardSmall);

				AddTextDisplay(kDisplayDiagnosticsLabel1, xIcon, yIcon, xIcon, yIcon, GraphicFontType.GrayStandardSmall);
				AddTextDisplay(kDisplayDiagnosticsLabel2, xIcon, yIcon, xIcon, yIcon, GraphicFontType.GrayStandardSmall);
				AddTextDisplay(kDisplayDiagnosticsLabel3, xIcon, yIcon, xIcon, yIcon, GraphicFontType.GrayStandardSmall);

				AddTextDisplay(kDisplayMinTpsVolts, xIcon, yIcon, xIcon, yIcon, GraphicFontType.GrayStandardSmall);
				AddTextDisplay(kDisplayMaxTpsVolts, xIcon, yIcon, xIcon, yIcon, GraphicFontType.GrayStandardSmall);

				AddTextDisplay(kDisplayAfrLabel, xIcon, yIcon, 116, 20, GraphicFontType.GrayTitleLargeCondensed);
                AddTextDisplay(kDisplayFuelAddLabel, xIcon, yIcon, 116, 20, GraphicFontType.GrayTitleLargeCondensed);
				AddTextDisplay(kDisplayTargetAfrTopLabel, xIcon, yIcon, 0, 0, GraphicFontType.GrayTitleLargeCondensed);
                AddTextDisplay(kDisplayTargetAfrBottomLabel, xIcon, yIcon, 0, 0, GraphicFontType.GrayTitleLargeCondensed);
				AddTextDisplay(kDisplayTargetAfrValueLabel, xIcon, yIcon, 117, 69, GraphicFontType.GrayLargeCondensed);
				AddTextDisplay(kDisplayCurrentGridView, xIcon, yIcon, 0, 0, GraphicFontType.GrayTitleLargeCondensed);

                fTextDisplays.Add(kCutTimeByGear, new ATextDisplay(this, new Point(xIcon, yIcon), GraphicFontType.GrayStandardSmall, kCutTimeByGear, kCutTimeByGear));
                fTextDisplays.Add(kShiftPoint, new ATextDisplay(this, new Point(xIcon, yIcon), GraphicFontType.GrayStandardSmall, kShiftPoint, kShiftPoint));

                fTextDisplays.Add(kGearPositionCalibration, new ATextDisplay(this, new Point(xIcon, yIcon), GraphicFontType.GrayStandardSmall, kGearPositionCalibration, kGearPositionCalibration));

				// Diagnostics text:

				fGraphicals.Add(kDiagnosticsBox1, new AGraphical(this, new Point(xIcon, yIcon), kDiagnosticsBoxImage, null));
				fGraphicals.Add(kDiagnosticsBox2, new AGraphical(this, new Point(xIcon, yIcon), kDiagnosticsBoxImage, null));
				fGraphicals.Add(kDiagnosticsBox3, new AGraphical(this, new Point(xIcon, yIcon), kDiagnosticsBoxImage, null));

				// The three diagnostics text displays start at zero size.
				AddTextDisplay(kDisplayDiagnosticsBikeSummary, xIcon, yIcon, 0, 0, GraphicFontType.GrayStandardSmall);
				AddTextDisplay(kDisplayDiagnosticsSerialNumber, xIcon, yIcon, 0, 0, GraphicFontType.GrayStandardSmall);
				AddTextDisplay(kDisplayDiagnosticsVersionInfo, xIcon, yIcon, 0, 0, GraphicFontType.GrayStandardSmall);
                // Runs for x = 1 to 5, giving five shift labels, e.g. the format filled with 1 and
                // 2, up to 5 and 6.
                for (int x = 1; x < 6; x++)
                {
                    string xShiftLabel = string.Format(kGearShiftLabelFormat, x, x + 1);
                    fTextDisplays.Add(xShiftLabel, new ATextDisplay(this, new Point(xIcon, yIcon), GraphicFontType.GrayStandardSmall, xShiftLabel, xShiftLabel));
                }

                // Gauges:
                fGauges.Add(kGaugeAfr, new ALinearGauge(this, xIcon, yIcon, 38, 300, kGaugeAfr, ALinearGauge.GaugeType.Afr));
                
                // Overlays:
                fDisabledAfrLinearGaugeMask = new AGraphical(this, new Point(0, 0), kDisabledAfrLinearGaugeMask, null);

                // Fuel map grid 2 section edit form:

                fAdjustSelectedCellsForm = new AGridEditForm(new AGridEditForm.ChangeMadeCallback(GridEditFormChanged), new AGridEditForm.PerformSmoothCallback(GridEditPerformSmoothCallback));
                // Making the main form the owner keeps the edit form tied to it, as WinForms owned
                // forms minimize and close with their owner.
                fAdjustSelectedCellsForm.Owner = this;
                fAdjustSelectedCellsForm.Visible = false;
                // The grid edit form is given the same culture object the main form uses.
                fAdjustSelectedCellsForm.Gauge_Culture = xCulture;


				// Tab loading screen:
				fGraphicals.Add(kTabLoadingScreen, new AGraphical(this, new Point(0, 0), kTabLoadingScreen, null));
				// The loading-screen image and its red text display are both placed at the origin.
				AddTextDisplay(kTabLoadingScreenText, 0, 0, 0, 0, GraphicFontType.RedLargeCondensed);

                Width = 1024;
                Height = 728;
                WindowState = FormWindowState.Maximized;
                // Size is set, then maximized, then the resize handler is called directly.
                // xCulture exists by now, so the call goes all the way through
                // rbControlsResizeActivate.
                MainForm_Resize(this, null);

                // The stored string must parse as a 16-bit integer; Convert.ToInt16 throws on
                // non-numeric text or values outside its range. With no setting it defaults to
                // "0".
                rbRpmMarkerValue = Convert.ToInt16(xShared.RegistryReadSetting("RpmMarkerValue", "0", false));

                EvteRio.Windows.iGridLib.iGrid[] grids = { largeGrid, smallGrid };

                // Both grids share the same four handlers, so each handler must use its sender or
                // another check to tell them apart.
                foreach (EvteRio.Windows.iGridLib.iGrid grid in grids)
                {
				    grid.SelectionChanged += new System.EventHandler(GridSelectionChanged);
                    grid.AfterCommitEdit += new EvteRio.Windows.iGridLib.iGAfterCommitEditEventHandler(GridContentChanged);
                    grid.KeyDown += new System.Windows.Forms.KeyEventHandler(GridKeyDown);
				    grid.KeyUp += new System.Windows.Forms.KeyEventHandler(GridKeyUp);
                }

				// The large grid takes its background colour from the fuel-map panel.
				largeGrid.BackColor = panFuelMap.BackColor;
                // May as well get the text for the tips ready to go...
                DefineTipTexts();

                // Branding and model refresh runs last, after every graphical, display and gauge
                // it may adjust has been created.
                RefreshBrandingOrModel();

            }
            finally
            {
                // Saving is allowed again only here, once fMap exists.
                fSuppressSave = false;
            }
        }

        private void fMapNameTextBox_GotFocus(object sender, EventArgs e)
        {
            // Putting focus on the map-name box closes any open popup editor.
            ClosePopupEditingTextBox();
        }
        
        private void fPopupEditingTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode || Keys.Escape == e.KeyCode)
            {
                ClosePopupEditingTextBox();
            }
        }

        private void fMapNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // During construction or any other suppressed period, typing into the map-name box
            // does not change fMap.MapName.
            if (!fSuppressSave) { fMap.MapName = fMapNameTextBox.Text; }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            MinimizeBox = true;
            MaximizeBox = true;

            // 1024×768 is the fallback size. If the Lantelin main-tab background exists, its size
            // is used instead.
            Size backSize = new Size(1024, 768);

            // Try to do something with the program context, so we can position things correctly...
            if (fGraphicals.ContainsKey("_BackgroundTabMainLantelin"))
            {
                backSize = fGraphicals["_BackgroundTabMainLantelin"].Size;
            }

            formContentPanel.Size = backSize;

            // The panel is centred on the form, 25 pixels above centre. For example, a form 1280
            // wide and 800 high with a 1024×768 panel gives Left = 640 − 512 = 128 and Top = 400 −
            // 384 − 25 = −9.
            formContentPanel.Left = Width / 2 - formContentPanel.Width / 2;
            formContentPanel.Top = Height / 2 - formContentPanel.Height / 2 - 25;
            // Mono's auto-scaling resizes the form inside InitializeComponent, before xCulture exists.
            if (null == xCulture) return;
            rbControlsResizeActivate();
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Stores the pointer position and left-button state, then hit-tests every displayable
            // against them.
            fMousePos = new Point(e.X, e.Y);
            fMouseDown = ((e.Button & MouseButtons.Left) != 0);
            DoForAllDisplayable(new DisplayableProc(HitTestDisplayable));
        }

        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            // A click anywhere on the form first closes the popup editor, then runs the same
            // hit-test as a move.
            ClosePopupEditingTextBox();
            MainForm_MouseMove(sender, e);
        }

        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            MainForm_MouseMove(sender, e);
        }

        private void MainForm_MouseDblClick(object sender, MouseEventArgs e)
        {
            // The double-click flag is true only during this one hit-test pass; the finally block
            // clears it even if hit-testing throws.
            fIsDoubleClicked = true;
            try
            {
                MainForm_MouseMove(sender, e);
            }
            finally
            {
                fIsDoubleClicked = false;
            }
        }
        
        private void MainForm_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the form sends a position of (0,0) with no buttons, so fMouseDown becomes
            // false and the hit-test runs with that state.
            MainForm_MouseMove(sender, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This always saves whatever is in the buffer, whether it's a normal exit or race alert close:
            fMap.SaveLastAfrTargetValues(null);
            // AFR targets and grid edits are saved before closing, and then the RPM marker is
            // written back to the registry it was read from.
            SaveCurrentGridEdits(); // Always in the buffer, so always saved upon closing... keep this here for now
            xShared.RegistrySaveSetting("RpmMarkerValue", rbRpmMarkerValue.ToString(), false);
        }

        private void fContextMenuCopyGrid_Click(object sender, EventArgs e)
        {
           
            EvteRio.Windows.iGridLib.iGrid grid = largeGrid;

            // Nothing is copied when the large grid is read-only or hidden.
            if (grid.ReadOnly || !grid.Visible) return;

            StringBuilder clipCopy = new StringBuilder();
            string lineSeparator = "";
            // Cells are joined with tabs and rows with newlines, with no trailing separator. A 2×2
            // grid holding a, b, c, d becomes "a\tb\nc\td".
            for (int row = 0; row < grid.Rows.Count; row++)
            {
                clipCopy.Append(lineSeparator);
                string colSeparator = "";
                for (int col = 0; col < grid.Cols.Count; col++)
                {
                    clipCopy.Append(colSeparator + grid.Cells[row, col].Text);
                    colSeparator = "\t";
                }
                lineSeparator = "\n";
            }
            Clipboard.SetText(clipCopy.ToString());
        }
    }
}
