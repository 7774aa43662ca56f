/*
 * Shared Windows Forms helpers: clsCulture picks a language description and sizes the generic
 * fonts, and clsShared holds registry value names, a process-wide culture object and tooltip
 * switch, control-name tooltips, numeric text-box key handling tied to a gTrackBar, layout math,
 * browser launch, an update check, registry access and an OS description. Tooltip text goes from a
 * control name through fAppCulture's TranslateToolTip to ATipForm.ShowTip. Spin text boxes rely on
 * rbSpinButtonKeyPress to filter characters and to call rbSpinButtonParse on Enter or Tab, which
 * writes a clamped value back to the track bar. rbSpinButtonKeyUp steps that same track bar from
 * arrow and page keys. ADoubleBufPanel is a Panel with double buffering switched on.
 */
#region Using directives

using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace TorvaRia
{
    public partial class clsCulture
    {
        #region Globals (Shadow Private Members for Property Bool variables)

        /// <summary>
        /// Current culture name that GetCultureDescFromID switches on; while it stays empty no case
        /// matches, so the English description is returned.
        /// </summary>
        private string fUserCultureName = "";
        private string fUserCultureDisplay = "";
        private int fUserCultureLCID = 1;
        private bool fUserCultureIsArabic = false;
        /// <summary>
        /// Default main form size in pixels.
        /// </summary>
        private int fMainFormWidth = 1024;
        private int fMainFormHeight = 720;
        private bool fUserCultureIsHindi = false;

		//INCLUDE THIS FOR SHARED DATA FUNCTIONS
		private clsShared xShared = new clsShared();
		//******************************

        #endregion

        #region Culture Control
        #region GetCultureDescFromID

        public string GetCultureDescFromID()
        {
            // Maps the culture name to its display description by exact, case-sensitive string
            // match.
            switch (fUserCultureName)
            {
                case (languageItalian):
                    return languageItalianDesc;

                case (languageSpanish):
                    return languageSpanishDesc;

                case (languageFrench):
                    return languageFrenchDesc;

                case (languageGerman):
                    return languageGermanDesc;

                // Arabic and Hindi are matched on the literal names "ar" and "hi" rather than on
                // named constants like the other languages.
                case ("ar"):
                    return languageArabicDesc;

                case (languagePortuguese):
                    return languagePortugueseDesc;

                case (languageGreek):
                    return languageGreekDesc;

                case (languagePolish):
                    return languagePolishDesc;

                case (languageTurkish):
                    return languageTurkishDesc;

                case (languageRomanian):
                    return languageRomanianDesc;

                case (languageRussian):
                    return languageRussianDesc;

                case (languageIndonesian):
                    return languageIndonesianDesc;

                case ("hi"):
                    return languageHindiDesc;

                case (languageJapanese):
                    return languageJapaneseDesc;

                // Any name not listed above, including an empty one, gets the English description.
                default:
                    return languageEnglishDesc;
            }
        }

        #endregion
        #endregion
        #region GetCultureInfo

        /// <summary>
        /// Sizes both generic fonts from the form height alone and enlarges them for Arabic or
        /// Hindi. For a height of 720, the subject size is (int)(720 * 0.013) = 9, or (int)(9 *
        /// 1.6) = 14 when enlarged; the body size is (int)(720 * 0.011) = 7, or (int)(7 * 1.5) =
        /// 10. Each cast truncates, so the enlargement is applied to an already rounded-down size.
        /// </summary>
        public void SetGlobalFont(int mainformWidth, int mainformHeight)
        {
            //SUBJECT FONT, ENLARGED FOR ARABIC AND HINDI
            int fsize = (int)(mainformHeight * 0.013);
            if (UserCultureIsArabic || UserCultureIsHindi)
                fsize = (int)(fsize * 1.6);
            // A new Font object is built on every call and replaces the previous one.
            fontGenericSubject = new Font("Florencesans Black", fsize, FontStyle.Regular);

            //BODY FONT, ENLARGED FOR ARABIC AND HINDI
            fsize = (int)(mainformHeight * 0.011);
            if (UserCultureIsArabic || UserCultureIsHindi)
                fsize = (int)(fsize * 1.5);
            // Body font uses the same face as the subject font, only the size differs.
            fontGenericBody = new Font("Florencesans Black", fsize, FontStyle.Regular);
        }
        #endregion
    }

    internal class clsShared
    {
		#region Shared Constants

		/// <summary>
		/// Registry subkey under HKEY_CURRENT_USER used by the registry helpers when
		/// tmpFromAppVersion is false; the constants below are value names stored under it.
		/// </summary>
		public const string kRegKeyAppRoot = @"Software\Lantelin\Z-Mapper";
        public const string kRegKeyRpmMarkerValue = "RpmMarkerValue";
		public const string kRegKeyUserCultureName = "UserCultureName";
		public const string kRegKeyAskBeforeOverwrite = "AskBeforeOverwrite";
		public const string kRegKeyConfirmGear = "ConfirmGear";
		public const string kRegKeyOfflineType = "OfflineType";
        public const string kRegKeyHideToolTips = "HideToolTips";
		
		#endregion

		#region Access variables

        /// <summary>
        /// One culture object shared by every clsShared instance; tooltip translation reads it, so
        /// replacing it through AppCulture changes the language of all later tooltips.
        /// </summary>
        private static clsCulture fAppCulture = new clsCulture();
		public static clsCulture AppCulture
		{
			get{ return fAppCulture; }
			set{ fAppCulture = value; }
		}

        /// <summary>
        /// Process-wide switch checked first by rbShowToolTip; when true no tooltip is shown for
        /// any control.
        /// </summary>
        private static bool fSettHideToolTips = false;
        public static bool rbSettHideToolTips
        {
            get { return fSettHideToolTips; }
            set { fSettHideToolTips = value; }
        }
		
        #endregion

		#region Show ToolTip

		/// <summary>
		/// Shows a translated tooltip for a control identified by its Name at point pt on mainForm.
		/// Each known name maps to a fixed English sentence that TranslateToolTip turns into the
		/// user's language; names that are not listed show nothing.
		/// </summary>
		public void rbShowToolTip(System.Windows.Forms.Form mainForm, Point pt, string objectName)
        {
            if (fSettHideToolTips) return;

            string toolTipCaption = "";
            // Several control names can share one caption by stacking case labels, as the AFR and
            // fuel label groups do.
            switch (objectName)
            {
                case "btnFooterLoad":
                    toolTipCaption = fAppCulture.TranslateToolTip("Load saved map from your computer.").ToString();
                    break;
                case "btnFooterSave":
                    toolTipCaption = fAppCulture.TranslateToolTip("Save current map to your computer.").ToString();
                    break;
                case "btnFooterClear":
                    toolTipCaption = fAppCulture.TranslateToolTip("Clear all map values.").ToString();
                    break;
                case "btnFooterExit":
                    toolTipCaption = fAppCulture.TranslateToolTip("Exit Program.").ToString();
                    break;
                /////////////////////////////////////////
                case "lblFuelAdjust_Value":
                    toolTipCaption = fAppCulture.TranslateToolTip("Fuel Adjustment at current operating point, as referenced from the Fuel Map.").ToString();
                    break;
                case "picAFR":
                case "lblAFR":
                    toolTipCaption = fAppCulture.TranslateToolTip("Current Air/Fuel Ratio as read by Z-AFM sensor.").ToString();
                    break;
                case "picTrack":
                    toolTipCaption = fAppCulture.TranslateToolTip("Enable/Disable RPM vs. Throttle tracking.").ToString();
                    break;
                case "lblRPM":
                    toolTipCaption = fAppCulture.TranslateToolTip("Current Motor RPM.").ToString();
                    break;
                case "lblTPS":
                    toolTipCaption = fAppCulture.TranslateToolTip("Current throttle plate position.").ToString();
                    break;
                case "cmdTab_Diagnostics":
                    toolTipCaption = fAppCulture.TranslateToolTip("Open Diagnostics and Calibration Window.").ToString();
                    break;
                case "btnDiag_TPS_Closed":
                    toolTipCaption = fAppCulture.TranslateToolTip("Close the throttle and confirm the Diagnostics label displays TPS = OK.").ToString();
                    break;
                case "btnDiag_TPS_Open":
                    toolTipCaption = fAppCulture.TranslateToolTip("Open the throttle all the way and confirm the Diagnostics label displays TPS = OK.").ToString(); 
                    break;
                case "btnDiag_TPS_Save":
                    toolTipCaption = fAppCulture.TranslateToolTip("After the throttle Closed/Open procedure using the buttons above, Save calibration.").ToString(); 
                    break;
                case "btnDiag_Gear_Learn":
                    toolTipCaption = fAppCulture.TranslateToolTip("Reads your bike gears sensors positions and Calibrates this device.").ToString(); 
                    break;
                case "lblSelfMap_TargetAfrValue":
                    toolTipCaption = fAppCulture.TranslateToolTip("Target AFR at current operating point, as referenced from the Target AFR Map.").ToString(); 
                    break;
                case "lblTC_SwitchPos":
                    toolTipCaption = fAppCulture.TranslateToolTip("Global TC adjustment from TC Adjust Switch.").ToString(); 
                    break;
                case "btnSelfMap_Start":
                    toolTipCaption = fAppCulture.TranslateToolTip("Begin Data Collection Session.").ToString(); 
                    break;
                case "btnSelfMap_Stop":
                    toolTipCaption = fAppCulture.TranslateToolTip("Stop Data Collection Session.").ToString(); 
                    break;
                case "btnSelfMap_Apply":
                    toolTipCaption = fAppCulture.TranslateToolTip("Apply Suggested Fuel Adjustments to current Fuel Map.").ToString(); 
                    break;
                case "btnFooterSelect":
                    toolTipCaption = fAppCulture.TranslateToolTip("Select entire map.").ToString(); 
                    break;
                case "btnSelfMap_AFR":
                    toolTipCaption = fAppCulture.TranslateToolTip("Display recorded Air/Fuel Ratios.").ToString(); 
                    break;
                case "btnSelfMap_FuelAdd":
                    toolTipCaption = fAppCulture.TranslateToolTip("Show the calculated fuel adjustments needed to realize target AFRs.").ToString();
                    break;
                case "btnSelfMap_TargetAfr":
                    toolTipCaption = fAppCulture.TranslateToolTip("Display Target Air/Fuel Ratio Map.").ToString(); 
                    break;
                case "btnSelfMap_Retrieve":
                    toolTipCaption = fAppCulture.TranslateToolTip("End Data Collection Session and Display Data.").ToString(); 
                    break;
                case "lblFuel_Cylinder":
                case "lblFuel_Front":
                case "lblFuel_Rear":
                    toolTipCaption = fAppCulture.TranslateToolTip("Gear dependent fuel adjustment.").ToString();
                    break;
                case "lblDiag_ZAFM_Value":
                    toolTipCaption = fAppCulture.TranslateToolTip("Status of Z-AFM Module.").ToString();
                    break;
                case "lblQS_Gear_desc":
                    toolTipCaption = fAppCulture.TranslateToolTip("Length of spark cut time per gear shift.").ToString();
                    break;
                case "lblTC_Mode_Default":
                    toolTipCaption = fAppCulture.TranslateToolTip("Base Traction Control Parameters.").ToString();
                    break;
                case "lblTC_Mode_Expert":
                    toolTipCaption = fAppCulture.TranslateToolTip("Traction Control Parameters for Expert Riders.").ToString();
                    break;
                case "lblTC_Gear_desc":
                    toolTipCaption = fAppCulture.TranslateToolTip("Gear dependent TC adjustment.").ToString();
                    break;
                case "cmdTab_Settings":
                    toolTipCaption = fAppCulture.TranslateToolTip("Settings").ToString();
                    break;
                case "picTwitter":
                    toolTipCaption = fAppCulture.TranslateToolTip("Lantelin shared fuel maps database website.").ToString();
                    break;
                /////////////////////////////////////////

                default:
                    // Unlisted control names leave without calling ShowTip.
                    return;
            }

            // Guards against an empty translation, so ShowTip is only called with real text.
            if (toolTipCaption.Length > 0)
            {
                ATipForm.ShowTip(mainForm, pt, toolTipCaption);
            }

        }

		#endregion

        #region OS Version
        /// <summary>
        /// Cache field only; it is overwritten on every read of rbOS, so the OS is queried again
        /// each time.
        /// </summary>
        private static string fOS;
        public static String rbOS
        {
            get
            {
                // getOSInfo returns an empty string when the platform or version is not one it
                // recognises.
                fOS = getOSInfo();
                return fOS;
            }
        }

        public static bool rbOSisXP
        {
            get
            {
                // Tests for "XP" anywhere after the first character; getOSInfo output starts with
                // "Windows ", so a match lands at index 8.
                if (rbOS.IndexOf("XP") > 0) {
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        #endregion

		#region Utilities

		/// <summary>
		/// Offsets a point given relative to a parent by the parent's own position; for example
		/// child (10, 20) inside parent (100, 50) gives (110, 70).
		/// </summary>
		public Point rbChildPointToScreen(Point ptChild, Point ptParent)
		{
			return new Point(ptChild.X + ptParent.X, ptChild.Y + ptParent.Y);
		}

        /// <summary>
        /// KeyPress handler for a numeric text box paired with a gTrackBar. It accepts digits,
        /// control keys and a single '.', ',' or '-'; a comma is never inserted itself but becomes
        /// a '.' when none is present yet; Enter or Tab commits the text to the track bar; Escape
        /// restores the track bar's value.
        /// </summary>
        public void rbSpinButtonKeyPress(TextBox txtBox, gTrackBar.gTrackBar tBox, KeyPressEventArgs e)
        {
            // Setting Handled only stops the character from being inserted; the checks below still
            // run for the same key.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if ((e.KeyChar == '.') && (txtBox.Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
            // only allow one comma
            if ((e.KeyChar == ',') && (txtBox.Text.IndexOf(',') > -1))
            {
                e.Handled = true;
            }
            // only allow one minus
            if ((e.KeyChar == '-') && (txtBox.Text.IndexOf('-') > -1))
            {
                e.Handled = true;
            }
            // comma is a decimal point, but only if there isn't one there already
            if (e.KeyChar == ',')
            {
                // The comma is always suppressed, so the text can hold a '.' but never a ','.
                e.Handled = true;
                if (txtBox.Text.IndexOf('.') < 0) txtBox.AppendText(".");
            }

            //UPDATE VALUE, REMOVE EXTRA WHITESPACE AND LEADING ZEROES, SELECT CONTENTS
            if (e.KeyChar == '\r' || e.KeyChar == '\t')     //Enter, Tab
            {
                // Commits the typed text: rbSpinButtonParse rounds and clamps it, rewrites the
                // box, and the result becomes the track bar value. The text is then fully selected
                // so the next keystroke replaces it.
                tBox.Value = rbSpinButtonParse(txtBox, tBox);
                txtBox.Select(0, txtBox.TextLength);
            }

            //REVERT TO PREVIOUS VALUE
            if (e.KeyChar == (char)Keys.Escape)
            {
                // Restores the display from the track bar. Boxes whose Name starts with "txtTC_"
                // show "OFF" when the value equals MinValue; Substring(0, 6) requires every Name
                // passed here to be at least six characters long.
                txtBox.Text = (txtBox.Name.Substring(0, 6) == "txtTC_" ? (tBox.Value == tBox.MinValue ? "OFF" : tBox.Value.ToString()) : tBox.Value.ToString());
                tBox.Focus();
            }
        }

        /// <summary>
        /// Same character filtering as rbSpinButtonKeyPress for a text box with no track bar; Enter
        /// and Tab only select the contents and no value is parsed.
        /// </summary>
        public void rbNumericTxtKeyPress(TextBox txtBox, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if ((e.KeyChar == '.') && (txtBox.Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
            // only allow one comma
            if ((e.KeyChar == ',') && (txtBox.Text.IndexOf(',') > -1))
            {
                e.Handled = true;
            }
            // only allow one minus
            if ((e.KeyChar == '-') && (txtBox.Text.IndexOf('-') > -1))
            {
                e.Handled = true;
            }
            // comma is a decimal point, but only if there isn't one there already
            if (e.KeyChar == ',')
            {
                e.Handled = true;
                if (txtBox.Text.IndexOf('.') < 0) txtBox.AppendText(".");
            }

            //SELECT CONTENTS
            if (e.KeyChar == '\r' || e.KeyChar == '\t')     //Enter, Tab
            {
                txtBox.Select(0, txtBox.TextLength);
            }
        }

		/// <summary>
		/// KeyUp handler that steps the paired gTrackBar by ChangeSmall, or moves focus on Left and
		/// Right.
		/// </summary>
		public void rbSpinButtonKeyUp(TextBox txtBox, gTrackBar.gTrackBar tBox, KeyEventArgs e)
		{
			int direction = 0;
            if (Keys.Next == e.KeyCode || Keys.Prior == e.KeyCode)  //PgUp/PgDn - change by ChangeSmall
            {
                // Keys.Next is Page Down and steps down, Keys.Prior is Page Up and steps up, using
                // the same ChangeSmall step as the arrow keys.
                direction = (Keys.Next == e.KeyCode ? -1 : 1);
                tBox.Value += (tBox.ChangeSmall * direction);
                txtBox.Select(0, txtBox.TextLength);
            }
            else if (Keys.Down == e.KeyCode || Keys.Up == e.KeyCode) //Up/Down - change by ChangeSmall
			{
                direction = (Keys.Down == e.KeyCode ? -1 : 1);
                tBox.Value += (tBox.ChangeSmall * direction); 
				txtBox.Select(0, txtBox.TextLength);
			}
            else if (Keys.Right == e.KeyCode) //Right
            {
                // In SendKeys syntax "{TAB}" moves to the next control, and the "+" prefix below
                // adds Shift to move back.
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (Keys.Left == e.KeyCode) //Left
            {
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
		}

        /// <summary>
        /// Turns the box text into an integer within the track bar's range and writes it back to
        /// the box. For example "12.6" with a range of 0 to 10 rounds to 13, is clamped to 10 and
        /// displayed as "10". Empty or non-numeric text returns 0 at once, without clamping and
        /// without changing the box.
        /// </summary>
        public int rbSpinButtonParse(TextBox objTxt, gTrackBar.gTrackBar tBox)
        {
            double chk;
            int setVal = 0;

            //WE MIGHT HAVE A NUMERIC VALUE TO USE
            if (objTxt.Text.Length > 0)
            {
                if (IsNumeric(objTxt.Text))
                {
                    chk = Convert.ToDouble(objTxt.Text);
                    // Math.Round uses banker's rounding here, so 12.5 becomes 12 and 13.5 becomes
                    // 14.
                    setVal = (int)Math.Round(chk);
                }
                else return 0;
            }
            else return 0;

            // Upper limit is checked before the lower one; if MinValue exceeded MaxValue the
            // result would end at MinValue.
            if (setVal > tBox.MaxValue) setVal = tBox.MaxValue; //If user tried larger value, revert to maximum
            if (setVal < tBox.MinValue) setVal = tBox.MinValue; //If user tried smaller value, revert to minimum
            objTxt.Text = Convert.ToString(setVal);             //Convert back to string for display

            return (setVal);
        }

        public bool IsNumeric(string stringToTest)
        {
            int retNum;
            float retFloat;
            decimal retDec;

            return (int.TryParse(stringToTest, out retNum) ||
                    float.TryParse(stringToTest, out retFloat) ||
                    decimal.TryParse(stringToTest, out retDec));
        }

        //WINDOW CENTER FUNCTIONS
        public int rbGetLocationCenter(int targetWidthOrHeight, int sourceLeftOrTop, int sourceWidthOrHeight)
        {
            // Returns the left or top position that centres a target inside a source. For a
            // 200-wide target in a source at left 100 and 800 wide: 100 + 400 - 100 = 400. Integer
            // division drops any odd pixel.
            return sourceLeftOrTop + (sourceWidthOrHeight / 2) - (targetWidthOrHeight / 2);
        }

        /// <summary>
        /// Opens a URL or file through Process.Start and reports failures in a message box instead
        /// of throwing.
        /// </summary>
        public void rbLaunchBrowser(string sURL)
        {
            try
            {
                System.Diagnostics.Process.Start(sURL);
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                // Only this one Win32 error code is reported; a Win32Exception with any other code
                // is dropped without a message.
                if (noBrowser.ErrorCode == -2147467259)
                    System.Windows.Forms.MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                System.Windows.Forms.MessageBox.Show(other.Message);
            }
        }

        /// <summary>
        /// Returns true only when a newer version is published and the user answers Yes; every
        /// other outcome, including any network or parse exception, returns false.
        /// </summary>
        public bool rbCheckForUpdate()
        {
            try
            {
                System.Net.WebClient wc = new System.Net.WebClient();
                // The response is expected to be a bare version string; Trim removes surrounding
                // whitespace and newlines before parsing.
                string strRemVer = wc.DownloadString("http://lantelin.example/ver.php").Trim();
                // Version requires two to four numeric parts; anything else throws and is caught
                // below as false.
                Version remVer = new Version(strRemVer);
                Version curVer = Assembly.GetExecutingAssembly().GetName().Version;
                // CompareTo is negative only when the running assembly's version is lower than the
                // published one.
                if (curVer.CompareTo(remVer) < 0)
                {
                    // A separate culture object is created and initialised here for translating
                    // the prompt, instead of using the shared fAppCulture.
                    clsCulture xcls = new clsCulture();
                    xcls.InitializeCulture(null);
					string strMsg = xcls.TranslateMessageBox("A newer version of the Z-Fi Mapper is available for download. Do you want to download it now?\n\nThe program will close.");
                    string strTitle = xcls.TranslateMessageBox("New Version Available");

                    if (System.Windows.Forms.DialogResult.Yes ==
                        System.Windows.Forms.MessageBox.Show(strMsg, strTitle,
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        // Opens the download page; the prompt has already told the user the
                        // program will close.
                        System.Diagnostics.Process.Start("http://lantelin.example/index.php/software");
                        return true;
                    }

                }
                return false;
            }
            catch { return false; }
        }

		#endregion

        #region Registry Create/Retrieve
        /// <summary>
        /// Stores a string value either under the version-specific user key from
        /// Application.UserAppDataRegistry or under the fixed kRegKeyAppRoot key, which stays the
        /// same across versions.
        /// </summary>
        public void RegistrySaveSetting(string tmpKey, string tmpValue, bool tmpFromAppVersion)
        {
            if (tmpFromAppVersion)
            {
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue(tmpKey, tmpValue);
            }
            else
            {
                // CreateSubKey opens the key or creates it when absent, so the first save works on
                // a fresh profile.
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(kRegKeyAppRoot);
                rk.SetValue(tmpKey, tmpValue);
            }
        }

        public String RegistryReadSetting(String tmpKey, String tmpDefault, bool tmpFromAppVersion)
        {
            if (tmpFromAppVersion)
            {
                // Returns tmpDefault when the value is absent; a stored value that is not a string
                // would fail this cast.
                return (String)System.Windows.Forms.Application.UserAppDataRegistry.GetValue(tmpKey, tmpDefault);
            }
            else
            {
                // Reading also creates the key when it does not exist yet.
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(kRegKeyAppRoot);
                return (String)rk.GetValue(tmpKey, tmpDefault);
            }
        }
        #endregion

        #region Utility
        //get the computers architecture (32 or 64 bit)
        private static int getOSArchitecture()
        {
            // Reads the processor architecture from the environment.
            string pa =
                Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            // A missing value, or one starting with "x86" in any letter case (only the first three
            // characters are compared), counts as 32-bit; anything else counts as 64-bit.
            return ((String.IsNullOrEmpty(pa) ||
                String.Compare(pa, 0, "x86", 0, 3, true) == 0) ? 32 : 64);
        }

        //get detailed computer information for end user (name + service pack + bits).  supports NT and 9x families
        private static string getOSInfo()
        {
            //Get Operating system information.
            OperatingSystem os = Environment.OSVersion;

            //Get version information about the os.
            Version vs = os.Version;

            //Variable to hold our return value
            string operatingSystem = "";

            // Win32Windows is the pre-NT family, told apart by the minor version number.
            if (os.Platform == PlatformID.Win32Windows)
            {
                //This is a pre-NT version of Windows
                switch (vs.Minor)
                {
                    case 0: operatingSystem = "95"; break;
                    case 10:
                        if (vs.Revision.ToString() == "2222A")
                            operatingSystem = "98SE";
                        else
                            operatingSystem = "98";
                        break;
                    case 90: operatingSystem = "Me"; break;
                    default: break;
                }
            }
            else if (os.Platform == PlatformID.Win32NT)
            {
                // NT family versions are mapped by major and minor number; a major version not
                // listed leaves the name empty.
                switch (vs.Major)
                {
                    case 3: operatingSystem = "NT 3.51"; break;
                    case 4: operatingSystem = "NT 4.0"; break;
                    case 5:
                        if (vs.Minor == 0)
                            operatingSystem = "2000";
                        else
                            operatingSystem = "XP";
                        break;
                    case 6:
                        if (vs.Minor == 0)
                            operatingSystem = "Vista";
                        else
                            operatingSystem = "7";
                        break;
                }
            }
            //Make sure we actually got something in our OS check
            //We don't want to just return " Service Pack 2" or " 32-bit"
            //That information is useless without the OS version.
            if (operatingSystem != "")
            {
                //Got something.  Let's prepend "Windows" and get more info.
                operatingSystem = "Windows " + operatingSystem;
                //See if there's a service pack installed.
                if (os.ServicePack != "")
                {
                    //Append it to the OS name.  i.e. "Windows XP Service Pack 3"
                    operatingSystem = operatingSystem + " " + os.ServicePack;
                }
                //Append the OS architecture.  i.e. "Windows XP Service Pack 3 32-bit"
                operatingSystem = operatingSystem + " " + getOSArchitecture().ToString() + "-bit";
            }
            //Return the information we've gathered.
            return operatingSystem;
        }

        #endregion
    }

    #region DoubleBufferedPanel class

    /// <summary>
    /// Panel with double buffering enabled, so painting goes to an off-screen buffer first and
    /// shows less flicker on redraw.
    /// </summary>
    internal class ADoubleBufPanel : System.Windows.Forms.Panel
    {
        public ADoubleBufPanel()
        {
            // DoubleBuffered is protected on Control, which is why it has to be set from a
            // subclass like this one.
            this.DoubleBuffered = true;
        }
    }

    #endregion
}
