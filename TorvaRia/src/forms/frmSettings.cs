using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorvaRia.forms
{
    #region frmSettings class

    /// <summary>
    /// The user's settings: the interface language and whether tool tips are hidden. Apply stores
    /// both and sets appCulture.UserCultureName; the caller re-applies the culture when it changed.
    /// </summary>
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Must be set before the form is shown.
        /// </summary>
        public clsCulture appCulture;

        public frmSettings()
        {
            InitializeComponent();

            cmbLanguage.Items.AddRange(frmLanguage.kLanguageDescs);
        }

        #region Load

        private void frmSettings_Load(object sender, EventArgs e)
        {
            Text = appCulture.Translate("Settings");
            btnApply.Text = appCulture.Translate("Apply").ToUpper();
            btnCancel.Text = appCulture.Translate("Cancel").ToUpper();

            // A stored name that is not in the list shows English, as GetCultureDescFromID does.
            cmbLanguage.SelectedIndex = Math.Max(0, Array.IndexOf(frmLanguage.kLanguageIds, appCulture.UserCultureName));
            chkHideToolTips.Checked = clsShared.rbSettHideToolTips;
        }

        #endregion

        #region Apply

        private void btnApply_Click(object sender, EventArgs e)
        {
            string sLanguage = frmLanguage.kLanguageIds[cmbLanguage.SelectedIndex];
            xShared.RegistrySaveSetting(clsShared.kRegKeyUserCultureName, sLanguage, false);
            appCulture.UserCultureName = sLanguage;

            // Stored as "1" or "0", the values MainForm reads at start.
            xShared.RegistrySaveSetting(clsShared.kRegKeyHideToolTips, chkHideToolTips.Checked ? "1" : "0", false);
            clsShared.rbSettHideToolTips = chkHideToolTips.Checked;

            this.Close();
        }

        #endregion

    } // frmSettings class

    #endregion

} // TorvaRia.forms namespace
