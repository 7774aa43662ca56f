namespace TorvaRia.controls
{
    partial class GaugesTPS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GaugesTPS));
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.pic2 = new System.Windows.Forms.PictureBox();
            this.pic4 = new System.Windows.Forms.PictureBox();
            this.pic3 = new System.Windows.Forms.PictureBox();
            this.pic6 = new System.Windows.Forms.PictureBox();
            this.pic5 = new System.Windows.Forms.PictureBox();
            this.pic8 = new System.Windows.Forms.PictureBox();
            this.pic7 = new System.Windows.Forms.PictureBox();
            this.pic10 = new System.Windows.Forms.PictureBox();
            this.pic9 = new System.Windows.Forms.PictureBox();
            this.panCellsOff = new System.Windows.Forms.Panel();
            this.pic11 = new System.Windows.Forms.PictureBox();
            this.pic0 = new System.Windows.Forms.PictureBox();
            this.picBg = new System.Windows.Forms.Panel();
            this.picOn10 = new System.Windows.Forms.PictureBox();
            this.picOn9 = new System.Windows.Forms.PictureBox();
            this.picOn8 = new System.Windows.Forms.PictureBox();
            this.picOn7 = new System.Windows.Forms.PictureBox();
            this.picOn6 = new System.Windows.Forms.PictureBox();
            this.picOn5 = new System.Windows.Forms.PictureBox();
            this.picOn4 = new System.Windows.Forms.PictureBox();
            this.picOn3 = new System.Windows.Forms.PictureBox();
            this.picOn2 = new System.Windows.Forms.PictureBox();
            this.picOn1 = new System.Windows.Forms.PictureBox();
            this.picIndicator = new System.Windows.Forms.PictureBox();
            this.lblType = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.picOn0 = new System.Windows.Forms.PictureBox();
            this.picOnBg = new System.Windows.Forms.Panel();
            this.picOn11 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic9)).BeginInit();
            this.panCellsOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic0)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.picOn0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn11)).BeginInit();
            this.SuspendLayout();
            // 
            // pic1
            // 
            this.pic1.BackColor = System.Drawing.Color.Transparent;
            this.pic1.Image = ((System.Drawing.Image)(resources.GetObject("pic1.Image")));
            this.pic1.Location = new System.Drawing.Point(3, 274);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(90, 25);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 1;
            this.pic1.TabStop = false;
            // 
            // pic2
            // 
            this.pic2.BackColor = System.Drawing.Color.Transparent;
            this.pic2.Image = ((System.Drawing.Image)(resources.GetObject("pic2.Image")));
            this.pic2.Location = new System.Drawing.Point(3, 248);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(90, 25);
            this.pic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic2.TabIndex = 2;
            this.pic2.TabStop = false;
            // 
            // pic4
            // 
            this.pic4.BackColor = System.Drawing.Color.Transparent;
            this.pic4.Image = ((System.Drawing.Image)(resources.GetObject("pic4.Image")));
            this.pic4.Location = new System.Drawing.Point(3, 196);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(90, 25);
            this.pic4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic4.TabIndex = 4;
            this.pic4.TabStop = false;
            // 
            // pic3
            // 
            this.pic3.BackColor = System.Drawing.Color.Transparent;
            this.pic3.Image = ((System.Drawing.Image)(resources.GetObject("pic3.Image")));
            this.pic3.Location = new System.Drawing.Point(3, 222);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(90, 25);
            this.pic3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic3.TabIndex = 3;
            this.pic3.TabStop = false;
            // 
            // pic6
            // 
            this.pic6.BackColor = System.Drawing.Color.Transparent;
            this.pic6.Image = ((System.Drawing.Image)(resources.GetObject("pic6.Image")));
            this.pic6.Location = new System.Drawing.Point(3, 144);
            this.pic6.Name = "pic6";
            this.pic6.Size = new System.Drawing.Size(90, 25);
            this.pic6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic6.TabIndex = 6;
            this.pic6.TabStop = false;
            // 
            // pic5
            // 
            this.pic5.BackColor = System.Drawing.Color.Transparent;
            this.pic5.Image = ((System.Drawing.Image)(resources.GetObject("pic5.Image")));
            this.pic5.Location = new System.Drawing.Point(3, 170);
            this.pic5.Name = "pic5";
            this.pic5.Size = new System.Drawing.Size(90, 25);
            this.pic5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic5.TabIndex = 5;
            this.pic5.TabStop = false;
            // 
            // pic8
            // 
            this.pic8.BackColor = System.Drawing.Color.Transparent;
            this.pic8.Image = ((System.Drawing.Image)(resources.GetObject("pic8.Image")));
            this.pic8.Location = new System.Drawing.Point(3, 92);
            this.pic8.Name = "pic8";
            this.pic8.Size = new System.Drawing.Size(90, 25);
            this.pic8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic8.TabIndex = 8;
            this.pic8.TabStop = false;
            // 
            // pic7
            // 
            this.pic7.BackColor = System.Drawing.Color.Transparent;
            this.pic7.Image = ((System.Drawing.Image)(resources.GetObject("pic7.Image")));
            this.pic7.Location = new System.Drawing.Point(3, 118);
            this.pic7.Name = "pic7";
            this.pic7.Size = new System.Drawing.Size(90, 25);
            this.pic7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic7.TabIndex = 7;
            this.pic7.TabStop = false;
            // 
            // pic10
            // 
            this.pic10.BackColor = System.Drawing.Color.Transparent;
            this.pic10.Image = ((System.Drawing.Image)(resources.GetObject("pic10.Image")));
            this.pic10.Location = new System.Drawing.Point(3, 38);
            this.pic10.Name = "pic10";
            this.pic10.Size = new System.Drawing.Size(90, 25);
            this.pic10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic10.TabIndex = 10;
            this.pic10.TabStop = false;
            // 
            // pic9
            // 
            this.pic9.BackColor = System.Drawing.Color.Transparent;
            this.pic9.Image = ((System.Drawing.Image)(resources.GetObject("pic9.Image")));
            this.pic9.Location = new System.Drawing.Point(3, 65);
            this.pic9.Name = "pic9";
            this.pic9.Size = new System.Drawing.Size(90, 25);
            this.pic9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic9.TabIndex = 9;
            this.pic9.TabStop = false;
            // 
            // panCellsOff
            // 
            this.panCellsOff.Controls.Add(this.pic11);
            this.panCellsOff.Controls.Add(this.pic10);
            this.panCellsOff.Controls.Add(this.pic1);
            this.panCellsOff.Controls.Add(this.pic2);
            this.panCellsOff.Controls.Add(this.pic3);
            this.panCellsOff.Controls.Add(this.pic4);
            this.panCellsOff.Controls.Add(this.pic0);
            this.panCellsOff.Controls.Add(this.pic5);
            this.panCellsOff.Controls.Add(this.pic6);
            this.panCellsOff.Controls.Add(this.pic7);
            this.panCellsOff.Controls.Add(this.pic8);
            this.panCellsOff.Controls.Add(this.pic9);
            this.panCellsOff.Controls.Add(this.picBg);
            this.panCellsOff.Location = new System.Drawing.Point(99, 3);
            this.panCellsOff.Name = "panCellsOff";
            this.panCellsOff.Size = new System.Drawing.Size(111, 375);
            this.panCellsOff.TabIndex = 11;
            // 
            // pic11
            // 
            this.pic11.BackColor = System.Drawing.Color.Transparent;
            this.pic11.Image = ((System.Drawing.Image)(resources.GetObject("pic11.Image")));
            this.pic11.Location = new System.Drawing.Point(3, 11);
            this.pic11.Name = "pic11";
            this.pic11.Size = new System.Drawing.Size(90, 25);
            this.pic11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic11.TabIndex = 88;
            this.pic11.TabStop = false;
            // 
            // pic0
            // 
            this.pic0.BackColor = System.Drawing.Color.Transparent;
            this.pic0.Image = ((System.Drawing.Image)(resources.GetObject("pic0.Image")));
            this.pic0.Location = new System.Drawing.Point(3, 301);
            this.pic0.Name = "pic0";
            this.pic0.Size = new System.Drawing.Size(90, 25);
            this.pic0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic0.TabIndex = 86;
            this.pic0.TabStop = false;
            // 
            // picBg
            // 
            this.picBg.BackColor = System.Drawing.Color.DarkGray;
            this.picBg.Location = new System.Drawing.Point(17, 346);
            this.picBg.Name = "picBg";
            this.picBg.Size = new System.Drawing.Size(75, 15);
            this.picBg.TabIndex = 87;
            // 
            // picOn10
            // 
            this.picOn10.BackColor = System.Drawing.Color.Transparent;
            this.picOn10.Image = ((System.Drawing.Image)(resources.GetObject("picOn10.Image")));
            this.picOn10.Location = new System.Drawing.Point(3, 44);
            this.picOn10.Name = "picOn10";
            this.picOn10.Size = new System.Drawing.Size(90, 25);
            this.picOn10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOn10.TabIndex = 20;
            this.picOn10.TabStop = false;
            // 
            // picOn9
            // 
            this.picOn9.BackColor = System.Drawing.Color.Transparent;
            this.picOn9.Image = ((System.Drawing.Image)(resources.GetObject("picOn9.Image")));
            this.picOn9.Location = new System.Drawing.Point(3, 70);
            this.picOn9.Name = "picOn9";
            this.picOn9.Size = new System.Drawing.Size(90, 25);
            this.picOn9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOn9.TabIndex = 19;
            this.picOn9.TabStop = false;
            // 
            // picOn8
            // 
            this.picOn8.BackColor = System.Drawing.Color.Transparent;
            this.picOn8.Image = ((System.Drawing.Image)(resources.GetObject("picOn8.Image")));
            this.picOn8.Location = new System.Drawing.Point(3, 96);
            this.picOn8.Name = "picOn8";
            this.picOn8.Size = new System.Drawing.Size(90, 25);
            this.picOn8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOn8.TabIndex = 18;
            this.picOn8.TabStop = false;
            // 
            // picOn7
            // 
            this.picOn7.BackColor = System.Drawing.Color.Transparent;
            this.picOn7.Image = ((System.Drawing.Image)(resources.GetObject("picOn7.Image")));
            this.picOn7.Location = new System.Drawing.Point(3, 122);
            this.picOn7.Name = "picOn7";
            this.picOn7.Size = new System.Drawing.Size(90, 25);
            this.picOn7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOn7.TabIndex = 17;
            this.picOn7.TabStop = false;
            // 
            // picOn6
            // 
            this.picOn6.BackColor = System.Drawing.Color.Transparent;
            this.picOn6.Image = ((System.Drawing.Image)(resources.GetObject("picOn6.Image")));
            this.picOn6.Location = new System.Drawing.Point(3, 148);
            this.picOn6.Name = "picOn6";
            this.picOn6.Size = new System.Drawing.Size(90, 25);
            this.picOn6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOn6.TabIndex = 16;
            this.picOn6.TabStop = false;
            // 
            // picOn5
            // 
            this.picOn5.BackColor = System.Drawing.Color.Transparent;
            this.picOn5.Image = ((System.Drawing.Image)(resources.GetObject("picOn5.Image")));
            this.picOn5.Location = new System.Drawing.Point(3, 174);
            this.picOn5.Name = "picOn5";
            this.picOn5.Size = new System.Drawing.Size(90, 25);
            this.picOn5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOn5.TabIndex = 15;
            this.picOn5.TabStop = false;
            // 
            // picOn4
            // 
            this.picOn4.BackColor = System.Drawing.Color.Transparent;
            this.picOn4.Image = ((System.Drawing.Image)(resources.GetObject("picOn4.Image")));
            this.picOn4.Location = new System.Drawing.Point(3, 200);
            this.picOn4.Name = "picOn4";
            this.picOn4.Size = new System.Drawing.Size(90, 25);
            this.picOn4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOn4.TabIndex = 14;
            this.picOn4.TabStop = false;
            // 
            // picOn3
            // 
            this.picOn3.BackColor = System.Drawing.Color.Transparent;
            this.picOn3.Image = ((System.Drawing.Image)(resources.GetObject("picOn3.Image")));
            this.picOn3.Location = new System.Drawing.Point(3, 226);
            this.picOn3.Name = "picOn3";
            this.picOn3.Size = new System.Drawing.Size(90, 25);
            this.picOn3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOn3.TabIndex = 13;
            this.picOn3.TabStop = false;
            // 
            // picOn2
            // 
            this.picOn2.BackColor = System.Drawing.Color.Transparent;
            this.picOn2.Image = ((System.Drawing.Image)(resources.GetObject("picOn2.Image")));
            this.picOn2.Location = new System.Drawing.Point(3, 252);
            this.picOn2.Name = "picOn2";
            this.picOn2.Size = new System.Drawing.Size(90, 25);
            this.picOn2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOn2.TabIndex = 12;
            this.picOn2.TabStop = false;
            // 
            // picOn1
            // 
            this.picOn1.BackColor = System.Drawing.Color.Transparent;
            this.picOn1.Image = ((System.Drawing.Image)(resources.GetObject("picOn1.Image")));
            this.picOn1.Location = new System.Drawing.Point(3, 278);
            this.picOn1.Name = "picOn1";
            this.picOn1.Size = new System.Drawing.Size(90, 25);
            this.picOn1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOn1.TabIndex = 11;
            this.picOn1.TabStop = false;
            // 
            // picIndicator
            // 
            this.picIndicator.Image = ((System.Drawing.Image)(resources.GetObject("picIndicator.Image")));
            this.picIndicator.Location = new System.Drawing.Point(224, 9);
            this.picIndicator.Name = "picIndicator";
            this.picIndicator.Size = new System.Drawing.Size(8, 25);
            this.picIndicator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIndicator.TabIndex = 73;
            this.picIndicator.TabStop = false;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.BackColor = System.Drawing.Color.Transparent;
            this.lblType.Font = new System.Drawing.Font("Florencesans Black", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblType.ForeColor = System.Drawing.Color.Gray;
            this.lblType.Location = new System.Drawing.Point(119, 381);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(145, 28);
            this.lblType.TabIndex = 85;
            this.lblType.Text = "THROTTLE";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblValue
            // 
            this.lblValue.BackColor = System.Drawing.Color.Transparent;
            this.lblValue.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblValue.Font = new System.Drawing.Font("Florencesans Black", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblValue.ForeColor = System.Drawing.Color.White;
            this.lblValue.Location = new System.Drawing.Point(15, 381);
            this.lblValue.Name = "lblValue";
            this.lblValue.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblValue.Size = new System.Drawing.Size(102, 28);
            this.lblValue.TabIndex = 84;
            this.lblValue.Text = "0";
            this.lblValue.MouseEnter += new System.EventHandler(this.lblValue_MouseEnter);
            this.lblValue.MouseLeave += new System.EventHandler(this.lblValue_MouseLeave);
            // 
            // picOn0
            // 
            this.picOn0.BackColor = System.Drawing.Color.Transparent;
            this.picOn0.Image = ((System.Drawing.Image)(resources.GetObject("picOn0.Image")));
            this.picOn0.Location = new System.Drawing.Point(3, 304);
            this.picOn0.Name = "picOn0";
            this.picOn0.Size = new System.Drawing.Size(90, 25);
            this.picOn0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOn0.TabIndex = 21;
            this.picOn0.TabStop = false;
            // 
            // picOnBg
            // 
            this.picOnBg.BackColor = System.Drawing.Color.DarkGray;
            this.picOnBg.Location = new System.Drawing.Point(4, 351);
            this.picOnBg.Name = "picOnBg";
            this.picOnBg.Size = new System.Drawing.Size(75, 15);
            this.picOnBg.TabIndex = 88;
            // 
            // picOn11
            // 
            this.picOn11.BackColor = System.Drawing.Color.Transparent;
            this.picOn11.Image = ((System.Drawing.Image)(resources.GetObject("picOn11.Image")));
            this.picOn11.Location = new System.Drawing.Point(3, 18);
            this.picOn11.Name = "picOn11";
            this.picOn11.Size = new System.Drawing.Size(90, 25);
            this.picOn11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOn11.TabIndex = 89;
            this.picOn11.TabStop = false;
            // 
            // GaugesTPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.Controls.Add(this.picIndicator);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.panCellsOff);
            this.Controls.Add(this.picOn11);
            this.Controls.Add(this.picOn0);
            this.Controls.Add(this.picOn10);
            this.Controls.Add(this.picOn9);
            this.Controls.Add(this.picOn8);
            this.Controls.Add(this.picOn7);
            this.Controls.Add(this.picOn6);
            this.Controls.Add(this.picOn5);
            this.Controls.Add(this.picOn4);
            this.Controls.Add(this.picOn3);
            this.Controls.Add(this.picOn2);
            this.Controls.Add(this.picOn1);
            this.Controls.Add(this.picOnBg);
            this.Name = "GaugesTPS";
            this.Size = new System.Drawing.Size(284, 433);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic9)).EndInit();
            this.panCellsOff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic0)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.picOn0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn11)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.PictureBox pic4;
        private System.Windows.Forms.PictureBox pic3;
        private System.Windows.Forms.PictureBox pic6;
        private System.Windows.Forms.PictureBox pic5;
        private System.Windows.Forms.PictureBox pic8;
        private System.Windows.Forms.PictureBox pic7;
        private System.Windows.Forms.PictureBox pic10;
        private System.Windows.Forms.PictureBox pic9;
        private System.Windows.Forms.Panel panCellsOff;
        private System.Windows.Forms.PictureBox picOn10;
        private System.Windows.Forms.PictureBox picOn9;
        private System.Windows.Forms.PictureBox picOn8;
        private System.Windows.Forms.PictureBox picOn7;
        private System.Windows.Forms.PictureBox picOn6;
        private System.Windows.Forms.PictureBox picOn5;
        private System.Windows.Forms.PictureBox picOn4;
        private System.Windows.Forms.PictureBox picOn3;
        private System.Windows.Forms.PictureBox picOn2;
        private System.Windows.Forms.PictureBox picOn1;
        private System.Windows.Forms.PictureBox picIndicator;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.PictureBox pic0;
        private System.Windows.Forms.PictureBox picOn0;
        private System.Windows.Forms.Panel picBg;
        private System.Windows.Forms.Panel picOnBg;
        private System.Windows.Forms.PictureBox picOn11;
        private System.Windows.Forms.PictureBox pic11;


    }
}
