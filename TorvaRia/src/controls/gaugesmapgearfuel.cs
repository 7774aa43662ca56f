/*
 * Shows a panel of readouts (map number, gear with a picture, signed fuel adjust percentage,
 * target AFR text and Z-AFM status) and a clickable picture toggle for following the operating
 * point. Callers push state in through properties. Each value setter writes straight into its
 * child label or picture, each _Visible setter switches its section between enabled colors and
 * colorDisabled, and the text setters replace captions. Device type and culture are only stored;
 * the _Visible setters and RenderGaugeResize read them later, so they need to be set first.
 * RenderGaugeResize picks fonts from a supplied font or from the control width, then places every
 * column outward from the track column. The mouse handlers swap hover images and show or hide
 * tooltips.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TorvaRia.controls
{
    /// <summary>
    /// Dashboard panel showing fuel map, gear, fuel adjust, target AFR and Z-AFM status, plus the
    /// follow-operating-point toggle. Each gauge has a value setter, a text setter and a _Visible
    /// setter. RenderGaugeResize lays out all child controls and must be called again after a size,
    /// font or culture change.
    /// </summary>
    public class GaugesMapGearFuel : UserControl
    {
        #region Locals

        /// <summary>
        /// Used for rbGetLocationCenter during layout and for rbShowToolTip in the hover handlers.
        /// </summary>
        clsShared xShared = new clsShared();

        /// <summary>
        /// Current toggle state. It is read by the click and hover handlers as well as the setters
        /// to choose the matching image.
        /// </summary>
        bool fGaugeTrackOn = false;
        /// <summary>
        /// All _Visible flags start false, but the designer gives the labels enabled colors. Until
        /// a _Visible setter runs, the getter reports false while the section is drawn as enabled.
        /// </summary>
        bool fGaugeTrackOnVisible = false;
        int fGaugeFuelAdjust = 0;
        bool fGaugeFuelAdjust_Visible = false;
        int fGaugeGear = 0;
        bool fGaugeGear_Visible = false;
        int fGaugeMap = 0;
        bool fGaugeMap_Visible = false;

        /// <summary>
        /// Gates SetZafmStatusColors: the status colors are applied only while this is true.
        /// </summary>
        bool fGaugeZafmStatus_Visible = false;
        bool fGaugeTargetAfr_Visible = false;
        /// <summary>
        /// Compared only against DeviceType.ZTrax. Any other value leaves the hidable sections
        /// shown.
        /// </summary>
        int fGaugeDeviceType = 0;

        /// <summary>
        /// Dim color shared by every disabled caption and value. SetZafmStatusColors also uses it
        /// for the "NO Z-AFM" status.
        /// </summary>
        Color colorDisabled = Color.FromArgb(58, 60, 58);

        /// <summary>
        /// Source of Translate for the on/off state text and of the Arabic/Hindi checks in
        /// RenderGaugeResize.
        /// </summary>
        clsCulture fGaugeCulture = new clsCulture();

        /// <summary>
        /// These defaults are only what the getters return. The constructor does not copy them to
        /// the labels, which keep the designer text until the matching setter runs.
        /// </summary>
        string fGaugeTrackOnText = "FOLLOW OPERATING POINT";
        string fGaugeFuelAdjust_Text = "FUEL ADJUST";
        string fGaugeGear_Text = "GEAR";
        string fGaugeMap_Text = "MAP";
        string fGaugeZafmStatus_Text = "NO Z-AFM";
        string fGaugeTargetAfr_Lbl = "TARGET AFR";
        string fGaugeTargetAfr_Value = "13.0";

        /// <summary>
        /// When null, RenderGaugeResize sizes the label font from the control width. The lower
        /// field holds the larger value font derived in the Gauge_SetFontSize setter.
        /// </summary>
        Font fGaugeSetFontSize = null;
        Font fGaugeSetFontSizeLower = null;

        #endregion - Locals

        #region Constructors

        /// <summary>
        /// After InitializeComponent, the children have the designer's fixed positions for a
        /// 543x170 control. They move only when RenderGaugeResize is called.
        /// </summary>
        public GaugesMapGearFuel()
            : base()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #endregion - Constructors

        #region Properties

        public clsCulture Gauge_Culture
        {
            get { return fGaugeCulture; }
            set
            {
                // Only stores the instance. Already translated state text and the fonts stay as
                // they are until Gauge_TrackOn is set again and RenderGaugeResize runs.
                fGaugeCulture = value;


            }
        }
        public bool Gauge_TrackOn
        {
            get { return fGaugeTrackOn; }
            set
            {
                fGaugeTrackOn = value;

                // The state text goes through the culture translation and is upper-cased.
                // Gauge_Culture should therefore be set before this property.
                if (fGaugeTrackOn)
                {
                    lblTrack_Value.Text = fGaugeCulture.Translate("On").ToUpper();
                    lblTrack_Value.ForeColor = Color.DarkOrange;
                    picTrack.Image = global::TorvaRia.Properties.Resources.follow_operating_point;
                }
                else
                {
                    lblTrack_Value.Text = fGaugeCulture.Translate("Off").ToUpper();
                    lblTrack_Value.ForeColor = Color.White;
                    picTrack.Image = global::TorvaRia.Properties.Resources.follow_operating_point_off;
                }
            }
        }

        public bool Gauge_TrackOn_Visible
        {
            get { return fGaugeTrackOnVisible; }
            set
            {
                fGaugeTrackOnVisible = value;

                // Only the caption is dimmed here. The picture shows its disabled state through
                // the image chosen below.
                lblTrack.ForeColor = fGaugeTrackOnVisible ? Color.DarkGray : colorDisabled;
                // A disabled PictureBox gets no clicks, so the toggle cannot be changed while this
                // is false.
                picTrack.Enabled = fGaugeTrackOnVisible ? true : false;
                
                if (fGaugeTrackOn)
                {
                    // A disabled toggle always shows the disabled image, whatever its on/off
                    // state.
                    picTrack.Image = fGaugeTrackOnVisible ? global::TorvaRia.Properties.Resources.follow_operating_point : global::TorvaRia.Properties.Resources.btnUnCheckedDisabled;
                }
                else
                {
                    picTrack.Image = fGaugeTrackOnVisible ? global::TorvaRia.Properties.Resources.follow_operating_point_off : global::TorvaRia.Properties.Resources.btnUnCheckedDisabled;
                }

                // Device type 6 hides this section. Gauge_DeviceType only stores the value, so it
                // must be set before the _Visible setters run for the hiding to take effect.
                lblTrack.Visible = (fGaugeDeviceType == (int)DeviceType.ZTrax) ? false : true;
                // The picture always follows the caption's visibility, so the two are shown or
                // hidden together.
                picTrack.Visible = lblTrack.Visible;
            }
        }

        public string Gauge_TrackOn_Text
        {
            get { return fGaugeTrackOnText; }
            set
            {
                fGaugeTrackOnText = value;
                // RenderGaugeResize overwrites lblTrack.Text with a measuring sample and then
                // restores this field. A caption assigned directly to the label would be lost on
                // the next layout.
                lblTrack.Text = fGaugeTrackOnText;
            }
        }

        public int Gauge_FuelAdjust
        {
            get { return fGaugeFuelAdjust; }
            set
            {
                fGaugeFuelAdjust = value;

                // Only positive values get an explicit sign. Example: 5 gives "+5%", -3 gives
                // "-3%", 0 gives "0%".
                if (fGaugeFuelAdjust == 0)
                {
                    lblFuelAdjust_Value.Text = fGaugeFuelAdjust + "%";
                }
                else if (fGaugeFuelAdjust < 0)
                {
                    lblFuelAdjust_Value.Text = fGaugeFuelAdjust + "%";
                }
                else
                {
                    // Only this branch adds a sign. The other two rely on int formatting, which
                    // already includes the minus for negatives.
                    lblFuelAdjust_Value.Text = "+" + fGaugeFuelAdjust + "%";
                }
            }
        }

        public bool Gauge_FuelAdjust_Visible
        {
            get { return fGaugeFuelAdjust_Visible; }
            set
            {
                fGaugeFuelAdjust_Visible = value;

                lblFuelAdjust.ForeColor = fGaugeFuelAdjust_Visible ? Color.DarkGray : colorDisabled;
                lblFuelAdjust_Value.ForeColor = fGaugeFuelAdjust_Visible ? Color.White : colorDisabled;

                // With the ZTrax device type, the caption and the value are both hidden. Otherwise
                // both are shown whatever the flag, which then only affects the colors.
                lblFuelAdjust.Visible = (fGaugeDeviceType == (int)DeviceType.ZTrax) ? false: true;
                lblFuelAdjust_Value.Visible = lblFuelAdjust.Visible;

            }
        }

        public string Gauge_FuelAdjust_Text
        {
            get { return fGaugeFuelAdjust_Text; }
            set
            {
                fGaugeFuelAdjust_Text = value;
                lblFuelAdjust.Text = fGaugeFuelAdjust_Text;
            }
        }

        public int Gauge_Gear
        {
            get { return fGaugeGear; }
            set
            {
                fGaugeGear = value;

                // 0 shows "N". A negative value shows "N/A" with the neutral picture.
                if (fGaugeGear == 0)
                {
                    lblGear_Value.Text = "N";
                    picGear.Image = global::TorvaRia.Properties.Resources.gear_n;
                }
                else if (fGaugeGear < 0)
                {
                    lblGear_Value.Text = "N/A";
                    picGear.Image = global::TorvaRia.Properties.Resources.gear_n;
                }
                else
                {
                    // Gears 1 to 6 have their own pictures. A higher gear shows its number with
                    // the neutral picture.
                    lblGear_Value.Text = fGaugeGear.ToString();

                    // The label text is already set above, so the switch only picks the picture.
                    switch (fGaugeGear)
                    {
                        case 1:
                            picGear.Image = global::TorvaRia.Properties.Resources.gear_1;
                            break;
                        case 2:
                            picGear.Image = global::TorvaRia.Properties.Resources.gear_2;
                            break;
                        case 3:
                            picGear.Image = global::TorvaRia.Properties.Resources.gear_3;
                            break;
                        case 4:
                            picGear.Image = global::TorvaRia.Properties.Resources.gear_4;
                            break;
                        case 5:
                            picGear.Image = global::TorvaRia.Properties.Resources.gear_5;
                            break;
                        case 6:
                            picGear.Image = global::TorvaRia.Properties.Resources.gear_6;
                            break;

                        // Reached for gears 7 and up. Example: 8 shows "8" beside the neutral
                        // picture.
                        default:
                            picGear.Image = global::TorvaRia.Properties.Resources.gear_n;
                            break;
                    }
                }
            }
        }

        public bool Gauge_Gear_Visible
        {
            get { return fGaugeGear_Visible; }
            set
            {
                fGaugeGear_Visible = value;

                lblGear.ForeColor = fGaugeGear_Visible ? Color.DarkGray : colorDisabled;
                lblGear_Value.ForeColor = fGaugeGear_Visible ? Color.White : colorDisabled;

                // Unlike the other sections, the gear picture and label are hidden by this flag
                // itself, not by device type. lblGear_Value visibility is not touched here.
                picGear.Visible = fGaugeGear_Visible;

                // The caption follows the picture, so both hide together when the flag is false.
                lblGear.Visible = picGear.Visible;

            }
        }

        public string Gauge_Gear_Text
        {
            get { return fGaugeGear_Text; }
            set
            {
                fGaugeGear_Text = value;
                lblGear.Text = fGaugeGear_Text;
            }
        }

        public int Gauge_Map
        {
            get { return fGaugeMap; }
            set
            {
                fGaugeMap = value;
                // Plain number with no sign or unit. Example: -2 shows "-2", unlike the "N/A"
                // handling for gear.
                lblMap_Value.Text = fGaugeMap.ToString();
            }
        }

        public bool Gauge_Map_Visible
        {
            get { return fGaugeMap_Visible; }
            set
            {
                // The map section only changes colors and is never hidden.
                fGaugeMap_Visible = value;
                
                lblMap.ForeColor = fGaugeMap_Visible ? Color.DarkGray : colorDisabled;
                lblMap_Value.ForeColor = fGaugeMap_Visible ? Color.White : colorDisabled;
            }
        }

        public string Gauge_Map_Text
        {
            get { return fGaugeMap_Text; }
            set
            {
                fGaugeMap_Text = value;
                lblMap.Text = fGaugeMap_Text;
            }
        }

        public string Gauge_ZafmStatus_Text
        {
            get { return fGaugeZafmStatus_Text; }
            set
            {
                fGaugeZafmStatus_Text = value;
                // The field is updated before the color check, so SetZafmStatusColors compares
                // against the new text.
                lblDiag_ZAFM_Value.Text = fGaugeZafmStatus_Text;

                // While the section is disabled, the new text keeps the disabled color. The status
                // color is applied when the section is enabled again.
                if (fGaugeZafmStatus_Visible)
                {
                    SetZafmStatusColors();
                }
             
            }
        }

        public bool Gauge_ZafmStatus_Visible
        {
            get { return fGaugeZafmStatus_Visible; }
            set
            {
                fGaugeZafmStatus_Visible = value;

                lblDiag_ZAFM.ForeColor = fGaugeZafmStatus_Visible ? Color.DarkGray : colorDisabled;

                if (fGaugeZafmStatus_Visible)
                {
                    SetZafmStatusColors();
                }
                else
                {
                    // The status text keeps the dim color while disabled, whatever its value.
                    lblDiag_ZAFM_Value.ForeColor = colorDisabled;
                }

                // Same device-type rule as the other hidable sections: only ZTrax hides the
                // caption and status.
                lblDiag_ZAFM.Visible = (fGaugeDeviceType == (int)DeviceType.ZTrax) ? false : true;
                lblDiag_ZAFM_Value.Visible = lblDiag_ZAFM.Visible;
            }
        }

        public string Gauge_TargetAfr_Lbl
        {
            get { return fGaugeTargetAfr_Lbl; }
            set
            {
                fGaugeTargetAfr_Lbl = value;
                lblSelfMap_TargetAfr.Text = fGaugeTargetAfr_Lbl;
            }
        }

        public string Gauge_TargetAfr_Value
        {
            get { return fGaugeTargetAfr_Value; }
            set
            {
                fGaugeTargetAfr_Value = value;
                // Shown exactly as given. No number formatting or range check is applied.
                lblSelfMap_TargetAfrValue.Text = fGaugeTargetAfr_Value;
            }
        }

        public bool Gauge_TargetAfr_Visible
        {
            get { return fGaugeTargetAfr_Visible; }
            set
            {
                fGaugeTargetAfr_Visible = value;

                lblSelfMap_TargetAfr.ForeColor = fGaugeTargetAfr_Visible ? Color.DarkGray : colorDisabled;
                lblSelfMap_TargetAfrValue.ForeColor = fGaugeTargetAfr_Visible ? Color.White : colorDisabled;

                // The target AFR caption and value hide together for ZTrax and are shown for every
                // other device type.
                lblSelfMap_TargetAfr.Visible = (fGaugeDeviceType == (int)DeviceType.ZTrax) ? false : true;
                lblSelfMap_TargetAfrValue.Visible = lblSelfMap_TargetAfr.Visible;

            }
        }

        /// <summary>
        /// Setting this changes nothing on screen by itself. Only the next call to a _Visible
        /// setter reads it.
        /// </summary>
        public int Gauge_DeviceType
        {
            get { return fGaugeDeviceType; }
            set
            {
                // No layout or visibility is changed here. Only the next _Visible setter applies
                // the new value.
                fGaugeDeviceType = value;
            }
        }

        public Font Gauge_SetFontSize
        {
            get { return fGaugeSetFontSize; }
            set
            {
                // Each non-null assignment builds a new Font for the value labels, using the same
                // family and style at the larger size.
                fGaugeSetFontSize = value;

                if (fGaugeSetFontSize != null)
                {
                    // The large value font is 1.7 times the label font, rounded to a whole point
                    // size. Example: 12 gives 20.4, which becomes 20.
                    fGaugeSetFontSizeLower = new Font(fGaugeSetFontSize.FontFamily, Convert.ToInt16(fGaugeSetFontSize.Size * 1.7), fGaugeSetFontSize.Style);
                }
            }
        }

        #endregion - Properties

        #region Checkbox off/on clickevent
        /// <summary>
        /// The setter replaces the hover preview with the image for the new state at once. The
        /// later MouseLeave sets that same image again.
        /// </summary>
        private void picTrack_Click(object sender, EventArgs e)
        {
            // The toggle goes through the property so the image and state label update with it.
            Gauge_TrackOn = !fGaugeTrackOn;
        }
        #endregion - Checkbox off/on clickevent

        #region Resizing

        /// <summary>
        /// Recomputes fonts, sizes and positions for every child from the current Width and Height.
        /// It reads the culture and the font fields, so those must be set before it is called.
        /// </summary>
        public void RenderGaugeResize()
        {
            // Base gap in pixels between columns. It is multiplied by four before the target AFR
            // column and above the Z-AFM row.
            int iOffset = 5;
            int iWidth;

            int iWidthTrack;
            int iHeightTrack;

            // Saved so the hide-while-moving step below can put the control back exactly as it
            // was.
            bool isVis = this.Visible;

            Font fontReg;
            Font fontRegSmall;
            Font fontRegSmallArab;


            if (fGaugeSetFontSize == null)
            {
                // Without a set font, the size follows the control width. Example: width 543 gives
                // 12.489, which Convert.ToInt16 rounds to 12.
                fontReg = new Font("Florencesans Black", Convert.ToInt16(this.Width * 0.023), FontStyle.Regular);
            }
            else
            {
                // A supplied font is used as is for all captions. The control width then no longer
                // affects the label size.
                fontReg = fGaugeSetFontSize;
            }

            if (fGaugeSetFontSizeLower == null)
            {
                // Example: width 543 gives 18.462, rounded to 18.
                fontRegSmall = new Font("Florencesans Black", Convert.ToInt16(this.Width * 0.034), FontStyle.Regular);
            }
            else
            {
                // Used for the map, gear, target AFR and fuel adjust values.
                fontRegSmall = fGaugeSetFontSizeLower;
            }

            // Arabic and Hindi text gets a font at 45% of the small size. Example: 18 gives 8.1,
            // which becomes 8.
            if (Gauge_Culture.UserCultureIsArabic || Gauge_Culture.UserCultureIsHindi)
            {
                // Built from fontRegSmall after that has been chosen, so it follows a supplied
                // font as well as a width-based one.
                fontRegSmallArab = new Font("Florencesans Black", Convert.ToInt16(fontRegSmall.Size * 0.45), FontStyle.Regular);
            }
            else
            {
                fontRegSmallArab = fontRegSmall;
            }
          
            // The control is hidden while its children are moved so intermediate positions are not
            // painted. It is restored to whatever visibility it had on entry, not forced visible.
            this.Visible = false;

            #region - track -

            // The font must be set before the sample text is measured. Otherwise the measured size
            // reflects the previous font.
            lblTrack.Font = fontReg;

            #region Determine Width

            // A fixed sample text is measured with AutoSize on to get the single-line size in the
            // current font. AutoSize is then turned off so the width and doubled height below can
            // be set freely.
            lblTrack.AutoSize = true;
            // A fixed sample is measured rather than the caption, so the column width does not
            // depend on the caption's length or language.
            lblTrack.Text = "OPERATING POINT";

            // These are read while AutoSize is on, so they are the single-line size of the sample
            // in the new font.
            iWidthTrack = lblTrack.Width;
            iHeightTrack = lblTrack.Height;

            lblTrack.AutoSize = false;

            // The track column is at least a quarter of the control width, and wider only if the
            // sample text needs it.
            iWidth = this.Width/4; 

            // Example: width 543 gives 135. If the sample measures 150 wide, the column takes 150;
            // if it measures 120, the column stays 135.
            if (iWidth > iWidthTrack)
            {
                lblTrack.Width = iWidth;
            }
            else
            {
                lblTrack.Width = iWidthTrack;
            }

            // Two lines tall, so the label can wrap onto a second line.
            lblTrack.Height = iHeightTrack * 2;

            #endregion

            // Puts the real caption back after the sample measurement.
            lblTrack.Text = fGaugeTrackOnText;

            // The track column always starts at the left edge. Every other column is placed
            // relative to it.
            lblTrack.Left = 0;
            // The label bottom sits at 35% of the control height. Example: height 170 gives 119,
            // then integer division gives 59, minus the label height.
            lblTrack.Top = Convert.ToInt16(this.Height * 0.7) / 2 - lblTrack.Height;

            // The picture is half the column width and as tall as the two-line caption. It is then
            // centered horizontally in the column.
            picTrack.Width = lblTrack.Width / 2;
            picTrack.Height = lblTrack.Height;
            picTrack.Left = xShared.rbGetLocationCenter(picTrack.Width, lblTrack.Left, lblTrack.Width);

            #region Lowered picTrack to allow for arabic labels

            // picTrack sits 5 pixels below the two-line label. The value labels of the map, gear
            // and target AFR columns align to its top.
            picTrack.Top = lblTrack.Top + lblTrack.Height + 5;

            #endregion

            #endregion - track

            // The remaining width is split in three. Example: width 543 with a 135-wide track
            // column gives 136. The map column uses 70% of that.
            iWidth = (this.Width - lblTrack.Width) / 3;

            #region - map -

            lblMap.Font = fontReg;

            // Example with a 135-wide track column: the map column starts at 140 and is 95 wide
            // (136 times 0.7 is 95.2).
            lblMap.Left = (lblTrack.Left + lblTrack.Width) + iOffset;
            lblMap.Width = Convert.ToInt16(iWidth * 0.7);

            // Every caption shares lblTrack's top and height. With BottomCenter alignment, their
            // text bottoms line up across the row.
            lblMap.Height = lblTrack.Height;
            lblMap.Top = lblTrack.Top;

            if (Gauge_Culture.UserCultureIsArabic || Gauge_Culture.UserCultureIsHindi)
            {
                lblMap_Value.Font = fontRegSmallArab;
            }
            else
            {
                lblMap_Value.Font = fontRegSmall;
            }

            // lblMap_Value is AutoSize, so its font must be set before this line. That way the
            // width used for centering matches the new font.
            lblMap_Value.Left = xShared.rbGetLocationCenter(lblMap_Value.Width, lblMap.Left, lblMap.Width);

            // Value labels start level with the top of picTrack, below the caption row.
            lblMap_Value.Top = picTrack.Top;

            #endregion - map

            #region - gear -

            lblGear.Font = fontReg;

            // Continuing the example: the gear column starts at 140 + 95 + 5 = 240 and is 136
            // wide.
            lblGear.Left = (lblMap.Left + lblMap.Width) + iOffset;
            lblGear.Width = iWidth;
            lblGear.Height = lblTrack.Height;
            lblGear.Top = lblTrack.Top;

            // Unlike the map and target AFR values, the gear value always gets fontRegSmall, even
            // for Arabic or Hindi.
            lblGear_Value.Font = fontRegSmall;
            lblGear_Value.Left = xShared.rbGetLocationCenter(lblGear_Value.Width, lblGear.Left, lblGear.Width);
            lblGear_Value.Top = picTrack.Top;

            #region Gear Image

            // The picture shares its top with lblGear_Value. Only one of the two is normally
            // visible, since the designer starts lblGear_Value hidden.
            picGear.Top = picTrack.Top;
            // The gear picture is square and fills the height left below the label row.
            picGear.Height = this.Height - (lblGear.Top + lblGear.Height);
            // Height is computed first and the width copies it, keeping the picture square.
            picGear.Width = picGear.Height;
            picGear.Left = xShared.rbGetLocationCenter(picGear.Width, lblGear.Left, lblGear.Width);

            #endregion

            #endregion - gear

            #region - target AFR -

            lblSelfMap_TargetAfr.Font = fontReg;

            // Four offsets of extra gap set the target AFR column apart from the gear column.
            lblSelfMap_TargetAfr.Left = (lblGear.Left + lblGear.Width) + (iOffset*4);
            // Continuing the example: the column starts at 240 + 136 + 20 = 396, so its right edge
            // is at 532, inside the 543 width.
            lblSelfMap_TargetAfr.Top = lblTrack.Top;
            lblSelfMap_TargetAfr.Width = iWidth;
            lblSelfMap_TargetAfr.Height = lblTrack.Height;

            if (Gauge_Culture.UserCultureIsArabic || Gauge_Culture.UserCultureIsHindi)
            {
                lblSelfMap_TargetAfrValue.Font = fontRegSmallArab;
            }
            else
            {
                lblSelfMap_TargetAfrValue.Font = fontRegSmall;
            }

            // lblFuelAdjust gets its new font only further down. This width therefore comes from
            // its current font, set by the previous layout or the designer (125 gives 135).
            lblSelfMap_TargetAfrValue.Width = lblFuelAdjust.Width + 10;
            lblSelfMap_TargetAfrValue.Left = xShared.rbGetLocationCenter(lblSelfMap_TargetAfrValue.Width, lblSelfMap_TargetAfr.Left, lblSelfMap_TargetAfr.Width);
            lblSelfMap_TargetAfrValue.Top = picTrack.Top;

            #endregion - target AFR

            #region - zafm -

            // For Arabic or Hindi, both the Z-AFM caption and its status use the reduced font.
            // Otherwise both use the label font, not the larger value font.
            if (Gauge_Culture.UserCultureIsArabic || Gauge_Culture.UserCultureIsHindi)
            {
                lblDiag_ZAFM.Font = fontRegSmallArab;
                lblDiag_ZAFM_Value.Font = fontRegSmallArab;
            }
            else
            {
                lblDiag_ZAFM.Font = fontReg;
                lblDiag_ZAFM_Value.Font = fontReg;
            }
           
          
            // lblDiag_ZAFM is AutoSize. Its font is set just above, so the width used for
            // centering is already the new one.
            lblDiag_ZAFM.Left = xShared.rbGetLocationCenter(lblDiag_ZAFM.Width, lblTrack.Left, lblTrack.Width);
            // Twenty pixels below picTrack. This row is also the reference top for the fuel adjust
            // label and the spacer line.
            lblDiag_ZAFM.Top = picTrack.Top + picTrack.Height + (iOffset * 4);

            lblDiag_ZAFM_Value.Left = lblTrack.Left;
            // The status sits directly under the caption, with no gap.
            lblDiag_ZAFM_Value.Top = lblDiag_ZAFM.Top + lblDiag_ZAFM.Height;
            // The value label spans the whole track column, so its TopCenter alignment centers the
            // status text under the column.
            lblDiag_ZAFM_Value.Width = lblTrack.Width;
            #endregion - zafm


            #region - fuel/spd adjust -

            if (Gauge_Culture.UserCultureIsArabic || Gauge_Culture.UserCultureIsHindi)
            {
                lblFuelAdjust.Font = fontRegSmallArab;
                lblFuelAdjust_Value.Font = fontRegSmallArab;
            }
            else
            {
                lblFuelAdjust.Font = fontReg;
                lblFuelAdjust_Value.Font = fontRegSmall;
            }

            
            // The fuel adjust label is centered under the target AFR column, in the same row as
            // the Z-AFM label.
            lblFuelAdjust.Left = xShared.rbGetLocationCenter(lblFuelAdjust.Width, lblSelfMap_TargetAfr.Left, lblSelfMap_TargetAfr.Width);
            // Shares the Z-AFM row, so both captions line up.
            lblFuelAdjust.Top = lblDiag_ZAFM.Top;

            // Centered under its caption, which is AutoSize and was resized by the font change
            // above.
            lblFuelAdjust_Value.Left = xShared.rbGetLocationCenter(lblFuelAdjust_Value.Width, lblFuelAdjust.Left, lblFuelAdjust.Width);
            // The value sits directly under the caption, matching the Z-AFM layout.
            lblFuelAdjust_Value.Top = lblFuelAdjust.Top + lblFuelAdjust.Height;

            #endregion - fuel

            // The spacer line starts at the left edge, under the track column.
            panSpacer.Left = lblTrack.Left;
            // The spacer line is centered vertically in the gap between the bottom of picTrack and
            // the Z-AFM row. It runs from the left edge to the right edge of the fuel adjust
            // label.
            panSpacer.Top = xShared.rbGetLocationCenter(panSpacer.Height, picTrack.Top + picTrack.Height, lblDiag_ZAFM.Top - (picTrack.Top + picTrack.Height));
            // Width is measured from the spacer's left edge to the right edge of lblFuelAdjust, so
            // it depends on that label being placed first.
            panSpacer.Width = (lblFuelAdjust.Left + lblFuelAdjust.Width) - panSpacer.Left;

            // Restored last, after every child has its final position.
            this.Visible = isVis;
        }

        #endregion - Resizing

        #region Control events

        #region Operating Point checkbox

        /// <summary>
        /// Unlike the other sections, the tooltip here is not gated by a _Visible flag.
        /// </summary>
        private void picTrack_MouseEnter(object sender, EventArgs e)
        {

            // On hover, the image previews the result of a click. When on, the "off" image is
            // shown. When off, the hover image is shown.
            if (fGaugeTrackOn)
            {
                picTrack.Image = global::TorvaRia.Properties.Resources.follow_operating_point_off;
            }
            else
            {
                picTrack.Image = global::TorvaRia.Properties.Resources.follow_operating_point_hover;
            }

            // Child locations are relative to this control, so this.PointToScreen converts them to
            // screen coordinates for the tooltip. The last argument is the key of the tooltip to
            // show.
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(picTrack.Location), "picTrack");
        }

        /// <summary>
        /// The image is chosen from fGaugeTrackOn, so it is correct even if the state changed by a
        /// click during the hover.
        /// </summary>
        private void picTrack_MouseLeave(object sender, EventArgs e)
        {
            // Restores the image that matches the current state.
            if (fGaugeTrackOn)
            {
                picTrack.Image = global::TorvaRia.Properties.Resources.follow_operating_point;
            }
            else
            {
                picTrack.Image = global::TorvaRia.Properties.Resources.follow_operating_point_off;
            }

            // Called without checking whether a tip was shown. The same holds in every leave
            // handler.
            ATipForm.HideTip();
        }

        #endregion - Operating Point checkbox

        #region Map Gauge

        /// <summary>
        /// The tooltip key passed is the control's name. Each value label has its own key.
        /// </summary>
        private void lblMap_Value_MouseEnter(object sender, EventArgs e)
        {
            // Tooltips appear only while the section is enabled. The leave handlers hide the tip
            // unconditionally.
            if (fGaugeMap_Visible)
            {
                xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(lblMap_Value.Location), "lblMap_Value");
            }
        }

        private void lblMap_Value_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        /// <summary>
        /// Uses lblMap_Value's location as the tip position, but passes its own "lblMap" key.
        /// </summary>
        private void lblMap_MouseEnter(object sender, EventArgs e)
        {
            if (fGaugeMap_Visible)
            {
                xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(lblMap_Value.Location), "lblMap");
            }
        }

        private void lblMap_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }
        
        #endregion

        #region Gear Gauge

        /// <summary>
        /// Gated by the gear flag, which also decides whether lblGear is visible at all.
        /// </summary>
        private void lblGear_MouseEnter(object sender, EventArgs e)
        {
            if (fGaugeGear_Visible)
            {
                xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(lblGear.Location), "lblGear");
            }
        }

        private void lblGear_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        /// <summary>
        /// The gear value label and picGear share this tooltip key and position.
        /// </summary>
        private void lblGear_Value_MouseEnter(object sender, EventArgs e)
        {
            if (fGaugeGear_Visible)
            {
                xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(lblGear_Value.Location), "lblGear_Value");
            }
        }

        private void lblGear_Value_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        #endregion

        #region Fuel Adjust Gauge

        /// <summary>
        /// Shown only while the fuel adjust section is enabled.
        /// </summary>
        private void lblFuelAdjust_Value_MouseEnter(object sender, EventArgs e)
        {
            if (fGaugeFuelAdjust_Visible)
            {
                xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(lblFuelAdjust_Value.Location), "lblFuelAdjust_Value");
            }
            
        }

        private void lblFuelAdjust_Value_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        #endregion

        #region Gear Image

        /// <summary>
        /// Gated by the same gear flag as the gear labels.
        /// </summary>
        private void picGear_MouseEnter(object sender, EventArgs e)
        {
            if (fGaugeGear_Visible)
            {
                // The gear picture reuses the tooltip and position of the gear value label.
                xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(lblGear_Value.Location), "lblGear_Value");
            }
        }

        private void picGear_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        #endregion

        #region Zafm status

        /// <summary>
        /// Colors are chosen from the exact English status text. "OK" is lime, "NO Z-AFM" is the
        /// disabled gray, any text containing "WARMUP" is orange, and everything else is red.
        /// </summary>
        private void SetZafmStatusColors()
        {
            // String == compares case-sensitively, so "ok" falls through to red. The checks run in
            // order, so an exact "OK" wins before the WARMUP search.
            if (fGaugeZafmStatus_Text == "OK")
            {
                lblDiag_ZAFM_Value.ForeColor = Color.Lime;
            }
            else if (fGaugeZafmStatus_Text == "NO Z-AFM")
            {
                lblDiag_ZAFM_Value.ForeColor = colorDisabled;
            }
            else if (fGaugeZafmStatus_Text.IndexOf("WARMUP") != -1)
            {
                // Example: "WARMUP 30" and "SENSOR WARMUP" both turn orange, because the text only
                // needs to contain the word.
                lblDiag_ZAFM_Value.ForeColor = Color.Orange;
            }
            else
            {
                // Any other text, including a translated "OK", is shown in red.
                lblDiag_ZAFM_Value.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Gated by the status flag, so no tooltip appears while the section is disabled.
        /// </summary>
        private void lblDiag_ZAFM_Value_MouseEnter(object sender, EventArgs e)
        {
            if (fGaugeZafmStatus_Visible)
            {
                xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(lblDiag_ZAFM_Value.Location), "lblDiag_ZAFM_Value");
            }

        }

        private void lblDiag_ZAFM_Value_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        #endregion - Zafm status

        #endregion - Control events

        #region Designer stuff

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it has been assigned. InitializeComponent here
            // never assigns it, so only base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Caption labels pair with their _Value labels. The setters write captions to the first
        /// and readings to the second of each pair.
        /// </summary>
        private System.Windows.Forms.Label lblFuelAdjust;
        private System.Windows.Forms.Label lblTrack;
        private System.Windows.Forms.Label lblGear;
        private System.Windows.Forms.Label lblMap;
        private System.Windows.Forms.Label lblTrack_Value;
        private System.Windows.Forms.Label lblFuelAdjust_Value;
        private System.Windows.Forms.Label lblGear_Value;
        private System.Windows.Forms.Label lblMap_Value;
        /// <summary>
        /// The clickable toggle. Its image is swapped by the track setters and the hover handlers,
        /// and a click flips Gauge_TrackOn.
        /// </summary>
        private System.Windows.Forms.PictureBox picTrack;
        /// <summary>
        /// Gear picture. The Gauge_Gear setter picks its image and Gauge_Gear_Visible shows or
        /// hides it.
        /// </summary>
        private System.Windows.Forms.PictureBox picGear;
        private System.Windows.Forms.Label lblDiag_ZAFM_Value;
        private System.Windows.Forms.Label lblDiag_ZAFM;
        private System.Windows.Forms.Label lblSelfMap_TargetAfrValue;
        private System.Windows.Forms.Label lblSelfMap_TargetAfr;
        /// <summary>
        /// One-pixel line between the upper rows and the Z-AFM/fuel adjust row. It is positioned
        /// and sized only by RenderGaugeResize.
        /// </summary>
        private System.Windows.Forms.Panel panSpacer;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFuelAdjust = new System.Windows.Forms.Label();
            this.lblTrack = new System.Windows.Forms.Label();
            this.lblGear = new System.Windows.Forms.Label();
            this.lblMap = new System.Windows.Forms.Label();
            this.lblTrack_Value = new System.Windows.Forms.Label();
            this.lblFuelAdjust_Value = new System.Windows.Forms.Label();
            this.lblGear_Value = new System.Windows.Forms.Label();
            this.lblMap_Value = new System.Windows.Forms.Label();
            this.lblDiag_ZAFM_Value = new System.Windows.Forms.Label();
            this.lblDiag_ZAFM = new System.Windows.Forms.Label();
            this.lblSelfMap_TargetAfrValue = new System.Windows.Forms.Label();
            this.lblSelfMap_TargetAfr = new System.Windows.Forms.Label();
            this.picTrack = new System.Windows.Forms.PictureBox();
            this.picGear = new System.Windows.Forms.PictureBox();
            this.panSpacer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGear)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFuelAdjust
            // 
            this.lblFuelAdjust.AutoSize = true;
            this.lblFuelAdjust.Font = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFuelAdjust.ForeColor = System.Drawing.Color.DarkGray;
            this.lblFuelAdjust.Location = new System.Drawing.Point(399, 108);
            this.lblFuelAdjust.Name = "lblFuelAdjust";
            this.lblFuelAdjust.Size = new System.Drawing.Size(125, 19);
            this.lblFuelAdjust.TabIndex = 46;
            this.lblFuelAdjust.Text = "FUEL ADJUST";
            this.lblFuelAdjust.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblTrack
            // 
            this.lblTrack.Font = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrack.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTrack.Location = new System.Drawing.Point(6, 4);
            this.lblTrack.Name = "lblTrack";
            this.lblTrack.Size = new System.Drawing.Size(170, 40);
            this.lblTrack.TabIndex = 45;
            this.lblTrack.Text = "FOLLOW OPERATING POINT";
            this.lblTrack.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblGear
            // 
            this.lblGear.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGear.Font = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGear.ForeColor = System.Drawing.Color.DarkGray;
            this.lblGear.Location = new System.Drawing.Point(285, 4);
            this.lblGear.Name = "lblGear";
            this.lblGear.Size = new System.Drawing.Size(85, 40);
            this.lblGear.TabIndex = 47;
            this.lblGear.Text = "GEAR";
            this.lblGear.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblMap
            // 
            this.lblMap.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMap.Font = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMap.ForeColor = System.Drawing.Color.DarkGray;
            this.lblMap.Location = new System.Drawing.Point(194, 4);
            this.lblMap.Name = "lblMap";
            this.lblMap.Size = new System.Drawing.Size(85, 40);
            this.lblMap.TabIndex = 48;
            this.lblMap.Text = "MAP";
            this.lblMap.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblTrack_Value
            // 
            this.lblTrack_Value.AutoSize = true;
            this.lblTrack_Value.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTrack_Value.Font = new System.Drawing.Font("Florencesans Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrack_Value.ForeColor = System.Drawing.Color.White;
            this.lblTrack_Value.Location = new System.Drawing.Point(5, 47);
            this.lblTrack_Value.Name = "lblTrack_Value";
            this.lblTrack_Value.Size = new System.Drawing.Size(66, 28);
            this.lblTrack_Value.TabIndex = 50;
            this.lblTrack_Value.Text = "OFF";
            this.lblTrack_Value.Visible = false;
            // 
            // lblFuelAdjust_Value
            // 
            this.lblFuelAdjust_Value.AutoSize = true;
            this.lblFuelAdjust_Value.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblFuelAdjust_Value.Font = new System.Drawing.Font("Florencesans Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFuelAdjust_Value.ForeColor = System.Drawing.Color.White;
            this.lblFuelAdjust_Value.Location = new System.Drawing.Point(427, 131);
            this.lblFuelAdjust_Value.Name = "lblFuelAdjust_Value";
            this.lblFuelAdjust_Value.Size = new System.Drawing.Size(67, 28);
            this.lblFuelAdjust_Value.TabIndex = 51;
            this.lblFuelAdjust_Value.Text = "+2%";
            this.lblFuelAdjust_Value.MouseEnter += new System.EventHandler(this.lblFuelAdjust_Value_MouseEnter);
            this.lblFuelAdjust_Value.MouseLeave += new System.EventHandler(this.lblFuelAdjust_Value_MouseLeave);
            // 
            // lblGear_Value
            // 
            this.lblGear_Value.AutoSize = true;
            this.lblGear_Value.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblGear_Value.Font = new System.Drawing.Font("Florencesans Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGear_Value.ForeColor = System.Drawing.Color.White;
            this.lblGear_Value.Location = new System.Drawing.Point(315, 59);
            this.lblGear_Value.Name = "lblGear_Value";
            this.lblGear_Value.Size = new System.Drawing.Size(31, 28);
            this.lblGear_Value.TabIndex = 52;
            this.lblGear_Value.Text = "5";
            this.lblGear_Value.Visible = false;
            this.lblGear_Value.MouseEnter += new System.EventHandler(this.lblGear_Value_MouseEnter);
            this.lblGear_Value.MouseLeave += new System.EventHandler(this.lblGear_Value_MouseLeave);
            // 
            // lblMap_Value
            // 
            this.lblMap_Value.AutoSize = true;
            this.lblMap_Value.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblMap_Value.Font = new System.Drawing.Font("Florencesans Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMap_Value.ForeColor = System.Drawing.Color.White;
            this.lblMap_Value.Location = new System.Drawing.Point(221, 59);
            this.lblMap_Value.Name = "lblMap_Value";
            this.lblMap_Value.Size = new System.Drawing.Size(30, 28);
            this.lblMap_Value.TabIndex = 53;
            this.lblMap_Value.Text = "2";
            this.lblMap_Value.MouseEnter += new System.EventHandler(this.lblMap_Value_MouseEnter);
            this.lblMap_Value.MouseLeave += new System.EventHandler(this.lblMap_Value_MouseLeave);
            // 
            // lblDiag_ZAFM_Value
            // 
            this.lblDiag_ZAFM_Value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.lblDiag_ZAFM_Value.Font = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_ZAFM_Value.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_ZAFM_Value.Location = new System.Drawing.Point(6, 131);
            this.lblDiag_ZAFM_Value.Name = "lblDiag_ZAFM_Value";
            this.lblDiag_ZAFM_Value.Size = new System.Drawing.Size(170, 41);
            this.lblDiag_ZAFM_Value.TabIndex = 75;
            this.lblDiag_ZAFM_Value.Text = "NO ZAFM";
            this.lblDiag_ZAFM_Value.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDiag_ZAFM_Value.MouseEnter += new System.EventHandler(this.lblDiag_ZAFM_Value_MouseEnter);
            this.lblDiag_ZAFM_Value.MouseLeave += new System.EventHandler(this.lblDiag_ZAFM_Value_MouseLeave);
            // 
            // lblDiag_ZAFM
            // 
            this.lblDiag_ZAFM.AutoSize = true;
            this.lblDiag_ZAFM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.lblDiag_ZAFM.Font = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_ZAFM.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_ZAFM.Location = new System.Drawing.Point(59, 108);
            this.lblDiag_ZAFM.Name = "lblDiag_ZAFM";
            this.lblDiag_ZAFM.Size = new System.Drawing.Size(64, 19);
            this.lblDiag_ZAFM.TabIndex = 74;
            this.lblDiag_ZAFM.Text = "Z-AFM";
            // 
            // lblSelfMap_TargetAfrValue
            // 
            this.lblSelfMap_TargetAfrValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.lblSelfMap_TargetAfrValue.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblSelfMap_TargetAfrValue.Font = new System.Drawing.Font("Florencesans Black", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelfMap_TargetAfrValue.ForeColor = System.Drawing.Color.White;
            this.lblSelfMap_TargetAfrValue.Location = new System.Drawing.Point(408, 51);
            this.lblSelfMap_TargetAfrValue.Name = "lblSelfMap_TargetAfrValue";
            this.lblSelfMap_TargetAfrValue.Size = new System.Drawing.Size(104, 36);
            this.lblSelfMap_TargetAfrValue.TabIndex = 81;
            this.lblSelfMap_TargetAfrValue.Text = "13.0";
            this.lblSelfMap_TargetAfrValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSelfMap_TargetAfr
            // 
            this.lblSelfMap_TargetAfr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.lblSelfMap_TargetAfr.Font = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelfMap_TargetAfr.ForeColor = System.Drawing.Color.DarkGray;
            this.lblSelfMap_TargetAfr.Location = new System.Drawing.Point(376, 4);
            this.lblSelfMap_TargetAfr.Name = "lblSelfMap_TargetAfr";
            this.lblSelfMap_TargetAfr.Size = new System.Drawing.Size(170, 40);
            this.lblSelfMap_TargetAfr.TabIndex = 82;
            this.lblSelfMap_TargetAfr.Text = "TARGET AFR";
            this.lblSelfMap_TargetAfr.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // picTrack
            // 
            this.picTrack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTrack.Image = global::TorvaRia.Properties.Resources.follow_operating_point_off;
            this.picTrack.Location = new System.Drawing.Point(10, 47);
            this.picTrack.Name = "picTrack";
            this.picTrack.Size = new System.Drawing.Size(166, 58);
            this.picTrack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTrack.TabIndex = 54;
            this.picTrack.TabStop = false;
            this.picTrack.Click += new System.EventHandler(this.picTrack_Click);
            this.picTrack.MouseEnter += new System.EventHandler(this.picTrack_MouseEnter);
            this.picTrack.MouseLeave += new System.EventHandler(this.picTrack_MouseLeave);
            // 
            // picGear
            // 
            this.picGear.Cursor = System.Windows.Forms.Cursors.Help;
            this.picGear.Image = global::TorvaRia.Properties.Resources.gear_n;
            this.picGear.Location = new System.Drawing.Point(305, 48);
            this.picGear.Name = "picGear";
            this.picGear.Size = new System.Drawing.Size(47, 38);
            this.picGear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picGear.TabIndex = 55;
            this.picGear.TabStop = false;
            this.picGear.MouseEnter += new System.EventHandler(this.picGear_MouseEnter);
            this.picGear.MouseLeave += new System.EventHandler(this.picGear_MouseLeave);
            // 
            // panSpacer
            // 
            this.panSpacer.BackColor = System.Drawing.Color.DimGray;
            this.panSpacer.Location = new System.Drawing.Point(237, 126);
            this.panSpacer.Name = "panSpacer";
            this.panSpacer.Size = new System.Drawing.Size(62, 1);
            this.panSpacer.TabIndex = 83;
            // 
            // GaugesMapGearFuel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.Controls.Add(this.picGear);
            this.Controls.Add(this.panSpacer);
            this.Controls.Add(this.lblSelfMap_TargetAfr);
            this.Controls.Add(this.lblSelfMap_TargetAfrValue);
            this.Controls.Add(this.lblDiag_ZAFM_Value);
            this.Controls.Add(this.lblDiag_ZAFM);
            this.Controls.Add(this.picTrack);
            this.Controls.Add(this.lblMap_Value);
            this.Controls.Add(this.lblGear_Value);
            this.Controls.Add(this.lblFuelAdjust_Value);
            this.Controls.Add(this.lblTrack_Value);
            this.Controls.Add(this.lblMap);
            this.Controls.Add(this.lblGear);
            this.Controls.Add(this.lblFuelAdjust);
            this.Controls.Add(this.lblTrack);
            this.Name = "GaugesMapGearFuel";
            this.Size = new System.Drawing.Size(543, 170);
            ((System.ComponentModel.ISupportInitialize)(this.picTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion - Designer stuff
    }
}
