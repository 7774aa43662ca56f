using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

namespace TorvaRia
{
    /// <summary>
    /// Shows the program's debug trace (each command ADdb sends) as it is written, while the form
    /// is open.
    /// </summary>
    public class ADebugTraceForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appends every trace message to the form's text box, on the form's own thread.
        /// </summary>
        private class ATextBoxTraceListener : TraceListener
        {
            private TextBox fTextBox;

            public ATextBoxTraceListener(TextBox textBox)
            {
                fTextBox = textBox;
            }

            public override void Write(string message)
            {
                // Messages can come from any thread; the text box is only touched on its own.
                if (fTextBox.InvokeRequired)
                {
                    fTextBox.BeginInvoke(new Action<string>(fTextBox.AppendText), message);
                }
                else
                {
                    fTextBox.AppendText(message);
                }
            }

            public override void WriteLine(string message)
            {
                Write(message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox fTraceTextBox;

        private ATextBoxTraceListener fListener;

		public ADebugTraceForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            fListener = new ATextBoxTraceListener(fTraceTextBox);
            Debug.Listeners.Add(fListener);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // The listener is removed first, so no message reaches the disposed text box.
                Debug.Listeners.Remove(fListener);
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
            this.fTraceTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // fTraceTextBox
            // 
            this.fTraceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fTraceTextBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.fTraceTextBox.Multiline = true;
            this.fTraceTextBox.Name = "fTraceTextBox";
            this.fTraceTextBox.ReadOnly = true;
            this.fTraceTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.fTraceTextBox.TabIndex = 0;
            this.fTraceTextBox.WordWrap = false;
            // 
            // ADebugTraceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.fTraceTextBox);
            this.Name = "ADebugTraceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Debug Trace";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
