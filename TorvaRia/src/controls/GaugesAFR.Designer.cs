namespace TorvaRia.controls
{
    partial class GaugesAFR
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblType = new System.Windows.Forms.Label();
            this.lblAFR = new System.Windows.Forms.Label();
            this.panAfrOn = new System.Windows.Forms.Panel();
            this.picAFR = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picAFR)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.BackColor = System.Drawing.Color.Transparent;
            this.lblType.Font = new System.Drawing.Font("Florencesans Black", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblType.ForeColor = System.Drawing.Color.Gray;
            this.lblType.Location = new System.Drawing.Point(3, 5);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(52, 28);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "AFR";
            // 
            // lblAFR
            // 
            this.lblAFR.AutoSize = true;
            this.lblAFR.BackColor = System.Drawing.Color.Transparent;
            this.lblAFR.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblAFR.Font = new System.Drawing.Font("Florencesans Black", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblAFR.ForeColor = System.Drawing.Color.White;
            this.lblAFR.Location = new System.Drawing.Point(3, 33);
            this.lblAFR.Name = "lblAFR";
            this.lblAFR.Size = new System.Drawing.Size(52, 28);
            this.lblAFR.TabIndex = 1;
            this.lblAFR.Text = "0.0";
            this.lblAFR.MouseEnter += new System.EventHandler(this.lblAFR_MouseEnter);
            this.lblAFR.MouseLeave += new System.EventHandler(this.lblAFR_MouseLeave);
            // 
            // panAfrOn
            // 
            this.panAfrOn.BackColor = System.Drawing.Color.DarkGray;
            this.panAfrOn.Location = new System.Drawing.Point(3, 140);
            this.panAfrOn.Name = "panAfrOn";
            this.panAfrOn.Size = new System.Drawing.Size(73, 0);
            this.panAfrOn.TabIndex = 2;
            // 
            // picAFR
            // 
            this.picAFR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(37)))));
            this.picAFR.Cursor = System.Windows.Forms.Cursors.Help;
            this.picAFR.Location = new System.Drawing.Point(3, 66);
            this.picAFR.Name = "picAFR";
            this.picAFR.Size = new System.Drawing.Size(73, 74);
            this.picAFR.TabIndex = 3;
            this.picAFR.TabStop = false;
            this.picAFR.MouseEnter += new System.EventHandler(this.picAFR_MouseEnter);
            this.picAFR.MouseLeave += new System.EventHandler(this.lblAFR_MouseLeave);
            // 
            // GaugesAFR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.Controls.Add(this.panAfrOn);
            this.Controls.Add(this.picAFR);
            this.Controls.Add(this.lblAFR);
            this.Controls.Add(this.lblType);
            this.Name = "GaugesAFR";
            this.Size = new System.Drawing.Size(79, 145);
            ((System.ComponentModel.ISupportInitialize)(this.picAFR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblAFR;
        private System.Windows.Forms.Panel panAfrOn;
        private System.Windows.Forms.PictureBox picAFR;
    }
}
