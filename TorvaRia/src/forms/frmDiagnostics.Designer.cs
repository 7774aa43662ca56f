using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorvaRia.forms
{
    partial class frmDiagnostics
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblDiag_Diag = new System.Windows.Forms.Label();
            this.lblDiag_TPS = new System.Windows.Forms.Label();
            this.lblDiag_TPS_Value = new System.Windows.Forms.Label();
            this.lblDiag_RPM_Value = new System.Windows.Forms.Label();
            this.lblDiag_RPM = new System.Windows.Forms.Label();
            this.lblDiag_ZAFM_Value = new System.Windows.Forms.Label();
            this.lblDiag_ZAFM = new System.Windows.Forms.Label();
            this.lblDiag_Calib = new System.Windows.Forms.Label();
            this.btnDiag_TPS_Closed = new System.Windows.Forms.Button();
            this.btnDiag_TPS_Open = new System.Windows.Forms.Button();
            this.btnDiag_TPS_Save = new System.Windows.Forms.Button();
            this.lblDiag_Throttle = new System.Windows.Forms.Label();
            this.btnDiag_Gear_Learn1 = new System.Windows.Forms.Button();
            this.btnDiag_Gear_Learn2 = new System.Windows.Forms.Button();
            this.btnDiag_Gear_Learn3 = new System.Windows.Forms.Button();
            this.btnDiag_Gear_Learn4 = new System.Windows.Forms.Button();
            this.btnDiag_Gear_Learn5 = new System.Windows.Forms.Button();
            this.btnDiag_Gear_Learn6 = new System.Windows.Forms.Button();
            this.lblDiag_Gear = new System.Windows.Forms.Label();
            this.lblDiag_Gear_Learn1 = new System.Windows.Forms.Label();
            this.lblDiag_Gear_Learn2 = new System.Windows.Forms.Label();
            this.lblDiag_Gear_Learn3 = new System.Windows.Forms.Label();
            this.lblDiag_Gear_Learn4 = new System.Windows.Forms.Label();
            this.lblDiag_Gear_Learn5 = new System.Windows.Forms.Label();
            this.lblDiag_Gear_Learn6 = new System.Windows.Forms.Label();
            this.tmrDiag = new System.Windows.Forms.Timer(this.components);
            this.lblDiag_InfoBike = new System.Windows.Forms.Label();
            this.lblDiag_InfoSerial = new System.Windows.Forms.Label();
            this.lblDiag_InfoFirmware = new System.Windows.Forms.Label();
            this.lblVdc = new System.Windows.Forms.Label();
            this.txtDiag_TPS_Closed = new System.Windows.Forms.TextBox();
            this.txtDiag_TPS_Open = new System.Windows.Forms.TextBox();
            this.txtDiag_Gear_Learn1 = new System.Windows.Forms.TextBox();
            this.txtDiag_Gear_Learn2 = new System.Windows.Forms.TextBox();
            this.txtDiag_Gear_Learn3 = new System.Windows.Forms.TextBox();
            this.txtDiag_Gear_Learn4 = new System.Windows.Forms.TextBox();
            this.txtDiag_Gear_Learn5 = new System.Windows.Forms.TextBox();
            this.txtDiag_Gear_Learn6 = new System.Windows.Forms.TextBox();
            this.lblDiag_InfoOS = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.AutoSize = true;
            this.btnClose.BackgroundImage = global::TorvaRia.Properties.Resources.btnClose;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Location = new System.Drawing.Point(494, 12);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(41, 25);
            this.btnClose.TabIndex = 5;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblDiag_Diag
            // 
            this.lblDiag_Diag.AutoSize = true;
            this.lblDiag_Diag.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_Diag.Font = new System.Drawing.Font("Florencesans Black", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_Diag.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_Diag.Location = new System.Drawing.Point(12, 9);
            this.lblDiag_Diag.Name = "lblDiag_Diag";
            this.lblDiag_Diag.Size = new System.Drawing.Size(126, 19);
            this.lblDiag_Diag.TabIndex = 44;
            this.lblDiag_Diag.Text = "DIAGNOSTICS";
            this.lblDiag_Diag.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDiag_TPS
            // 
            this.lblDiag_TPS.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_TPS.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_TPS.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_TPS.Location = new System.Drawing.Point(16, 46);
            this.lblDiag_TPS.Name = "lblDiag_TPS";
            this.lblDiag_TPS.Size = new System.Drawing.Size(129, 17);
            this.lblDiag_TPS.TabIndex = 61;
            this.lblDiag_TPS.Text = "TPS";
            this.lblDiag_TPS.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDiag_TPS_Value
            // 
            this.lblDiag_TPS_Value.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_TPS_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiag_TPS_Value.Font = new System.Drawing.Font("Florencesans Black", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_TPS_Value.ForeColor = System.Drawing.Color.Red;
            this.lblDiag_TPS_Value.Location = new System.Drawing.Point(151, 38);
            this.lblDiag_TPS_Value.Name = "lblDiag_TPS_Value";
            this.lblDiag_TPS_Value.Size = new System.Drawing.Size(257, 29);
            this.lblDiag_TPS_Value.TabIndex = 62;
            this.lblDiag_TPS_Value.Text = "SENSOR ERROR";
            this.lblDiag_TPS_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDiag_RPM_Value
            // 
            this.lblDiag_RPM_Value.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_RPM_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiag_RPM_Value.Font = new System.Drawing.Font("Florencesans Black", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_RPM_Value.ForeColor = System.Drawing.Color.Red;
            this.lblDiag_RPM_Value.Location = new System.Drawing.Point(151, 67);
            this.lblDiag_RPM_Value.Name = "lblDiag_RPM_Value";
            this.lblDiag_RPM_Value.Size = new System.Drawing.Size(257, 29);
            this.lblDiag_RPM_Value.TabIndex = 64;
            this.lblDiag_RPM_Value.Text = "SENSOR ERROR";
            this.lblDiag_RPM_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDiag_RPM
            // 
            this.lblDiag_RPM.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_RPM.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_RPM.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_RPM.Location = new System.Drawing.Point(16, 75);
            this.lblDiag_RPM.Name = "lblDiag_RPM";
            this.lblDiag_RPM.Size = new System.Drawing.Size(129, 17);
            this.lblDiag_RPM.TabIndex = 63;
            this.lblDiag_RPM.Text = "RPM";
            this.lblDiag_RPM.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDiag_ZAFM_Value
            // 
            this.lblDiag_ZAFM_Value.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_ZAFM_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiag_ZAFM_Value.Font = new System.Drawing.Font("Florencesans Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_ZAFM_Value.ForeColor = System.Drawing.Color.Red;
            this.lblDiag_ZAFM_Value.Location = new System.Drawing.Point(151, 96);
            this.lblDiag_ZAFM_Value.Name = "lblDiag_ZAFM_Value";
            this.lblDiag_ZAFM_Value.Size = new System.Drawing.Size(257, 29);
            this.lblDiag_ZAFM_Value.TabIndex = 66;
            this.lblDiag_ZAFM_Value.Text = "SENSOR ERROR";
            this.lblDiag_ZAFM_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDiag_ZAFM
            // 
            this.lblDiag_ZAFM.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_ZAFM.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_ZAFM.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_ZAFM.Location = new System.Drawing.Point(19, 104);
            this.lblDiag_ZAFM.Name = "lblDiag_ZAFM";
            this.lblDiag_ZAFM.Size = new System.Drawing.Size(126, 17);
            this.lblDiag_ZAFM.TabIndex = 65;
            this.lblDiag_ZAFM.Text = "ZAFM";
            this.lblDiag_ZAFM.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDiag_Calib
            // 
            this.lblDiag_Calib.AutoSize = true;
            this.lblDiag_Calib.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_Calib.Font = new System.Drawing.Font("Florencesans Black", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_Calib.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_Calib.Location = new System.Drawing.Point(12, 139);
            this.lblDiag_Calib.Name = "lblDiag_Calib";
            this.lblDiag_Calib.Size = new System.Drawing.Size(130, 19);
            this.lblDiag_Calib.TabIndex = 67;
            this.lblDiag_Calib.Text = "CALIBRATIONS";
            this.lblDiag_Calib.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnDiag_TPS_Closed
            // 
            this.btnDiag_TPS_Closed.BackgroundImage = global::TorvaRia.Properties.Resources.btnTabInactive;
            this.btnDiag_TPS_Closed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiag_TPS_Closed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiag_TPS_Closed.Location = new System.Drawing.Point(164, 179);
            this.btnDiag_TPS_Closed.Name = "btnDiag_TPS_Closed";
            this.btnDiag_TPS_Closed.Size = new System.Drawing.Size(110, 40);
            this.btnDiag_TPS_Closed.TabIndex = 68;
            this.btnDiag_TPS_Closed.Text = "READ CLOSED";
            this.btnDiag_TPS_Closed.UseVisualStyleBackColor = true;
            this.btnDiag_TPS_Closed.Click += new System.EventHandler(this.btnDiag_TPS_Closed_Click);
            this.btnDiag_TPS_Closed.MouseEnter += new System.EventHandler(this.btnDiag_TPS_Closed_MouseEnter);
            this.btnDiag_TPS_Closed.MouseLeave += new System.EventHandler(this.btnDiag_TPS_Closed_MouseLeave);
            this.btnDiag_TPS_Closed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiag_TPS_Closed.FlatAppearance.BorderSize = 0;
            this.btnDiag_TPS_Closed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiag_TPS_Closed.ForeColor = System.Drawing.Color.White;
            // 
            // btnDiag_TPS_Open
            // 
            this.btnDiag_TPS_Open.BackgroundImage = global::TorvaRia.Properties.Resources.btnTabInactive;
            this.btnDiag_TPS_Open.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiag_TPS_Open.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiag_TPS_Open.Location = new System.Drawing.Point(280, 179);
            this.btnDiag_TPS_Open.Name = "btnDiag_TPS_Open";
            this.btnDiag_TPS_Open.Size = new System.Drawing.Size(110, 40);
            this.btnDiag_TPS_Open.TabIndex = 69;
            this.btnDiag_TPS_Open.Text = "READ OPEN";
            this.btnDiag_TPS_Open.UseVisualStyleBackColor = true;
            this.btnDiag_TPS_Open.Click += new System.EventHandler(this.btnDiag_TPS_Open_Click);
            this.btnDiag_TPS_Open.MouseEnter += new System.EventHandler(this.btnDiag_TPS_Open_MouseEnter);
            this.btnDiag_TPS_Open.MouseLeave += new System.EventHandler(this.btnDiag_TPS_Open_MouseLeave);
            this.btnDiag_TPS_Open.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiag_TPS_Open.FlatAppearance.BorderSize = 0;
            this.btnDiag_TPS_Open.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiag_TPS_Open.ForeColor = System.Drawing.Color.White;
            // 
            // btnDiag_TPS_Save
            // 
            this.btnDiag_TPS_Save.BackgroundImage = global::TorvaRia.Properties.Resources.btnTabInactive;
            this.btnDiag_TPS_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiag_TPS_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiag_TPS_Save.Location = new System.Drawing.Point(198, 255);
            this.btnDiag_TPS_Save.Name = "btnDiag_TPS_Save";
            this.btnDiag_TPS_Save.Size = new System.Drawing.Size(157, 40);
            this.btnDiag_TPS_Save.TabIndex = 70;
            this.btnDiag_TPS_Save.Text = "SAVE";
            this.btnDiag_TPS_Save.UseVisualStyleBackColor = true;
            this.btnDiag_TPS_Save.Click += new System.EventHandler(this.btnDiag_TPS_Save_Click);
            this.btnDiag_TPS_Save.MouseEnter += new System.EventHandler(this.btnDiag_TPS_Save_MouseEnter);
            this.btnDiag_TPS_Save.MouseLeave += new System.EventHandler(this.btnDiag_TPS_Save_MouseLeave);
            this.btnDiag_TPS_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiag_TPS_Save.FlatAppearance.BorderSize = 0;
            this.btnDiag_TPS_Save.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiag_TPS_Save.ForeColor = System.Drawing.Color.White;
            // 
            // lblDiag_Throttle
            // 
            this.lblDiag_Throttle.AutoSize = true;
            this.lblDiag_Throttle.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_Throttle.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_Throttle.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_Throttle.Location = new System.Drawing.Point(195, 159);
            this.lblDiag_Throttle.Name = "lblDiag_Throttle";
            this.lblDiag_Throttle.Size = new System.Drawing.Size(160, 17);
            this.lblDiag_Throttle.TabIndex = 71;
            this.lblDiag_Throttle.Text = "THROTTLE POSITION";
            // 
            // btnDiag_Gear_Learn1
            // 
            this.btnDiag_Gear_Learn1.BackgroundImage = global::TorvaRia.Properties.Resources.btnTabInactive;
            this.btnDiag_Gear_Learn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiag_Gear_Learn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiag_Gear_Learn1.Location = new System.Drawing.Point(21, 341);
            this.btnDiag_Gear_Learn1.Name = "btnDiag_Gear_Learn1";
            this.btnDiag_Gear_Learn1.Size = new System.Drawing.Size(79, 40);
            this.btnDiag_Gear_Learn1.TabIndex = 72;
            this.btnDiag_Gear_Learn1.Text = "LEARN 1st";
            this.btnDiag_Gear_Learn1.UseVisualStyleBackColor = true;
            this.btnDiag_Gear_Learn1.MouseEnter += new System.EventHandler(this.btnDiag_Gear_Learn1_MouseEnter);
            this.btnDiag_Gear_Learn1.MouseLeave += new System.EventHandler(this.btnDiag_Gear_Learn1_MouseLeave);
            this.btnDiag_Gear_Learn1.Click += new System.EventHandler(this.btnDiag_Gear_Learn1_Click);
            this.btnDiag_Gear_Learn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiag_Gear_Learn1.FlatAppearance.BorderSize = 0;
            this.btnDiag_Gear_Learn1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiag_Gear_Learn1.ForeColor = System.Drawing.Color.White;
            // 
            // btnDiag_Gear_Learn2
            // 
            this.btnDiag_Gear_Learn2.BackgroundImage = global::TorvaRia.Properties.Resources.btnTabInactive;
            this.btnDiag_Gear_Learn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiag_Gear_Learn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiag_Gear_Learn2.Location = new System.Drawing.Point(106, 341);
            this.btnDiag_Gear_Learn2.Name = "btnDiag_Gear_Learn2";
            this.btnDiag_Gear_Learn2.Size = new System.Drawing.Size(79, 40);
            this.btnDiag_Gear_Learn2.TabIndex = 73;
            this.btnDiag_Gear_Learn2.Text = "LEARN 2nd";
            this.btnDiag_Gear_Learn2.UseVisualStyleBackColor = true;
            this.btnDiag_Gear_Learn2.MouseEnter += new System.EventHandler(this.btnDiag_Gear_Learn2_MouseEnter);
            this.btnDiag_Gear_Learn2.MouseLeave += new System.EventHandler(this.btnDiag_Gear_Learn2_MouseLeave);
            this.btnDiag_Gear_Learn2.Click += new System.EventHandler(this.btnDiag_Gear_Learn2_Click);
            this.btnDiag_Gear_Learn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiag_Gear_Learn2.FlatAppearance.BorderSize = 0;
            this.btnDiag_Gear_Learn2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiag_Gear_Learn2.ForeColor = System.Drawing.Color.White;
            // 
            // btnDiag_Gear_Learn3
            // 
            this.btnDiag_Gear_Learn3.BackgroundImage = global::TorvaRia.Properties.Resources.btnTabInactive;
            this.btnDiag_Gear_Learn3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiag_Gear_Learn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiag_Gear_Learn3.Location = new System.Drawing.Point(191, 341);
            this.btnDiag_Gear_Learn3.Name = "btnDiag_Gear_Learn3";
            this.btnDiag_Gear_Learn3.Size = new System.Drawing.Size(79, 40);
            this.btnDiag_Gear_Learn3.TabIndex = 74;
            this.btnDiag_Gear_Learn3.Text = "LEARN 3rd";
            this.btnDiag_Gear_Learn3.UseVisualStyleBackColor = true;
            this.btnDiag_Gear_Learn3.MouseEnter += new System.EventHandler(this.btnDiag_Gear_Learn3_MouseEnter);
            this.btnDiag_Gear_Learn3.MouseLeave += new System.EventHandler(this.btnDiag_Gear_Learn3_MouseLeave);
            this.btnDiag_Gear_Learn3.Click += new System.EventHandler(this.btnDiag_Gear_Learn3_Click);
            this.btnDiag_Gear_Learn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiag_Gear_Learn3.FlatAppearance.BorderSize = 0;
            this.btnDiag_Gear_Learn3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiag_Gear_Learn3.ForeColor = System.Drawing.Color.White;
            // 
            // btnDiag_Gear_Learn4
            // 
            this.btnDiag_Gear_Learn4.BackgroundImage = global::TorvaRia.Properties.Resources.btnTabInactive;
            this.btnDiag_Gear_Learn4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiag_Gear_Learn4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiag_Gear_Learn4.Location = new System.Drawing.Point(276, 341);
            this.btnDiag_Gear_Learn4.Name = "btnDiag_Gear_Learn4";
            this.btnDiag_Gear_Learn4.Size = new System.Drawing.Size(79, 40);
            this.btnDiag_Gear_Learn4.TabIndex = 75;
            this.btnDiag_Gear_Learn4.Text = "LEARN 4th";
            this.btnDiag_Gear_Learn4.UseVisualStyleBackColor = true;
            this.btnDiag_Gear_Learn4.MouseEnter += new System.EventHandler(this.btnDiag_Gear_Learn4_MouseEnter);
            this.btnDiag_Gear_Learn4.MouseLeave += new System.EventHandler(this.btnDiag_Gear_Learn4_MouseLeave);
            this.btnDiag_Gear_Learn4.Click += new System.EventHandler(this.btnDiag_Gear_Learn4_Click);
            this.btnDiag_Gear_Learn4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiag_Gear_Learn4.FlatAppearance.BorderSize = 0;
            this.btnDiag_Gear_Learn4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiag_Gear_Learn4.ForeColor = System.Drawing.Color.White;
            // 
            // btnDiag_Gear_Learn5
            // 
            this.btnDiag_Gear_Learn5.BackgroundImage = global::TorvaRia.Properties.Resources.btnTabInactive;
            this.btnDiag_Gear_Learn5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiag_Gear_Learn5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiag_Gear_Learn5.Location = new System.Drawing.Point(361, 341);
            this.btnDiag_Gear_Learn5.Name = "btnDiag_Gear_Learn5";
            this.btnDiag_Gear_Learn5.Size = new System.Drawing.Size(79, 40);
            this.btnDiag_Gear_Learn5.TabIndex = 76;
            this.btnDiag_Gear_Learn5.Text = "LEARN 5th";
            this.btnDiag_Gear_Learn5.UseVisualStyleBackColor = true;
            this.btnDiag_Gear_Learn5.MouseEnter += new System.EventHandler(this.btnDiag_Gear_Learn5_MouseEnter);
            this.btnDiag_Gear_Learn5.MouseLeave += new System.EventHandler(this.btnDiag_Gear_Learn5_MouseLeave);
            this.btnDiag_Gear_Learn5.Click += new System.EventHandler(this.btnDiag_Gear_Learn5_Click);
            this.btnDiag_Gear_Learn5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiag_Gear_Learn5.FlatAppearance.BorderSize = 0;
            this.btnDiag_Gear_Learn5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiag_Gear_Learn5.ForeColor = System.Drawing.Color.White;
            // 
            // btnDiag_Gear_Learn6
            // 
            this.btnDiag_Gear_Learn6.BackgroundImage = global::TorvaRia.Properties.Resources.btnTabInactive;
            this.btnDiag_Gear_Learn6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiag_Gear_Learn6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiag_Gear_Learn6.Location = new System.Drawing.Point(446, 341);
            this.btnDiag_Gear_Learn6.Name = "btnDiag_Gear_Learn6";
            this.btnDiag_Gear_Learn6.Size = new System.Drawing.Size(79, 40);
            this.btnDiag_Gear_Learn6.TabIndex = 77;
            this.btnDiag_Gear_Learn6.Text = "LEARN 6th";
            this.btnDiag_Gear_Learn6.UseVisualStyleBackColor = true;
            this.btnDiag_Gear_Learn6.MouseEnter += new System.EventHandler(this.btnDiag_Gear_Learn6_MouseEnter);
            this.btnDiag_Gear_Learn6.MouseLeave += new System.EventHandler(this.btnDiag_Gear_Learn6_MouseLeave);
            this.btnDiag_Gear_Learn6.Click += new System.EventHandler(this.btnDiag_Gear_Learn6_Click);
            this.btnDiag_Gear_Learn6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiag_Gear_Learn6.FlatAppearance.BorderSize = 0;
            this.btnDiag_Gear_Learn6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiag_Gear_Learn6.ForeColor = System.Drawing.Color.White;
            // 
            // lblDiag_Gear
            // 
            this.lblDiag_Gear.AutoSize = true;
            this.lblDiag_Gear.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_Gear.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_Gear.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_Gear.Location = new System.Drawing.Point(18, 301);
            this.lblDiag_Gear.Name = "lblDiag_Gear";
            this.lblDiag_Gear.Size = new System.Drawing.Size(125, 17);
            this.lblDiag_Gear.TabIndex = 78;
            this.lblDiag_Gear.Text = "GEAR POSITION";
            // 
            // lblDiag_Gear_Learn1
            // 
            this.lblDiag_Gear_Learn1.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_Gear_Learn1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiag_Gear_Learn1.Font = new System.Drawing.Font("Florencesans Black", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_Gear_Learn1.ForeColor = System.Drawing.Color.White;
            this.lblDiag_Gear_Learn1.Location = new System.Drawing.Point(21, 381);
            this.lblDiag_Gear_Learn1.Name = "lblDiag_Gear_Learn1";
            this.lblDiag_Gear_Learn1.Size = new System.Drawing.Size(79, 29);
            this.lblDiag_Gear_Learn1.TabIndex = 81;
            this.lblDiag_Gear_Learn1.Text = "00000";
            this.lblDiag_Gear_Learn1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDiag_Gear_Learn1.DoubleClick += new System.EventHandler(this.lblDiag_Gear_Learn1_DoubleClick);
            // 
            // lblDiag_Gear_Learn2
            // 
            this.lblDiag_Gear_Learn2.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_Gear_Learn2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiag_Gear_Learn2.Font = new System.Drawing.Font("Florencesans Black", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_Gear_Learn2.ForeColor = System.Drawing.Color.White;
            this.lblDiag_Gear_Learn2.Location = new System.Drawing.Point(106, 381);
            this.lblDiag_Gear_Learn2.Name = "lblDiag_Gear_Learn2";
            this.lblDiag_Gear_Learn2.Size = new System.Drawing.Size(79, 29);
            this.lblDiag_Gear_Learn2.TabIndex = 82;
            this.lblDiag_Gear_Learn2.Text = "00000";
            this.lblDiag_Gear_Learn2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDiag_Gear_Learn2.DoubleClick += new System.EventHandler(this.lblDiag_Gear_Learn2_DoubleClick);
            // 
            // lblDiag_Gear_Learn3
            // 
            this.lblDiag_Gear_Learn3.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_Gear_Learn3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiag_Gear_Learn3.Font = new System.Drawing.Font("Florencesans Black", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_Gear_Learn3.ForeColor = System.Drawing.Color.White;
            this.lblDiag_Gear_Learn3.Location = new System.Drawing.Point(191, 381);
            this.lblDiag_Gear_Learn3.Name = "lblDiag_Gear_Learn3";
            this.lblDiag_Gear_Learn3.Size = new System.Drawing.Size(79, 29);
            this.lblDiag_Gear_Learn3.TabIndex = 83;
            this.lblDiag_Gear_Learn3.Text = "00000";
            this.lblDiag_Gear_Learn3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDiag_Gear_Learn3.DoubleClick += new System.EventHandler(this.lblDiag_Gear_Learn3_DoubleClick);
            // 
            // lblDiag_Gear_Learn4
            // 
            this.lblDiag_Gear_Learn4.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_Gear_Learn4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiag_Gear_Learn4.Font = new System.Drawing.Font("Florencesans Black", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_Gear_Learn4.ForeColor = System.Drawing.Color.White;
            this.lblDiag_Gear_Learn4.Location = new System.Drawing.Point(276, 381);
            this.lblDiag_Gear_Learn4.Name = "lblDiag_Gear_Learn4";
            this.lblDiag_Gear_Learn4.Size = new System.Drawing.Size(79, 29);
            this.lblDiag_Gear_Learn4.TabIndex = 84;
            this.lblDiag_Gear_Learn4.Text = "00000";
            this.lblDiag_Gear_Learn4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDiag_Gear_Learn4.DoubleClick += new System.EventHandler(this.lblDiag_Gear_Learn4_DoubleClick);
            // 
            // lblDiag_Gear_Learn5
            // 
            this.lblDiag_Gear_Learn5.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_Gear_Learn5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiag_Gear_Learn5.Font = new System.Drawing.Font("Florencesans Black", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_Gear_Learn5.ForeColor = System.Drawing.Color.White;
            this.lblDiag_Gear_Learn5.Location = new System.Drawing.Point(361, 381);
            this.lblDiag_Gear_Learn5.Name = "lblDiag_Gear_Learn5";
            this.lblDiag_Gear_Learn5.Size = new System.Drawing.Size(79, 29);
            this.lblDiag_Gear_Learn5.TabIndex = 85;
            this.lblDiag_Gear_Learn5.Text = "00000";
            this.lblDiag_Gear_Learn5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDiag_Gear_Learn5.DoubleClick += new System.EventHandler(this.lblDiag_Gear_Learn5_DoubleClick);
            // 
            // lblDiag_Gear_Learn6
            // 
            this.lblDiag_Gear_Learn6.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_Gear_Learn6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiag_Gear_Learn6.Font = new System.Drawing.Font("Florencesans Black", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_Gear_Learn6.ForeColor = System.Drawing.Color.White;
            this.lblDiag_Gear_Learn6.Location = new System.Drawing.Point(446, 381);
            this.lblDiag_Gear_Learn6.Name = "lblDiag_Gear_Learn6";
            this.lblDiag_Gear_Learn6.Size = new System.Drawing.Size(79, 29);
            this.lblDiag_Gear_Learn6.TabIndex = 86;
            this.lblDiag_Gear_Learn6.Text = "00000";
            this.lblDiag_Gear_Learn6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDiag_Gear_Learn6.DoubleClick += new System.EventHandler(this.lblDiag_Gear_Learn6_DoubleClick);
            // 
            // tmrDiag
            // 
            this.tmrDiag.Tick += new System.EventHandler(this.tmrDiag_Tick);
            // 
            // lblDiag_InfoBike
            // 
            this.lblDiag_InfoBike.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_InfoBike.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_InfoBike.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_InfoBike.Location = new System.Drawing.Point(18, 417);
            this.lblDiag_InfoBike.Name = "lblDiag_InfoBike";
            this.lblDiag_InfoBike.Size = new System.Drawing.Size(507, 17);
            this.lblDiag_InfoBike.TabIndex = 87;
            this.lblDiag_InfoBike.Text = "BIKE INFO";
            this.lblDiag_InfoBike.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDiag_InfoSerial
            // 
            this.lblDiag_InfoSerial.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_InfoSerial.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_InfoSerial.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_InfoSerial.Location = new System.Drawing.Point(18, 434);
            this.lblDiag_InfoSerial.Name = "lblDiag_InfoSerial";
            this.lblDiag_InfoSerial.Size = new System.Drawing.Size(507, 17);
            this.lblDiag_InfoSerial.TabIndex = 88;
            this.lblDiag_InfoSerial.Text = "SERIAL NUM";
            this.lblDiag_InfoSerial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDiag_InfoFirmware
            // 
            this.lblDiag_InfoFirmware.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_InfoFirmware.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_InfoFirmware.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_InfoFirmware.Location = new System.Drawing.Point(18, 451);
            this.lblDiag_InfoFirmware.Name = "lblDiag_InfoFirmware";
            this.lblDiag_InfoFirmware.Size = new System.Drawing.Size(507, 17);
            this.lblDiag_InfoFirmware.TabIndex = 89;
            this.lblDiag_InfoFirmware.Text = "FIRMWARE";
            this.lblDiag_InfoFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVdc
            // 
            this.lblVdc.BackColor = System.Drawing.Color.Transparent;
            this.lblVdc.Font = new System.Drawing.Font("Florencesans Black", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVdc.ForeColor = System.Drawing.Color.White;
            this.lblVdc.Location = new System.Drawing.Point(396, 219);
            this.lblVdc.Name = "lblVdc";
            this.lblVdc.Size = new System.Drawing.Size(58, 29);
            this.lblVdc.TabIndex = 90;
            this.lblVdc.Text = "VDC";
            this.lblVdc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDiag_TPS_Closed
            // 
            this.txtDiag_TPS_Closed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtDiag_TPS_Closed.Font = new System.Drawing.Font("Florencesans Black", 12F);
            this.txtDiag_TPS_Closed.ForeColor = System.Drawing.Color.White;
            this.txtDiag_TPS_Closed.Location = new System.Drawing.Point(164, 219);
            this.txtDiag_TPS_Closed.Name = "txtDiag_TPS_Closed";
            this.txtDiag_TPS_Closed.Size = new System.Drawing.Size(110, 26);
            this.txtDiag_TPS_Closed.TabIndex = 91;
            this.txtDiag_TPS_Closed.Text = "0.00";
            this.txtDiag_TPS_Closed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiag_TPS_Closed.TextChanged += new System.EventHandler(this.txtDiag_TPS_Closed_TextChanged);
            this.txtDiag_TPS_Closed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiag_TPS_Closed_KeyPress);
            this.txtDiag_TPS_Closed.Leave += new System.EventHandler(this.txtDiag_TPS_Closed_Leave);
            // 
            // txtDiag_TPS_Open
            // 
            this.txtDiag_TPS_Open.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtDiag_TPS_Open.Font = new System.Drawing.Font("Florencesans Black", 12F);
            this.txtDiag_TPS_Open.ForeColor = System.Drawing.Color.White;
            this.txtDiag_TPS_Open.Location = new System.Drawing.Point(280, 219);
            this.txtDiag_TPS_Open.Name = "txtDiag_TPS_Open";
            this.txtDiag_TPS_Open.Size = new System.Drawing.Size(110, 26);
            this.txtDiag_TPS_Open.TabIndex = 92;
            this.txtDiag_TPS_Open.Text = "0.00";
            this.txtDiag_TPS_Open.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiag_TPS_Open.TextChanged += new System.EventHandler(this.txtDiag_TPS_Open_TextChanged);
            this.txtDiag_TPS_Open.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiag_TPS_Open_KeyPress);
            this.txtDiag_TPS_Open.Leave += new System.EventHandler(this.txtDiag_TPS_Open_Leave);
            // 
            // txtDiag_Gear_Learn1
            // 
            this.txtDiag_Gear_Learn1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtDiag_Gear_Learn1.Font = new System.Drawing.Font("Florencesans Black", 12F);
            this.txtDiag_Gear_Learn1.ForeColor = System.Drawing.Color.White;
            this.txtDiag_Gear_Learn1.Location = new System.Drawing.Point(22, 321);
            this.txtDiag_Gear_Learn1.Name = "txtDiag_Gear_Learn1";
            this.txtDiag_Gear_Learn1.Size = new System.Drawing.Size(79, 26);
            this.txtDiag_Gear_Learn1.TabIndex = 93;
            this.txtDiag_Gear_Learn1.Text = "00000";
            this.txtDiag_Gear_Learn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiag_Gear_Learn1.Visible = false;
            this.txtDiag_Gear_Learn1.TextChanged += new System.EventHandler(this.txtDiag_Gear_Learn1_TextChanged);
            this.txtDiag_Gear_Learn1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiag_Gear_Learn1_KeyPress);
            this.txtDiag_Gear_Learn1.Leave += new System.EventHandler(this.txtDiag_Gear_Learn1_Leave);
            // 
            // txtDiag_Gear_Learn2
            // 
            this.txtDiag_Gear_Learn2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtDiag_Gear_Learn2.Font = new System.Drawing.Font("Florencesans Black", 12F);
            this.txtDiag_Gear_Learn2.ForeColor = System.Drawing.Color.White;
            this.txtDiag_Gear_Learn2.Location = new System.Drawing.Point(107, 321);
            this.txtDiag_Gear_Learn2.Name = "txtDiag_Gear_Learn2";
            this.txtDiag_Gear_Learn2.Size = new System.Drawing.Size(79, 26);
            this.txtDiag_Gear_Learn2.TabIndex = 94;
            this.txtDiag_Gear_Learn2.Text = "00000";
            this.txtDiag_Gear_Learn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiag_Gear_Learn2.Visible = false;
            this.txtDiag_Gear_Learn2.TextChanged += new System.EventHandler(this.txtDiag_Gear_Learn2_TextChanged);
            this.txtDiag_Gear_Learn2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiag_Gear_Learn2_KeyPress);
            this.txtDiag_Gear_Learn2.Leave += new System.EventHandler(this.txtDiag_Gear_Learn2_Leave);
            // 
            // txtDiag_Gear_Learn3
            // 
            this.txtDiag_Gear_Learn3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtDiag_Gear_Learn3.Font = new System.Drawing.Font("Florencesans Black", 12F);
            this.txtDiag_Gear_Learn3.ForeColor = System.Drawing.Color.White;
            this.txtDiag_Gear_Learn3.Location = new System.Drawing.Point(192, 321);
            this.txtDiag_Gear_Learn3.Name = "txtDiag_Gear_Learn3";
            this.txtDiag_Gear_Learn3.Size = new System.Drawing.Size(79, 26);
            this.txtDiag_Gear_Learn3.TabIndex = 95;
            this.txtDiag_Gear_Learn3.Text = "00000";
            this.txtDiag_Gear_Learn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiag_Gear_Learn3.Visible = false;
            this.txtDiag_Gear_Learn3.TextChanged += new System.EventHandler(this.txtDiag_Gear_Learn3_TextChanged);
            this.txtDiag_Gear_Learn3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiag_Gear_Learn3_KeyPress);
            this.txtDiag_Gear_Learn3.Leave += new System.EventHandler(this.txtDiag_Gear_Learn3_Leave);
            // 
            // txtDiag_Gear_Learn4
            // 
            this.txtDiag_Gear_Learn4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtDiag_Gear_Learn4.Font = new System.Drawing.Font("Florencesans Black", 12F);
            this.txtDiag_Gear_Learn4.ForeColor = System.Drawing.Color.White;
            this.txtDiag_Gear_Learn4.Location = new System.Drawing.Point(276, 321);
            this.txtDiag_Gear_Learn4.Name = "txtDiag_Gear_Learn4";
            this.txtDiag_Gear_Learn4.Size = new System.Drawing.Size(79, 26);
            this.txtDiag_Gear_Learn4.TabIndex = 96;
            this.txtDiag_Gear_Learn4.Text = "00000";
            this.txtDiag_Gear_Learn4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiag_Gear_Learn4.Visible = false;
            this.txtDiag_Gear_Learn4.TextChanged += new System.EventHandler(this.txtDiag_Gear_Learn4_TextChanged);
            this.txtDiag_Gear_Learn4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiag_Gear_Learn4_KeyPress);
            this.txtDiag_Gear_Learn4.Leave += new System.EventHandler(this.txtDiag_Gear_Learn4_Leave);
            // 
            // txtDiag_Gear_Learn5
            // 
            this.txtDiag_Gear_Learn5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtDiag_Gear_Learn5.Font = new System.Drawing.Font("Florencesans Black", 12F);
            this.txtDiag_Gear_Learn5.ForeColor = System.Drawing.Color.White;
            this.txtDiag_Gear_Learn5.Location = new System.Drawing.Point(361, 321);
            this.txtDiag_Gear_Learn5.Name = "txtDiag_Gear_Learn5";
            this.txtDiag_Gear_Learn5.Size = new System.Drawing.Size(79, 26);
            this.txtDiag_Gear_Learn5.TabIndex = 97;
            this.txtDiag_Gear_Learn5.Text = "00000";
            this.txtDiag_Gear_Learn5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiag_Gear_Learn5.Visible = false;
            this.txtDiag_Gear_Learn5.TextChanged += new System.EventHandler(this.txtDiag_Gear_Learn5_TextChanged);
            this.txtDiag_Gear_Learn5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiag_Gear_Learn5_KeyPress);
            this.txtDiag_Gear_Learn5.Leave += new System.EventHandler(this.txtDiag_Gear_Learn5_Leave);
            // 
            // txtDiag_Gear_Learn6
            // 
            this.txtDiag_Gear_Learn6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.txtDiag_Gear_Learn6.Font = new System.Drawing.Font("Florencesans Black", 12F);
            this.txtDiag_Gear_Learn6.ForeColor = System.Drawing.Color.White;
            this.txtDiag_Gear_Learn6.Location = new System.Drawing.Point(446, 321);
            this.txtDiag_Gear_Learn6.Name = "txtDiag_Gear_Learn6";
            this.txtDiag_Gear_Learn6.Size = new System.Drawing.Size(79, 26);
            this.txtDiag_Gear_Learn6.TabIndex = 98;
            this.txtDiag_Gear_Learn6.Text = "00000";
            this.txtDiag_Gear_Learn6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiag_Gear_Learn6.Visible = false;
            this.txtDiag_Gear_Learn6.TextChanged += new System.EventHandler(this.txtDiag_Gear_Learn6_TextChanged);
            this.txtDiag_Gear_Learn6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiag_Gear_Learn6_KeyPress);
            this.txtDiag_Gear_Learn6.Leave += new System.EventHandler(this.txtDiag_Gear_Learn6_Leave);
            // 
            // lblDiag_InfoOS
            // 
            this.lblDiag_InfoOS.BackColor = System.Drawing.Color.Transparent;
            this.lblDiag_InfoOS.Font = new System.Drawing.Font("Florencesans Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag_InfoOS.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDiag_InfoOS.Location = new System.Drawing.Point(18, 480);
            this.lblDiag_InfoOS.Name = "lblDiag_InfoOS";
            this.lblDiag_InfoOS.Size = new System.Drawing.Size(507, 17);
            this.lblDiag_InfoOS.TabIndex = 99;
            this.lblDiag_InfoOS.Text = "OPERATING SYSTEM";
            this.lblDiag_InfoOS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmDiagnostics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(547, 504);
            this.ControlBox = false;
            this.Controls.Add(this.lblDiag_InfoOS);
            this.Controls.Add(this.txtDiag_Gear_Learn6);
            this.Controls.Add(this.txtDiag_Gear_Learn5);
            this.Controls.Add(this.txtDiag_Gear_Learn4);
            this.Controls.Add(this.txtDiag_Gear_Learn3);
            this.Controls.Add(this.txtDiag_Gear_Learn2);
            this.Controls.Add(this.txtDiag_Gear_Learn1);
            this.Controls.Add(this.txtDiag_TPS_Open);
            this.Controls.Add(this.txtDiag_TPS_Closed);
            this.Controls.Add(this.lblVdc);
            this.Controls.Add(this.lblDiag_InfoFirmware);
            this.Controls.Add(this.lblDiag_InfoSerial);
            this.Controls.Add(this.lblDiag_InfoBike);
            this.Controls.Add(this.lblDiag_Gear_Learn6);
            this.Controls.Add(this.lblDiag_Gear_Learn5);
            this.Controls.Add(this.lblDiag_Gear_Learn4);
            this.Controls.Add(this.lblDiag_Gear_Learn3);
            this.Controls.Add(this.lblDiag_Gear_Learn2);
            this.Controls.Add(this.lblDiag_Gear_Learn1);
            this.Controls.Add(this.lblDiag_Gear);
            this.Controls.Add(this.btnDiag_Gear_Learn6);
            this.Controls.Add(this.btnDiag_Gear_Learn5);
            this.Controls.Add(this.btnDiag_Gear_Learn4);
            this.Controls.Add(this.btnDiag_Gear_Learn3);
            this.Controls.Add(this.btnDiag_Gear_Learn2);
            this.Controls.Add(this.btnDiag_Gear_Learn1);
            this.Controls.Add(this.lblDiag_Throttle);
            this.Controls.Add(this.btnDiag_TPS_Save);
            this.Controls.Add(this.btnDiag_TPS_Open);
            this.Controls.Add(this.btnDiag_TPS_Closed);
            this.Controls.Add(this.lblDiag_Calib);
            this.Controls.Add(this.lblDiag_ZAFM_Value);
            this.Controls.Add(this.lblDiag_ZAFM);
            this.Controls.Add(this.lblDiag_RPM_Value);
            this.Controls.Add(this.lblDiag_RPM);
            this.Controls.Add(this.lblDiag_TPS_Value);
            this.Controls.Add(this.lblDiag_TPS);
            this.Controls.Add(this.lblDiag_Diag);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDiagnostics";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Activated += new System.EventHandler(this.frmDiagnostics_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDiagnostics_FormClosing);
            this.Load += new System.EventHandler(this.frmDiagnostics_Load);
            this.Click += new System.EventHandler(this.frmDiagnostics_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private clsShared xShared = new clsShared();
        private AMap    fMap;
        private ADdb    fDdb;
        private int     fLowRpmCutOff;
        private int     fParentWidth;
        private Color   fColorPass       = Color.Lime;
        private Color   fColorFail       = Color.Red;
        private int     fTpsAdcClosed    = 0;
        private int     fTpsAdcOpen      = 0;
        private int     fGearMin         = 0;
        private int     fGearMax         = 65535;
        private clsCulture fGaugeCulture = new clsCulture();

        private Button   btnClose;
        private Label    lblDiag_Diag;
        private Label    lblDiag_TPS;
        private Label    lblDiag_TPS_Value;
        private Label    lblDiag_RPM_Value;
        private Label    lblDiag_RPM;
        private Label    lblDiag_ZAFM_Value;
        private Label    lblDiag_ZAFM;
        private Label    lblDiag_Calib;
        private Button   btnDiag_TPS_Closed;
        private Button   btnDiag_TPS_Open;
        private Button   btnDiag_TPS_Save;
        private Label    lblDiag_Throttle;
        private Button   btnDiag_Gear_Learn1;
        private Button   btnDiag_Gear_Learn2;
        private Button   btnDiag_Gear_Learn3;
        private Button   btnDiag_Gear_Learn4;
        private Button   btnDiag_Gear_Learn5;
        private Button   btnDiag_Gear_Learn6;
        private Label    lblDiag_Gear;
        private Label    lblDiag_Gear_Learn1;
        private Label    lblDiag_Gear_Learn2;
        private Label    lblDiag_Gear_Learn3;
        private Label    lblDiag_Gear_Learn4;
        private Label    lblDiag_Gear_Learn5;
        private Label    lblDiag_Gear_Learn6;
        private Timer    tmrDiag;
        private Label    lblDiag_InfoBike;
        private Label    lblDiag_InfoSerial;
        private Label    lblDiag_InfoFirmware;
        private Label    lblVdc;
        private TextBox  txtDiag_TPS_Closed;
        private TextBox  txtDiag_TPS_Open;
        private TextBox  txtDiag_Gear_Learn1;
        private TextBox  txtDiag_Gear_Learn2;
        private TextBox  txtDiag_Gear_Learn3;
        private TextBox  txtDiag_Gear_Learn4;
        private TextBox  txtDiag_Gear_Learn5;
        private TextBox  txtDiag_Gear_Learn6;
        private Label    lblDiag_InfoOS;

        public AMap Map
        {
            get { return fMap; }
            set { fMap = value; }
        }

        public ADdb Ddb
        {
            get { return fDdb; }
            set { fDdb = value; }
        }

        public int kLowRpmCutOff
        {
            get { return fLowRpmCutOff; }
            set { fLowRpmCutOff = value; }
        }

        public int ParentWidth
        {
            get { return fParentWidth; }
            set { fParentWidth = value; }
        }

        public clsCulture Gauge_Culture
        {
            get { return fGaugeCulture; }
            set { fGaugeCulture = value; }
        }

    } // frmDiagnostics class

} // TorvaRia.forms namespace
