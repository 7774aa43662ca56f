using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorvaRia
{
    /// <summary>
    /// The one hover-tip window shared by the whole program; showing a tip moves it, hiding hides
    /// it, and it never takes the focus from the form under the pointer.
    /// </summary>
    public class ATipForm : Form
    {
        private static ATipForm sInstance;

        private Label fLabel = new Label();

        private ATipForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = SystemColors.Info;
            this.Padding = new Padding(1);
            this.fLabel.AutoSize = true;
            this.fLabel.ForeColor = SystemColors.InfoText;
            this.fLabel.Location = new Point(3, 3);
            this.Controls.Add(this.fLabel);
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        /// <summary>
        /// Shows text just below screenPoint, over owner; repeated calls with the same text only
        /// keep it where it is.
        /// </summary>
        public static void ShowTip(Form owner, Point screenPoint, string text)
        {
            if (null == sInstance || sInstance.IsDisposed) sInstance = new ATipForm();
            Point location = new Point(screenPoint.X, screenPoint.Y + 20);
            if (sInstance.Visible && sInstance.fLabel.Text == text && sInstance.Location == location) return;

            sInstance.fLabel.Text = text;
            sInstance.ClientSize = new Size(sInstance.fLabel.PreferredWidth + 6, sInstance.fLabel.PreferredHeight + 6);
            sInstance.Location = location;
            if (sInstance.Owner != owner) sInstance.Owner = owner;
            if (!sInstance.Visible) sInstance.Show(owner);
        }

        public static void HideTip()
        {
            if (null != sInstance && !sInstance.IsDisposed && sInstance.Visible) sInstance.Hide();
        }
    }
}
