/*
 * Draws an integer value as a horizontal bar graph, labelled RPM, built from 36 unlit picture
 * cells with 36 lit copies inside a panel whose width clips how many of them show. Setting
 * Gauge_Value stores the value and calls RenderGauge, which turns it into whole columns plus
 * fifths of a column and sets the panel width and the indicator position from that.
 * RenderGaugeResize lays out the cells, the indicator and the labels from the grid width fields
 * and the control height, then calls RenderGauge, so set the grid widths before calling it.
 * RenderGaugeRpmMarker returns the same lit width for any value without touching a control.
 * Hovering over the value label shows a tooltip, and leaving it hides the tooltip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorvaRia.controls
{
#pragma warning disable 0219
#pragma warning disable 0626

    /// <summary>
    /// Class represents the functionality of the rpm bargraph control
    /// </summary>
    public class GaugesRPM : System.Windows.Forms.UserControl
    {

#region var

        //Variables, Gauge Events and Properties -----------
        private int fValue;
        /// <summary>
        /// The grid widths are only read by the render and resize methods; a change shows only
        /// after RenderGaugeResize runs.
        /// </summary>
        private int fGaugeGridColWidth;
        private int fGaugeGridColsCount;
        /// <summary>
        /// Left offset of the first cell in RenderGaugeResize and the base of the lit-width formula
        /// in RenderGauge and RenderGaugeRpmMarker.
        /// </summary>
        private int fGaugeGridLabelColWidth;
        /// <summary>
        /// Read on each RenderGauge call; values under 300 hide the indicator whatever this holds.
        /// </summary>
        private bool fIndicatorVisible;
        /// <summary>
        /// Every RenderGauge that gets past the low-speed cutoff overwrites this, so a value set
        /// through Gauge_IndicatorX does not persist.
        /// </summary>
        private int fGaugeIndicatorX;

        /// <summary>
        /// The unlit cells are direct children of the control. RenderGaugeResize finds them by
        /// their Name strings ("pic" plus 1..36) rather than through these fields, so the names set
        /// in InitializeComponent must keep that pattern.
        /// </summary>
        private PictureBox pic1;
        private PictureBox pic2;
        private PictureBox pic3;
        private PictureBox pic4;
        private PictureBox pic5;
        private PictureBox pic10;
        private PictureBox pic9;
        private PictureBox pic8;
        private PictureBox pic7;
        private PictureBox pic6;
        private PictureBox pic15;
        private PictureBox pic14;
        private PictureBox pic13;
        private PictureBox pic12;
        private PictureBox pic11;
        private PictureBox pic30;
        private PictureBox pic29;
        private PictureBox pic28;
        private PictureBox pic27;
        private PictureBox pic26;
        private PictureBox pic25;
        private PictureBox pic24;
        private PictureBox pic23;
        private PictureBox pic22;
        private PictureBox pic21;
        private PictureBox pic20;
        private PictureBox pic19;
        private PictureBox pic18;
        private PictureBox pic17;
        private PictureBox pic16;
        private PictureBox pic36;
        private PictureBox pic35;
        private PictureBox pic34;
        private PictureBox pic33;
        private PictureBox pic32;
        private PictureBox pic31;
        /// <summary>
        /// The lit cells are children of panCellsOn, not of the control, and are found by the names
        /// "picOn" plus 1..36.
        /// </summary>
        private PictureBox picOn36;
        private PictureBox picOn35;
        private PictureBox picOn34;
        private PictureBox picOn33;
        private PictureBox picOn32;
        private PictureBox picOn31;
        private PictureBox picOn30;
        private PictureBox picOn29;
        private PictureBox picOn28;
        private PictureBox picOn27;
        private PictureBox picOn26;
        private PictureBox picOn25;
        private PictureBox picOn24;
        private PictureBox picOn23;
        private PictureBox picOn22;
        private PictureBox picOn21;
        private PictureBox picOn20;
        private PictureBox picOn19;
        private PictureBox picOn18;
        private PictureBox picOn17;
        private PictureBox picOn16;
        private PictureBox picOn15;
        private PictureBox picOn14;
        private PictureBox picOn13;
        private PictureBox picOn12;
        private PictureBox picOn11;
        private PictureBox picOn10;
        private PictureBox picOn9;
        private PictureBox picOn8;
        private PictureBox picOn7;
        private PictureBox picOn6;
        private PictureBox picOn5;
        private PictureBox picOn4;
        private PictureBox picOn3;
        private PictureBox picOn2;
        private PictureBox picOn1;
        /// <summary>
        /// After a resize this is one column wide and 10% of the control height; RenderGauge
        /// centres it on the lit edge.
        /// </summary>
        private PictureBox picIndicator;
        /// <summary>
        /// Its width is the single value that decides the lit length of the bar.
        /// </summary>
        private Panel panCellsOn;
        private Label lblValue;
        private Label lblType;

        /// <summary>
        /// Used here only to show the value label's tooltip.
        /// </summary>
        private clsShared xShared = new clsShared();

        private System.ComponentModel.IContainer components = null;

#endregion

        public GaugesRPM()
        {
            // Controls get their designer positions here; the grid fields stay zero until set, and
            // the cell layout from them happens only in RenderGaugeResize.
            InitializeComponent();
        }

#region enablers

        /// <summary>
        /// Global value for the Gauge
        /// </summary>
        public int Gauge_Value
        {
            get { return fValue; }
            // Each assignment redraws the gauge immediately.
            set
            {
                fValue = value;
                // RenderGauge also rewrites lblValue.Text, so the label follows every assignment,
                // even one below 300.
                RenderGauge();
            }
        }

        /// <summary>
        /// Gets and sets the width of a gauge grid column
        /// </summary>
        public int Gauge_GridColWidth
        {
            get { return fGaugeGridColWidth; }
            set { fGaugeGridColWidth = value; }
        }

        /// <summary>
        /// Gets and sets the count of grip columns  
        /// </summary>
        public int Gauge_GridColsCount
        {
            get { return fGaugeGridColsCount; }
            set { fGaugeGridColsCount = value; }
        }

        /// <summary>
        /// Gets and sets the width of label column in grid
        /// </summary>
        public int Gauge_GridLabelColWidth
        {
            get { return fGaugeGridLabelColWidth; }
            set { fGaugeGridLabelColWidth = value; }
        }

        /// <summary>
        /// Sets if the gauge indicator is visible or not
        /// </summary>
        public bool Gauge_IndicatorVisible
        {
            get { return fIndicatorVisible; }
            // Takes effect at the next RenderGauge; setting it alone does not change picIndicator.
            set { fIndicatorVisible = value; }
        }

        /// <summary>
        /// Gets the X-Position of the gauge indicator 
        /// </summary>
        public int Gauge_IndicatorX
        {
            get { return fGaugeIndicatorX; }
            set { fGaugeIndicatorX = value; }
        }

#endregion

#region functions
        /// <summary>
        /// Function handles the rendering of the bar visibly
        /// </summary>
        public void RenderGauge()
        {
            // The scale is 500 per column, offset by 200. Example: 1400 gives 1200 / 500 = 2.4,
            // which is two whole columns and a fraction of 0.4.
            decimal DecRet = Convert.ToDecimal(fValue - 200) / Convert.ToDecimal(500);

            // Convert.ToInt16 throws OverflowException once the column count passes 32767, that
            // is, for values above about 16.4 million.
            int IntBox = Convert.ToInt16(Math.Floor(DecRet));
            // DecRet now holds only the fractional part, from 0 up to but not including 1.
            DecRet = DecRet - Math.Floor(DecRet);
            // The fraction becomes fifths of a column, rounded to nearest with ties to even: 0.4
            // gives 2 fifths. The range is 0 to 5.
            int IntPoints = Convert.ToInt16(DecRet * 500 / 100);

            // The text is set before the low-value returns, so 0 or 250 still shows as text with
            // an empty bar.
            lblValue.Text = fValue.ToString();
            int GaugeIndicatorX = fGaugeGridLabelColWidth;

            // This starts from the property; the low-value branches below override it.
            picIndicator.Visible = fIndicatorVisible;

            // Anything under 300, including zero and negatives, shows no lit cells and no
            // indicator. Values from 300 to 699 still land in column 0.
            if (fValue == 0)
            {
                picIndicator.Visible = false;
                panCellsOn.Width = 0;
                return;
            }
            else if (fValue < 300)
            {
                picIndicator.Visible = false;
                panCellsOn.Width = 0;
                return;
            }

            int p = GaugeIndicatorX;
            // This is the column edge, 4 px short of the label column width. Example with label
            // 26, column 27 and value 1400: 26 - 4 + 2 * 27 = 76.
            GaugeIndicatorX = fGaugeGridLabelColWidth - 4 + IntBox * fGaugeGridColWidth;

            p = GaugeIndicatorX - picIndicator.Width;

            if (!picIndicator.Visible && fIndicatorVisible)
            {
                picIndicator.Visible = true;
            }

            // The panel's width clips the lit picOn cells laid over the unlit pic cells, so this
            // width alone decides how much of the bar shows lit.
            panCellsOn.Width = GaugeIndicatorX;
            // A fraction of zero leaves the width at the column edge: 1200 gives 1000 / 500 = 2.0,
            // so the width stays 76 with label 26 and column 27.
            if (IntPoints > 0)
            {
                p = p + picIndicator.Width;
                // colWidth / 5 is integer division: 27 gives 5 px per fifth, so 1400 gives 76 + 10
                // = 86.
                panCellsOn.Width = panCellsOn.Width + Convert.ToInt16((fGaugeGridColWidth / 5) * IntPoints);
            }

            // The indicator is centred on the lit edge: with width 27 after a resize, 27 / 2 is
            // 13, so a width of 86 puts Left at 73.
            picIndicator.Left = panCellsOn.Width - picIndicator.Width / 2;
            // Left was the lit width minus half the indicator, so adding the half back stores
            // exactly panCellsOn.Width.
            fGaugeIndicatorX = picIndicator.Left + picIndicator.Width / 2;
        }

        /// <summary>
        /// Renders the rpm value as a marker
        /// </summary>
        /// <param name="rpmValue"></param>
        /// <returns>Position as int</returns>
        public int RenderGaugeRpmMarker(int rpmValue)
        {
            // This uses the same arithmetic as RenderGauge but changes no control; the result is
            // the lit width RenderGauge would give for rpmValue.
            decimal DecRet = Convert.ToDecimal(rpmValue - 200) / Convert.ToDecimal(500);

            int IntBox = Convert.ToInt16(Math.Floor(DecRet));
            DecRet = DecRet - Math.Floor(DecRet);
            int IntPoints = Convert.ToInt16(DecRet * 500 / 100);
            int GaugeIndicatorX = fGaugeGridLabelColWidth;

            // Zero and every value under 300 share this one check and return 0, meaning no lit
            // width.
            if (rpmValue < 300)
            {
                return 0;
            }

            int p = GaugeIndicatorX;
            int spin = 0;

            // The same column edge as in RenderGauge: 1400 with label 26 and column 27 gives 76.
            GaugeIndicatorX = fGaugeGridLabelColWidth - 4 + IntBox * fGaugeGridColWidth;

            p = GaugeIndicatorX - picIndicator.Width;
            // spin holds the lit width being built; panCellsOn sits at Left 0 after a resize, so
            // it is also an X offset within the control.
            spin = GaugeIndicatorX;

            if (IntPoints > 0)
            {
                p = p + picIndicator.Width;
                // Adds whole fifths at integer pixel steps: 2 fifths of a 27-px column add 10, so
                // 1400 returns 86.
                spin = spin + Convert.ToInt16((fGaugeGridColWidth / 5) * IntPoints);
            }

            // The two half-width terms cancel, so this returns spin unchanged.
            return spin - picIndicator.Width / 2 + (picIndicator.Width / 2);
        }


        /// <summary>
        /// Renders the gui resizement depending on the given width and height
        /// </summary>
        public void RenderGaugeResize()
        {
            // The control is hidden while the cells move so intermediate layouts are not drawn;
            // its prior visibility is restored at the end.
            bool wasVisible = this.Visible;
            this.Visible = false;

            // The layout cursor starts at the label column width and moves one column per loop
            // pass.
            int GaugeIndicatorX = fGaugeGridLabelColWidth;
            //Indicator---
            picIndicator.Left = fGaugeGridLabelColWidth;
            picIndicator.Top = 0;
            // The indicator takes the top 10% of the height, and the cells start just below it.
            picIndicator.Height = Convert.ToInt16(this.Height * 0.1);
            // One column wide, so RenderGauge's Width / 2 centring matches half a cell.
            picIndicator.Width = fGaugeGridColWidth;
            //------------

            //CellsOn - Panel
            panCellsOn.Left = 0;
            panCellsOn.Top = 0;
            // Zero width hides every lit cell until RenderGauge sets the real width.
            panCellsOn.Width = 0;
            // Full height so lit cells, which start below the indicator strip, are not clipped
            // vertically.
            panCellsOn.Height = this.Height;

            // The loop is fixed at 36 cell pairs named pic1..pic36 and picOn1..picOn36; a name
            // that is not found returns null and the next line throws.
            for (int i = 0; i < 36; i++)
            {
                // picOn cells are children of panCellsOn, which sits at Left 0 and Top 0, so the
                // same X places each lit cell exactly over its unlit pic cell.
                var picOn = getPicItemByName("picOn" + (i + 1));
                picOn.Left = GaugeIndicatorX;
                picOn.Width = fGaugeGridColWidth - 1;
                picOn.Top = picIndicator.Height;
                // Leaves a 5-px bottom margin: at height 215 the indicator is
                // Convert.ToInt16(21.5) = 22 (ties to even), so cells are 215 - 22 - 5 = 188 high.
                picOn.Height = this.Height - picOn.Top - 5;

                var pic = getPicItemByName("pic" + (i + 1));
                pic.Left = GaugeIndicatorX;
                pic.Width = fGaugeGridColWidth - 1;
                pic.Top = picIndicator.Height;
                // This uses picOn.Top, which equals pic.Top, so lit and unlit heights always
                // match.
                pic.Height = this.Height - picOn.Top - 5;

                // Each cell is colWidth - 1 wide and the step is colWidth, leaving a one-pixel
                // gap.
                GaugeIndicatorX = GaugeIndicatorX + pic.Width + 1;
            }


            // The font sizes scale with height and use this overload's point unit, unlike the
            // designer's pixel fonts; at height 215 the value font is 54 and the type font 43.
            this.lblValue.Font = new Font("Florencesans Black", Convert.ToInt16(this.Height * 0.25), System.Drawing.FontStyle.Regular);
            this.lblType.Font = new Font("Florencesans Black", Convert.ToInt16(this.Height * 0.2), System.Drawing.FontStyle.Regular);

            // The label is measured holding "180000" so its fixed size fits six digits; AutoSize
            // is then turned off so the size stays put as the value changes.
            this.lblValue.AutoSize = true;
            this.lblValue.Text = "180000";
            var GaugeValueWidth = this.lblValue.Width;
            var GaugeValueHeith = this.lblValue.Height;
            this.lblValue.AutoSize = false;

            this.lblValue.Width = GaugeValueWidth;
            this.lblValue.Height = GaugeValueHeith;

            // lblValue keeps 50 px from the right edge, and lblType sits directly to its left;
            // both are bottom-aligned with pic1.
            this.lblValue.Left = this.Width - this.lblValue.Width - 50;
            // lblType keeps AutoSize from the designer, so its Width already reflects the new
            // font.
            this.lblType.Left = this.lblValue.Left - this.lblType.Width;

            this.lblValue.Top = this.pic1.Top + this.pic1.Height - lblValue.Height;
            this.lblType.Top = this.pic1.Top + this.pic1.Height - this.lblType.Height;

            // This replaces the measuring text with the real value; RenderGauge below sets it
            // again.
            this.lblValue.Text = Convert.ToString(this.fValue);

            // panCellsOn.Width was zeroed above, so the lit width and the indicator have to be
            // recomputed against the new column width.
            RenderGauge();
            // The control is hidden since the start of this method; a control that was hidden
            // before stays hidden.
            this.Visible = wasVisible;

        }

        /// <summary>
        /// Gets a picturebox within the controls
        /// </summary>
        /// <param name="picName">Picturebox name</param>
        /// <returns>Picturebox</returns>
        private PictureBox getPicItemByName(string picName)
        {
            // The flag is always false, so both loops run: the control's own children first, then
            // panCellsOn's children, where the picOn cells live.
            bool panelTextObjectsToo = false;
            if (panelTextObjectsToo == false)
            {
                // Linear scan with an exact, case-sensitive name match; each of the 72 lookups in
                // RenderGaugeResize repeats it.
                foreach (var ct in this.Controls)
                {
                    if (ct is PictureBox)
                    {
                        if (((PictureBox)ct).Name == picName)
                        {
                            return (PictureBox)ct;
                        }
                    }
                }
            }

            if (!panelTextObjectsToo)
            {
                // The second pass covers panCellsOn, since the lit cells are not in this.Controls;
                // without it every picOn lookup would return null.
                foreach (var ct in panCellsOn.Controls)
                {
                    if (ct is PictureBox)
                    {
                        if (((PictureBox)ct).Name == picName)
                        {
                            return (PictureBox)ct;
                        }
                    }
                }
            }

            return null;

        }

        /// <summary>
        /// Show main gauge tooltip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblValue_MouseEnter(System.Object sender, System.EventArgs e)
        {
            // lblValue.Location is relative to this control, so converting it through this control
            // gives the label's screen position.
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(lblValue.Location), "lblRPM");
        }

        /// <summary>
        /// Hide the main gauge tooltip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblValue_MouseLeave(System.Object sender, System.EventArgs e)
        {
            // MouseEnter shows the tip through xShared, but it is hidden through the ATipForm type
            // directly.
            ATipForm.HideTip();
        }
#endregion

#region designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Control.Dispose also disposes the child controls, so all 72 cells, the indicator,
            // the panel and the labels go with it.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls with designer positions that RenderGaugeResize later overwrites, and
        /// loads each cell image from resources by names such as "pic5.Image". The order of the Add
        /// calls sets the z-order, where the first added is in front: picIndicator is in front of
        /// everything, and panCellsOn is in front of the unlit cells, which is how the lit cells
        /// cover them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GaugesRPM));
            this.pic5 = new PictureBox();
            this.pic4 = new PictureBox();
            this.pic3 = new PictureBox();
            this.pic2 = new PictureBox();
            this.pic1 = new PictureBox();
            this.pic10 = new PictureBox();
            this.pic9 = new PictureBox();
            this.pic8 = new PictureBox();
            this.pic7 = new PictureBox();
            this.pic6 = new PictureBox();
            this.pic15 = new PictureBox();
            this.pic14 = new PictureBox();
            this.pic13 = new PictureBox();
            this.pic12 = new PictureBox();
            this.pic11 = new PictureBox();
            this.pic30 = new PictureBox();
            this.pic29 = new PictureBox();
            this.pic28 = new PictureBox();
            this.pic27 = new PictureBox();
            this.pic26 = new PictureBox();
            this.pic25 = new PictureBox();
            this.pic24 = new PictureBox();
            this.pic23 = new PictureBox();
            this.pic22 = new PictureBox();
            this.pic21 = new PictureBox();
            this.pic20 = new PictureBox();
            this.pic19 = new PictureBox();
            this.pic18 = new PictureBox();
            this.pic17 = new PictureBox();
            this.pic16 = new PictureBox();
            this.pic36 = new PictureBox();
            this.pic35 = new PictureBox();
            this.pic34 = new PictureBox();
            this.pic33 = new PictureBox();
            this.pic32 = new PictureBox();
            this.pic31 = new PictureBox();
            this.picOn36 = new PictureBox();
            this.picOn35 = new PictureBox();
            this.picOn34 = new PictureBox();
            this.picOn33 = new PictureBox();
            this.picOn32 = new PictureBox();
            this.picOn31 = new PictureBox();
            this.picOn30 = new PictureBox();
            this.picOn29 = new PictureBox();
            this.picOn28 = new PictureBox();
            this.picOn27 = new PictureBox();
            this.picOn26 = new PictureBox();
            this.picOn25 = new PictureBox();
            this.picOn24 = new PictureBox();
            this.picOn23 = new PictureBox();
            this.picOn22 = new PictureBox();
            this.picOn21 = new PictureBox();
            this.picOn20 = new PictureBox();
            this.picOn19 = new PictureBox();
            this.picOn18 = new PictureBox();
            this.picOn17 = new PictureBox();
            this.picOn16 = new PictureBox();
            this.picOn15 = new PictureBox();
            this.picOn14 = new PictureBox();
            this.picOn13 = new PictureBox();
            this.picOn12 = new PictureBox();
            this.picOn11 = new PictureBox();
            this.picOn10 = new PictureBox();
            this.picOn9 = new PictureBox();
            this.picOn8 = new PictureBox();
            this.picOn7 = new PictureBox();
            this.picOn6 = new PictureBox();
            this.picOn5 = new PictureBox();
            this.picOn4 = new PictureBox();
            this.picOn3 = new PictureBox();
            this.picOn2 = new PictureBox();
            this.picOn1 = new PictureBox();
            this.picIndicator = new PictureBox();
            this.panCellsOn = new Panel();
            this.lblValue = new Label();
            this.lblType = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicator)).BeginInit();
            this.panCellsOn.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic5
            // 
            this.pic5.BackColor = Color.Transparent;
            this.pic5.Image = ((Image)(resources.GetObject("pic5.Image")));
            this.pic5.Location = new Point(134, 5);
            this.pic5.Name = "pic5";
            this.pic5.Size = new Size(25, 90);
            this.pic5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic5.TabIndex = 4;
            this.pic5.TabStop = false;
            // 
            // pic4
            // 
            this.pic4.BackColor = Color.Transparent;
            this.pic4.Image = ((Image)(resources.GetObject("pic4.Image")));
            this.pic4.Location = new Point(107, 5);
            this.pic4.Name = "pic4";
            this.pic4.Size = new Size(25, 90);
            this.pic4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic4.TabIndex = 3;
            this.pic4.TabStop = false;
            // 
            // pic3
            // 
            this.pic3.BackColor = Color.Transparent;
            this.pic3.Image = ((Image)(resources.GetObject("pic3.Image")));
            this.pic3.Location = new Point(80, 5);
            this.pic3.Name = "pic3";
            this.pic3.Size = new Size(25, 90);
            this.pic3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic3.TabIndex = 2;
            this.pic3.TabStop = false;
            // 
            // pic2
            // 
            this.pic2.BackColor = Color.Transparent;
            this.pic2.Image = ((Image)(resources.GetObject("pic2.Image")));
            this.pic2.Location = new Point(53, 5);
            this.pic2.Name = "pic2";
            this.pic2.Size = new Size(25, 90);
            this.pic2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic2.TabIndex = 1;
            this.pic2.TabStop = false;
            // 
            // pic1
            // 
            this.pic1.BackColor = Color.Transparent;
            this.pic1.Image = ((Image)(resources.GetObject("pic1.Image")));
            this.pic1.Location = new Point(26, 5);
            this.pic1.Name = "pic1";
            this.pic1.Size = new Size(25, 90);
            this.pic1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 0;
            this.pic1.TabStop = false;
            // 
            // pic10
            // 
            this.pic10.BackColor = Color.Transparent;
            this.pic10.Image = ((Image)(resources.GetObject("pic10.Image")));
            this.pic10.Location = new Point(269, 5);
            this.pic10.Name = "pic10";
            this.pic10.Size = new Size(25, 90);
            this.pic10.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic10.TabIndex = 9;
            this.pic10.TabStop = false;
            // 
            // pic9
            // 
            this.pic9.BackColor = Color.Transparent;
            this.pic9.Image = ((Image)(resources.GetObject("pic9.Image")));
            this.pic9.Location = new Point(242, 5);
            this.pic9.Name = "pic9";
            this.pic9.Size = new Size(25, 90);
            this.pic9.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic9.TabIndex = 8;
            this.pic9.TabStop = false;
            // 
            // pic8
            // 
            this.pic8.BackColor = Color.Transparent;
            this.pic8.Image = ((Image)(resources.GetObject("pic8.Image")));
            this.pic8.Location = new Point(215, 5);
            this.pic8.Name = "pic8";
            this.pic8.Size = new Size(25, 90);
            this.pic8.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic8.TabIndex = 7;
            this.pic8.TabStop = false;
            // 
            // pic7
            // 
            this.pic7.BackColor = Color.Transparent;
            this.pic7.Image = ((Image)(resources.GetObject("pic7.Image")));
            this.pic7.Location = new Point(188, 5);
            this.pic7.Name = "pic7";
            this.pic7.Size = new Size(25, 90);
            this.pic7.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic7.TabIndex = 6;
            this.pic7.TabStop = false;
            // 
            // pic6
            // 
            this.pic6.BackColor = Color.Transparent;
            this.pic6.Image = ((Image)(resources.GetObject("pic6.Image")));
            this.pic6.Location = new Point(161, 5);
            this.pic6.Name = "pic6";
            this.pic6.Size = new Size(25, 90);
            this.pic6.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic6.TabIndex = 5;
            this.pic6.TabStop = false;
            // 
            // pic15
            // 
            this.pic15.BackColor = Color.Transparent;
            this.pic15.Image = ((Image)(resources.GetObject("pic15.Image")));
            this.pic15.Location = new Point(404, 5);
            this.pic15.Name = "pic15";
            this.pic15.Size = new Size(25, 90);
            this.pic15.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic15.TabIndex = 14;
            this.pic15.TabStop = false;
            // 
            // pic14
            // 
            this.pic14.BackColor = Color.Transparent;
            this.pic14.Image = ((Image)(resources.GetObject("pic14.Image")));
            this.pic14.Location = new Point(377, 5);
            this.pic14.Name = "pic14";
            this.pic14.Size = new Size(25, 90);
            this.pic14.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic14.TabIndex = 13;
            this.pic14.TabStop = false;
            // 
            // pic13
            // 
            this.pic13.BackColor = Color.Transparent;
            this.pic13.Image = ((Image)(resources.GetObject("pic13.Image")));
            this.pic13.Location = new Point(350, 5);
            this.pic13.Name = "pic13";
            this.pic13.Size = new Size(25, 90);
            this.pic13.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic13.TabIndex = 12;
            this.pic13.TabStop = false;
            // 
            // pic12
            // 
            this.pic12.BackColor = Color.Transparent;
            this.pic12.Image = ((Image)(resources.GetObject("pic12.Image")));
            this.pic12.Location = new Point(323, 5);
            this.pic12.Name = "pic12";
            this.pic12.Size = new Size(25, 90);
            this.pic12.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic12.TabIndex = 11;
            this.pic12.TabStop = false;
            // 
            // pic11
            // 
            this.pic11.BackColor = Color.Transparent;
            this.pic11.Image = ((Image)(resources.GetObject("pic11.Image")));
            this.pic11.Location = new Point(296, 5);
            this.pic11.Name = "pic11";
            this.pic11.Size = new Size(25, 90);
            this.pic11.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic11.TabIndex = 10;
            this.pic11.TabStop = false;
            // 
            // pic30
            // 
            this.pic30.BackColor = Color.Transparent;
            this.pic30.Image = ((Image)(resources.GetObject("pic30.Image")));
            this.pic30.Location = new Point(809, 5);
            this.pic30.Name = "pic30";
            this.pic30.Size = new Size(25, 90);
            this.pic30.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic30.TabIndex = 29;
            this.pic30.TabStop = false;
            // 
            // pic29
            // 
            this.pic29.BackColor = Color.Transparent;
            this.pic29.Image = ((Image)(resources.GetObject("pic29.Image")));
            this.pic29.Location = new Point(782, 5);
            this.pic29.Name = "pic29";
            this.pic29.Size = new Size(25, 90);
            this.pic29.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic29.TabIndex = 28;
            this.pic29.TabStop = false;
            // 
            // pic28
            // 
            this.pic28.BackColor = Color.Transparent;
            this.pic28.Image = ((Image)(resources.GetObject("pic28.Image")));
            this.pic28.Location = new Point(755, 5);
            this.pic28.Name = "pic28";
            this.pic28.Size = new Size(25, 90);
            this.pic28.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic28.TabIndex = 27;
            this.pic28.TabStop = false;
            // 
            // pic27
            // 
            this.pic27.BackColor = Color.Transparent;
            this.pic27.Image = ((Image)(resources.GetObject("pic27.Image")));
            this.pic27.Location = new Point(728, 5);
            this.pic27.Name = "pic27";
            this.pic27.Size = new Size(25, 90);
            this.pic27.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic27.TabIndex = 26;
            this.pic27.TabStop = false;
            // 
            // pic26
            // 
            this.pic26.BackColor = Color.Transparent;
            this.pic26.Image = ((Image)(resources.GetObject("pic26.Image")));
            this.pic26.Location = new Point(701, 5);
            this.pic26.Name = "pic26";
            this.pic26.Size = new Size(25, 90);
            this.pic26.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic26.TabIndex = 25;
            this.pic26.TabStop = false;
            // 
            // pic25
            // 
            this.pic25.BackColor = Color.Transparent;
            this.pic25.Image = ((Image)(resources.GetObject("pic25.Image")));
            this.pic25.Location = new Point(674, 5);
            this.pic25.Name = "pic25";
            this.pic25.Size = new Size(25, 90);
            this.pic25.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic25.TabIndex = 24;
            this.pic25.TabStop = false;
            // 
            // pic24
            // 
            this.pic24.BackColor = Color.Transparent;
            this.pic24.Image = ((Image)(resources.GetObject("pic24.Image")));
            this.pic24.Location = new Point(647, 5);
            this.pic24.Name = "pic24";
            this.pic24.Size = new Size(25, 90);
            this.pic24.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic24.TabIndex = 23;
            this.pic24.TabStop = false;
            // 
            // pic23
            // 
            this.pic23.BackColor = Color.Transparent;
            this.pic23.Image = ((Image)(resources.GetObject("pic23.Image")));
            this.pic23.Location = new Point(620, 5);
            this.pic23.Name = "pic23";
            this.pic23.Size = new Size(25, 90);
            this.pic23.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic23.TabIndex = 22;
            this.pic23.TabStop = false;
            // 
            // pic22
            // 
            this.pic22.BackColor = Color.Transparent;
            this.pic22.Image = ((Image)(resources.GetObject("pic22.Image")));
            this.pic22.Location = new Point(593, 5);
            this.pic22.Name = "pic22";
            this.pic22.Size = new Size(25, 90);
            this.pic22.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic22.TabIndex = 21;
            this.pic22.TabStop = false;
            // 
            // pic21
            // 
            this.pic21.BackColor = Color.Transparent;
            this.pic21.Image = ((Image)(resources.GetObject("pic21.Image")));
            this.pic21.Location = new Point(566, 5);
            this.pic21.Name = "pic21";
            this.pic21.Size = new Size(25, 90);
            this.pic21.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic21.TabIndex = 20;
            this.pic21.TabStop = false;
            // 
            // pic20
            // 
            this.pic20.BackColor = Color.Transparent;
            this.pic20.Image = ((Image)(resources.GetObject("pic20.Image")));
            this.pic20.Location = new Point(539, 5);
            this.pic20.Name = "pic20";
            this.pic20.Size = new Size(25, 90);
            this.pic20.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic20.TabIndex = 19;
            this.pic20.TabStop = false;
            // 
            // pic19
            // 
            this.pic19.BackColor = Color.Transparent;
            this.pic19.Image = ((Image)(resources.GetObject("pic19.Image")));
            this.pic19.Location = new Point(512, 5);
            this.pic19.Name = "pic19";
            this.pic19.Size = new Size(25, 90);
            this.pic19.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic19.TabIndex = 18;
            this.pic19.TabStop = false;
            // 
            // pic18
            // 
            this.pic18.BackColor = Color.Transparent;
            this.pic18.Image = ((Image)(resources.GetObject("pic18.Image")));
            this.pic18.Location = new Point(485, 5);
            this.pic18.Name = "pic18";
            this.pic18.Size = new Size(25, 90);
            this.pic18.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic18.TabIndex = 17;
            this.pic18.TabStop = false;
            // 
            // pic17
            // 
            this.pic17.BackColor = Color.Transparent;
            this.pic17.Image = ((Image)(resources.GetObject("pic17.Image")));
            this.pic17.Location = new Point(458, 5);
            this.pic17.Name = "pic17";
            this.pic17.Size = new Size(25, 90);
            this.pic17.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic17.TabIndex = 16;
            this.pic17.TabStop = false;
            // 
            // pic16
            // 
            this.pic16.BackColor = Color.Transparent;
            this.pic16.Image = ((Image)(resources.GetObject("pic16.Image")));
            this.pic16.Location = new Point(431, 5);
            this.pic16.Name = "pic16";
            this.pic16.Size = new Size(25, 90);
            this.pic16.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic16.TabIndex = 15;
            this.pic16.TabStop = false;
            // 
            // pic36
            // 
            this.pic36.BackColor = Color.Transparent;
            this.pic36.Image = ((Image)(resources.GetObject("pic36.Image")));
            this.pic36.Location = new Point(971, 5);
            this.pic36.Name = "pic36";
            this.pic36.Size = new Size(25, 90);
            this.pic36.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic36.TabIndex = 35;
            this.pic36.TabStop = false;
            // 
            // pic35
            // 
            this.pic35.BackColor = Color.Transparent;
            this.pic35.Image = ((Image)(resources.GetObject("pic35.Image")));
            this.pic35.Location = new Point(944, 5);
            this.pic35.Name = "pic35";
            this.pic35.Size = new Size(25, 90);
            this.pic35.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic35.TabIndex = 34;
            this.pic35.TabStop = false;
            // 
            // pic34
            // 
            this.pic34.BackColor = Color.Transparent;
            this.pic34.Image = ((Image)(resources.GetObject("pic34.Image")));
            this.pic34.Location = new Point(917, 5);
            this.pic34.Name = "pic34";
            this.pic34.Size = new Size(25, 90);
            this.pic34.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic34.TabIndex = 33;
            this.pic34.TabStop = false;
            // 
            // pic33
            // 
            this.pic33.BackColor = Color.Transparent;
            this.pic33.Image = ((Image)(resources.GetObject("pic33.Image")));
            this.pic33.Location = new Point(890, 5);
            this.pic33.Name = "pic33";
            this.pic33.Size = new Size(25, 90);
            this.pic33.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic33.TabIndex = 32;
            this.pic33.TabStop = false;
            // 
            // pic32
            // 
            this.pic32.BackColor = Color.Transparent;
            this.pic32.Image = ((Image)(resources.GetObject("pic32.Image")));
            this.pic32.Location = new Point(863, 5);
            this.pic32.Name = "pic32";
            this.pic32.Size = new Size(25, 90);
            this.pic32.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic32.TabIndex = 31;
            this.pic32.TabStop = false;
            // 
            // pic31
            // 
            this.pic31.BackColor = Color.Transparent;
            this.pic31.Image = ((Image)(resources.GetObject("pic31.Image")));
            this.pic31.Location = new Point(836, 5);
            this.pic31.Name = "pic31";
            this.pic31.Size = new Size(25, 90);
            this.pic31.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic31.TabIndex = 30;
            this.pic31.TabStop = false;
            // 
            // picOn36
            // 
            this.picOn36.BackColor = Color.Transparent;
            this.picOn36.Image = ((Image)(resources.GetObject("picOn36.Image")));
            this.picOn36.Location = new Point(948, 3);
            this.picOn36.Name = "picOn36";
            this.picOn36.Size = new Size(25, 90);
            this.picOn36.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn36.TabIndex = 71;
            this.picOn36.TabStop = false;
            // 
            // picOn35
            // 
            this.picOn35.BackColor = Color.Transparent;
            this.picOn35.Image = ((Image)(resources.GetObject("picOn35.Image")));
            this.picOn35.Location = new Point(921, 3);
            this.picOn35.Name = "picOn35";
            this.picOn35.Size = new Size(25, 90);
            this.picOn35.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn35.TabIndex = 70;
            this.picOn35.TabStop = false;
            // 
            // picOn34
            // 
            this.picOn34.BackColor = Color.Transparent;
            this.picOn34.Image = ((Image)(resources.GetObject("picOn34.Image")));
            this.picOn34.Location = new Point(894, 3);
            this.picOn34.Name = "picOn34";
            this.picOn34.Size = new Size(25, 90);
            this.picOn34.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn34.TabIndex = 69;
            this.picOn34.TabStop = false;
            // 
            // picOn33
            // 
            this.picOn33.BackColor = Color.Transparent;
            this.picOn33.Image = ((Image)(resources.GetObject("picOn33.Image")));
            this.picOn33.Location = new Point(867, 3);
            this.picOn33.Name = "picOn33";
            this.picOn33.Size = new Size(25, 90);
            this.picOn33.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn33.TabIndex = 68;
            this.picOn33.TabStop = false;
            // 
            // picOn32
            // 
            this.picOn32.BackColor = Color.Transparent;
            this.picOn32.Image = ((Image)(resources.GetObject("picOn32.Image")));
            this.picOn32.Location = new Point(840, 3);
            this.picOn32.Name = "picOn32";
            this.picOn32.Size = new Size(25, 90);
            this.picOn32.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn32.TabIndex = 67;
            this.picOn32.TabStop = false;
            // 
            // picOn31
            // 
            this.picOn31.BackColor = Color.Transparent;
            this.picOn31.Image = ((Image)(resources.GetObject("picOn31.Image")));
            this.picOn31.Location = new Point(813, 3);
            this.picOn31.Name = "picOn31";
            this.picOn31.Size = new Size(25, 90);
            this.picOn31.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn31.TabIndex = 66;
            this.picOn31.TabStop = false;
            // 
            // picOn30
            // 
            this.picOn30.BackColor = Color.Transparent;
            this.picOn30.Image = ((Image)(resources.GetObject("picOn30.Image")));
            this.picOn30.Location = new Point(786, 3);
            this.picOn30.Name = "picOn30";
            this.picOn30.Size = new Size(25, 90);
            this.picOn30.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn30.TabIndex = 65;
            this.picOn30.TabStop = false;
            // 
            // picOn29
            // 
            this.picOn29.BackColor = Color.Transparent;
            this.picOn29.Image = ((Image)(resources.GetObject("picOn29.Image")));
            this.picOn29.Location = new Point(759, 3);
            this.picOn29.Name = "picOn29";
            this.picOn29.Size = new Size(25, 90);
            this.picOn29.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn29.TabIndex = 64;
            this.picOn29.TabStop = false;
            // 
            // picOn28
            // 
            this.picOn28.BackColor = Color.Transparent;
            this.picOn28.Image = ((Image)(resources.GetObject("picOn28.Image")));
            this.picOn28.Location = new Point(732, 3);
            this.picOn28.Name = "picOn28";
            this.picOn28.Size = new Size(25, 90);
            this.picOn28.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn28.TabIndex = 63;
            this.picOn28.TabStop = false;
            // 
            // picOn27
            // 
            this.picOn27.BackColor = Color.Transparent;
            this.picOn27.Image = ((Image)(resources.GetObject("picOn27.Image")));
            this.picOn27.Location = new Point(705, 3);
            this.picOn27.Name = "picOn27";
            this.picOn27.Size = new Size(25, 90);
            this.picOn27.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn27.TabIndex = 62;
            this.picOn27.TabStop = false;
            // 
            // picOn26
            // 
            this.picOn26.BackColor = Color.Transparent;
            this.picOn26.Image = ((Image)(resources.GetObject("picOn26.Image")));
            this.picOn26.Location = new Point(678, 3);
            this.picOn26.Name = "picOn26";
            this.picOn26.Size = new Size(25, 90);
            this.picOn26.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn26.TabIndex = 61;
            this.picOn26.TabStop = false;
            // 
            // picOn25
            // 
            this.picOn25.BackColor = Color.Transparent;
            this.picOn25.Image = ((Image)(resources.GetObject("picOn25.Image")));
            this.picOn25.Location = new Point(651, 3);
            this.picOn25.Name = "picOn25";
            this.picOn25.Size = new Size(25, 90);
            this.picOn25.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn25.TabIndex = 60;
            this.picOn25.TabStop = false;
            // 
            // picOn24
            // 
            this.picOn24.BackColor = Color.Transparent;
            this.picOn24.Image = ((Image)(resources.GetObject("picOn24.Image")));
            this.picOn24.Location = new Point(624, 3);
            this.picOn24.Name = "picOn24";
            this.picOn24.Size = new Size(25, 90);
            this.picOn24.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn24.TabIndex = 59;
            this.picOn24.TabStop = false;
            // 
            // picOn23
            // 
            this.picOn23.BackColor = Color.Transparent;
            this.picOn23.Image = ((Image)(resources.GetObject("picOn23.Image")));
            this.picOn23.Location = new Point(597, 3);
            this.picOn23.Name = "picOn23";
            this.picOn23.Size = new Size(25, 90);
            this.picOn23.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn23.TabIndex = 58;
            this.picOn23.TabStop = false;
            // 
            // picOn22
            // 
            this.picOn22.BackColor = Color.Transparent;
            this.picOn22.Image = ((Image)(resources.GetObject("picOn22.Image")));
            this.picOn22.Location = new Point(570, 3);
            this.picOn22.Name = "picOn22";
            this.picOn22.Size = new Size(25, 90);
            this.picOn22.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn22.TabIndex = 57;
            this.picOn22.TabStop = false;
            // 
            // picOn21
            // 
            this.picOn21.BackColor = Color.Transparent;
            this.picOn21.Image = ((Image)(resources.GetObject("picOn21.Image")));
            this.picOn21.Location = new Point(543, 3);
            this.picOn21.Name = "picOn21";
            this.picOn21.Size = new Size(25, 90);
            this.picOn21.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn21.TabIndex = 56;
            this.picOn21.TabStop = false;
            // 
            // picOn20
            // 
            this.picOn20.BackColor = Color.Transparent;
            this.picOn20.Image = ((Image)(resources.GetObject("picOn20.Image")));
            this.picOn20.Location = new Point(516, 3);
            this.picOn20.Name = "picOn20";
            this.picOn20.Size = new Size(25, 90);
            this.picOn20.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn20.TabIndex = 55;
            this.picOn20.TabStop = false;
            // 
            // picOn19
            // 
            this.picOn19.BackColor = Color.Transparent;
            this.picOn19.Image = ((Image)(resources.GetObject("picOn19.Image")));
            this.picOn19.Location = new Point(489, 3);
            this.picOn19.Name = "picOn19";
            this.picOn19.Size = new Size(25, 90);
            this.picOn19.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn19.TabIndex = 54;
            this.picOn19.TabStop = false;
            // 
            // picOn18
            // 
            this.picOn18.BackColor = Color.Transparent;
            this.picOn18.Image = ((Image)(resources.GetObject("picOn18.Image")));
            this.picOn18.Location = new Point(462, 3);
            this.picOn18.Name = "picOn18";
            this.picOn18.Size = new Size(25, 90);
            this.picOn18.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn18.TabIndex = 53;
            this.picOn18.TabStop = false;
            // 
            // picOn17
            // 
            this.picOn17.BackColor = Color.Transparent;
            this.picOn17.Image = ((Image)(resources.GetObject("picOn17.Image")));
            this.picOn17.Location = new Point(435, 3);
            this.picOn17.Name = "picOn17";
            this.picOn17.Size = new Size(25, 90);
            this.picOn17.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn17.TabIndex = 52;
            this.picOn17.TabStop = false;
            // 
            // picOn16
            // 
            this.picOn16.BackColor = Color.Transparent;
            this.picOn16.Image = ((Image)(resources.GetObject("picOn16.Image")));
            this.picOn16.Location = new Point(408, 3);
            this.picOn16.Name = "picOn16";
            this.picOn16.Size = new Size(25, 90);
            this.picOn16.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn16.TabIndex = 51;
            this.picOn16.TabStop = false;
            // 
            // picOn15
            // 
            this.picOn15.BackColor = Color.Transparent;
            this.picOn15.Image = ((Image)(resources.GetObject("picOn15.Image")));
            this.picOn15.Location = new Point(381, 3);
            this.picOn15.Name = "picOn15";
            this.picOn15.Size = new Size(25, 90);
            this.picOn15.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn15.TabIndex = 50;
            this.picOn15.TabStop = false;
            // 
            // picOn14
            // 
            this.picOn14.BackColor = Color.Transparent;
            this.picOn14.Image = ((Image)(resources.GetObject("picOn14.Image")));
            this.picOn14.Location = new Point(354, 3);
            this.picOn14.Name = "picOn14";
            this.picOn14.Size = new Size(25, 90);
            this.picOn14.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn14.TabIndex = 49;
            this.picOn14.TabStop = false;
            // 
            // picOn13
            // 
            this.picOn13.BackColor = Color.Transparent;
            this.picOn13.Image = ((Image)(resources.GetObject("picOn13.Image")));
            this.picOn13.Location = new Point(327, 3);
            this.picOn13.Name = "picOn13";
            this.picOn13.Size = new Size(25, 90);
            this.picOn13.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn13.TabIndex = 48;
            this.picOn13.TabStop = false;
            // 
            // picOn12
            // 
            this.picOn12.BackColor = Color.Transparent;
            this.picOn12.Image = ((Image)(resources.GetObject("picOn12.Image")));
            this.picOn12.Location = new Point(300, 3);
            this.picOn12.Name = "picOn12";
            this.picOn12.Size = new Size(25, 90);
            this.picOn12.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn12.TabIndex = 47;
            this.picOn12.TabStop = false;
            // 
            // picOn11
            // 
            this.picOn11.BackColor = Color.Transparent;
            this.picOn11.Image = ((Image)(resources.GetObject("picOn11.Image")));
            this.picOn11.Location = new Point(273, 3);
            this.picOn11.Name = "picOn11";
            this.picOn11.Size = new Size(25, 90);
            this.picOn11.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn11.TabIndex = 46;
            this.picOn11.TabStop = false;
            // 
            // picOn10
            // 
            this.picOn10.BackColor = Color.Transparent;
            this.picOn10.Image = ((Image)(resources.GetObject("picOn10.Image")));
            this.picOn10.Location = new Point(246, 3);
            this.picOn10.Name = "picOn10";
            this.picOn10.Size = new Size(25, 90);
            this.picOn10.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn10.TabIndex = 45;
            this.picOn10.TabStop = false;
            // 
            // picOn9
            // 
            this.picOn9.BackColor = Color.Transparent;
            this.picOn9.Image = ((Image)(resources.GetObject("picOn9.Image")));
            this.picOn9.Location = new Point(219, 3);
            this.picOn9.Name = "picOn9";
            this.picOn9.Size = new Size(25, 90);
            this.picOn9.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn9.TabIndex = 44;
            this.picOn9.TabStop = false;
            // 
            // picOn8
            // 
            this.picOn8.BackColor = Color.Transparent;
            this.picOn8.Image = ((Image)(resources.GetObject("picOn8.Image")));
            this.picOn8.Location = new Point(192, 3);
            this.picOn8.Name = "picOn8";
            this.picOn8.Size = new Size(25, 90);
            this.picOn8.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn8.TabIndex = 43;
            this.picOn8.TabStop = false;
            // 
            // picOn7
            // 
            this.picOn7.BackColor = Color.Transparent;
            this.picOn7.Image = ((Image)(resources.GetObject("picOn7.Image")));
            this.picOn7.Location = new Point(165, 3);
            this.picOn7.Name = "picOn7";
            this.picOn7.Size = new Size(25, 90);
            this.picOn7.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn7.TabIndex = 42;
            this.picOn7.TabStop = false;
            // 
            // picOn6
            // 
            this.picOn6.BackColor = Color.Transparent;
            this.picOn6.Image = ((Image)(resources.GetObject("picOn6.Image")));
            this.picOn6.Location = new Point(138, 3);
            this.picOn6.Name = "picOn6";
            this.picOn6.Size = new Size(25, 90);
            this.picOn6.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn6.TabIndex = 41;
            this.picOn6.TabStop = false;
            // 
            // picOn5
            // 
            this.picOn5.BackColor = Color.Transparent;
            this.picOn5.Image = ((Image)(resources.GetObject("picOn5.Image")));
            this.picOn5.Location = new Point(111, 3);
            this.picOn5.Name = "picOn5";
            this.picOn5.Size = new Size(25, 90);
            this.picOn5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn5.TabIndex = 40;
            this.picOn5.TabStop = false;
            // 
            // picOn4
            // 
            this.picOn4.BackColor = Color.Transparent;
            this.picOn4.Image = ((Image)(resources.GetObject("picOn4.Image")));
            this.picOn4.Location = new Point(84, 3);
            this.picOn4.Name = "picOn4";
            this.picOn4.Size = new Size(25, 90);
            this.picOn4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn4.TabIndex = 39;
            this.picOn4.TabStop = false;
            // 
            // picOn3
            // 
            this.picOn3.BackColor = Color.Transparent;
            this.picOn3.Image = ((Image)(resources.GetObject("picOn3.Image")));
            this.picOn3.Location = new Point(57, 3);
            this.picOn3.Name = "picOn3";
            this.picOn3.Size = new Size(25, 90);
            this.picOn3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn3.TabIndex = 38;
            this.picOn3.TabStop = false;
            // 
            // picOn2
            // 
            this.picOn2.BackColor = Color.Transparent;
            this.picOn2.Image = ((Image)(resources.GetObject("picOn2.Image")));
            this.picOn2.Location = new Point(30, 3);
            this.picOn2.Name = "picOn2";
            this.picOn2.Size = new Size(25, 90);
            this.picOn2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn2.TabIndex = 37;
            this.picOn2.TabStop = false;
            // 
            // picOn1
            // 
            this.picOn1.BackColor = Color.Transparent;
            this.picOn1.Image = ((Image)(resources.GetObject("picOn1.Image")));
            this.picOn1.Location = new Point(3, 3);
            this.picOn1.Name = "picOn1";
            this.picOn1.Size = new Size(25, 90);
            this.picOn1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOn1.TabIndex = 36;
            this.picOn1.TabStop = false;
            // 
            // picIndicator
            // 
            this.picIndicator.Image = ((Image)(resources.GetObject("picIndicator.Image")));
            this.picIndicator.Location = new Point(10, 10);
            this.picIndicator.Name = "picIndicator";
            this.picIndicator.Size = new Size(25, 8);
            this.picIndicator.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picIndicator.TabIndex = 72;
            this.picIndicator.TabStop = false;
            // 
            // panCellsOn
            // 
            this.panCellsOn.BackColor = Color.Transparent;
            this.panCellsOn.Controls.Add(this.picOn1);
            this.panCellsOn.Controls.Add(this.picOn2);
            this.panCellsOn.Controls.Add(this.picOn3);
            this.panCellsOn.Controls.Add(this.picOn4);
            this.panCellsOn.Controls.Add(this.picOn36);
            this.panCellsOn.Controls.Add(this.picOn5);
            this.panCellsOn.Controls.Add(this.picOn35);
            this.panCellsOn.Controls.Add(this.picOn6);
            this.panCellsOn.Controls.Add(this.picOn34);
            this.panCellsOn.Controls.Add(this.picOn7);
            this.panCellsOn.Controls.Add(this.picOn33);
            this.panCellsOn.Controls.Add(this.picOn8);
            this.panCellsOn.Controls.Add(this.picOn32);
            this.panCellsOn.Controls.Add(this.picOn9);
            this.panCellsOn.Controls.Add(this.picOn31);
            this.panCellsOn.Controls.Add(this.picOn10);
            this.panCellsOn.Controls.Add(this.picOn30);
            this.panCellsOn.Controls.Add(this.picOn11);
            this.panCellsOn.Controls.Add(this.picOn29);
            this.panCellsOn.Controls.Add(this.picOn12);
            this.panCellsOn.Controls.Add(this.picOn28);
            this.panCellsOn.Controls.Add(this.picOn13);
            this.panCellsOn.Controls.Add(this.picOn27);
            this.panCellsOn.Controls.Add(this.picOn14);
            this.panCellsOn.Controls.Add(this.picOn26);
            this.panCellsOn.Controls.Add(this.picOn15);
            this.panCellsOn.Controls.Add(this.picOn25);
            this.panCellsOn.Controls.Add(this.picOn16);
            this.panCellsOn.Controls.Add(this.picOn24);
            this.panCellsOn.Controls.Add(this.picOn17);
            this.panCellsOn.Controls.Add(this.picOn23);
            this.panCellsOn.Controls.Add(this.picOn18);
            this.panCellsOn.Controls.Add(this.picOn22);
            this.panCellsOn.Controls.Add(this.picOn19);
            this.panCellsOn.Controls.Add(this.picOn21);
            this.panCellsOn.Controls.Add(this.picOn20);
            this.panCellsOn.Location = new Point(36, 38);
            this.panCellsOn.Name = "panCellsOn";
            this.panCellsOn.Size = new Size(981, 120);
            this.panCellsOn.TabIndex = 81;
            // 
            // lblValue
            // 
            this.lblValue.BackColor = Color.Transparent;
            this.lblValue.Cursor = Cursors.Help;
            this.lblValue.Font = new Font("Florencesans Black", 24F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lblValue.ForeColor = Color.White;
            this.lblValue.Location = new Point(26, 161);
            this.lblValue.Name = "lblValue";
            this.lblValue.RightToLeft = RightToLeft.Yes;
            this.lblValue.Size = new Size(102, 28);
            this.lblValue.TabIndex = 82;
            this.lblValue.Text = "0";
            this.lblValue.MouseEnter += new System.EventHandler(this.lblValue_MouseEnter);
            this.lblValue.MouseLeave += new System.EventHandler(this.lblValue_MouseLeave);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.BackColor = Color.Transparent;
            this.lblType.Font = new Font("Florencesans Black", 24F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lblType.ForeColor = Color.Gray;
            this.lblType.Location = new Point(130, 161);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(66, 28);
            this.lblType.TabIndex = 83;
            this.lblType.Text = "RPM";
            // 
            // GaugesRPM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(43, 43, 43);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.picIndicator);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.panCellsOn);
            this.Controls.Add(this.pic36);
            this.Controls.Add(this.pic35);
            this.Controls.Add(this.pic34);
            this.Controls.Add(this.pic33);
            this.Controls.Add(this.pic32);
            this.Controls.Add(this.pic31);
            this.Controls.Add(this.pic30);
            this.Controls.Add(this.pic29);
            this.Controls.Add(this.pic28);
            this.Controls.Add(this.pic27);
            this.Controls.Add(this.pic26);
            this.Controls.Add(this.pic25);
            this.Controls.Add(this.pic24);
            this.Controls.Add(this.pic23);
            this.Controls.Add(this.pic22);
            this.Controls.Add(this.pic21);
            this.Controls.Add(this.pic20);
            this.Controls.Add(this.pic19);
            this.Controls.Add(this.pic18);
            this.Controls.Add(this.pic17);
            this.Controls.Add(this.pic16);
            this.Controls.Add(this.pic15);
            this.Controls.Add(this.pic14);
            this.Controls.Add(this.pic13);
            this.Controls.Add(this.pic12);
            this.Controls.Add(this.pic11);
            this.Controls.Add(this.pic10);
            this.Controls.Add(this.pic9);
            this.Controls.Add(this.pic8);
            this.Controls.Add(this.pic7);
            this.Controls.Add(this.pic6);
            this.Controls.Add(this.pic5);
            this.Controls.Add(this.pic4);
            this.Controls.Add(this.pic3);
            this.Controls.Add(this.pic2);
            this.Controls.Add(this.pic1);
            this.Name = "GaugesRPM";
            this.Size = new Size(1035, 215);
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicator)).EndInit();
            this.panCellsOn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

#endregion


    }
#pragma warning restore 0219
#pragma warning restore 0626
}
