using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorvaRia.controls
{
    /// <summary>
    /// The air/fuel ratio gauge under the throttle gauge: the reading as text and as a bar that
    /// fills upward, lined up with the throttle gauge's cells.
    /// </summary>
    public partial class GaugesAFR : UserControl
    {
        /// <summary>
        /// The bar spans the wideband sensor's readable range, 11.0 to 16.0.
        /// </summary>
        private const double kAfrMin = 11.0;
        private const double kAfrMax = 16.0;

        private double fValue;
        private int fGaugeCellLeft;
        private int fGaugeCellWidth;

        clsShared xShared = new clsShared();

        public GaugesAFR()
        {
            InitializeComponent();
        }

        public double Gauge_Value
        {
            get { return fValue; }
            set 
            { 
                    fValue = value;
                    RenderGauge();
            }
        }

        /// <summary>
        /// Layout setters take effect only at the next RenderGaugeResize.
        /// </summary>
        public int Gauge_CellLeft
        {
            get { return fGaugeCellLeft; }
            set { fGaugeCellLeft = value; }
        }

        public int Gauge_CellWidth
        {
            get { return fGaugeCellWidth; }
            set { fGaugeCellWidth = value; }
        }

        private void RenderGauge()
        {
            this.lblAFR.Text = fValue.ToString("0.0");

            // Readings outside the range show an empty or a full bar; 0 (no reading) is empty.
            double fd = (fValue - kAfrMin) / (kAfrMax - kAfrMin);
            fd = Math.Max(0, Math.Min(1, fd));
            panAfrOn.Height = (int)(picAFR.Height * fd);
            panAfrOn.Top = picAFR.Top + picAFR.Height - panAfrOn.Height;
        }

        public void RenderGaugeResize()
        {
            bool isVisible = Visible;
            // The previous visibility is restored at the end.
            this.Visible = false;

            // Fonts follow the width, as on the throttle gauge.
            lblAFR.Font = new Font("Florencesans Black", Convert.ToInt16(this.Width * 0.13), FontStyle.Regular);
            lblType.Font = new Font("Florencesans Black", Convert.ToInt16(this.Width * 0.11), FontStyle.Regular);

            lblType.Left = fGaugeCellLeft;
            lblType.Top = 5;
            lblAFR.Left = fGaugeCellLeft;
            lblAFR.Top = lblType.Top + lblType.Height;

            // The bar fills the rest of the height, in the throttle gauge's cell column.
            picAFR.Left = fGaugeCellLeft;
            picAFR.Width = fGaugeCellWidth;
            picAFR.Top = lblAFR.Top + lblAFR.Height + 5;
            picAFR.Height = this.Height - picAFR.Top - 5;
            panAfrOn.Left = picAFR.Left;
            panAfrOn.Width = picAFR.Width;

            RenderGauge();
            this.Visible = isVisible;
        }

        private void lblAFR_MouseEnter(object sender, EventArgs e)
        {
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(lblAFR.Location), "lblAFR");
        }

        private void picAFR_MouseEnter(object sender, EventArgs e)
        {
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(picAFR.Location), "picAFR");
        }

        private void lblAFR_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }
    }
}
