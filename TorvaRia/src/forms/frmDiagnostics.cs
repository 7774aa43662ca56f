/*
 * Shows live sensor status and lets the user read, edit and save throttle and gear calibrations on
 * a connected device, using the Map and Ddb objects the caller assigns before showing the form.
 * Load checks those objects, reads the stored TPS calibration and gear store ratios, translates
 * and lays out the labels for the user culture, hides sections by device type, and then starts
 * tmrDiag. Each timer tick redraws the RPM, TPS and Z-AFM rows from diagnostic flags on the map.
 * TPS calibration is held in two ADC fields that both the text boxes and the read buttons update,
 * and Save turns those fields into the device's two calibration parameters. Gear ratios flow from
 * the map to labels and hidden text boxes, and back to the map through rbSetGearStoreRatio.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorvaRia.Properties;

namespace TorvaRia.forms
{
    #region frmDiagnostics class

    public partial class frmDiagnostics : Form
    {

        /// <summary>
        /// The close button is placed 10 pixels in from the form's right edge here. Load places it
        /// again once the culture is known, so this position only holds until the form loads.
        /// </summary>
        public frmDiagnostics()
        {
            InitializeComponent();

            // Move close button to far right
            btnClose.Left = this.Width - btnClose.Width - 10;
            btnClose.Top  = 10;
        }

        #region Event Handling

        #region Close

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close diagnostics window
            this.Close();
        }

        #endregion

        #region Button ToolTips

        /// <summary>
        /// The hover handlers swap the button between the active and inactive tab images and show
        /// or hide the shared tooltip, whose text is looked up by the key string passed in.
        /// </summary>
        private void btnDiag_TPS_Closed_MouseEnter(object sender, EventArgs e)
        {
            btnDiag_TPS_Closed.BackgroundImage = Resources.btnTabActive;
            // The tooltip is anchored at the button's top-left corner, converted from form client
            // coordinates to screen coordinates.
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(btnDiag_TPS_Closed.Location), "btnDiag_TPS_Closed");
        }
        private void btnDiag_TPS_Closed_MouseLeave(object sender, EventArgs e)
        { 
            btnDiag_TPS_Closed.BackgroundImage = Resources.btnTabInactive;
            ATipForm.HideTip();
        }

        private void btnDiag_TPS_Open_MouseEnter(object sender, EventArgs e)
        {
            btnDiag_TPS_Open.BackgroundImage = Resources.btnTabActive;
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(btnDiag_TPS_Open.Location), "btnDiag_TPS_Open");
        }
        private void btnDiag_TPS_Open_MouseLeave(object sender, EventArgs e)
        { 
            btnDiag_TPS_Open.BackgroundImage = Resources.btnTabInactive;
            ATipForm.HideTip();
        }

        private void btnDiag_TPS_Save_MouseEnter(object sender, EventArgs e)
        {
            btnDiag_TPS_Save.BackgroundImage = Resources.btnTabActive;
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(btnDiag_TPS_Save.Location), "btnDiag_TPS_Save");
        }
        private void btnDiag_TPS_Save_MouseLeave(object sender, EventArgs e)
        { 
            btnDiag_TPS_Save.BackgroundImage = Resources.btnTabInactive;
            ATipForm.HideTip();
        }

        /// <summary>
        /// All six Learn buttons pass the same key, so they all show the same tooltip text.
        /// </summary>
        private void btnDiag_Gear_Learn1_MouseEnter(object sender, EventArgs e)
        {
            btnDiag_Gear_Learn1.BackgroundImage = Resources.btnTabActive;
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(btnDiag_Gear_Learn1.Location), "btnDiag_Gear_Learn");
        }
        private void btnDiag_Gear_Learn1_MouseLeave(object sender, EventArgs e)
        { 
            btnDiag_Gear_Learn1.BackgroundImage = Resources.btnTabInactive;
            ATipForm.HideTip();
        }

        private void btnDiag_Gear_Learn2_MouseEnter(object sender, EventArgs e)
        {
            btnDiag_Gear_Learn2.BackgroundImage = Resources.btnTabActive;
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(btnDiag_Gear_Learn2.Location), "btnDiag_Gear_Learn");
        }
        private void btnDiag_Gear_Learn2_MouseLeave(object sender, EventArgs e)
        { 
            btnDiag_Gear_Learn2.BackgroundImage = Resources.btnTabInactive;
            ATipForm.HideTip();
        }

        private void btnDiag_Gear_Learn3_MouseEnter(object sender, EventArgs e)
        {
            btnDiag_Gear_Learn3.BackgroundImage = Resources.btnTabActive;
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(btnDiag_Gear_Learn3.Location), "btnDiag_Gear_Learn");
        }
        private void btnDiag_Gear_Learn3_MouseLeave(object sender, EventArgs e)
        { 
            btnDiag_Gear_Learn3.BackgroundImage = Resources.btnTabInactive;
            ATipForm.HideTip();
        }

        private void btnDiag_Gear_Learn4_MouseEnter(object sender, EventArgs e)
        {
            btnDiag_Gear_Learn4.BackgroundImage = Resources.btnTabActive;
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(btnDiag_Gear_Learn4.Location), "btnDiag_Gear_Learn");
        }
        private void btnDiag_Gear_Learn4_MouseLeave(object sender, EventArgs e)
        { 
            btnDiag_Gear_Learn4.BackgroundImage = Resources.btnTabInactive;
            ATipForm.HideTip();
        }

        private void btnDiag_Gear_Learn5_MouseEnter(object sender, EventArgs e)
        {
            btnDiag_Gear_Learn5.BackgroundImage = Resources.btnTabActive;
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(btnDiag_Gear_Learn5.Location), "btnDiag_Gear_Learn");
        }
        private void btnDiag_Gear_Learn5_MouseLeave(object sender, EventArgs e)
        {
            btnDiag_Gear_Learn5.BackgroundImage = Resources.btnTabInactive;
            ATipForm.HideTip();
        }

        private void btnDiag_Gear_Learn6_MouseEnter(object sender, EventArgs e)
        {
            btnDiag_Gear_Learn6.BackgroundImage = Resources.btnTabActive;
            xShared.rbShowToolTip(this.FindForm(), this.PointToScreen(btnDiag_Gear_Learn6.Location), "btnDiag_Gear_Learn");
        }
        private void btnDiag_Gear_Learn6_MouseLeave(object sender, EventArgs e)
        { 
            btnDiag_Gear_Learn6.BackgroundImage = Resources.btnTabInactive;
            ATipForm.HideTip();
        }

        #endregion



        #region Load

        /// <summary>
        /// Everything after the null checks depends on both fMap and fDdb. If either is missing,
        /// Load ends after an error box and the timer is never enabled, so the status labels keep
        /// their designer text. Map and Ddb must therefore be set before the form is shown, and
        /// ParentWidth and Gauge_Culture should be set then too, because Load reads them.
        /// </summary>
        private void frmDiagnostics_Load(object sender, EventArgs e)
        {
            // Verify is object specified
            if (fMap == null)
            {
                MessageBox.Show("ERROR: Map object not specified!", "Diagnostics Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (fDdb == null)
            {
                MessageBox.Show("ERROR: Ddb object not specified!", "Diagnostics Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Update gear calib values
            rbRefreshGearCalib();

            #region  Show TPS Calibration

            int iDeviceType = 0;
            // The device type read here decides two things: whether the stored TPS calibration is
            // loaded, and, in the switch further down, which sections of the form are shown.
            fDdb.ReadFromCache("p.device_type", out iDeviceType);

            if (iDeviceType != (int)DeviceType.ZTrax)
            {
                // Read TPS calibration values
                // Get value from device and write to cache, then read from cache
                int iTpsCalib1 = 0;
                // Each parameter is first fetched from the device into the cache and then read
                // back from the cache, so the values shown come from the device at load time.
                fDdb.ReadFromDevice("p.tps_k1");
                fDdb.ReadFromCache("p.tps_k1", out iTpsCalib1);

                int iTpsCalib2 = 0;
                fDdb.ReadFromDevice("p.tps_k2");
                fDdb.ReadFromCache("p.tps_k2", out iTpsCalib2);

                // Calculate ranges
                double fTpsClosed = (double)(iTpsCalib2) / (double)(iTpsCalib1);
                // Save stores the slope k1 = 10000/(open-closed) and the offset k2 =
                // 10000*closed/(open-closed). So k2/k1 gives back the closed ADC count and
                // 10000/k1 the open-minus-closed span. Example: k1 = 49 and k2 = 1220 give closed
                // 24.9 and open 204.1 + 24.9 = 229.0.
                double fTpsOpen   = ((double)(10000) / (double)(iTpsCalib1)) + fTpsClosed;

                // The ADC counts are scaled by 0.01953 for display, the inverse of the /4.98*255
                // used in the TextChanged handlers. With the example above, 24.9 shows as 0.49 and
                // 229.0 as 4.47.
                fTpsClosed *= 0.01953;
                fTpsOpen   *= 0.01953;
                // Show calibration values
                txtDiag_TPS_Closed.Text = fTpsClosed.ToString("0.00");
                // Setting the text raises TextChanged, which converts the shown value back into
                // fTpsAdcClosed and fTpsAdcOpen. Save therefore works from the stored calibration
                // even if neither Read button is pressed.
                txtDiag_TPS_Open.Text = fTpsOpen.ToString("0.00");
            }
            else
            {
                // ZTrax devices skip the device read and show zeros; the switch below hides their
                // calibration controls anyway.
                txtDiag_TPS_Closed.Text = "0.00";
                txtDiag_TPS_Open.Text = "0.00";
            }

            #endregion

            // Set parent width for translation spacing
            fGaugeCulture.MainFormWidth = fParentWidth;

            // Get info
            string sYear = "";
            string sMake = "";
            string sModel = "";
            // Year, make, model and serial are read only when the map reports the Remap feature.
            // Otherwise those strings stay empty and the bike and serial lines are hidden,
            // although the bike line is still composed below.
            if (fMap.HasFeature(InstalledFeature.Remap))
            {
                // Read info
                fDdb.ReadFromCache("p.year", out sYear);
                fDdb.ReadFromCache("p.make", out sMake);
                fDdb.ReadFromCache("p.model", out sModel);

                lblDiag_InfoSerial.Text = "S/N: " + fDdb.ReadSerialNumber();

                lblDiag_InfoBike.Visible = true;
                lblDiag_InfoSerial.Visible = true;
            }
            else
            {
                lblDiag_InfoBike.Visible = false;
                lblDiag_InfoSerial.Visible = false;
            }


            // Translate labels
            string sYearLabel = fGaugeCulture.Translate("Year:").ToString();
            // The three labels are translated once and reused by both bike-line layouts.
            string sMakeLabel = fGaugeCulture.Translate("Make:").ToString();
            string sModelLabel = fGaugeCulture.Translate("Model:").ToString();
            // For Arabic cultures the bike line puts its six parts in reverse order so it reads
            // right to left: the model value comes first and the year label last.
            if (fGaugeCulture.UserCultureIsArabic)
            {
                lblDiag_InfoBike.Text = string.Format( "{5}{4}    {3}{2}    {1}{0}", 
                                                       sYearLabel, sYear.ToUpper(), sMakeLabel, sMake.ToUpper(), sModelLabel, sModel.ToUpper() );

                // The software and firmware parts are likewise assembled in a right-to-left order,
                // with the same fixed run of spaces separating them as in the other branch.
                lblDiag_InfoFirmware.Text = fDdb.ReadVersionFromCache() +
                                            fGaugeCulture.Translate("Firmware:").ToUpper() + AAppInfo.Version +
                                            "           " + fGaugeCulture.Translate("Software:").ToUpper();
            }
            else
            {
                lblDiag_InfoBike.Text = string.Format( "{0}{1}    {2}{3}    {4}{5}", 
                                                       sYearLabel, sYear.ToUpper(), sMakeLabel, sMake.ToUpper(), sModelLabel, sModel.ToUpper() );

                lblDiag_InfoFirmware.Text = fGaugeCulture.Translate("Software:").ToUpper() + AAppInfo.Version +
                                            "           " + fGaugeCulture.Translate("Firmware:").ToUpper() + fDdb.ReadVersionFromCache();
            }

        
            // The remaining captions come from the culture's translation and are upper-cased,
            // replacing the designer's English text.
            lblDiag_Diag.Text             = fGaugeCulture.Translate("Diagnostics").ToUpper();
            lblDiag_Calib.Text            = fGaugeCulture.Translate("Calibration").ToUpper();
            btnDiag_TPS_Closed.Text       = fGaugeCulture.Translate("Read Closed").ToUpper();
            btnDiag_TPS_Open.Text         = fGaugeCulture.Translate("Read Open").ToUpper();
            btnDiag_TPS_Save.Text         = fGaugeCulture.Translate("Save Calibration").ToUpper();
            lblDiag_Gear.Text             = fGaugeCulture.Translate("Gear Position").ToUpper();

            // Gear button captions differ by culture: Arabic puts the number before the word,
            // en-US uses ordinal suffixes, and other cultures append a plain number.
            string sLearn = fGaugeCulture.Translate("Learn").ToUpper();
            if ( fGaugeCulture.UserCultureIsArabic )
            {
                btnDiag_Gear_Learn1.Text = "1 " + sLearn;
                btnDiag_Gear_Learn2.Text = "2 " + sLearn;
                btnDiag_Gear_Learn3.Text = "3 " + sLearn;
                btnDiag_Gear_Learn4.Text = "4 " + sLearn;
                btnDiag_Gear_Learn5.Text = "5 " + sLearn;
                btnDiag_Gear_Learn6.Text = "6 " + sLearn;
            }
            else
            { 
                if (fGaugeCulture.UserCultureName == "en-US" )
                {
                    btnDiag_Gear_Learn1.Text = sLearn + " 1st";
                    btnDiag_Gear_Learn2.Text = sLearn + " 2nd";
                    btnDiag_Gear_Learn3.Text = sLearn + " 3rd";
                    btnDiag_Gear_Learn4.Text = sLearn + " 4th";
                    btnDiag_Gear_Learn5.Text = sLearn + " 5th";
                    btnDiag_Gear_Learn6.Text = sLearn + " 6th";
                }
                else
                {
                    btnDiag_Gear_Learn1.Text = sLearn + " 1";
                    btnDiag_Gear_Learn2.Text = sLearn + " 2";
                    btnDiag_Gear_Learn3.Text = sLearn + " 3";
                    btnDiag_Gear_Learn4.Text = sLearn + " 4";
                    btnDiag_Gear_Learn5.Text = sLearn + " 5";
                    btnDiag_Gear_Learn6.Text = sLearn + " 6";
                }
            }
            // All six gear buttons take Learn1's font so that their translated captions render
            // alike.
            btnDiag_Gear_Learn2.Font = btnDiag_Gear_Learn1.Font;
            btnDiag_Gear_Learn3.Font = btnDiag_Gear_Learn1.Font;
            btnDiag_Gear_Learn4.Font = btnDiag_Gear_Learn1.Font;
            btnDiag_Gear_Learn5.Font = btnDiag_Gear_Learn1.Font;
            btnDiag_Gear_Learn6.Font = btnDiag_Gear_Learn1.Font;

            // iGap is the horizontal space between adjacent gear buttons. Each value label takes
            // its button's Left, so the columns stay aligned.
            int       iGap = 7;
            if (fGaugeCulture.UserCultureIsArabic)
            {
                // The Arabic layout mirrors the form. The close button moves to the left, headings
                // align 20 pixels from the right edge, and gear 1 starts at the right, with each
                // later gear one button width plus iGap further left. With 79-pixel buttons, gear
                // 1 sits at Width-99 and gear 2 at Width-185.
                int iMargin = 20;
                btnClose.Left          = 20;
                lblDiag_Diag.Left      = this.Width - lblDiag_Diag.Width - iMargin;
                lblDiag_Calib.Left     = this.Width - lblDiag_Calib.Width - iMargin;
                lblDiag_Gear.Left      = this.Width - lblDiag_Gear.Width - iMargin;
                btnDiag_Gear_Learn1.Left  = this.Width - btnDiag_Gear_Learn1.Width - iMargin;
                lblDiag_Gear_Learn1.Left  = btnDiag_Gear_Learn1.Left;
                btnDiag_Gear_Learn2.Left  = btnDiag_Gear_Learn1.Left - iGap - btnDiag_Gear_Learn2.Width;
                lblDiag_Gear_Learn2.Left  = btnDiag_Gear_Learn2.Left;
                btnDiag_Gear_Learn3.Left  = btnDiag_Gear_Learn2.Left - iGap - btnDiag_Gear_Learn3.Width;
                lblDiag_Gear_Learn3.Left  = btnDiag_Gear_Learn3.Left;
                btnDiag_Gear_Learn4.Left  = btnDiag_Gear_Learn3.Left - iGap - btnDiag_Gear_Learn4.Width;
                lblDiag_Gear_Learn4.Left  = btnDiag_Gear_Learn4.Left;
                btnDiag_Gear_Learn5.Left  = btnDiag_Gear_Learn4.Left - iGap - btnDiag_Gear_Learn5.Width;
                lblDiag_Gear_Learn5.Left  = btnDiag_Gear_Learn5.Left;
                btnDiag_Gear_Learn6.Left  = btnDiag_Gear_Learn5.Left - iGap - btnDiag_Gear_Learn6.Width;
                lblDiag_Gear_Learn6.Left  = btnDiag_Gear_Learn6.Left;
            }
            else
            {
                // In the left-to-right layout, headings and gear 1 start 12 pixels in and each
                // gear sits 86 pixels right of the previous one. With 79-pixel buttons the columns
                // start at 12, 98, 184, 270, 356 and 442.
                int iMargin = 12;
                btnClose.Left          = this.Width - btnClose.Width - iMargin;
                lblDiag_Diag.Left      = iMargin;
                lblDiag_Calib.Left     = iMargin;
                lblDiag_Gear.Left      = iMargin;
                btnDiag_Gear_Learn1.Left  = iMargin;
                lblDiag_Gear_Learn1.Left  = btnDiag_Gear_Learn1.Left;
                btnDiag_Gear_Learn2.Left  = btnDiag_Gear_Learn1.Left + btnDiag_Gear_Learn1.Width + iGap;
                lblDiag_Gear_Learn2.Left  = btnDiag_Gear_Learn2.Left;
                btnDiag_Gear_Learn3.Left  = btnDiag_Gear_Learn2.Left + btnDiag_Gear_Learn2.Width + iGap;
                lblDiag_Gear_Learn3.Left  = btnDiag_Gear_Learn3.Left;
                btnDiag_Gear_Learn4.Left  = btnDiag_Gear_Learn3.Left + btnDiag_Gear_Learn3.Width + iGap;
                lblDiag_Gear_Learn4.Left  = btnDiag_Gear_Learn4.Left;
                btnDiag_Gear_Learn5.Left  = btnDiag_Gear_Learn4.Left + btnDiag_Gear_Learn4.Width + iGap;
                lblDiag_Gear_Learn5.Left  = btnDiag_Gear_Learn5.Left;
                btnDiag_Gear_Learn6.Left  = btnDiag_Gear_Learn5.Left + btnDiag_Gear_Learn5.Width + iGap;
                lblDiag_Gear_Learn6.Left  = btnDiag_Gear_Learn6.Left;
            }
            // The edit boxes are moved onto their gear labels only after the labels are placed, so
            // a double-click opens each box exactly over the value it edits. All of them start
            // hidden.
            txtDiag_Gear_Learn1.Location = lblDiag_Gear_Learn1.Location;
            txtDiag_Gear_Learn2.Location = lblDiag_Gear_Learn2.Location;
            txtDiag_Gear_Learn3.Location = lblDiag_Gear_Learn3.Location;
            txtDiag_Gear_Learn4.Location = lblDiag_Gear_Learn4.Location;
            txtDiag_Gear_Learn5.Location = lblDiag_Gear_Learn5.Location;
            txtDiag_Gear_Learn6.Location = lblDiag_Gear_Learn6.Location;
            txtDiag_Gear_Learn1.Visible  = false;
            txtDiag_Gear_Learn2.Visible  = false;
            txtDiag_Gear_Learn3.Visible  = false;
            txtDiag_Gear_Learn4.Visible  = false;
            txtDiag_Gear_Learn5.Visible  = false;
            txtDiag_Gear_Learn6.Visible  = false;


            // Sections are shown by device type. ZTrax relabels the TPS row as the shift switch,
            // hides Z-AFM and TPS calibration, and keeps gear learning. Device type 5 keeps TPS
            // calibration and hides gear learning. Every other type shows all sections.
            switch ( iDeviceType )
            {
                #region LVcustom
                case (int)DeviceType.ZTrax:
                    lblDiag_TPS.Text = "SHIFT SWITCH";
                    lblDiag_TPS_Value.Visible = true;
                    lblDiag_RPM.Visible = true;
                    lblDiag_RPM_Value.Visible = true;

                    lblDiag_ZAFM.Visible = false;
                    lblDiag_ZAFM_Value.Visible = false;

                    ShowTpsCalibs( false );
                    ShowLearnGears( true );
                    break;
                #endregion

                #region Spider
                case 5:
                    lblDiag_TPS.Text = "TPS";
                    lblDiag_TPS_Value.Visible = true;
                    lblDiag_RPM.Visible = true;
                    lblDiag_RPM_Value.Visible = true;

                    lblDiag_ZAFM.Visible = true;
                    lblDiag_ZAFM_Value.Visible = true;

                    ShowTpsCalibs( true );
                    ShowLearnGears( false );

                    break;
                #endregion
                #region All
                default:
                    lblDiag_TPS.Text = "TPS";
                    lblDiag_TPS_Value.Visible = true;
                    lblDiag_RPM.Visible = true;
                    lblDiag_RPM_Value.Visible = true;

                    lblDiag_ZAFM.Visible = true;
                    lblDiag_ZAFM_Value.Visible = true;

                    ShowTpsCalibs( true );
                    ShowLearnGears( true );

                    break;
                #endregion
            }

            // Because the timer is enabled last, status updates begin only after layout, text and
            // visibility have all been set.
            lblDiag_InfoOS.Text = clsShared.rbOS;

            // Enable timer
            tmrDiag.Enabled = true;
        }

        #endregion

        #region Cyclic Features

        /// <summary>
        /// The tick-driven checks write text and a pass or fail colour straight into the value
        /// labels. Each reads only flags from fMap, apart from the RPM value that GetDisplayRpm
        /// reads from the cache.
        /// </summary>
        private void IsRpmError()
        {
            // Verify RPM
            if (fMap.IsSet(DiagnosticCode.RpmSignalError) == true)
            {
                // Show status
                lblDiag_RPM_Value.Text = "NO RPM SIGNAL";
                lblDiag_RPM_Value.ForeColor = fColorFail;
            }
            else
            {
                // Show status
                lblDiag_RPM_Value.Text = "OK";
                lblDiag_RPM_Value.ForeColor = fColorPass;
            }
        }

        /// <summary>
        /// When the map reports the XpTps feature, the row shows the TpsOnOff flag as ON (pass
        /// colour) or OFF (fail colour) and no out-of-range check is made.
        /// </summary>
        private void IsTpsError()
        {
            // Verify TPS
            if (fMap.HasFeature(InstalledFeature.XpTps))
            {
                // Is it on?
                if (fMap.IsSet(DiagnosticCode.TpsOnOff) == true)
                {
                    // Show status
                    lblDiag_TPS_Value.Text = "ON";
                    lblDiag_TPS_Value.ForeColor = fColorPass;
                }
                else
                {
                    // Show status
                    lblDiag_TPS_Value.Text = "OFF";
                    lblDiag_TPS_Value.ForeColor = fColorFail;
                }
            }
            else
            {
                // Is an error set?
                if (fMap.IsSet(DiagnosticCode.TpsOor) == true)
                {
                    // Show status
                    lblDiag_TPS_Value.Text = "TPS OUT OF RANGE";
                    lblDiag_TPS_Value.ForeColor = fColorFail;
                }
                else
                {
                    // Show status
                    lblDiag_TPS_Value.Text = "OK";
                    lblDiag_TPS_Value.ForeColor = fColorPass;
                }
            }
            
        }

        /// <summary>
        /// The checks run in priority order: a missing AFS input outranks a signal error, which
        /// outranks the inactive case. Only when AFS is present, error-free and not active does RPM
        /// decide between LOW RPM and OK - WARMUP.
        /// </summary>
        private void IsAfsError()
        {
            // Is input set?
            if (fMap.IsSet(DiagnosticCode.AfsInput) == false)
            {
                // Show status
                lblDiag_ZAFM_Value.Text = "NO Z-AFM";
                lblDiag_ZAFM_Value.ForeColor = fColorFail;
            }
            // Verify Z-AFM
            else if (fMap.IsSet(DiagnosticCode.AfsSignalError) == true)
            {
                // Show status
                lblDiag_ZAFM_Value.Text = "AIR/FUEL SENSOR ERROR";
                lblDiag_ZAFM_Value.ForeColor = fColorFail;
            }
            else
            {
                // Verify AFS active
                if (fMap.IsSet(DiagnosticCode.AfsActive) == false)
                {
                    // Verify lean engine mode cut-off
                    if (fLowRpmCutOff > GetDisplayRpm())
                    {
                        // Show status
                        lblDiag_ZAFM_Value.Text = "LOW RPM";
                        // Example: with fLowRpmCutOff 1500 and s.r_bin 12, the display RPM is
                        // 1200, so 1500 > 1200 shows LOW RPM. At r_bin 15 (1500) the comparison is
                        // false and OK - WARMUP is shown.
                        lblDiag_ZAFM_Value.ForeColor = fColorFail;
                    }
                    else
                    {
                        // Show status
                        lblDiag_ZAFM_Value.Text = "OK - WARMUP";
                        lblDiag_ZAFM_Value.ForeColor = fColorPass;
                    }
                }
                else
                {
                    // Show status
                    lblDiag_ZAFM_Value.Text = "OK";
                    lblDiag_ZAFM_Value.ForeColor = fColorPass;
                }
            }
        }
        /// <summary>
        /// The cached s.r_bin value is multiplied by 100, so a cached 35 returns 3500. It is read
        /// from the cache only, not fetched from the device.
        /// </summary>
        private int GetDisplayRpm()
        {
            int i;
            fDdb.ReadFromCache("s.r_bin", out i);
            i *= 100; // Convert RPM binary to display value
            return i;
        }

        #endregion

        #region Tick

        /// <summary>
        /// tmrDiag has no interval set in the designer, so it ticks at the Timer default of 100 ms.
        /// Each tick refreshes all three rows, and IsAfsError still runs when its row is hidden.
        /// </summary>
        private void tmrDiag_Tick(object sender, EventArgs e)
        {
            IsRpmError();
            IsTpsError();
            IsAfsError();
        }

        #endregion


        #region Form Closing

        /// <summary>
        /// Stopping the timer as the form closes keeps ticks from reading fMap and writing labels
        /// after closing has begun.
        /// </summary>
        private void frmDiagnostics_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disable timer
            tmrDiag.Enabled = false;
        }

        #endregion

        #region  Calibration

        #region TPS

        /// <summary>
        /// The current throttle ADC reading becomes the closed point. Writing the scaled value to
        /// the text box then fires TextChanged, which overwrites fTpsAdcClosed with the
        /// round-tripped value. Example: ADC 26 shows 0.51, which converts back to 26.1 and is
        /// stored as 26.
        /// </summary>
        private void btnDiag_TPS_Closed_Click(object sender, EventArgs e)
        {
            // Get throttle position from device and write to cache, then read from cache
            fDdb.ReadFromDevice("d.tps_adc");
            fDdb.ReadFromCache("d.tps_adc", out fTpsAdcClosed);

            // Show calibration values
            txtDiag_TPS_Closed.Text = (fTpsAdcClosed*0.01953).ToString("0.00");
        }

        /// <summary>
        /// Works like the closed read, but for the open point. Example: ADC 229 shows 4.47, which
        /// converts back to 228.9 and is stored as 229.
        /// </summary>
        private void btnDiag_TPS_Open_Click(object sender, EventArgs e)
        {
            // Get throttle position from device and write to cache, then read from cache
            fDdb.ReadFromDevice("d.tps_adc");
            fDdb.ReadFromCache("d.tps_adc", out fTpsAdcOpen);

            // Show calibration values
            txtDiag_TPS_Open.Text = (fTpsAdcOpen*0.01953).ToString("0.00");
        }

        /// <summary>
        /// Save aborts with a warning when either box fails IsNumeric, or when the two ADC fields
        /// are equal, which includes both still being zero. The two parameters are computed and
        /// written to the device only after the user confirms with OK.
        /// </summary>
        private void btnDiag_TPS_Save_Click(object sender, EventArgs e)
        {
            // Await input
            if (xShared.IsNumeric(txtDiag_TPS_Closed.Text) == false)
            {
                MessageBox.Show(fGaugeCulture.TranslateMessageBox("Throttle Closed sensor value should not be zero. TPS calibration aborted!").ToString(), 
                    fGaugeCulture.TranslateMessageBox("Calibration").ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (xShared.IsNumeric(txtDiag_TPS_Open.Text) == false)
            {
                MessageBox.Show(fGaugeCulture.TranslateMessageBox("Throttle Open sensor value should not be zero. TPS calibration aborted!").ToString(), 
                    fGaugeCulture.TranslateMessageBox("Calibration").ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Equal points are rejected here, before the division below, whose divisor is
            // fTpsAdcOpen - fTpsAdcClosed.
            if (fTpsAdcOpen == fTpsAdcClosed)
            {
                MessageBox.Show(fGaugeCulture.TranslateMessageBox("Throttle Open and Closed sensor values should not be equal. TPS calibration aborted!").ToString(), 
                    fGaugeCulture.TranslateMessageBox("Calibration").ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Confirm changes
            if (DialogResult.OK == MessageBox.Show(fGaugeCulture.TranslateMessageBox("TPS Calibration is pre-programmed.  Are you sure you want to change it now?").ToString(), 
                fGaugeCulture.TranslateMessageBox("Calibration").ToString(), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
            {
                // Calc calibration values
                double fTpsSlope = 10000d / (fTpsAdcOpen - fTpsAdcClosed);
                // The slope is 10000 divided by the ADC span, and the offset is the slope times
                // the closed count. Example: closed 26 and open 229 give a span of 203, a slope of
                // 49.26 and an offset of 1280.8, written as 49 and 1281 after rounding.
                double fTpsOffset = 10000d * fTpsAdcClosed / (fTpsAdcOpen - fTpsAdcClosed);

                // Send to device
                fDdb.WriteToDevice((int)System.Math.Round(fTpsSlope), "p.tps_k1");
                // Load reverses these values: 1281/49 gives a closed point of 26.1, and 10000/49 +
                // 26.1 gives an open point of 230.2. Rounding the two parameters therefore shifts
                // the points by up to about a count.
                fDdb.WriteToDevice((int)System.Math.Round(fTpsOffset), "p.tps_k2");

                MessageBox.Show(fGaugeCulture.TranslateMessageBox("Throttle calibration successfull.").ToString(), fGaugeCulture.TranslateMessageBox("Calibration").ToString(), 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region Gear

        /// <summary>
        /// The labels show the store ratio of gears 1 to 6 read from fMap, and the hidden edit
        /// boxes are then synced to them. Assigning the boxes can raise their TextChanged handlers,
        /// which send each value back through rbSetGearStoreRatio to fMap.SetGearStoreRatio and
        /// then call this method again. Any work added here runs inside that loop. This method runs
        /// on Load, on every Activated, after a calibration and after an edit.
        /// </summary>
        private void rbRefreshGearCalib()
        {
            // Get values from Ecm
            lblDiag_Gear_Learn1.Text = fMap.GetGearStoreRatio( 1 ).ToString();
            lblDiag_Gear_Learn2.Text = fMap.GetGearStoreRatio( 2 ).ToString();
            lblDiag_Gear_Learn3.Text = fMap.GetGearStoreRatio( 3 ).ToString();
            lblDiag_Gear_Learn4.Text = fMap.GetGearStoreRatio( 4 ).ToString();
            lblDiag_Gear_Learn5.Text = fMap.GetGearStoreRatio( 5 ).ToString();
            lblDiag_Gear_Learn6.Text = fMap.GetGearStoreRatio(6).ToString();

            txtDiag_Gear_Learn1.Text = lblDiag_Gear_Learn1.Text;
            txtDiag_Gear_Learn2.Text = lblDiag_Gear_Learn2.Text;
            txtDiag_Gear_Learn3.Text = lblDiag_Gear_Learn3.Text;
            txtDiag_Gear_Learn4.Text = lblDiag_Gear_Learn4.Text;
            txtDiag_Gear_Learn5.Text = lblDiag_Gear_Learn5.Text;
            txtDiag_Gear_Learn6.Text = lblDiag_Gear_Learn6.Text;

        }

        /// <summary>
        /// A gear is calibrated only when AConfirmGearForm.DoShowDialog returns true; the labels
        /// are then reloaded from the map. The form's Activated handler also reloads them whenever
        /// this form regains activation, such as after that dialog closes.
        /// </summary>
        private void rbCalibrateGear(int iGearNum)
        {
            if (AConfirmGearForm.DoShowDialog() == true)
            {
                fMap.CalibrateGear(iGearNum);
                rbRefreshGearCalib();
            }
        }
        
        // Gear calibration click events
        private void frmDiagnostics_Activated(object sender, EventArgs e)
        {
            // Check if returned from gear calib menu
            rbRefreshGearCalib();
        }

        /// <summary>
        /// Each Learn button calibrates the gear matching its number, from 1 to 6.
        /// </summary>
        private void btnDiag_Gear_Learn1_Click(object sender, EventArgs e)
        {
            rbCalibrateGear(1);
        }
        private void btnDiag_Gear_Learn2_Click(object sender, EventArgs e)
        {
            rbCalibrateGear(2);
        }
        private void btnDiag_Gear_Learn3_Click(object sender, EventArgs e)
        {
            rbCalibrateGear(3);
        }
        private void btnDiag_Gear_Learn4_Click(object sender, EventArgs e)
        {
            rbCalibrateGear(4);
        }
        private void btnDiag_Gear_Learn5_Click(object sender, EventArgs e)
        {
            rbCalibrateGear(5);
        }
        private void btnDiag_Gear_Learn6_Click(object sender, EventArgs e)
        {
            rbCalibrateGear(6);
        }

        #endregion

        #region Textbox Calibration

        /// <summary>
        /// Key filtering for the TPS boxes is handed to xShared.rbNumericTxtKeyPress, which
        /// receives both the box and the key event.
        /// </summary>
        private void txtDiag_TPS_Closed_KeyPress( object sender, KeyPressEventArgs e )
        {
            xShared.rbNumericTxtKeyPress( txtDiag_TPS_Closed, e );
        }
        private void txtDiag_TPS_Open_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbNumericTxtKeyPress( txtDiag_TPS_Open, e );
        }

        /// <summary>
        /// Leaving a TPS box with non-numeric text resets it to 0.00. The resulting TextChanged
        /// sets the matching ADC field to 0.
        /// </summary>
        private void txtDiag_TPS_Closed_Leave(object sender, EventArgs e)
        {
            if ( !xShared.IsNumeric( txtDiag_TPS_Closed.Text ) )
            {
                txtDiag_TPS_Closed.Text = "0.00";
            }

        }

        /// <summary>
        /// The text is turned back into an ADC count by dividing by 4.98 and multiplying by 255,
        /// the inverse of the 0.01953 display scale, and Convert.ToInt16 rounds the result.
        /// Example: 2.50 gives 128.0 and stores 128. Non-numeric text sets the field to 0.
        /// </summary>
        private void txtDiag_TPS_Closed_TextChanged(object sender, EventArgs e)
        {
            // Has value?
            if ( xShared.IsNumeric( txtDiag_TPS_Closed.Text ) )
            {
                // Get voltage value
                double fTpsClosedValue = Convert.ToDouble(txtDiag_TPS_Closed.Text);

                // Convert back to ADC value
                fTpsClosedValue = ((fTpsClosedValue / 4.98) * 255);

                // Update calibration value
                fTpsAdcClosed = Convert.ToInt16(fTpsClosedValue);
            }
            else
            {
                // Update calibration value
                fTpsAdcClosed = 0;
            }
        }

        /// <summary>
        /// Mirrors the closed-box Leave handler, but for the open point.
        /// </summary>
        private void txtDiag_TPS_Open_Leave(object sender, EventArgs e)
        {
            if ( !xShared.IsNumeric( txtDiag_TPS_Open.Text ) )
            {
                txtDiag_TPS_Open.Text = "0.00";
            }

        }

        /// <summary>
        /// Uses the same conversion as the closed box. Example: 4.47 gives 228.9 and stores 229.
        /// </summary>
        private void txtDiag_TPS_Open_TextChanged(object sender, EventArgs e)
        {
            // Has value?
            if ( xShared.IsNumeric( txtDiag_TPS_Open.Text ) )
            {
                // Get voltage value
                double fTpsOpenValue = Convert.ToDouble(txtDiag_TPS_Open.Text);

                // Convert back to ADC value
                fTpsOpenValue = ((fTpsOpenValue / 4.98)*255);

                // Update calibration value
                fTpsAdcOpen = Convert.ToInt16(fTpsOpenValue);
            }
            else
            {
                // Update calibration value
                fTpsAdcOpen = 0;
            }
        }

        #endregion

        #region  Gear Position

        private void lblDiag_Diag_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows or hides the gear heading, the six Learn buttons and their value labels together;
        /// the edit boxes are left as they are.
        /// </summary>
        void ShowLearnGears( bool bShow )
        {
            lblDiag_Gear.Visible        = bShow;
            btnDiag_Gear_Learn1.Visible = bShow;
            btnDiag_Gear_Learn2.Visible = bShow;
            btnDiag_Gear_Learn3.Visible = bShow;
            btnDiag_Gear_Learn4.Visible = bShow;
            btnDiag_Gear_Learn5.Visible = bShow;
            btnDiag_Gear_Learn6.Visible = bShow;
            lblDiag_Gear_Learn1.Visible = bShow;
            lblDiag_Gear_Learn2.Visible = bShow;
            lblDiag_Gear_Learn3.Visible = bShow;
            lblDiag_Gear_Learn4.Visible = bShow;
            lblDiag_Gear_Learn5.Visible = bShow;
            lblDiag_Gear_Learn6.Visible = bShow;
        }

        /// <summary>
        /// Shows or hides the whole TPS calibration group, including the VDC label beside the text
        /// boxes.
        /// </summary>
        void ShowTpsCalibs( bool bShow )
        {
            lblDiag_Calib.Visible      = bShow;
            lblDiag_Throttle.Visible   = bShow;
            btnDiag_TPS_Closed.Visible = bShow;
            btnDiag_TPS_Open.Visible   = bShow;
            txtDiag_TPS_Closed.Visible = bShow;
            txtDiag_TPS_Open.Visible   = bShow;
            btnDiag_TPS_Save.Visible   = bShow;
            lblVdc.Visible             = bShow;
        }

        // Gear learn ratio set events
        private void rbSetGearStoreRatio(int iGear, string sValue)
        {
            // Only numeric text changes a ratio; anything else is ignored, so the map is unchanged
            // until Leave replaces the text with 0. Values are clamped to fGearMin..fGearMax (0 to
            // 65535), so typing 70000 stores 65535. After storing, the labels and boxes are
            // reloaded from the map.
            if ( xShared.IsNumeric( sValue ) == true )
            {
                int iStoreRatio = Convert.ToInt32(sValue);

                // Make sure value is between max and min allowed
                if (iStoreRatio > fGearMax)
                    iStoreRatio = fGearMax;
                if (iStoreRatio < fGearMin)
                    iStoreRatio = fGearMin;
                // Set store ratio for gear num
                fMap.SetGearStoreRatio(iGear, iStoreRatio);
                // Refresh store ratios
                rbRefreshGearCalib();
            }

        }
        /// <summary>
        /// Each change that leaves numeric text stores the new ratio immediately. Typing 1234 into
        /// gear 1 therefore writes 1, 12, 123 and 1234 in turn.
        /// </summary>
        private void txtDiag_Gear_Learn1_TextChanged(object sender, EventArgs e)
        {
            rbSetGearStoreRatio(1, txtDiag_Gear_Learn1.Text);
        }
        private void txtDiag_Gear_Learn2_TextChanged(object sender, EventArgs e)
        {
            rbSetGearStoreRatio(2, txtDiag_Gear_Learn2.Text);
        }
        private void txtDiag_Gear_Learn3_TextChanged(object sender, EventArgs e)
        {
            rbSetGearStoreRatio(3, txtDiag_Gear_Learn3.Text);
        }
        private void txtDiag_Gear_Learn4_TextChanged(object sender, EventArgs e)
        {
            rbSetGearStoreRatio(4, txtDiag_Gear_Learn4.Text);
        }
        private void txtDiag_Gear_Learn5_TextChanged(object sender, EventArgs e)
        {
            rbSetGearStoreRatio(5, txtDiag_Gear_Learn5.Text);
        }
        private void txtDiag_Gear_Learn6_TextChanged(object sender, EventArgs e)
        {
            rbSetGearStoreRatio(6, txtDiag_Gear_Learn6.Text);
        }

        /// <summary>
        /// The gear boxes use the same shared key filter as the TPS boxes.
        /// </summary>
        private void txtDiag_Gear_Learn1_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbNumericTxtKeyPress( txtDiag_Gear_Learn1, e );
        }
        private void txtDiag_Gear_Learn2_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbNumericTxtKeyPress( txtDiag_Gear_Learn2, e );
        }
        private void txtDiag_Gear_Learn3_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbNumericTxtKeyPress( txtDiag_Gear_Learn3, e );
        }
        private void txtDiag_Gear_Learn4_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbNumericTxtKeyPress( txtDiag_Gear_Learn4, e );
        }
        private void txtDiag_Gear_Learn5_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbNumericTxtKeyPress( txtDiag_Gear_Learn5, e );
        }
        private void txtDiag_Gear_Learn6_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbNumericTxtKeyPress( txtDiag_Gear_Learn6, e );
        }

        // Learn textbox focus leave events
        private void txtDiag_Gear_Learn1_Leave(object sender, EventArgs e)
        {
            // Leaving a gear box with non-numeric text puts 0 in it, and the TextChanged that
            // follows stores ratio 0 for that gear. All gear boxes are then hidden, so the labels
            // show the stored values again.
            if (!xShared.IsNumeric(txtDiag_Gear_Learn1.Text))
                txtDiag_Gear_Learn1.Text = "0";
            rbHideGearTextboxes();
        }
        private void txtDiag_Gear_Learn2_Leave(object sender, EventArgs e)
        {
            if (!xShared.IsNumeric(txtDiag_Gear_Learn2.Text))
                txtDiag_Gear_Learn2.Text = "0";
            rbHideGearTextboxes();
        }
        private void txtDiag_Gear_Learn3_Leave(object sender, EventArgs e)
        {
            if (!xShared.IsNumeric(txtDiag_Gear_Learn3.Text))
                txtDiag_Gear_Learn3.Text = "0";
            rbHideGearTextboxes();
        }
        private void txtDiag_Gear_Learn4_Leave(object sender, EventArgs e)
        {
            if (!xShared.IsNumeric(txtDiag_Gear_Learn4.Text))
                txtDiag_Gear_Learn4.Text = "0";
            rbHideGearTextboxes();
        }
        private void txtDiag_Gear_Learn5_Leave(object sender, EventArgs e)
        {
            if (!xShared.IsNumeric(txtDiag_Gear_Learn5.Text))
                txtDiag_Gear_Learn5.Text = "0";
            rbHideGearTextboxes();
        }
        private void txtDiag_Gear_Learn6_Leave(object sender, EventArgs e)
        {
            if (!xShared.IsNumeric(txtDiag_Gear_Learn6.Text))
                txtDiag_Gear_Learn6.Text = "0";
            rbHideGearTextboxes();
        }

        /// <summary>
        /// Double-clicking a gear value label first hides any other open box, so only one gear is
        /// edited at a time. It then opens this gear's box over the label with the text selected
        /// and focused.
        /// </summary>
        private void lblDiag_Gear_Learn1_DoubleClick(object sender, EventArgs e)
        {
            rbHideGearTextboxes();
            txtDiag_Gear_Learn1.Visible = true;
            txtDiag_Gear_Learn1.SelectAll();
            txtDiag_Gear_Learn1.Focus();
        }

        private void lblDiag_Gear_Learn2_DoubleClick(object sender, EventArgs e)
        {
            rbHideGearTextboxes();
            txtDiag_Gear_Learn2.Visible = true;
            txtDiag_Gear_Learn2.SelectAll();
            txtDiag_Gear_Learn2.Focus();
        }

        private void lblDiag_Gear_Learn3_DoubleClick(object sender, EventArgs e)
        {
            rbHideGearTextboxes();
            txtDiag_Gear_Learn3.Visible = true;
            txtDiag_Gear_Learn3.SelectAll();
            txtDiag_Gear_Learn3.Focus();
        }

        private void lblDiag_Gear_Learn4_DoubleClick(object sender, EventArgs e)
        {
            rbHideGearTextboxes();
            txtDiag_Gear_Learn4.Visible = true;
            txtDiag_Gear_Learn4.SelectAll();
            txtDiag_Gear_Learn4.Focus();
        }

        private void lblDiag_Gear_Learn5_DoubleClick(object sender, EventArgs e)
        {
            rbHideGearTextboxes();
            txtDiag_Gear_Learn5.Visible = true;
            txtDiag_Gear_Learn5.SelectAll();
            txtDiag_Gear_Learn5.Focus();
        }

        private void lblDiag_Gear_Learn6_DoubleClick(object sender, EventArgs e)
        {
            rbHideGearTextboxes();
            txtDiag_Gear_Learn6.Visible = true;
            txtDiag_Gear_Learn6.SelectAll();
            txtDiag_Gear_Learn6.Focus();
        }

        /// <summary>
        /// Called from each Leave handler, from each label double-click, and from a click on the
        /// form background.
        /// </summary>
        private void rbHideGearTextboxes()
        {
            txtDiag_Gear_Learn1.Visible = false;
            txtDiag_Gear_Learn2.Visible = false;
            txtDiag_Gear_Learn3.Visible = false;
            txtDiag_Gear_Learn4.Visible = false;
            txtDiag_Gear_Learn5.Visible = false;
            txtDiag_Gear_Learn6.Visible = false;

        }
        #endregion
        #endregion

        /// <summary>
        /// Clicking empty form area closes any open gear edit box. Nothing more is saved here,
        /// because edits were already stored as they were typed.
        /// </summary>
        private void frmDiagnostics_Click(object sender, EventArgs e)
        {
            rbHideGearTextboxes();
        }

        #endregion
    } // frmDiagnostics class

    #endregion

} // TorvaRia.forms namespace
