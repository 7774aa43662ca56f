/*
 * Draws a vertical bar gauge of twelve stacked cells and shows the value as a percentage. Each
 * cell has a lit copy placed on the control and an unlit copy inside panCellsOff. The panel is
 * added before the lit cells, so it sits above them in z-order. RenderGauge sets the panel's
 * height so that only the lit cells below its bottom edge show through, then moves the indicator
 * onto that edge. RenderGaugeResize lays out the cells, labels and strips from the row heights and
 * the control width, then calls RenderGauge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace TorvaRia.controls
{
    public partial class GaugesTPS : UserControl
    {
        /// <summary>
        /// Whole percentage value; RenderGauge shows it with a "%" suffix.
        /// </summary>
        private int fValue;
        private int fGaugeGridRowHeight;
        private int fGaugeGridRowsCount;
        private int fGaugeGridLabelRowHeight;
        private bool fIndicatorVisible;
        private bool fGaugeLabelIsArabic;
        private string fGaugeLabelText;
        private string fGaugeLabelTextText = "THROTTLE";
        private int fGaugeIndicatorY;
        private int fGaugeCellLeft;
        private int fGaugeCellWidth;

        clsShared xShared = new clsShared();

        public GaugesTPS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting the value redraws right away. The grid properties below only take effect on the
        /// next RenderGaugeResize.
        /// </summary>
        public int Gauge_Value
        {
            get { return fValue; }
            set 
            { 
                    fValue = value;
                    RenderGauge();
            }
        }

        public int Gauge_GridRowHeight
        {
            get { return fGaugeGridRowHeight; }
            set { fGaugeGridRowHeight = value; }
        }

        public int Gauge_GridRowsCount
        {
            get { return fGaugeGridRowsCount; }
            set { fGaugeGridRowsCount = value; }
        }

        public int Gauge_GridLabelRowHeight
        {
            get { return fGaugeGridLabelRowHeight; }
            set { fGaugeGridLabelRowHeight = value; }
        }

        public bool Gauge_IndicatorVisible
        {
            get { return fIndicatorVisible; }
            set { fIndicatorVisible = value; }
        }

        /// <summary>
        /// Takes effect only when one of the label text setters runs, so set it before the text.
        /// </summary>
        public bool Gauge_LabelText_IsArabic
        {
            get { return fGaugeLabelIsArabic; }
            set { fGaugeLabelIsArabic = value; }
        }

        /// <summary>
        /// Both label setters write to lblType, so whichever runs last wins. Each one also triggers
        /// a full relayout.
        /// </summary>
        public string Gauge_LabelText
        {
            get { return fGaugeLabelText; }
            set 
            { 
                fGaugeLabelText = value;
                this.lblType.Text = value;
                lblHandleArabic(fGaugeLabelIsArabic);
                RenderGaugeResize();
            }
        }

        public string Gauge_LabelText_Text
        {
            get { return fGaugeLabelTextText; }
            set
            { 
                fGaugeLabelTextText = value;
                this.lblType.Text = fGaugeLabelTextText;
                lblHandleArabic(fGaugeLabelIsArabic);
                RenderGaugeResize();
            }
        }

        /// <summary>
        /// RenderGauge overwrites this whenever the indicator is visible.
        /// </summary>
        public int Gauge_IndicatorY
        {
            get { return fGaugeIndicatorY; }
            set { fGaugeIndicatorY = value; }
        }

        /// <summary>
        /// Read-only; filled from pic0 by RenderGaugeResize.
        /// </summary>
        public int Gauge_CellLeft
        {
            get { return fGaugeCellLeft; }
        }

        public int Gauge_CellWidth
        {
            get { return fGaugeCellWidth; }
        }

        public void RenderGauge()
        {
            Decimal dSeeding = (Convert.ToDecimal(fValue - 4) / Convert.ToDecimal(10));
            Int16 iSeedInt = Convert.ToInt16(Math.Floor(dSeeding));
            
            dSeeding = dSeeding - Math.Floor(dSeeding);
            Int16 iSeedPart = Convert.ToInt16(dSeeding * 10);
            this.lblValue.Text = Convert.ToString(this.fValue) + "%";
            int yBottom = fGaugeGridLabelRowHeight * 2;
            int yPanelTop = yBottom;
            
            if (iSeedInt < 0)
                iSeedInt = 0;

            this.picIndicator.Visible = fIndicatorVisible;
            // A value of zero or less stretches the panel over the whole control, which hides
            // every lit cell.
            if (fValue < 1)
            {
                this.picIndicator.Visible = false;
                this.panCellsOff.Height = this.Height;
            }
            else 
            {
                int y1, y2;
                double fd, df;

                // Values below 10 interpolate between the bottom of picOn0's row and the middle of
                // picOn2. This gives small values a visible fill. For example, 5 gives fd = 0.5,
                // so the edge lands halfway between those two points.
                if (fValue < 10)
                {
                    y1 = (picOn2.Top + picOn2.Height / 2);
                    y2 = picOn0.Top + (fGaugeGridLabelRowHeight - fGaugeGridRowHeight / 2);
                    fd = Convert.ToDouble(fValue);
                    fd = fd / 10;
                    df = y2 - ((y2 - y1) * fd);
                    panCellsOff.Height = (int)df;
                }
                else
                {
                    y1 = (picOn11.Top + picOn11.Height/2);
                    y2 = picOn1.Top + picOn1.Height/2;
                    fd = Convert.ToDouble(fValue);
                    fd = fd / 100;
                    df = y2 - ((y2 - y1) * fd);
                    panCellsOff.Height = (int)df;
                }

            }

            
            if (picIndicator.Visible)
            {
                // Centres the indicator on the panel's bottom edge and records that centre line
                // for callers.
                picIndicator.Top = panCellsOff.Height - (picIndicator.Height / 2);
                fGaugeIndicatorY = picIndicator.Top + (picIndicator.Height / 2);
            }
        }

        public void RenderGaugeResize()
        {
            // Hides the control during layout, then restores its earlier visibility at the end.
            bool isVisible = Visible;
            this.Visible = false;
            // Cells stack upward from just above the label row.
            int yBottom = this.Height - fGaugeGridLabelRowHeight - 1;
            
            this.picIndicator.Width = (int)Convert.ToInt16(this.Width * 0.05);
            this.picIndicator.Left = 0;
            picIndicator.Height = fGaugeGridLabelRowHeight;
            picIndicator.Top = yBottom - picIndicator.Height;


            // The panel sits at 0,0, so the unlit cells in it share coordinates with the lit cells
            // on the control. The loop below depends on this.
            panCellsOff.Left = 0;
            panCellsOff.Top = 0;
            panCellsOff.Width = this.Width;
            panCellsOff.Height = this.Height;
           
            PictureBox pic;
            PictureBox picG;
            // Stacks cells 0 to 11 from the bottom up, giving each unlit and lit pair the same
            // bounds. Every step moves up by a full row height (cell height plus a 1-pixel gap).
            // For example, with Height 433, label row 40 and row height 26, yBottom starts at 392,
            // pic0 gets top 367 and pic1 gets top 341.
            for (int i = 0; i < 12; i++)
            {
                pic = getPicItemByName("pic" + i);
                pic.Height = fGaugeGridRowHeight-1;
                pic.Width = this.Width - this.picIndicator.Width - 5;
                pic.Left = this.picIndicator.Width;
                pic.Top = yBottom - pic.Height;
                
                picG = getPicItemByName("picOn" + i);
                picG.Height = fGaugeGridRowHeight-1;
                picG.Width = this.Width - this.picIndicator.Width - 5;
                picG.Left = this.picIndicator.Width;
                picG.Top = yBottom - picG.Height;
                
                yBottom = yBottom - pic.Height - 1;
            }
            fGaugeCellLeft = pic0.Left;
            fGaugeCellWidth = pic0.Width;

            // Font sizes scale with control width, at 13% for the value and 11% for the type.
            lblValue.Font = new Font("Florencesans Black", Convert.ToInt16(this.Width * 0.13), FontStyle.Regular);
            lblType.Font = new Font("Florencesans Black", Convert.ToInt16(this.Width * 0.11), FontStyle.Regular);
            
            // Measures the widest text, "100%", with AutoSize and then fixes that size. This keeps
            // the label from resizing as the value changes.
            lblValue.AutoSize = true;
            lblValue.Text = "100%";
            int tx = lblValue.Width;
            int ty = lblValue.Height;
            lblValue.AutoSize = false;
            lblValue.Width = tx;
            lblValue.Height = ty;

            lblType.Left = 0;
            // pic0's bottom equals pic1.Top + 2 * height + 1, so the type label starts right under
            // the lowest cell.
            lblType.Top = pic1.Top + pic1.Height * 2 + 1;
            
            lblValue.Left = this.Width - lblValue.Width-2;
            lblValue.Top = lblType.Top - lblValue.Height;

            this.lblValue.Text = Convert.ToString(this.fValue) + "%";

            // Narrow strips (7% of cell width) along the left side of the cells, starting at the
            // top cell.
            picBg.Left = pic11.Left + 5;
            picBg.Top = pic11.Top;
            picBg.Width = (Int16)Convert.ToInt16(pic11.Width * 0.07);
            picBg.Height = pic0.Top + pic0.Height;

            picOnBg.Left = picOn11.Left + 5;
            picOnBg.Top = picOn11.Top;
            picOnBg.Width = picBg.Width;
            picOnBg.Height = picOn0.Top + picOn0.Height;
            
            // Repositions the panel edge and the indicator for the new cell geometry.
            RenderGauge();
            this.Visible = isVisible;

        }

        /// <summary>
        /// Looks among the control's own children first, then inside panCellsOff. Names must match
        /// exactly, so "pic1" never matches "picOn1". Returns null when neither holds the name.
        /// </summary>
        private PictureBox getPicItemByName(string picName) 
        {
            bool notFound = false;
            foreach (Object ctrl in this.Controls)
            {
                Control c = (Control)ctrl;
                if (c is PictureBox)
                {
                    if (c.Name == picName)
                        return (PictureBox)c ;
                }
            }

            if (!notFound)
            {
                foreach (Object ctrl in panCellsOff.Controls)
                {
                    Control c = (Control)ctrl;
                    if (c is PictureBox)
                    {
                        if (c.Name == picName)
                            return (PictureBox)c;
                    }
                }
            }

            return null;
        }

        private void lblValue_MouseEnter(object sender, EventArgs e)
        {
            // Places the tip 150 pixels left of the value label, converted to screen coordinates.
            Point xPoint = new Point(lblValue.Location.X - 150, lblValue.Location.Y);

            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(xPoint), "lblTPS"); 
        }

        private void lblValue_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        /// <summary>
        /// Right-to-left text gets its position from the shared helper over the span 0 to Width -
        /// 5. Other text is left-to-right at x = 10.
        /// </summary>
        private void lblHandleArabic(bool isArabic) 
        {
            if (isArabic)
            {
                this.lblType.RightToLeft = RightToLeft.Yes;
                this.lblType.Left = xShared.rbGetLocationCenter(this.lblType.Width, 0, this.Width - 5);
            }
            else
            {
                this.lblType.RightToLeft = RightToLeft.No;
                this.lblType.Left = 10;
            }
        }
    }
}
