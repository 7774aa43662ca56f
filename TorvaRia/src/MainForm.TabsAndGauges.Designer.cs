using System.ComponentModel;

namespace TorvaRia {
    public partial class MainForm : System.Windows.Forms.Form, IReconnectDialog {
        private void InitializeComponentPart5() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TorvaRia.MainForm));
            var v150 = new TorvaRia.clsCulture();
            
            // 
            // cmdTab_SelfMapping
            // 
            this.cmdTab_SelfMapping.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cmdTab_SelfMapping.Location = new System.Drawing.Point(659, 51);
            this.cmdTab_SelfMapping.Name = "cmdTab_SelfMapping";
            this.cmdTab_SelfMapping.Size = new System.Drawing.Size(140, 50);
            this.cmdTab_SelfMapping.TabIndex = 4;
            this.cmdTab_SelfMapping.Text = "SELF MAPPING";
            this.cmdTab_SelfMapping.UseVisualStyleBackColor = true;
            this.cmdTab_SelfMapping.Click += new System.EventHandler(this.cmdTab_SelfMapping_Click);
            this.cmdTab_SelfMapping.MouseEnter += new System.EventHandler(this.cmdTab_SelfMapping_MouseEnter);
            this.cmdTab_SelfMapping.MouseLeave += new System.EventHandler(this.cmdTab_SelfMapping_MouseLeave);
            // 
            // cmdTab_QS
            // 
            this.cmdTab_QS.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cmdTab_QS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdTab_QS.BackgroundImage")));
            this.cmdTab_QS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdTab_QS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdTab_QS.FlatAppearance.BorderSize = 0;
            this.cmdTab_QS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdTab_QS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdTab_QS.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cmdTab_QS.Location = new System.Drawing.Point(805, 51);
            this.cmdTab_QS.Name = "cmdTab_QS";
            this.cmdTab_QS.Size = new System.Drawing.Size(140, 50);
            this.cmdTab_QS.TabIndex = 5;
            this.cmdTab_QS.Text = "QUICK SHIFT";
            this.cmdTab_QS.UseVisualStyleBackColor = true;
            this.cmdTab_QS.Click += new System.EventHandler(this.cmdTab_QS_Click);
            this.cmdTab_QS.MouseEnter += new System.EventHandler(this.cmdTab_QS_MouseEnter);
            this.cmdTab_QS.MouseLeave += new System.EventHandler(this.cmdTab_QS_MouseLeave);
            // 
            // cmdTab_TC
            // 
            this.cmdTab_TC.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cmdTab_TC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdTab_TC.BackgroundImage")));
            this.cmdTab_TC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdTab_TC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdTab_TC.FlatAppearance.BorderSize = 0;
            this.cmdTab_TC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdTab_TC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdTab_TC.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cmdTab_TC.Location = new System.Drawing.Point(951, 51);
            this.cmdTab_TC.Name = "cmdTab_TC";
            this.cmdTab_TC.Size = new System.Drawing.Size(145, 50);
            this.cmdTab_TC.TabIndex = 6;
            this.cmdTab_TC.Text = "TRACTION CONTROL";
            this.cmdTab_TC.UseVisualStyleBackColor = true;
            this.cmdTab_TC.Click += new System.EventHandler(this.cmdTab_TC_Click);
            this.cmdTab_TC.MouseEnter += new System.EventHandler(this.cmdTab_TC_MouseEnter);
            this.cmdTab_TC.MouseLeave += new System.EventHandler(this.cmdTab_TC_MouseLeave);
            // 
            // picCompanyLogo
            // 
            this.picCompanyLogo.BackgroundImage = global::TorvaRia.Properties.Resources.new_top_logo;
            this.picCompanyLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCompanyLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCompanyLogo.Location = new System.Drawing.Point(12, 14);
            this.picCompanyLogo.Name = "picCompanyLogo";
            this.picCompanyLogo.Size = new System.Drawing.Size(392, 55);
            this.picCompanyLogo.TabIndex = 9;
            this.picCompanyLogo.TabStop = false;
            this.picCompanyLogo.Click += new System.EventHandler(this.picCompanyLogo_Click);
            // 
            // cmdTab_Diagnostics
            // 
            this.cmdTab_Diagnostics.BackgroundImage = global::TorvaRia.Properties.Resources.tab_bottomgray;
            this.cmdTab_Diagnostics.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdTab_Diagnostics.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdTab_Diagnostics.FlatAppearance.BorderSize = 0;
            this.cmdTab_Diagnostics.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdTab_Diagnostics.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdTab_Diagnostics.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cmdTab_Diagnostics.Location = new System.Drawing.Point(652, 114);
            this.cmdTab_Diagnostics.Name = "cmdTab_Diagnostics";
            this.cmdTab_Diagnostics.Size = new System.Drawing.Size(143, 40);
            this.cmdTab_Diagnostics.TabIndex = 8;
            this.cmdTab_Diagnostics.Text = "DIAGNOSTICS";
            this.cmdTab_Diagnostics.UseVisualStyleBackColor = true;
            this.cmdTab_Diagnostics.Click += new System.EventHandler(this.cmdTab_Diagnostics_Click);
            this.cmdTab_Diagnostics.MouseEnter += new System.EventHandler(this.cmdTab_Diagnostics_MouseEnter);
            this.cmdTab_Diagnostics.MouseLeave += new System.EventHandler(this.cmdTab_Diagnostics_MouseLeave);
            // 
            // gaugesMapGearFuel1
            // 
            this.gaugesMapGearFuel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            v150.MainFormHeight = 720;
            v150.MainFormWidth = 1024;
            v150.UserCultureDisplay = "";
            v150.UserCultureIsArabic = false;
            v150.UserCultureIsHindi = false;
            v150.UserCultureLCID = 1;
            v150.UserCultureName = "";
            this.gaugesMapGearFuel1.Gauge_Culture = v150;
            this.gaugesMapGearFuel1.Gauge_DeviceType = 0;
            this.gaugesMapGearFuel1.Gauge_FuelAdjust = 0;
            this.gaugesMapGearFuel1.Gauge_FuelAdjust_Text = "FUEL ADJUST";
            this.gaugesMapGearFuel1.Gauge_FuelAdjust_Visible = false;
            this.gaugesMapGearFuel1.Gauge_Gear = 0;
            this.gaugesMapGearFuel1.Gauge_Gear_Text = "GEAR";
            this.gaugesMapGearFuel1.Gauge_Gear_Visible = false;
            this.gaugesMapGearFuel1.Gauge_Map = 0;
            this.gaugesMapGearFuel1.Gauge_Map_Text = "MAP";
            this.gaugesMapGearFuel1.Gauge_Map_Visible = false;
            this.gaugesMapGearFuel1.Gauge_SetFontSize = null;
            this.gaugesMapGearFuel1.Gauge_TargetAfr_Lbl = "TARGET AFR";
            this.gaugesMapGearFuel1.Gauge_TargetAfr_Value = "13.0";
            this.gaugesMapGearFuel1.Gauge_TargetAfr_Visible = false;
            this.gaugesMapGearFuel1.Gauge_TrackOn = false;
            this.gaugesMapGearFuel1.Gauge_TrackOn_Text = null;
            this.gaugesMapGearFuel1.Gauge_TrackOn_Visible = false;
            this.gaugesMapGearFuel1.Gauge_ZafmStatus_Text = "ACTIVE";
            this.gaugesMapGearFuel1.Gauge_ZafmStatus_Visible = false;
            this.gaugesMapGearFuel1.Location = new System.Drawing.Point(450, 202);
            this.gaugesMapGearFuel1.Name = "gaugesMapGearFuel1";
            this.gaugesMapGearFuel1.Size = new System.Drawing.Size(161, 44);
            this.gaugesMapGearFuel1.TabIndex = 63;
            // 
            // gaugesTPS1
            // 
            this.gaugesTPS1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.gaugesTPS1.Gauge_GridLabelRowHeight = 0;
            this.gaugesTPS1.Gauge_GridRowHeight = 0;
            this.gaugesTPS1.Gauge_GridRowsCount = 0;
            this.gaugesTPS1.Gauge_IndicatorVisible = false;
            this.gaugesTPS1.Gauge_IndicatorY = 0;
            this.gaugesTPS1.Gauge_LabelText = null;
            this.gaugesTPS1.Gauge_LabelText_IsArabic = false;
            this.gaugesTPS1.Gauge_LabelText_Text = "THROTTLE";
            this.gaugesTPS1.Gauge_Value = 0;
            this.gaugesTPS1.Location = new System.Drawing.Point(409, 114);
            this.gaugesTPS1.Name = "gaugesTPS1";
            this.gaugesTPS1.Size = new System.Drawing.Size(65, 40);
            this.gaugesTPS1.TabIndex = 12;
            // 
            // gaugesRPM1
            // 
            this.gaugesRPM1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.gaugesRPM1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.gaugesRPM1.Gauge_GridColsCount = 0;
            this.gaugesRPM1.Gauge_GridColWidth = 0;
            this.gaugesRPM1.Gauge_GridLabelColWidth = 0;
            this.gaugesRPM1.Gauge_IndicatorVisible = false;
            this.gaugesRPM1.Gauge_IndicatorX = 0;
            this.gaugesRPM1.Gauge_Value = 0;
            this.gaugesRPM1.Location = new System.Drawing.Point(481, 114);
            this.gaugesRPM1.Name = "gaugesRPM1";
            this.gaugesRPM1.Size = new System.Drawing.Size(80, 40);
            this.gaugesRPM1.TabIndex = 11;
            // 
            // gaugesAFR1
            // 
            this.gaugesAFR1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.gaugesAFR1.Gauge_CellLeft = ((byte)(0));
            this.gaugesAFR1.Gauge_CellWidth = ((byte)(0));
            this.gaugesAFR1.Gauge_Value = ((double)(11));
            this.gaugesAFR1.Location = new System.Drawing.Point(567, 114);
            this.gaugesAFR1.Name = "gaugesAFR1";
            this.gaugesAFR1.Size = new System.Drawing.Size(79, 40);
            this.gaugesAFR1.TabIndex = 10;
            // 
            // formContentPanel
            // 
            this.formContentPanel.BackColor = System.Drawing.Color.DimGray;
            this.formContentPanel.Location = new System.Drawing.Point(12, 114);
            this.formContentPanel.Name = "formContentPanel";
            this.formContentPanel.Size = new System.Drawing.Size(140, 40);
            this.formContentPanel.TabIndex = 0;
            this.formContentPanel.Visible = false;
            this.formContentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
            this.formContentPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.formContentPanel.MouseLeave += new System.EventHandler(this.MainForm_MouseLeave);
            this.formContentPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.formContentPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
            this.formContentPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDblClick);
            
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1114, 750);
            this.Controls.Add(this.cmdTab_Settings);
            this.Controls.Add(this.btnTCsens);
            this.Controls.Add(this.gaugesMapGearFuel1);
            this.Controls.Add(this.picTwitter);
            this.Controls.Add(this.picFacebook);
            this.Controls.Add(this.opText);
            this.Controls.Add(this.opLeft2);
            this.Controls.Add(this.opBottom);
            this.Controls.Add(this.opRight);
            this.Controls.Add(this.opLeft);
            this.Controls.Add(this.opTop);
            this.Controls.Add(this.btnFooterSelect);
            this.Controls.Add(this.btnFooterSelectX);
            this.Controls.Add(this.rpmMarker);
            this.Controls.Add(this.panBlueBottom);
            this.Controls.Add(this.chkShowCrossHairs);
            this.Controls.Add(this.smallGrid);
            this.Controls.Add(this.panTC);
            this.Controls.Add(this.panQS_gridplace);
            this.Controls.Add(this.panQS);
            this.Controls.Add(this.btnFooterExit);
            this.Controls.Add(this.btnFooterClear);
            this.Controls.Add(this.btnFooterLoad);
            this.Controls.Add(this.btnFooterSave);
            this.Controls.Add(this.btnFooterClearX);
            this.Controls.Add(this.btnFooterLoadX);
            this.Controls.Add(this.btnFooterSaveX);
            this.Controls.Add(this.panSelfMap);
            this.Controls.Add(this.lblMapName);
            this.Controls.Add(this.picZtype);
            this.Controls.Add(this.panHeader);
            this.Controls.Add(this.cmdTab_Diagnostics);
            this.Controls.Add(this.gaugesTPS1);
            this.Controls.Add(this.gaugesRPM1);
            this.Controls.Add(this.gaugesAFR1);
            this.Controls.Add(this.largeGrid);
            this.Controls.Add(this.panFuelMap);
            this.Controls.Add(this.formContentPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(655, 38);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lantelin Z-Fi Mapper";
            this.FormClosing += this.MainForm_FormClosing;
            this.Shown += this.MainForm_Shown;
            this.Resize += this.MainForm_Resize;
            this.fGridContextMenu.ResumeLayout(false);
            this.panFuelMap.ResumeLayout(false);
            this.panFuelMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smallGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeGrid)).EndInit();
            this.panHeader.ResumeLayout(false);
            this.panSelfMap.ResumeLayout(false);
            this.panSelfMap.PerformLayout();
            this.panQS.ResumeLayout(false);
            this.panQS_RPM.ResumeLayout(false);
            this.panQS_RPM.PerformLayout();
            this.panQS_gridplace.ResumeLayout(false);
            this.panQS_gridplace.PerformLayout();
            this.panTC.ResumeLayout(false);
            this.panTC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTwitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFacebook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZtype)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompanyLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
