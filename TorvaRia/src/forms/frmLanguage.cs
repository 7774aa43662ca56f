using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorvaRia.forms
{
    #region frmLanguage class

    /// <summary>
    /// Lets the user pick the interface language on the first start. The choice is stored as the
    /// UserCultureName setting that clsCulture.InitializeCulture reads.
    /// </summary>
    public partial class frmLanguage : Form
    {
        /// <summary>
        /// The languages clsCulture translates into, and their descriptions, in the same order.
        /// </summary>
        internal static readonly string[] kLanguageIds = new string[] {
            clsCulture.languageEnglish, clsCulture.languageItalian, clsCulture.languageSpanish,
            clsCulture.languageFrench, clsCulture.languageGerman, clsCulture.languageArabic,
            clsCulture.languagePortuguese, clsCulture.languageGreek, clsCulture.languagePolish,
            clsCulture.languageTurkish, clsCulture.languageRomanian, clsCulture.languageRussian,
            clsCulture.languageIndonesian, clsCulture.languageHindi, clsCulture.languageJapanese };
        internal static readonly string[] kLanguageDescs = new string[] {
            clsCulture.languageEnglishDesc, clsCulture.languageItalianDesc, clsCulture.languageSpanishDesc,
            clsCulture.languageFrenchDesc, clsCulture.languageGermanDesc, clsCulture.languageArabicDesc,
            clsCulture.languagePortugueseDesc, clsCulture.languageGreekDesc, clsCulture.languagePolishDesc,
            clsCulture.languageTurkishDesc, clsCulture.languageRomanianDesc, clsCulture.languageRussianDesc,
            clsCulture.languageIndonesianDesc, clsCulture.languageHindiDesc, clsCulture.languageJapaneseDesc };

        public frmLanguage()
        {
            InitializeComponent();

            lstLanguage.Items.AddRange(kLanguageDescs);
            lstLanguage.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the list and stores the chosen language. Closing the window without OK stores
        /// nothing and gives an empty name, so the list comes back at the next start.
        /// </summary>
        public static void ShowDialog(out string language)
        {
            language = "";
            frmLanguage form = new frmLanguage();
            if (form.ShowDialog() == DialogResult.OK)
            {
                language = kLanguageIds[form.lstLanguage.SelectedIndex];
                form.xShared.RegistrySaveSetting(clsShared.kRegKeyUserCultureName, language, false);
            }
        }

    } // frmLanguage class

    #endregion

} // TorvaRia.forms namespace
