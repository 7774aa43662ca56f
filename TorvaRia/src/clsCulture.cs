/*
 * Holds the program's fixed English interface text, the language codes with their native names,
 * and one user's language choice. The label, message and tip constants are plain literals, so any
 * class can read them without an instance. InitializeCulture is the one method that works on the
 * instance state. It records the thread's starting culture, replaces the chosen name with a
 * registry value and then with a caller's override, switches the thread's formatting culture to
 * en-US, and derives the Arabic and Hindi flags from the final name. The properties only store and
 * return values, so the flags stay correct only if the name is set through InitializeCulture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Resources;
using System.Diagnostics;
using System.Globalization;

namespace TorvaRia
{
	public partial class clsCulture
	{

    	/// <summary>
    	/// Culture codes that InitializeCulture compares against; CultureEnglishUS also serves as
    	/// the second argument to the registry read and as the culture forced onto the thread.
    	/// </summary>
    	public const string CultureEnglishUS = "en-US";
    	public const string CultureArabic = "ar";
    	public const string CultureHindi = "hi";

        /// <summary>
        /// Language codes, one per supported language; languageEnglish, languageArabic and
        /// languageHindi hold the same strings as the three Culture constants above, so choosing
        /// either of those two languages by these codes sets the matching flag.
        /// </summary>
        public const string languageEnglish = "en-US";
        public const string languageItalian = "it";
        public const string languageSpanish = "es";
        public const string languageFrench = "fr";
        public const string languageGerman = "de";
        public const string languageArabic = "ar";
        public const string languagePortuguese = "pt";
        public const string languageGreek = "el";
        public const string languagePolish = "pl";
        public const string languageTurkish = "tr";
        public const string languageRomanian = "ro";
        public const string languageRussian = "ru";
        public const string languageIndonesian = "id";
        public const string languageHindi = "hi";
        public const string languageJapanese = "ja";

        /// <summary>
        /// Each name here is written in its own language and pairs with the code constant of the
        /// same stem, e.g. languageGermanDesc with languageGerman ("de").
        /// </summary>
        public const string languageEnglishDesc = "English";
        public const string languageItalianDesc = "Italiano";
        public const string languageSpanishDesc = "Español";
        public const string languageFrenchDesc = "Français";
        public const string languageGermanDesc = "Deutsch";
    	public const string languageArabicDesc = "العربية";
    	public const string languagePortugueseDesc = "Português";
    	public const string languageGreekDesc = "ελληνικά";
    	public const string languagePolishDesc = "Polski";
    	public const string languageTurkishDesc = "Türk";
    	public const string languageRomanianDesc = "Româneşte";
    	public const string languageRussianDesc = "Pусский";
    	public const string languageIndonesianDesc = "Indonesia";
    	public const string languageHindiDesc = "हिंदी";
    	public const string languageJapaneseDesc = "日本人";


        /// <summary>
        /// English text for labels, buttons and captions, kept as compile-time constants so the
        /// same wording is shared wherever it is referenced.
        /// </summary>
        public const string kAmateur = "Amateur";
        public const string kApplyAll = "Apply All";
        public const string kApply = "Apply";
        public const string kByCylinder = "Cylinder";
        public const string kCalibration = "Calibration";
        public const string kClear = "Clear";
        public const string kComment = "Comment:";
        public const string kComm = "Communicating With Device";
        public const string kCutLevel = "Cut Level";
        public const string kCutTimeByGear = "Cut Time By Gear";
        public const string kDiagnostics = "Diagnostics";
        public const string kExit = "Exit";
        public const string kExpert = "Expert";
        public const string kFirmware = "Firmware:";
        public const string kFront = "Front";
        public const string kFuelAddPct = "Fuel Add %";
        public const string kFuelAdjust = "Fuel Adjust";
        public const string kFuelMap = "Fuel Map";
        public const string kFuelTrimByGear = "Fuel Trim By Gear";
        public const string kGearPosition = "Gear Position";
        public const string kGearPositionCalib = "Gear Position Calibration";
        public const string kLearn = "Learn";
        public const string kLoadFuelMap = "Load Fuel Map";
        public const string kLoadQsMap = "Load QS Map";
        public const string kLoadTcMap = "Load TC Map";
        public const string kNovice = "Novice";
        public const string kOperatingPoint = "Operating Point";
        public const string kQuickShift = "Quick Shift";
        public const string kReadClosed = "Read Closed";
        public const string kReadOpen = "Read Open";
        public const string kRear = "Rear";
        public const string kRetrieve = "Retrieve";

        public const string kSaveCalibration = "Save Calibration";
        public const string kSavetoDisk = "Save to Disk";
        public const string kSelfMapping = "Self Mapping";
        public const string kSensitivity = "Sensitivity";
        public const string kSettings = "Settings";
        public const string kSmooth = "Smooth";
        public const string kSoftware = "Software:";
        public const string kStart = "Start";
        public const string kStop = "Stop";
        public const string kTargetAFR = "Target AFR";
        public const string kTCTrimByGear = "TC Trim By Gear";
        public const string kTractionControl = "Traction Control";
        public const string kTrimSwitch = "TC Adjust Switch";


        /// <summary>
        /// More English interface text in the same style; the longer entries are full questions or
        /// warnings rather than single labels.
        /// </summary>
        public const string kReplaceWith = "Replace with:";
        public const string kIncrementBy = "Increment by:";
        public const string kSmoothData = "Smooth data";
        public const string kApplySelected = "Apply selected to fuel map";
        public const string kGear = "Gear";
        public const string kMap = "Map";
        public const string kThrottle = "Throttle";
        public const string kSelectAll = "Select All";
        public const string kDefault = "Default";
        public const string kFindDeviceAuto = "Find Device Automatically";
        public const string kConnectToDevice = "Connect to Device";
        public const string kSpecifySettings = "Specify Settings";
        public const string kOfflineProduct = "Offline product:";
        public const string kWorkOffline = "Work Offline";
        public const string kModifyWarning = "You are about to modify your map.  Do you want to save a copy before you make any changes?";
        public const string kModificationWarn = "Modification Warning";
        public const string kDontShow = "Don't show this message again.";
        public const string kModify = "Modify";
        public const string kSaveFirst = "Save First";
        public const string kCancel = "Cancel";
        public const string kFactoryOverride = "Factory Override Warning";
        public const string kFactoryGearWarn = "Gear position calibration has been set at the factory. Are you sure you want to proceed?";
        public const string kLiveAdjust = "Live Adjust";
        public const string kUseDisconnected = "Use disconnected";
        public const string kLoad = "Load";
        public const string kSave = "Save";
        public const string kFuelTrimPct = "Fuel Trim %";
        public const string kDisplayMode = "Display Mode";
        public const string kMapping = "Mapping";
        public const string kTcMode = "TC Mode";
        public const string kOff = "Off";
        public const string kOn = "On";
        /// <summary>
        /// The embedded \r\n splits this warning over two lines when shown.
        /// </summary>
        public const string kClearWarning = "Do you want to clear all the contents of the current page?\r\nThis will also clear the data inside the device.";
        public const string kFollowOP = "Follow Operating Point";
        public const string kYear = "Year:";
        public const string kMake = "Make:";
        public const string kModel = "Model:";
        public const string kCopyEntireGrid = "Copy Entire Grid";
        public const string kPasteEntireGrid = "Paste Entire Grid";
        public const string kRecordedAfrData = "Recorded AFR Data";
        public const string kSuggestedFuelAdjust = "Suggested Fuel Adjustment";
        public const string kTcSensitivity = "TC Sensitivity";
        public const string kSetRpmMarker = "Set RPM Marker";
        //'pass messagebox forward
        public const string msg1 = "It looks like you have already applied these fuel adds.  Are you sure you want to apply them again?";
        /// <summary>
        /// A name ending in "t" holds the caption for the message with the same number; only msg1
        /// to msg5 and msg11 have one, so the others need a caption from somewhere else.
        /// </summary>
        public const string msg1t = "Re-Apply?";
        public const string msg2 = "You have not yet retrieved the final self mapping results.  Please click the Retrieve button first.";
        public const string msg2t = "Not Ready";
        public const string msg3 = "Finished applying adjustments to the main fuel map.";
        public const string msg3t = "Success";
        public const string msg4 = "Unable to paste data into grid.  This program requires an exact match to grid size and headings to allow data to be pasted, as a safeguard against misalignment.";
        public const string msg4t = "Paste Error";
        public const string msg5 = "You must select a port, or else work with the device disconnected.";
        public const string msg5t = "No Port Selected";
        /// <summary>
        /// msg6 and msg7 match the zero-value check of the closed and open throttle readings
        /// described in tip11 to tip13.
        /// </summary>
        public const string msg6 = "Throttle Closed sensor value should not be zero. TPS calibration aborted!";
        public const string msg7 = "Throttle Open sensor value should not be zero. TPS calibration aborted!";
        public const string msg8 = "TPS Calibration is pre-programmed.  Are you sure you want to change it now?";
        public const string msg9 = "Throttle calibration successfull.";
        public const string msg10 = "You are working disconnected from device and changed one or more map data. If you exit the program your changes will be lost. Are you sure you wish to close the program?";
        /// <summary>
        /// \n\n leaves a blank line before the closing sentence; msg14 below uses \n in the same
        /// way.
        /// </summary>
        public const string msg11 = "A newer version of the Z-Fi Mapper is available for download. Do you want to download it now?\n\nThe program will close.";
        public const string msg11t = "New Version Available";
        public const string msg12 = "Please enter RPM limit value:";
        public const string msg13 = "This feature is not available for this model.";
        public const string msg14 = "You are about to change the factory TC parameters.\nAre you sure you want to switch modes?\n\nYour TC map is about to be overwritten!";
        
        /// <summary>
        /// Help sentences numbered tip1 to tip31, each describing what one control shows or does.
        /// </summary>
        public const string tip1 = "Load saved map from your computer.";
        public const string tip2 = "Save current map to your computer.";
        public const string tip3 = "Clear all map values.";
        public const string tip4 = "Exit Program.";
        public const string tip5 = "Fuel Adjustment at current operating point, as referenced from the Fuel Map.";
        public const string tip6 = "Current Air/Fuel Ratio as read by Z-AFM sensor.";
        public const string tip7 = "Enable/Disable RPM vs. Throttle tracking.";
        public const string tip8 = "Current Motor RPM.";
        public const string tip9 = "Current throttle plate position.";
        public const string tip10 = "Open Diagnostics and Calibration Window.";
        public const string tip11 = "Close the throttle and confirm the Diagnostics label displays TPS = OK.";
        public const string tip12 = "Open the throttle all the way and confirm the Diagnostics label displays TPS = OK.";
        public const string tip13 = "After the throttle Closed/Open procedure using the buttons above, Save calibration.";
        public const string tip14 = "Reads your bike gears sensors positions and Calibrates this device.";
        public const string tip15 = "Target AFR at current operating point, as referenced from the Target AFR Map.";
        public const string tip16 = "Global TC adjustment from TC Adjust Switch.";
        public const string tip17 = "Begin Data Collection Session.";
        public const string tip18 = "Stop Data Collection Session.";
        public const string tip19 = "Apply Suggested Fuel Adjustments to current Fuel Map.";
        public const string tip20 = "Select entire map.";
        public const string tip21 = "Display recorded Air/Fuel Ratios.";
        public const string tip22 = "Show the calculated fuel adjustments needed to realize target AFRs.";
        public const string tip23 = "Display Target Air/Fuel Ratio Map.";
        public const string tip24 = "End Data Collection Session and Display Data.";
        public const string tip25 = "Gear dependent fuel adjustment.";
        public const string tip26 = "Status of Z-AFM Module.";
        public const string tip27 = "Length of spark cut time per gear shift.";
        public const string tip28 = "Base Traction Control Parameters.";
        public const string tip29 = "Traction Control Parameters for Expert Riders.";
        public const string tip30 = "Gear dependent TC adjustment.";
        public const string tip31 = "Lantelin shared fuel maps database website.";

        /// <summary>
        /// Static, so one pair of fonts is shared by every instance; no value is given here, and as
        /// reference fields they start out null.
        /// </summary>
        public static Font fontGenericSubject;
        public static Font fontGenericBody;

        /// <summary>
        /// Setting this directly does not recompute UserCultureIsArabic or UserCultureIsHindi,
        /// which are derived from the name only inside InitializeCulture.
        /// </summary>
        public string UserCultureName
        {
            get { return fUserCultureName; }
            set { fUserCultureName = value; }
        }

        /// <summary>
        /// Filled from the thread culture as found when InitializeCulture starts, not from the
        /// language finally chosen.
        /// </summary>
        public string UserCultureDisplay
        {
            get { return fUserCultureDisplay; }
            set { fUserCultureDisplay = value; }
        }

        /// <summary>
        /// Like UserCultureDisplay, this describes the thread's starting culture; e.g. a starting
        /// culture of fr-FR with a chosen language of "it" leaves the LCID at fr-FR's value.
        /// </summary>
        public int UserCultureLCID
        {
            get { return fUserCultureLCID; }
            set { fUserCultureLCID = value; }
        }

        /// <summary>
        /// Written only by InitializeCulture or this setter.
        /// </summary>
        public bool UserCultureIsArabic
        {
            get { return fUserCultureIsArabic; }
            set { fUserCultureIsArabic = value; }
        }

        /// <summary>
        /// MainFormWidth and MainFormHeight are plain stored values; InitializeCulture does not
        /// read or write them.
        /// </summary>
        public int MainFormWidth
        {
            get { return fMainFormWidth; }
            set { fMainFormWidth = value; }
        }

        public int MainFormHeight
        {
            get { return fMainFormHeight; }
            set { fMainFormHeight = value; }
        }

        public bool UserCultureIsHindi
        {
            get { return fUserCultureIsHindi; }
            set { fUserCultureIsHindi = value; }
        }

        /// <summary>
        /// The chosen name is settled by precedence, with the override winning over the registry
        /// value. For example, a thread in fr-FR, a registry value of "it" and an empty override
        /// give the name "it", display and LCID from fr-FR, CurrentCulture en-US and both flags
        /// false. With the override "ar" instead, the name becomes "ar" and UserCultureIsArabic
        /// becomes true.
        /// </summary>
        public  void InitializeCulture(string cultureOverride)
        {

            //' get default culture
            fUserCultureName = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            // Read before CurrentCulture is replaced below; done in the other order, both values
            // would always describe en-US.
            fUserCultureDisplay = System.Threading.Thread.CurrentThread.CurrentCulture.DisplayName;
            fUserCultureLCID = System.Threading.Thread.CurrentThread.CurrentCulture.LCID;

            //' check to see if user has already set preference
            fUserCultureName = xShared.RegistryReadSetting("UserCultureName",CultureEnglishUS, false);

            //' if culture override, it means user has overriden with a new language
            if ((object)cultureOverride != null)
            {
                // An empty override is ignored like a null one, leaving the registry value in
                // place.
                if (cultureOverride.Length > 0)
                {
                    // The override is taken as given, with no check against the language
                    // constants, so a value such as "ar-SA" is kept but does not match
                    // CultureArabic below.
                    fUserCultureName = cultureOverride;
                }
            }

            //' all code is in English, must instantiate on English.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name != CultureEnglishUS)
            {
                // Only CurrentCulture is forced to en-US, so number, date and decimal formatting
                // follow English rules whatever language is chosen. When the thread culture is
                // already "en-US", it is left as it was found.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureEnglishUS);
            }

            //' need this for right to left text display.
            if (fUserCultureName == CultureArabic)
            {
                // String equality in C# is exact and case-sensitive, so only "ar" itself sets the
                // flag; "AR" or "ar-EG" leave it false.
                fUserCultureIsArabic = true;
            }
            else
            {
                // Resetting the flag on every call means a later call with a non-Arabic language
                // clears a value left from an earlier one.
                fUserCultureIsArabic = false;
            }

            //' need this so MS Scala doesn't truncate Hindi text
            if (fUserCultureName == CultureHindi)
            {
                // Same exact match as the Arabic test, against "hi".
                fUserCultureIsHindi = true;
            }
            else
            {
                // Reset in the same way as the Arabic flag, so repeated calls reflect only the
                // latest chosen name.
                fUserCultureIsHindi = false;
            }

        }
        
        
	}
}
