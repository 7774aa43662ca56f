using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorvaRia.forms
{
    #region frmSplash class

    /// <summary>
    /// The window shown while the program talks to the device: a caption and a progress bar.
    /// </summary>
    public partial class frmSplash : Form
    {

        public frmSplash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caption above the progress bar.
        /// </summary>
        public string LabelText
        {
            get { return lblSplash.Text; }
            set { lblSplash.Text = value; }
        }

        /// <summary>
        /// Progress in percent, 0 to 100.
        /// </summary>
        public int prgValue
        {
            get { return prgSplash.Value; }
            set { prgSplash.Value = value; }
        }

    } // frmSplash class

    #endregion

} // TorvaRia.forms namespace
