namespace TorvaRia {
    using System.Windows.Forms;

    public partial class MainForm : Form, IReconnectDialog {
        /// <summary>
        /// Sets up what parts 1 and 2 leave out: the quick-shift cut-time boxes, the traction
        /// control panel, the operating-point cross hairs, the bottom strip, the RPM marker and the
        /// settings tab. The six TC sliders share one set of colour packs.
        /// </summary>
        private void InitializeComponentPart3() {
            gTrackBar.ColorPack colorPack1 = new gTrackBar.ColorPack();
            gTrackBar.ColorPack colorPack2 = new gTrackBar.ColorPack();
            gTrackBar.ColorPack colorPack3 = new gTrackBar.ColorPack();
            gTrackBar.ColorPack colorPack4 = new gTrackBar.ColorPack();
            gTrackBar.ColorLinearGradient colorLinearGradient1 = new gTrackBar.ColorLinearGradient();
            gTrackBar.ColorLinearGradient colorLinearGradient2 = new gTrackBar.ColorLinearGradient();
            colorPack1.Border = System.Drawing.Color.DimGray;
            colorPack1.Face = System.Drawing.Color.DimGray;
            colorPack1.Highlight = System.Drawing.Color.White;
            colorPack2.Border = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            colorPack2.Face = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            colorPack2.Highlight = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            colorPack3.Border = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            colorPack3.Face = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            colorPack3.Highlight = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            colorPack4.Border = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            colorPack4.Face = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            colorPack4.Highlight = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            colorLinearGradient1.ColorA = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            colorLinearGradient1.ColorB = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            colorLinearGradient2.ColorA = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            colorLinearGradient2.ColorB = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));

            #region Quickshifter P3

            // 
            // panQS_gridplace
            // 
            this.panQS_gridplace.Location = new System.Drawing.Point(615, 442);
            this.panQS_gridplace.Name = "panQS_gridplace";
            this.panQS_gridplace.Size = new System.Drawing.Size(440, 165);
            this.panQS_gridplace.TabIndex = 73;
            this.panQS_gridplace.Visible = false;
            // 
            // lblQS_Gear5_ms
            // 
            this.lblQS_Gear5_ms.AutoSize = true;
            this.lblQS_Gear5_ms.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQS_Gear5_ms.ForeColor = System.Drawing.Color.DarkGray;
            this.lblQS_Gear5_ms.Location = new System.Drawing.Point(406, 136);
            this.lblQS_Gear5_ms.Name = "lblQS_Gear5_ms";
            this.lblQS_Gear5_ms.Size = new System.Drawing.Size(26, 17);
            this.lblQS_Gear5_ms.TabIndex = 88;
            this.lblQS_Gear5_ms.Text = "ms";
            // 
            // lblQS_Gear4_ms
            // 
            this.lblQS_Gear4_ms.AutoSize = true;
            this.lblQS_Gear4_ms.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQS_Gear4_ms.ForeColor = System.Drawing.Color.DarkGray;
            this.lblQS_Gear4_ms.Location = new System.Drawing.Point(320, 136);
            this.lblQS_Gear4_ms.Name = "lblQS_Gear4_ms";
            this.lblQS_Gear4_ms.Size = new System.Drawing.Size(26, 17);
            this.lblQS_Gear4_ms.TabIndex = 89;
            this.lblQS_Gear4_ms.Text = "ms";
            // 
            // lblQS_Gear3_ms
            // 
            this.lblQS_Gear3_ms.AutoSize = true;
            this.lblQS_Gear3_ms.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQS_Gear3_ms.ForeColor = System.Drawing.Color.DarkGray;
            this.lblQS_Gear3_ms.Location = new System.Drawing.Point(234, 136);
            this.lblQS_Gear3_ms.Name = "lblQS_Gear3_ms";
            this.lblQS_Gear3_ms.Size = new System.Drawing.Size(26, 17);
            this.lblQS_Gear3_ms.TabIndex = 90;
            this.lblQS_Gear3_ms.Text = "ms";
            // 
            // lblQS_Gear2_ms
            // 
            this.lblQS_Gear2_ms.AutoSize = true;
            this.lblQS_Gear2_ms.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQS_Gear2_ms.ForeColor = System.Drawing.Color.DarkGray;
            this.lblQS_Gear2_ms.Location = new System.Drawing.Point(150, 136);
            this.lblQS_Gear2_ms.Name = "lblQS_Gear2_ms";
            this.lblQS_Gear2_ms.Size = new System.Drawing.Size(26, 17);
            this.lblQS_Gear2_ms.TabIndex = 91;
            this.lblQS_Gear2_ms.Text = "ms";
            // 
            // lblQS_Gear1_ms
            // 
            this.lblQS_Gear1_ms.AutoSize = true;
            this.lblQS_Gear1_ms.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQS_Gear1_ms.ForeColor = System.Drawing.Color.DarkGray;
            this.lblQS_Gear1_ms.Location = new System.Drawing.Point(68, 136);
            this.lblQS_Gear1_ms.Name = "lblQS_Gear1_ms";
            this.lblQS_Gear1_ms.Size = new System.Drawing.Size(26, 17);
            this.lblQS_Gear1_ms.TabIndex = 92;
            this.lblQS_Gear1_ms.Text = "ms";
            // 
            // txtQS_Gear5
            // 
            this.txtQS_Gear5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtQS_Gear5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQS_Gear5.Font = new System.Drawing.Font("Florencesans Black", 11F);
            this.txtQS_Gear5.ForeColor = System.Drawing.Color.White;
            this.txtQS_Gear5.Location = new System.Drawing.Point(359, 113);
            this.txtQS_Gear5.Name = "txtQS_Gear5";
            this.txtQS_Gear5.Size = new System.Drawing.Size(40, 24);
            this.txtQS_Gear5.TabIndex = 93;
            this.txtQS_Gear5.Text = "0";
            this.txtQS_Gear5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQS_Gear5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQS_Gear5_KeyPress);
            this.txtQS_Gear5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQS_Gear5_KeyUp);
            this.txtQS_Gear5.Leave += new System.EventHandler(this.txtQS_Gear5_Leave);
            // 
            // txtQS_Gear4
            // 
            this.txtQS_Gear4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtQS_Gear4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQS_Gear4.Font = new System.Drawing.Font("Florencesans Black", 11F);
            this.txtQS_Gear4.ForeColor = System.Drawing.Color.White;
            this.txtQS_Gear4.Location = new System.Drawing.Point(273, 113);
            this.txtQS_Gear4.Name = "txtQS_Gear4";
            this.txtQS_Gear4.Size = new System.Drawing.Size(40, 24);
            this.txtQS_Gear4.TabIndex = 94;
            this.txtQS_Gear4.Text = "0";
            this.txtQS_Gear4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQS_Gear4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQS_Gear4_KeyPress);
            this.txtQS_Gear4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQS_Gear4_KeyUp);
            this.txtQS_Gear4.Leave += new System.EventHandler(this.txtQS_Gear4_Leave);
            // 
            // txtQS_Gear3
            // 
            this.txtQS_Gear3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtQS_Gear3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQS_Gear3.Font = new System.Drawing.Font("Florencesans Black", 11F);
            this.txtQS_Gear3.ForeColor = System.Drawing.Color.White;
            this.txtQS_Gear3.Location = new System.Drawing.Point(187, 113);
            this.txtQS_Gear3.Name = "txtQS_Gear3";
            this.txtQS_Gear3.Size = new System.Drawing.Size(40, 24);
            this.txtQS_Gear3.TabIndex = 95;
            this.txtQS_Gear3.Text = "0";
            this.txtQS_Gear3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQS_Gear3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQS_Gear3_KeyPress);
            this.txtQS_Gear3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQS_Gear3_KeyUp);
            this.txtQS_Gear3.Leave += new System.EventHandler(this.txtQS_Gear3_Leave);
            // 
            // txtQS_Gear2
            // 
            this.txtQS_Gear2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtQS_Gear2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQS_Gear2.Font = new System.Drawing.Font("Florencesans Black", 11F);
            this.txtQS_Gear2.ForeColor = System.Drawing.Color.White;
            this.txtQS_Gear2.Location = new System.Drawing.Point(103, 113);
            this.txtQS_Gear2.Name = "txtQS_Gear2";
            this.txtQS_Gear2.Size = new System.Drawing.Size(40, 24);
            this.txtQS_Gear2.TabIndex = 96;
            this.txtQS_Gear2.Text = "0";
            this.txtQS_Gear2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQS_Gear2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQS_Gear2_KeyPress);
            this.txtQS_Gear2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQS_Gear2_KeyUp);
            this.txtQS_Gear2.Leave += new System.EventHandler(this.txtQS_Gear2_Leave);
            // 
            // txtQS_Gear1
            // 
            this.txtQS_Gear1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtQS_Gear1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQS_Gear1.Font = new System.Drawing.Font("Florencesans Black", 11F);
            this.txtQS_Gear1.ForeColor = System.Drawing.Color.White;
            this.txtQS_Gear1.Location = new System.Drawing.Point(21, 113);
            this.txtQS_Gear1.Name = "txtQS_Gear1";
            this.txtQS_Gear1.Size = new System.Drawing.Size(40, 24);
            this.txtQS_Gear1.TabIndex = 97;
            this.txtQS_Gear1.Text = "0";
            this.txtQS_Gear1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQS_Gear1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQS_Gear1_KeyPress);
            this.txtQS_Gear1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQS_Gear1_KeyUp);
            this.txtQS_Gear1.Leave += new System.EventHandler(this.txtQS_Gear1_Leave);

            #endregion
            #region Traction Control

            // 
            // panTC
            // 
            this.panTC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.panTC.Controls.Add(this.lblTC_Mode_Expert);
            this.panTC.Controls.Add(this.lblTC_Mode_Default);
            this.panTC.Controls.Add(this.txtTC_Gear6);
            this.panTC.Controls.Add(this.txtTC_Gear5);
            this.panTC.Controls.Add(this.txtTC_Gear4);
            this.panTC.Controls.Add(this.txtTC_Gear3);
            this.panTC.Controls.Add(this.txtTC_Gear2);
            this.panTC.Controls.Add(this.txtTC_Gear1);
            this.panTC.Controls.Add(this.lblTC_SwitchPos);
            this.panTC.Controls.Add(this.lblTC_SwitchDesc);
            this.panTC.Controls.Add(this.lblTC_Mode);
            this.panTC.Controls.Add(this.tbTC_Gear6);
            this.panTC.Controls.Add(this.tbTC_Gear5);
            this.panTC.Controls.Add(this.tbTC_Gear4);
            this.panTC.Controls.Add(this.tbTC_Gear3);
            this.panTC.Controls.Add(this.tbTC_Gear2);
            this.panTC.Controls.Add(this.tbTC_Gear1);
            this.panTC.Controls.Add(this.lblTC_Gear_desc);
            this.panTC.Controls.Add(this.lblTC_Gear6);
            this.panTC.Controls.Add(this.lblTC_Gear5);
            this.panTC.Controls.Add(this.lblTC_Gear4);
            this.panTC.Controls.Add(this.lblTC_Gear3);
            this.panTC.Controls.Add(this.lblTC_Gear2);
            this.panTC.Controls.Add(this.lblTC_Gear1);
            this.panTC.Controls.Add(this.btnTC_Expert);
            this.panTC.Controls.Add(this.btnTC_Amateur);
            this.panTC.Controls.Add(this.btnTC_Novice);
            this.panTC.Controls.Add(this.btnTC_Default);
            this.panTC.Location = new System.Drawing.Point(12, 251);
            this.panTC.Name = "panTC";
            this.panTC.Size = new System.Drawing.Size(597, 185);
            this.panTC.TabIndex = 68;
            this.panTC.Visible = false;
            // 
            // lblTC_Mode_Expert
            // 
            this.lblTC_Mode_Expert.AutoSize = true;
            this.lblTC_Mode_Expert.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTC_Mode_Expert.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTC_Mode_Expert.Location = new System.Drawing.Point(68, 112);
            this.lblTC_Mode_Expert.Name = "lblTC_Mode_Expert";
            this.lblTC_Mode_Expert.Size = new System.Drawing.Size(67, 17);
            this.lblTC_Mode_Expert.TabIndex = 101;
            this.lblTC_Mode_Expert.Text = "EXPERT";
            this.lblTC_Mode_Expert.MouseEnter += new System.EventHandler(this.lblTC_Mode_Expert_MouseEnter);
            this.lblTC_Mode_Expert.MouseLeave += new System.EventHandler(this.lblTC_Mode_Expert_MouseLeave);
            // 
            // lblTC_Mode_Default
            // 
            this.lblTC_Mode_Default.AutoSize = true;
            this.lblTC_Mode_Default.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTC_Mode_Default.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTC_Mode_Default.Location = new System.Drawing.Point(68, 60);
            this.lblTC_Mode_Default.Name = "lblTC_Mode_Default";
            this.lblTC_Mode_Default.Size = new System.Drawing.Size(71, 17);
            this.lblTC_Mode_Default.TabIndex = 102;
            this.lblTC_Mode_Default.Text = "DEFAULT";
            this.lblTC_Mode_Default.MouseEnter += new System.EventHandler(this.lblTC_Mode_Default_MouseEnter);
            this.lblTC_Mode_Default.MouseLeave += new System.EventHandler(this.lblTC_Mode_Default_MouseLeave);
            // 
            // txtTC_Gear6
            // 
            this.txtTC_Gear6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtTC_Gear6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTC_Gear6.Font = new System.Drawing.Font("Florencesans Black", 11F);
            this.txtTC_Gear6.ForeColor = System.Drawing.Color.White;
            this.txtTC_Gear6.Location = new System.Drawing.Point(543, 67);
            this.txtTC_Gear6.Name = "txtTC_Gear6";
            this.txtTC_Gear6.Size = new System.Drawing.Size(40, 24);
            this.txtTC_Gear6.TabIndex = 103;
            this.txtTC_Gear6.Text = "0";
            this.txtTC_Gear6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTC_Gear6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTC_Gear6_KeyPress);
            this.txtTC_Gear6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTC_Gear6_KeyUp);
            this.txtTC_Gear6.Leave += new System.EventHandler(this.txtTC_Gear6_Leave);
            // 
            // txtTC_Gear5
            // 
            this.txtTC_Gear5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtTC_Gear5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTC_Gear5.Font = new System.Drawing.Font("Florencesans Black", 11F);
            this.txtTC_Gear5.ForeColor = System.Drawing.Color.White;
            this.txtTC_Gear5.Location = new System.Drawing.Point(489, 67);
            this.txtTC_Gear5.Name = "txtTC_Gear5";
            this.txtTC_Gear5.Size = new System.Drawing.Size(40, 24);
            this.txtTC_Gear5.TabIndex = 104;
            this.txtTC_Gear5.Text = "0";
            this.txtTC_Gear5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTC_Gear5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTC_Gear5_KeyPress);
            this.txtTC_Gear5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTC_Gear5_KeyUp);
            this.txtTC_Gear5.Leave += new System.EventHandler(this.txtTC_Gear5_Leave);
            // 
            // txtTC_Gear4
            // 
            this.txtTC_Gear4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtTC_Gear4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTC_Gear4.Font = new System.Drawing.Font("Florencesans Black", 11F);
            this.txtTC_Gear4.ForeColor = System.Drawing.Color.White;
            this.txtTC_Gear4.Location = new System.Drawing.Point(435, 67);
            this.txtTC_Gear4.Name = "txtTC_Gear4";
            this.txtTC_Gear4.Size = new System.Drawing.Size(40, 24);
            this.txtTC_Gear4.TabIndex = 105;
            this.txtTC_Gear4.Text = "0";
            this.txtTC_Gear4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTC_Gear4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTC_Gear4_KeyPress);
            this.txtTC_Gear4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTC_Gear4_KeyUp);
            this.txtTC_Gear4.Leave += new System.EventHandler(this.txtTC_Gear4_Leave);
            // 
            // txtTC_Gear3
            // 
            this.txtTC_Gear3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtTC_Gear3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTC_Gear3.Font = new System.Drawing.Font("Florencesans Black", 11F);
            this.txtTC_Gear3.ForeColor = System.Drawing.Color.White;
            this.txtTC_Gear3.Location = new System.Drawing.Point(381, 67);
            this.txtTC_Gear3.Name = "txtTC_Gear3";
            this.txtTC_Gear3.Size = new System.Drawing.Size(40, 24);
            this.txtTC_Gear3.TabIndex = 106;
            this.txtTC_Gear3.Text = "0";
            this.txtTC_Gear3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTC_Gear3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTC_Gear3_KeyPress);
            this.txtTC_Gear3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTC_Gear3_KeyUp);
            this.txtTC_Gear3.Leave += new System.EventHandler(this.txtTC_Gear3_Leave);
            // 
            // txtTC_Gear2
            // 
            this.txtTC_Gear2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtTC_Gear2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTC_Gear2.Font = new System.Drawing.Font("Florencesans Black", 11F);
            this.txtTC_Gear2.ForeColor = System.Drawing.Color.White;
            this.txtTC_Gear2.Location = new System.Drawing.Point(327, 67);
            this.txtTC_Gear2.Name = "txtTC_Gear2";
            this.txtTC_Gear2.Size = new System.Drawing.Size(40, 24);
            this.txtTC_Gear2.TabIndex = 107;
            this.txtTC_Gear2.Text = "0";
            this.txtTC_Gear2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTC_Gear2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTC_Gear2_KeyPress);
            this.txtTC_Gear2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTC_Gear2_KeyUp);
            this.txtTC_Gear2.Leave += new System.EventHandler(this.txtTC_Gear2_Leave);
            // 
            // txtTC_Gear1
            // 
            this.txtTC_Gear1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtTC_Gear1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTC_Gear1.Font = new System.Drawing.Font("Florencesans Black", 11F);
            this.txtTC_Gear1.ForeColor = System.Drawing.Color.White;
            this.txtTC_Gear1.Location = new System.Drawing.Point(273, 67);
            this.txtTC_Gear1.Name = "txtTC_Gear1";
            this.txtTC_Gear1.Size = new System.Drawing.Size(40, 24);
            this.txtTC_Gear1.TabIndex = 108;
            this.txtTC_Gear1.Text = "0";
            this.txtTC_Gear1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTC_Gear1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTC_Gear1_KeyPress);
            this.txtTC_Gear1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTC_Gear1_KeyUp);
            this.txtTC_Gear1.Leave += new System.EventHandler(this.txtTC_Gear1_Leave);
            // 
            // lblTC_SwitchPos
            // 
            this.lblTC_SwitchPos.AutoSize = true;
            this.lblTC_SwitchPos.Font = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTC_SwitchPos.ForeColor = System.Drawing.Color.White;
            this.lblTC_SwitchPos.Location = new System.Drawing.Point(185, 110);
            this.lblTC_SwitchPos.Name = "lblTC_SwitchPos";
            this.lblTC_SwitchPos.Size = new System.Drawing.Size(36, 19);
            this.lblTC_SwitchPos.TabIndex = 109;
            this.lblTC_SwitchPos.Text = "OFF";
            this.lblTC_SwitchPos.MouseEnter += new System.EventHandler(this.lblTC_SwitchPos_MouseEnter);
            this.lblTC_SwitchPos.MouseLeave += new System.EventHandler(this.lblTC_SwitchPos_MouseLeave);
            // 
            // lblTC_SwitchDesc
            // 
            this.lblTC_SwitchDesc.Font = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTC_SwitchDesc.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTC_SwitchDesc.Location = new System.Drawing.Point(150, 45);
            this.lblTC_SwitchDesc.Name = "lblTC_SwitchDesc";
            this.lblTC_SwitchDesc.Size = new System.Drawing.Size(105, 60);
            this.lblTC_SwitchDesc.TabIndex = 110;
            this.lblTC_SwitchDesc.Text = "TC ADJUST SWITCH";
            this.lblTC_SwitchDesc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTC_Mode
            // 
            this.lblTC_Mode.AutoSize = true;
            this.lblTC_Mode.Font = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTC_Mode.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTC_Mode.Location = new System.Drawing.Point(12, 9);
            this.lblTC_Mode.Name = "lblTC_Mode";
            this.lblTC_Mode.Size = new System.Drawing.Size(80, 19);
            this.lblTC_Mode.TabIndex = 111;
            this.lblTC_Mode.Text = "TC MODE";
            // 
            // tbTC_Gear6
            // 
            this.tbTC_Gear6.AButColor = colorPack1;
            this.tbTC_Gear6.ArrowColorDown = System.Drawing.Color.White;
            this.tbTC_Gear6.ArrowColorHover = System.Drawing.Color.Gray;
            this.tbTC_Gear6.ArrowColorUp = System.Drawing.Color.White;
            this.tbTC_Gear6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.tbTC_Gear6.ChangeLarge = 1;
            this.tbTC_Gear6.ChangeSmall = 1;
            this.tbTC_Gear6.ColorDown = colorPack2;
            this.tbTC_Gear6.ColorHover = colorPack3;
            this.tbTC_Gear6.ColorUp = colorPack4;
            this.tbTC_Gear6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbTC_Gear6.Location = new System.Drawing.Point(532, 50);
            this.tbTC_Gear6.MaxValue = 5;
            this.tbTC_Gear6.MinValue = -6;
            this.tbTC_Gear6.Name = "tbTC_Gear6";
            this.tbTC_Gear6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbTC_Gear6.ShowFocus = false;
            this.tbTC_Gear6.Size = new System.Drawing.Size(62, 58);
            this.tbTC_Gear6.SliderColorHigh = colorLinearGradient1;
            this.tbTC_Gear6.SliderColorLow = colorLinearGradient2;
            this.tbTC_Gear6.SliderShape = gTrackBar.gTrackBar.eShape.Cap;
            this.tbTC_Gear6.SliderSize = new System.Drawing.Size(30, 10);
            this.tbTC_Gear6.SliderWidthHigh = 12F;
            this.tbTC_Gear6.SliderWidthLow = 12F;
            this.tbTC_Gear6.TabIndex = 112;
            this.tbTC_Gear6.TickColor = System.Drawing.Color.White;
            this.tbTC_Gear6.ValueBoxBackColor = System.Drawing.Color.Transparent;
            this.tbTC_Gear6.ValueBoxBorder = System.Drawing.Color.DimGray;
            this.tbTC_Gear6.ValueBoxFont = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTC_Gear6.ValueBoxFontColor = System.Drawing.Color.White;
            this.tbTC_Gear6.ValueBoxSize = new System.Drawing.Size(40, 20);
            this.tbTC_Gear6.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.tbTC_Gear6_ValueChanged);
            // 
            // tbTC_Gear5
            // 
            this.tbTC_Gear5.AButColor = colorPack1;
            this.tbTC_Gear5.ArrowColorDown = System.Drawing.Color.White;
            this.tbTC_Gear5.ArrowColorHover = System.Drawing.Color.Gray;
            this.tbTC_Gear5.ArrowColorUp = System.Drawing.Color.White;
            this.tbTC_Gear5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.tbTC_Gear5.ChangeLarge = 1;
            this.tbTC_Gear5.ChangeSmall = 1;
            this.tbTC_Gear5.ColorDown = colorPack2;
            this.tbTC_Gear5.ColorHover = colorPack3;
            this.tbTC_Gear5.ColorUp = colorPack4;
            this.tbTC_Gear5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbTC_Gear5.Location = new System.Drawing.Point(478, 50);
            this.tbTC_Gear5.MaxValue = 5;
            this.tbTC_Gear5.MinValue = -6;
            this.tbTC_Gear5.Name = "tbTC_Gear5";
            this.tbTC_Gear5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbTC_Gear5.ShowFocus = false;
            this.tbTC_Gear5.Size = new System.Drawing.Size(62, 58);
            this.tbTC_Gear5.SliderColorHigh = colorLinearGradient1;
            this.tbTC_Gear5.SliderColorLow = colorLinearGradient2;
            this.tbTC_Gear5.SliderShape = gTrackBar.gTrackBar.eShape.Cap;
            this.tbTC_Gear5.SliderSize = new System.Drawing.Size(30, 10);
            this.tbTC_Gear5.SliderWidthHigh = 12F;
            this.tbTC_Gear5.SliderWidthLow = 12F;
            this.tbTC_Gear5.TabIndex = 113;
            this.tbTC_Gear5.TickColor = System.Drawing.Color.White;
            this.tbTC_Gear5.ValueBoxBackColor = System.Drawing.Color.Transparent;
            this.tbTC_Gear5.ValueBoxBorder = System.Drawing.Color.DimGray;
            this.tbTC_Gear5.ValueBoxFont = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTC_Gear5.ValueBoxFontColor = System.Drawing.Color.White;
            this.tbTC_Gear5.ValueBoxSize = new System.Drawing.Size(40, 20);
            this.tbTC_Gear5.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.tbTC_Gear5_ValueChanged);
            // 
            // tbTC_Gear4
            // 
            this.tbTC_Gear4.AButColor = colorPack1;
            this.tbTC_Gear4.ArrowColorDown = System.Drawing.Color.White;
            this.tbTC_Gear4.ArrowColorHover = System.Drawing.Color.Gray;
            this.tbTC_Gear4.ArrowColorUp = System.Drawing.Color.White;
            this.tbTC_Gear4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.tbTC_Gear4.ChangeLarge = 1;
            this.tbTC_Gear4.ChangeSmall = 1;
            this.tbTC_Gear4.ColorDown = colorPack2;
            this.tbTC_Gear4.ColorHover = colorPack3;
            this.tbTC_Gear4.ColorUp = colorPack4;
            this.tbTC_Gear4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbTC_Gear4.Location = new System.Drawing.Point(424, 50);
            this.tbTC_Gear4.MaxValue = 5;
            this.tbTC_Gear4.MinValue = -6;
            this.tbTC_Gear4.Name = "tbTC_Gear4";
            this.tbTC_Gear4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbTC_Gear4.ShowFocus = false;
            this.tbTC_Gear4.Size = new System.Drawing.Size(62, 58);
            this.tbTC_Gear4.SliderColorHigh = colorLinearGradient1;
            this.tbTC_Gear4.SliderColorLow = colorLinearGradient2;
            this.tbTC_Gear4.SliderShape = gTrackBar.gTrackBar.eShape.Cap;
            this.tbTC_Gear4.SliderSize = new System.Drawing.Size(30, 10);
            this.tbTC_Gear4.SliderWidthHigh = 12F;
            this.tbTC_Gear4.SliderWidthLow = 12F;
            this.tbTC_Gear4.TabIndex = 114;
            this.tbTC_Gear4.TickColor = System.Drawing.Color.White;
            this.tbTC_Gear4.ValueBoxBackColor = System.Drawing.Color.Transparent;
            this.tbTC_Gear4.ValueBoxBorder = System.Drawing.Color.DimGray;
            this.tbTC_Gear4.ValueBoxFont = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTC_Gear4.ValueBoxFontColor = System.Drawing.Color.White;
            this.tbTC_Gear4.ValueBoxSize = new System.Drawing.Size(40, 20);
            this.tbTC_Gear4.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.tbTC_Gear4_ValueChanged);
            // 
            // tbTC_Gear3
            // 
            this.tbTC_Gear3.AButColor = colorPack1;
            this.tbTC_Gear3.ArrowColorDown = System.Drawing.Color.White;
            this.tbTC_Gear3.ArrowColorHover = System.Drawing.Color.Gray;
            this.tbTC_Gear3.ArrowColorUp = System.Drawing.Color.White;
            this.tbTC_Gear3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.tbTC_Gear3.ChangeLarge = 1;
            this.tbTC_Gear3.ChangeSmall = 1;
            this.tbTC_Gear3.ColorDown = colorPack2;
            this.tbTC_Gear3.ColorHover = colorPack3;
            this.tbTC_Gear3.ColorUp = colorPack4;
            this.tbTC_Gear3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbTC_Gear3.Location = new System.Drawing.Point(370, 50);
            this.tbTC_Gear3.MaxValue = 5;
            this.tbTC_Gear3.MinValue = -6;
            this.tbTC_Gear3.Name = "tbTC_Gear3";
            this.tbTC_Gear3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbTC_Gear3.ShowFocus = false;
            this.tbTC_Gear3.Size = new System.Drawing.Size(62, 58);
            this.tbTC_Gear3.SliderColorHigh = colorLinearGradient1;
            this.tbTC_Gear3.SliderColorLow = colorLinearGradient2;
            this.tbTC_Gear3.SliderShape = gTrackBar.gTrackBar.eShape.Cap;
            this.tbTC_Gear3.SliderSize = new System.Drawing.Size(30, 10);
            this.tbTC_Gear3.SliderWidthHigh = 12F;
            this.tbTC_Gear3.SliderWidthLow = 12F;
            this.tbTC_Gear3.TabIndex = 115;
            this.tbTC_Gear3.TickColor = System.Drawing.Color.White;
            this.tbTC_Gear3.ValueBoxBackColor = System.Drawing.Color.Transparent;
            this.tbTC_Gear3.ValueBoxBorder = System.Drawing.Color.DimGray;
            this.tbTC_Gear3.ValueBoxFont = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTC_Gear3.ValueBoxFontColor = System.Drawing.Color.White;
            this.tbTC_Gear3.ValueBoxSize = new System.Drawing.Size(40, 20);
            this.tbTC_Gear3.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.tbTC_Gear3_ValueChanged);
            // 
            // tbTC_Gear2
            // 
            this.tbTC_Gear2.AButColor = colorPack1;
            this.tbTC_Gear2.ArrowColorDown = System.Drawing.Color.White;
            this.tbTC_Gear2.ArrowColorHover = System.Drawing.Color.Gray;
            this.tbTC_Gear2.ArrowColorUp = System.Drawing.Color.White;
            this.tbTC_Gear2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.tbTC_Gear2.ChangeLarge = 1;
            this.tbTC_Gear2.ChangeSmall = 1;
            this.tbTC_Gear2.ColorDown = colorPack2;
            this.tbTC_Gear2.ColorHover = colorPack3;
            this.tbTC_Gear2.ColorUp = colorPack4;
            this.tbTC_Gear2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbTC_Gear2.Location = new System.Drawing.Point(316, 50);
            this.tbTC_Gear2.MaxValue = 5;
            this.tbTC_Gear2.MinValue = -6;
            this.tbTC_Gear2.Name = "tbTC_Gear2";
            this.tbTC_Gear2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbTC_Gear2.ShowFocus = false;
            this.tbTC_Gear2.Size = new System.Drawing.Size(62, 58);
            this.tbTC_Gear2.SliderColorHigh = colorLinearGradient1;
            this.tbTC_Gear2.SliderColorLow = colorLinearGradient2;
            this.tbTC_Gear2.SliderShape = gTrackBar.gTrackBar.eShape.Cap;
            this.tbTC_Gear2.SliderSize = new System.Drawing.Size(30, 10);
            this.tbTC_Gear2.SliderWidthHigh = 12F;
            this.tbTC_Gear2.SliderWidthLow = 12F;
            this.tbTC_Gear2.TabIndex = 116;
            this.tbTC_Gear2.TickColor = System.Drawing.Color.White;
            this.tbTC_Gear2.ValueBoxBackColor = System.Drawing.Color.Transparent;
            this.tbTC_Gear2.ValueBoxBorder = System.Drawing.Color.DimGray;
            this.tbTC_Gear2.ValueBoxFont = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTC_Gear2.ValueBoxFontColor = System.Drawing.Color.White;
            this.tbTC_Gear2.ValueBoxSize = new System.Drawing.Size(40, 20);
            this.tbTC_Gear2.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.tbTC_Gear2_ValueChanged);
            // 
            // tbTC_Gear1
            // 
            this.tbTC_Gear1.AButColor = colorPack1;
            this.tbTC_Gear1.ArrowColorDown = System.Drawing.Color.White;
            this.tbTC_Gear1.ArrowColorHover = System.Drawing.Color.Gray;
            this.tbTC_Gear1.ArrowColorUp = System.Drawing.Color.White;
            this.tbTC_Gear1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.tbTC_Gear1.ChangeLarge = 1;
            this.tbTC_Gear1.ChangeSmall = 1;
            this.tbTC_Gear1.ColorDown = colorPack2;
            this.tbTC_Gear1.ColorHover = colorPack3;
            this.tbTC_Gear1.ColorUp = colorPack4;
            this.tbTC_Gear1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbTC_Gear1.Location = new System.Drawing.Point(262, 50);
            this.tbTC_Gear1.MaxValue = 5;
            this.tbTC_Gear1.MinValue = -6;
            this.tbTC_Gear1.Name = "tbTC_Gear1";
            this.tbTC_Gear1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbTC_Gear1.ShowFocus = false;
            this.tbTC_Gear1.Size = new System.Drawing.Size(62, 58);
            this.tbTC_Gear1.SliderColorHigh = colorLinearGradient1;
            this.tbTC_Gear1.SliderColorLow = colorLinearGradient2;
            this.tbTC_Gear1.SliderShape = gTrackBar.gTrackBar.eShape.Cap;
            this.tbTC_Gear1.SliderSize = new System.Drawing.Size(30, 10);
            this.tbTC_Gear1.SliderWidthHigh = 12F;
            this.tbTC_Gear1.SliderWidthLow = 12F;
            this.tbTC_Gear1.TabIndex = 117;
            this.tbTC_Gear1.TickColor = System.Drawing.Color.White;
            this.tbTC_Gear1.ValueBoxBackColor = System.Drawing.Color.Transparent;
            this.tbTC_Gear1.ValueBoxBorder = System.Drawing.Color.DimGray;
            this.tbTC_Gear1.ValueBoxFont = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTC_Gear1.ValueBoxFontColor = System.Drawing.Color.White;
            this.tbTC_Gear1.ValueBoxSize = new System.Drawing.Size(40, 20);
            this.tbTC_Gear1.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.tbTC_Gear1_ValueChanged);
            // 
            // lblTC_Gear_desc
            // 
            this.lblTC_Gear_desc.AutoSize = true;
            this.lblTC_Gear_desc.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTC_Gear_desc.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTC_Gear_desc.Location = new System.Drawing.Point(330, 13);
            this.lblTC_Gear_desc.Name = "lblTC_Gear_desc";
            this.lblTC_Gear_desc.Size = new System.Drawing.Size(160, 17);
            this.lblTC_Gear_desc.TabIndex = 118;
            this.lblTC_Gear_desc.Text = "TC TRIM by GEAR";
            this.lblTC_Gear_desc.MouseEnter += new System.EventHandler(this.lblTC_Gear_desc_MouseEnter);
            this.lblTC_Gear_desc.MouseLeave += new System.EventHandler(this.lblTC_Gear_desc_MouseLeave);
            // 
            // lblTC_Gear6
            // 
            this.lblTC_Gear6.AutoSize = true;
            this.lblTC_Gear6.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTC_Gear6.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTC_Gear6.Location = new System.Drawing.Point(544, 30);
            this.lblTC_Gear6.Name = "lblTC_Gear6";
            this.lblTC_Gear6.Size = new System.Drawing.Size(39, 17);
            this.lblTC_Gear6.TabIndex = 119;
            this.lblTC_Gear6.Text = "6TH";
            // 
            // lblTC_Gear5
            // 
            this.lblTC_Gear5.AutoSize = true;
            this.lblTC_Gear5.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTC_Gear5.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTC_Gear5.Location = new System.Drawing.Point(490, 30);
            this.lblTC_Gear5.Name = "lblTC_Gear5";
            this.lblTC_Gear5.Size = new System.Drawing.Size(39, 17);
            this.lblTC_Gear5.TabIndex = 120;
            this.lblTC_Gear5.Text = "5TH";
            // 
            // lblTC_Gear4
            // 
            this.lblTC_Gear4.AutoSize = true;
            this.lblTC_Gear4.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTC_Gear4.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTC_Gear4.Location = new System.Drawing.Point(436, 30);
            this.lblTC_Gear4.Name = "lblTC_Gear4";
            this.lblTC_Gear4.Size = new System.Drawing.Size(39, 17);
            this.lblTC_Gear4.TabIndex = 121;
            this.lblTC_Gear4.Text = "4TH";
            // 
            // lblTC_Gear3
            // 
            this.lblTC_Gear3.AutoSize = true;
            this.lblTC_Gear3.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTC_Gear3.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTC_Gear3.Location = new System.Drawing.Point(382, 30);
            this.lblTC_Gear3.Name = "lblTC_Gear3";
            this.lblTC_Gear3.Size = new System.Drawing.Size(39, 17);
            this.lblTC_Gear3.TabIndex = 122;
            this.lblTC_Gear3.Text = "3RD";
            // 
            // lblTC_Gear2
            // 
            this.lblTC_Gear2.AutoSize = true;
            this.lblTC_Gear2.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTC_Gear2.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTC_Gear2.Location = new System.Drawing.Point(328, 30);
            this.lblTC_Gear2.Name = "lblTC_Gear2";
            this.lblTC_Gear2.Size = new System.Drawing.Size(39, 17);
            this.lblTC_Gear2.TabIndex = 123;
            this.lblTC_Gear2.Text = "2ND";
            // 
            // lblTC_Gear1
            // 
            this.lblTC_Gear1.AutoSize = true;
            this.lblTC_Gear1.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTC_Gear1.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTC_Gear1.Location = new System.Drawing.Point(274, 30);
            this.lblTC_Gear1.Name = "lblTC_Gear1";
            this.lblTC_Gear1.Size = new System.Drawing.Size(39, 17);
            this.lblTC_Gear1.TabIndex = 124;
            this.lblTC_Gear1.Text = "1ST";

            #endregion
            #region Operating Point

            // 
            // opLeft
            // 
            this.opLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(66)))), ((int)(((byte)(198)))));
            this.opLeft.Location = new System.Drawing.Point(158, 300);
            this.opLeft.Name = "opLeft";
            this.opLeft.Size = new System.Drawing.Size(100, 2);
            this.opLeft.TabIndex = 90;
            this.opLeft.Visible = false;
            // 
            // opTop
            // 
            this.opTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(66)))), ((int)(((byte)(198)))));
            this.opTop.Location = new System.Drawing.Point(300, 157);
            this.opTop.Name = "opTop";
            this.opTop.Size = new System.Drawing.Size(2, 100);
            this.opTop.TabIndex = 91;
            this.opTop.Visible = false;
            // 
            // opText
            // 
            this.opText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(66)))), ((int)(((byte)(198)))));
            this.opText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.opText.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.opText.ForeColor = System.Drawing.Color.White;
            this.opText.Location = new System.Drawing.Point(258, 290);
            this.opText.Name = "opText";
            this.opText.Size = new System.Drawing.Size(42, 22);
            this.opText.TabIndex = 92;
            this.opText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.opText.Visible = false;
            this.opText.Click += new System.EventHandler(this.opText_Click);
            // 
            // chkShowCrossHairs
            // 
            this.chkShowCrossHairs.AutoSize = true;
            this.chkShowCrossHairs.Checked = true;
            this.chkShowCrossHairs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowCrossHairs.Font = new System.Drawing.Font("Florencesans Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowCrossHairs.ForeColor = System.Drawing.Color.DimGray;
            this.chkShowCrossHairs.Location = new System.Drawing.Point(12, 247);
            this.chkShowCrossHairs.Name = "chkShowCrossHairs";
            this.chkShowCrossHairs.Size = new System.Drawing.Size(150, 18);
            this.chkShowCrossHairs.TabIndex = 93;
            this.chkShowCrossHairs.Text = "SHOW CROSS HAIRS";
            this.chkShowCrossHairs.UseVisualStyleBackColor = true;
            this.chkShowCrossHairs.Visible = false;
            // 
            // opRight
            // 
            this.opRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(66)))), ((int)(((byte)(198)))));
            this.opRight.Location = new System.Drawing.Point(302, 300);
            this.opRight.Name = "opRight";
            this.opRight.Size = new System.Drawing.Size(100, 2);
            this.opRight.TabIndex = 94;
            this.opRight.Visible = false;
            // 
            // opBottom
            // 
            this.opBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(66)))), ((int)(((byte)(198)))));
            this.opBottom.Location = new System.Drawing.Point(300, 314);
            this.opBottom.Name = "opBottom";
            this.opBottom.Size = new System.Drawing.Size(2, 100);
            this.opBottom.TabIndex = 95;
            this.opBottom.Visible = false;
            // 
            // opLeft2
            // 
            this.opLeft2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(66)))), ((int)(((byte)(198)))));
            this.opLeft2.Location = new System.Drawing.Point(284, 300);
            this.opLeft2.Name = "opLeft2";
            this.opLeft2.Size = new System.Drawing.Size(100, 2);
            this.opLeft2.TabIndex = 96;
            this.opLeft2.Visible = false;

            #endregion
            #region Footer, Settings

            // 
            // panBlueBottom
            // 
            this.panBlueBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(66)))), ((int)(((byte)(198)))));
            this.panBlueBottom.Location = new System.Drawing.Point(0, 608);
            this.panBlueBottom.Name = "panBlueBottom";
            this.panBlueBottom.Size = new System.Drawing.Size(1114, 7);
            this.panBlueBottom.TabIndex = 97;
            // 
            // rpmMarker
            // 
            this.rpmMarker.BackColor = System.Drawing.Color.Red;
            this.rpmMarker.Location = new System.Drawing.Point(400, 114);
            this.rpmMarker.Name = "rpmMarker";
            this.rpmMarker.Size = new System.Drawing.Size(3, 100);
            this.rpmMarker.TabIndex = 98;
            this.rpmMarker.Visible = false;
            // 
            // cmdTab_Settings
            // 
            this.cmdTab_Settings.BackgroundImage = global::TorvaRia.Properties.Resources.tab_topgray;
            this.cmdTab_Settings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdTab_Settings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdTab_Settings.FlatAppearance.BorderSize = 0;
            this.cmdTab_Settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdTab_Settings.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdTab_Settings.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cmdTab_Settings.Location = new System.Drawing.Point(652, 160);
            this.cmdTab_Settings.Name = "cmdTab_Settings";
            this.cmdTab_Settings.Size = new System.Drawing.Size(143, 40);
            this.cmdTab_Settings.TabIndex = 101;
            this.cmdTab_Settings.Text = "SETTINGS";
            this.cmdTab_Settings.UseVisualStyleBackColor = true;
            this.cmdTab_Settings.Click += new System.EventHandler(this.cmdTab_Settings_Click);
            this.cmdTab_Settings.MouseEnter += new System.EventHandler(this.cmdTab_Settings_MouseEnter);
            this.cmdTab_Settings.MouseLeave += new System.EventHandler(this.cmdTab_Settings_MouseLeave);
            // 
            // btnTCsens
            // 
            this.btnTCsens.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(66)))), ((int)(((byte)(198)))));
            this.btnTCsens.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnTCsens.FlatAppearance.BorderSize = 0;

            #endregion

        }
    }
}
