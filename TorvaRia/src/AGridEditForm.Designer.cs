namespace TorvaRia
{
    partial class AGridEditForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.replaceButton = new System.Windows.Forms.RadioButton();
            this.incButton = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.smoothButton = new System.Windows.Forms.RadioButton();
            this.applySelectedLabel = new System.Windows.Forms.Label();
            this.incTextBox = new System.Windows.Forms.TextBox();
            this.replaceTextBox = new System.Windows.Forms.TextBox();
            this.cmdApply = new System.Windows.Forms.Button();
            this.picHide = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHide)).BeginInit();
            this.SuspendLayout();
            // 
            // replaceButton
            // 
            this.replaceButton.AutoSize = true;
            this.replaceButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.replaceButton.ForeColor = System.Drawing.Color.White;
            this.replaceButton.Location = new System.Drawing.Point(12, 3);
            this.replaceButton.Name = "replaceButton";
            this.replaceButton.Size = new System.Drawing.Size(145, 21);
            this.replaceButton.TabIndex = 0;
            this.replaceButton.TabStop = true;
            this.replaceButton.Text = "REPLACE WITH:";
            this.replaceButton.UseVisualStyleBackColor = true;
            this.replaceButton.CheckedChanged += new System.EventHandler(this.replaceButton_CheckedChanged);
            // 
            // incButton
            // 
            this.incButton.AutoSize = true;
            this.incButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.incButton.ForeColor = System.Drawing.Color.White;
            this.incButton.Location = new System.Drawing.Point(12, 55);
            this.incButton.Name = "incButton";
            this.incButton.Size = new System.Drawing.Size(145, 21);
            this.incButton.TabIndex = 0;
            this.incButton.TabStop = true;
            this.incButton.Text = "INCREMENT BY:";
            this.incButton.UseVisualStyleBackColor = true;
            this.incButton.CheckedChanged += new System.EventHandler(this.incButton_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.smoothButton);
            this.panel1.Controls.Add(this.applySelectedLabel);
            this.panel1.Controls.Add(this.incTextBox);
            this.panel1.Controls.Add(this.replaceTextBox);
            this.panel1.Controls.Add(this.incButton);
            this.panel1.Controls.Add(this.replaceButton);
            this.panel1.Location = new System.Drawing.Point(10, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(157, 138);
            this.panel1.TabIndex = 1;
            // 
            // smoothButton
            // 
            this.smoothButton.AutoSize = true;
            this.smoothButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smoothButton.ForeColor = System.Drawing.Color.White;
            this.smoothButton.Location = new System.Drawing.Point(12, 104);
            this.smoothButton.Name = "smoothButton";
            this.smoothButton.Size = new System.Drawing.Size(144, 21);
            this.smoothButton.TabIndex = 3;
            this.smoothButton.TabStop = true;
            this.smoothButton.Text = "SMOOTH DATA:";
            this.smoothButton.UseVisualStyleBackColor = true;
            this.smoothButton.CheckedChanged += new System.EventHandler(this.smoothButton_CheckedChanged);
            // 
            // applySelectedLabel
            // 
            this.applySelectedLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applySelectedLabel.ForeColor = System.Drawing.Color.White;
            this.applySelectedLabel.Location = new System.Drawing.Point(18, 24);
            this.applySelectedLabel.Name = "applySelectedLabel";
            this.applySelectedLabel.Size = new System.Drawing.Size(123, 81);
            this.applySelectedLabel.TabIndex = 2;
            this.applySelectedLabel.Text = "APPLY SELECTED TO FUEL MAP";
            this.applySelectedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // incTextBox
            // 
            this.incTextBox.Location = new System.Drawing.Point(38, 78);
            this.incTextBox.Name = "incTextBox";
            this.incTextBox.Size = new System.Drawing.Size(74, 20);
            this.incTextBox.TabIndex = 1;
            this.incTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.incTextBox.TextChanged += new System.EventHandler(this.incTextBox_TextChanged);
            // 
            // replaceTextBox
            // 
            this.replaceTextBox.Location = new System.Drawing.Point(38, 26);
            this.replaceTextBox.Name = "replaceTextBox";
            this.replaceTextBox.Size = new System.Drawing.Size(74, 20);
            this.replaceTextBox.TabIndex = 1;
            this.replaceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.replaceTextBox.TextChanged += new System.EventHandler(this.replaceTextBox_TextChanged);
            // 
            // cmdApply
            // 
            this.cmdApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cmdApply.AutoSize = true;
            this.cmdApply.BackgroundImage = global::TorvaRia.Properties.Resources.btnTabActive;
            this.cmdApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdApply.FlatAppearance.BorderSize = 0;
            this.cmdApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdApply.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdApply.Location = new System.Drawing.Point(41, 153);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new System.Drawing.Size(88, 27);
            this.cmdApply.TabIndex = 4;
            this.cmdApply.Text = "APPLY";
            this.cmdApply.UseVisualStyleBackColor = true;
            this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
            // 
            // picHide
            // 
            this.picHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picHide.BackgroundImage = global::TorvaRia.Properties.Resources.btnClose;
            this.picHide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picHide.Location = new System.Drawing.Point(149, 163);
            this.picHide.Name = "picHide";
            this.picHide.Size = new System.Drawing.Size(15, 15);
            this.picHide.TabIndex = 5;
            this.picHide.TabStop = false;
            this.picHide.Click += new System.EventHandler(this.picHide_Click);
            // 
            // AGridEditForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(175, 190);
            this.ControlBox = false;
            this.Controls.Add(this.picHide);
            this.Controls.Add(this.cmdApply);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "AGridEditForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GridEditForm_FormClosing);
            this.Load += new System.EventHandler(this.AGridEditForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GridEditForm_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GridEditForm_KeyPress);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEditForm_MouseDown);
            this.MouseLeave += new System.EventHandler(this.GridEditForm_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GridEditForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridEditForm_MouseUp);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHide)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
