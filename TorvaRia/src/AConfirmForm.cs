/*
 * Shows a modal dialog that asks before a map is modified, offering to modify it, save a copy
 * first, or cancel. The static ShowDialog builds the form, translates its texts through
 * appCulture, grows the label to fit the message, and reads a per-user registry value. If that
 * value is 0 or 2, the dialog is skipped and the stored choice is returned. Otherwise the form is
 * shown, and the button handlers record the choice and write the registry value back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TorvaRia
{
    public class AConfirmForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// A missing value reads as 1, so the dialog is shown by default.
        /// </summary>
        private const string kRegValueNameAskBeforeSmoothingOverwrite = "AskBeforeOverwrite";

        /// <summary>
        /// Only the Save First handler sets this, so SaveFirst is false after Modify or Cancel.
        /// </summary>
        private bool fWasSaveFirstChosen = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox fDontShowAgainCheckbox;
        private System.Windows.Forms.Button fModifyButton;
        private System.Windows.Forms.Button fSaveFirstButton;
        private System.Windows.Forms.Button fCancelButton;

        public bool SaveFirst { get { return fWasSaveFirstChosen; } }

        /// <summary>
        /// Culture the dialog texts are translated with; callers set it before ShowDialog.
        /// </summary>
        public static clsCulture appCulture = new clsCulture();

        /// <summary>
        /// Replaces the standard modification warning for the next ShowDialog only.
        /// </summary>
        public static string DisplayText;

		public AConfirmForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Only the Modify and Save First handlers call this, so cancelling never changes the
        /// stored setting.
        /// </summary>
        private void SaveAskSetting()
        {
            Microsoft.Win32.RegistryKey	    hkDbns=Application.UserAppDataRegistry;
            // Writes 1 when "don't show again" is not ticked; else the choice the suppressed
            // dialog repeats: 2 to save a copy first, 0 to modify in place.
            hkDbns.SetValue(kRegValueNameAskBeforeSmoothingOverwrite,
                (fDontShowAgainCheckbox.Checked) ? (fWasSaveFirstChosen ? 2 : 0) : 1);
        }

        private void fModifyButton_Click(object sender, System.EventArgs e)
        {
            SaveAskSetting();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns false only when the dialog is shown and cancelled. When it returns true,
        /// saveFirst says whether to save a copy before modifying.
        /// </summary>
        public static bool ShowDialog(out bool saveFirst)
        {
            AConfirmForm form = new AConfirmForm();
            form.Text = appCulture.Translate(clsCulture.kModificationWarn);
            form.label1.Text = DisplayText ?? appCulture.Translate(clsCulture.kModifyWarning);
            DisplayText = null;
            // A longer text grows the label and pushes the checkbox and the window down.
            int grow = form.label1.GetPreferredSize(new Size(form.label1.Width, 0)).Height - form.label1.Height;
            if (grow > 0)
            {
                form.label1.Height += grow;
                form.fDontShowAgainCheckbox.Top += grow;
                form.Height += grow;
            }
            form.fDontShowAgainCheckbox.Text = appCulture.Translate(clsCulture.kDontShow);
            form.fModifyButton.Text = appCulture.Translate(clsCulture.kModify);
            form.fSaveFirstButton.Text = appCulture.Translate(clsCulture.kSaveFirst);
            form.fCancelButton.Text = appCulture.Translate(clsCulture.kCancel);
            bool bShowDialog;
            try
            {
                // If the stored value is not an int, the cast throws and the catch shows the
                // dialog anyway. Any value other than 0 or 2, such as 1, also shows it.
                int askSetting = (int)Application.UserAppDataRegistry.
                    GetValue(kRegValueNameAskBeforeSmoothingOverwrite, (object)1);
                bShowDialog = (0 != askSetting && 2 != askSetting);
                if (bShowDialog == false)
                {
                    // A suppressed dialog repeats the stored choice: 2 saves a copy first, 0
                    // modifies in place.
                    saveFirst = (2 == askSetting);
                    return true;
                }
            }
            catch
            {
                MessageBox.Show("Error in registry settings for warning option.", "Warning Suppress",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            // The Cancel button's DialogResult, or closing the window, yields Cancel and so false.
            bool result = (form.ShowDialog() != DialogResult.Cancel);
            saveFirst = form.SaveFirst;
            return result;
        }

        private void fSaveFirstButton_Click(object sender, System.EventArgs e)
        {
            // The flag must be set before SaveAskSetting, because the value it stores depends on
            // it.
            fWasSaveFirstChosen = true;
            SaveAskSetting();
            DialogResult = DialogResult.OK;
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
            this.fModifyButton = new System.Windows.Forms.Button();
            this.fSaveFirstButton = new System.Windows.Forms.Button();
            this.fCancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(338, 43);
            this.label1.TabIndex = 0;
            this.label1.Text = "You are about to modify your map.  Do you want to save a copy before you make any" +
                " changes?";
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
            // fModifyButton
            // 
            this.fModifyButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.fModifyButton.Location = new System.Drawing.Point(58, 92);
            this.fModifyButton.Name = "fModifyButton";
            this.fModifyButton.Size = new System.Drawing.Size(75, 23);
            this.fModifyButton.TabIndex = 2;
            this.fModifyButton.Text = "&Modify";
            this.fModifyButton.UseVisualStyleBackColor = true;
            this.fModifyButton.Click += new System.EventHandler(this.fModifyButton_Click);
            // 
            // fSaveFirstButton
            // 
            this.fSaveFirstButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.fSaveFirstButton.Location = new System.Drawing.Point(139, 92);
            this.fSaveFirstButton.Name = "fSaveFirstButton";
            this.fSaveFirstButton.Size = new System.Drawing.Size(75, 23);
            this.fSaveFirstButton.TabIndex = 3;
            this.fSaveFirstButton.Text = "&Save First";
            this.fSaveFirstButton.UseVisualStyleBackColor = true;
            this.fSaveFirstButton.Click += new System.EventHandler(this.fSaveFirstButton_Click);
            // 
            // fCancelButton
            // 
            this.fCancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.fCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.fCancelButton.Location = new System.Drawing.Point(231, 92);
            this.fCancelButton.Name = "fCancelButton";
            this.fCancelButton.Size = new System.Drawing.Size(75, 23);
            this.fCancelButton.TabIndex = 4;
            this.fCancelButton.Text = "Cancel";
            this.fCancelButton.UseVisualStyleBackColor = true;
            // 
            // AConfirmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 139);
            this.Controls.Add(this.fCancelButton);
            this.Controls.Add(this.fSaveFirstButton);
            this.Controls.Add(this.fModifyButton);
            this.Controls.Add(this.fDontShowAgainCheckbox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AConfirmForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modification Warning";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
