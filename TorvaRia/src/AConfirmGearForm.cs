using System;
using System.Windows.Forms;
using System.Drawing;

namespace TorvaRia
{
    /// <summary>
    /// Asks before a gear position is learned over the factory calibration, with a "don't show
    /// again" choice kept under clsShared.kRegKeyConfirmGear.
    /// </summary>
    public class AConfirmGearForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox fDontShowAgainCheckbox;
        private System.Windows.Forms.Button fLearnButton;
        private System.Windows.Forms.Button fCancelButton;

        /// <summary>
        /// Used only by the Learn handler to store the "don't show again" choice.
        /// </summary>
        private clsShared xShared = new clsShared();

		public AConfirmGearForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void fLearnButton_Click(object sender, System.EventArgs e)
        {
            // Stores "0" when "don't show again" is ticked, "1" otherwise; only "0" skips the
            // dialog.
            xShared.RegistrySaveSetting(clsShared.kRegKeyConfirmGear,
                (fDontShowAgainCheckbox.Checked) ? "0" : "1", false);
            // Learn has no DialogResult of its own, so setting it here is what closes the modal
            // dialog with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns true when the gear may be learned: at once if the user chose not to be asked
        /// again, otherwise when Learn is clicked. Cancel stores nothing.
        /// </summary>
        public static bool DoShowDialog()
        {
            clsShared shared = new clsShared();
            // With nothing stored the default "1" applies, so the dialog shows until the user
            // ticks "don't show again" and clicks Learn.
            if ("0" == shared.RegistryReadSetting(clsShared.kRegKeyConfirmGear, "1", false))
            {
                return true;
            }

            AConfirmGearForm form = new AConfirmGearForm();
            clsCulture culture = clsShared.AppCulture;
            // Translated texts replace the designer's English defaults before the dialog is shown.
            form.Text = culture.Translate(clsCulture.kFactoryOverride);
            form.label1.Text = culture.Translate(clsCulture.kFactoryGearWarn);
            form.fDontShowAgainCheckbox.Text = culture.Translate(clsCulture.kDontShow);
            form.fLearnButton.Text = culture.Translate(clsCulture.kLearn);
            form.fCancelButton.Text = culture.Translate(clsCulture.kCancel);
            // Cancel, Escape or closing the window all give Cancel, so the result is false.
            return (form.ShowDialog() == DialogResult.OK);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.fDontShowAgainCheckbox = new System.Windows.Forms.CheckBox();
            this.fLearnButton = new System.Windows.Forms.Button();
            this.fCancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(338, 43);
            this.label1.TabIndex = 0;
            this.label1.Text = "Gear position calibration has been set at the factory. Are you sure you want to p" +
                "roceed?";
            // 
            // fDontShowAgainCheckbox
            // 
            this.fDontShowAgainCheckbox.AutoSize = true;
            this.fDontShowAgainCheckbox.Location = new System.Drawing.Point(48, 55);
            this.fDontShowAgainCheckbox.Name = "fDontShowAgainCheckbox";
            this.fDontShowAgainCheckbox.Size = new System.Drawing.Size(175, 17);
            this.fDontShowAgainCheckbox.TabIndex = 1;
            this.fDontShowAgainCheckbox.Text = "Don\'t show this message again.";
            this.fDontShowAgainCheckbox.UseVisualStyleBackColor = true;
            // 
            // fLearnButton
            // 
            this.fLearnButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.fLearnButton.Location = new System.Drawing.Point(98, 92);
            this.fLearnButton.Name = "fLearnButton";
            this.fLearnButton.Size = new System.Drawing.Size(75, 23);
            this.fLearnButton.TabIndex = 2;
            this.fLearnButton.Text = "&Learn";
            this.fLearnButton.UseVisualStyleBackColor = true;
            this.fLearnButton.Click += new System.EventHandler(this.fLearnButton_Click);
            // 
            // fCancelButton
            // 
            this.fCancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.fCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.fCancelButton.Location = new System.Drawing.Point(191, 92);
            this.fCancelButton.Name = "fCancelButton";
            this.fCancelButton.Size = new System.Drawing.Size(75, 23);
            this.fCancelButton.TabIndex = 3;
            this.fCancelButton.Text = "Cancel";
            this.fCancelButton.UseVisualStyleBackColor = true;
            // 
            // AConfirmGearForm
            // 
            this.AcceptButton = this.fLearnButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.fCancelButton;
            this.ClientSize = new System.Drawing.Size(364, 139);
            this.Controls.Add(this.fCancelButton);
            this.Controls.Add(this.fLearnButton);
            this.Controls.Add(this.fDontShowAgainCheckbox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AConfirmGearForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Factory Override Warning";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
