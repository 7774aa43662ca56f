/*
 * Shows a modal dialog where the user picks how to reach a device: automatic port discovery,
 * manually chosen serial settings, or working disconnected with a chosen offline product.
 * ShowConnectionDialog fills the combo boxes from the defaults of the com port that fDdb returns,
 * starts the port refresh timer, and shows the form over MainForm.Instance. The button handlers
 * set DialogResult and the static AComPort.OfflineMode flag. After the dialog closes,
 * ShowConnectionDialog reads both to decide whether to store port settings or return an offline
 * device type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorvaRia {
    public class AConnectForm : Form {
        #pragma warning disable 649
        public AConnectForm() {
            InitializeComponent();
            // The designer enables this timer, but each tick calls fDdb, which is null until Ddb
            // is set. Refreshing starts only in ShowConnectionDialog.
            portListTimer.Enabled = false;
            TopMost = true;
        }
        #pragma warning restore 649

        /// <summary>
        /// Must be set before ShowConnectionDialog is called or the timer ticks.
        /// </summary>
        public ADdb Ddb {
            get { return fDdb; }
            set { fDdb = value; }
        }

        /// <summary>
        /// Replaces the clsCulture created in the field initializer. AConnectForm_Load and
        /// okButton_Click use whichever instance is set when they run.
        /// </summary>
        public clsCulture Gauge_Culture {
            get { return fGaugeCulture; }
            set { fGaugeCulture = value; }
        }

        /// <summary>
        /// Only manualModeButton's CheckedChanged is wired. Both radio buttons sit in the form's
        /// own Controls, so checking autoModeButton unchecks this one and the handler still runs.
        /// The designer starts the panel's labels and combo boxes disabled to match the default
        /// auto mode.
        /// </summary>
        private void manualModeButton_CheckedChanged(object sender, EventArgs e) {
            foreach (Control ctl in specifyPanel.Controls) {
                // errorLabel stays enabled in auto mode so the last error stays readable. Every
                // other control in the panel follows the manual radio button.
                ctl.Enabled = (errorLabel == ctl) || manualModeButton.Checked;
            }
        }
        private void SelectComboItem(ComboBox combo, string item) {
            SelectComboItem(combo, item, false);
        }
        /// <summary>
        /// With allowFailure true, a missing item leaves the current selection as it was. Otherwise
        /// the message names the combo box, for example "Error: bpsList list doesn't contain
        /// 14400."
        /// </summary>
        private void SelectComboItem(ComboBox combo, string item,bool allowFailure) {
            if (combo.Items.Contains(item)) {
                combo.SelectedItem = item;
            } else if (!allowFailure) {
                throw new Exception(
                    string.Format("Error: {0} list doesn't contain {1}.", combo.Name, item)
                );
            }
        }
        /// <summary>
        /// The index is saved as text, so choosing "QS4 USB" stores "1", which ShowConnectionDialog
        /// reads back on its next call. Setting DialogResult closes the modal dialog. With
        /// OfflineMode now true, ShowConnectionDialog skips the port settings and maps the index to
        /// a DeviceType.
        /// </summary>
        private void workOfflineButton_Click(object sender, EventArgs e) {
            xShared.RegistrySaveSetting("OfflineType", offlineList.SelectedIndex.ToString(), false);
            AComPort.OfflineMode = true;
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Returns true on OK or on working offline. offlineDeviceType stays 0 unless offline mode
        /// is set.
        /// </summary>
        public bool ShowConnectionDialog(out DeviceType offlineDeviceType) {
            offlineDeviceType = 0;
            // Reads the index saved by workOfflineButton_Click. A non-numeric value makes Convert
            // throw. An index other than -1, 0 or 1 makes the combo box throw.
            offlineList.SelectedIndex = Convert.ToInt16(xShared.RegistryReadSetting("OfflineType","0",false));
            string portDefault, bpsDefault, dataBitsDefault,
               stopBitsDefault, parityDefault, flowCtlDefault;
            List<string> serialPortList;

            // Returns the saved settings as display strings along with the ports found now.
            // portList is rebuilt from that list before any selection is made.
            fDdb.GetComPort().GetPortDefaultsSafe(
                out portDefault, out bpsDefault, out dataBitsDefault,
                out stopBitsDefault, out parityDefault, out flowCtlDefault, out serialPortList
            );

            portList.Items.Clear();
            foreach (string anItem in serialPortList) {
                portList.Items.Add(anItem);
            }
            // The saved port may no longer exist, so a missing port is allowed. The other defaults
            // must be one of the fixed designer items, or an exception is thrown.
            SelectComboItem(portList, portDefault, true);
            SelectComboItem(bpsList, bpsDefault);
            SelectComboItem(dataBitsList, dataBitsDefault);
            SelectComboItem(stopBitsList, stopBitsDefault);
            SelectComboItem(parityList, parityDefault);
            SelectComboItem(flowCtlList, flowCtlDefault);

            errorLabel.Text = AComPort.LastErrorMsg;
            // The first display of this form always starts in auto mode, whatever AutoConfigPort
            // holds.
            if (AComPort.AutoConfigPort || fFirstDisplay) {
                autoModeButton.Checked = true;
            } else {
                manualModeButton.Checked = true;
            }
            fFirstDisplay = false;

            portListTimer.Enabled = true;
            // ShowDialog blocks until a handler sets DialogResult or the form is closed. Meanwhile
            // the timer keeps rebuilding portList.
            bool gotOK = (DialogResult.OK == this.ShowDialog(MainForm.Instance));
            if (gotOK && !AComPort.OfflineMode) {
                // The mode chosen here is stored in AutoConfigPort, which the mode check above
                // reads on later calls.
                AComPort.AutoConfigPort = !manualModeButton.Checked;
                if (!AComPort.AutoConfigPort) {
                    // The combo Text values are passed as shown, for example "9600" and "None".
                    fDdb.GetComPort().SetPortSettings(
                        portList.Text, bpsList.Text, dataBitsList.Text,
                        stopBitsList.Text, parityList.Text, flowCtlList.Text
                    );
                }
            } else if (AComPort.OfflineMode) {
                // Index 0 means Gauge and anything else means QS4_USB. This branch also runs after
                // Exit, which sets OfflineMode and then closes with Cancel.
                offlineDeviceType = offlineList.SelectedIndex == 0 ? DeviceType.Gauge : DeviceType.QS4_USB;
            }
            TopMost = true;
            return gotOK;
        }

        /// <summary>
        /// OfflineMode is set before Application.Exit. If ShowDialog then returns, the caller gets
        /// false and no port settings are written.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e) {
            AComPort.OfflineMode = true;
            Application.Exit();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// This form's AcceptButton is okButton, so pressing Enter also runs this check. Both
        /// strings go through TranslateMessageBox before display.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e) {
            // This check runs in auto mode as well, so OK always needs a listed port.
            if (-1 == portList.SelectedIndex) {
                MessageBox.Show(this,fGaugeCulture.TranslateMessageBox(
                           "You must select a port, or else work with the device disconnected."
                        ).ToString(),
                        fGaugeCulture.TranslateMessageBox("No Port Selected").ToString(),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {
                DialogResult = DialogResult.OK;
            }
        }

        #region update Serial Port List

        /// <summary>
        /// Runs every 1000 ms while enabled. A Windows Forms timer ticks on the UI thread, so
        /// portList can be changed directly here.
        /// </summary>
        private void portListTimer_Tick(object sender, EventArgs e) {
        // Clearing Items drops the selection, so the port is restored by name. If that port is
        // gone, the first port is selected. If the list is empty, nothing is selected and OK
        // refuses to close.
        List<string> portList_new = fDdb.GetComPort().GetOrderedComPortList();
        int selectedIdx = this.portList.SelectedIndex;
        string prevPortName = (-1 == selectedIdx) ?
        "" : this.portList.SelectedItem.ToString();
        this.portList.Items.Clear();
        this.portList.Items.AddRange(portList_new.ToArray());
        if (portList_new.Contains(prevPortName)) {
        this.portList.SelectedItem = prevPortName;
        }
        else if (0 < portList.Items.Count) {
        this.portList.SelectedIndex = 0;
        }
        }
        #endregion

        /// <summary>
        /// Replaces the designer's English captions with translated text. The keys passed here omit
        /// the &amp; access-key markers that the designer captions carry.
        /// </summary>
        private void AConnectForm_Load(object sender,EventArgs e ) {
            autoModeButton.Text = fGaugeCulture.Translate("Find Device Automatically");
            Text = fGaugeCulture.Translate("Connect to Device");
            manualModeButton.Text = fGaugeCulture.Translate("Specify Settings");
            lblOfflineProduct.Text = fGaugeCulture.Translate("Offline product:");
            workOfflineButton.Text = fGaugeCulture.Translate("Use disconnected");
            closeButton.Text = fGaugeCulture.Translate("Exit");
        }

        #region Windows Form Designer generated code
        private bool fFirstDisplay = true;
        private ADdb fDdb;
        private clsCulture fGaugeCulture = new clsCulture();
        /// <summary>
        /// Used only to read and write the OfflineType registry setting.
        /// </summary>
        private clsShared xShared = new clsShared();

        /// <summary>
        /// Owns portListTimer, so disposing the container also stops and releases the timer.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo lists get fixed items here. SelectComboItem must match these strings exactly,
        /// so saved defaults need the same text, for example "Xon / Xoff" with its spaces.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.autoModeButton = new RadioButton();
            this.manualModeButton = new RadioButton();
            this.specifyPanel = new GroupBox();
            this.errorLabel = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.flowCtlList = new ComboBox();
            this.stopBitsList = new ComboBox();
            this.parityList = new ComboBox();
            this.dataBitsList = new ComboBox();
            this.bpsList = new ComboBox();
            this.portList = new ComboBox();
            this.okButton = new Button();
            this.workOfflineButton = new Button();
            this.closeButton = new Button();
            this.portListTimer = new Timer(this.components);
            this.offlineList = new ComboBox();
            this.lblOfflineProduct = new Label();
            this.specifyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // autoModeButton
            // 
            this.autoModeButton.AutoSize = true;
            this.autoModeButton.Checked = true;
            this.autoModeButton.Location = new System.Drawing.Point(25, 12);
            this.autoModeButton.Name = "autoModeButton";
            this.autoModeButton.Size = new System.Drawing.Size(147, 17);
            this.autoModeButton.TabIndex = 0;
            this.autoModeButton.TabStop = true;
            this.autoModeButton.Text = "&Find Device Automatically";
            this.autoModeButton.UseVisualStyleBackColor = true;
            // 
            // manualModeButton
            // 
            this.manualModeButton.AutoSize = true;
            this.manualModeButton.Location = new System.Drawing.Point(25, 34);
            this.manualModeButton.Name = "manualModeButton";
            this.manualModeButton.Size = new System.Drawing.Size(101, 17);
            this.manualModeButton.TabIndex = 1;
            this.manualModeButton.TabStop = true;
            this.manualModeButton.Text = "&Specify Settings";
            this.manualModeButton.UseVisualStyleBackColor = true;
            this.manualModeButton.CheckedChanged += new EventHandler(this.manualModeButton_CheckedChanged);
            // 
            // specifyPanel
            // 
            this.specifyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.specifyPanel.Controls.Add(this.errorLabel);
            this.specifyPanel.Controls.Add(this.label6);
            this.specifyPanel.Controls.Add(this.label5);
            this.specifyPanel.Controls.Add(this.label4);
            this.specifyPanel.Controls.Add(this.label3);
            this.specifyPanel.Controls.Add(this.label2);
            this.specifyPanel.Controls.Add(this.label1);
            this.specifyPanel.Controls.Add(this.flowCtlList);
            this.specifyPanel.Controls.Add(this.stopBitsList);
            this.specifyPanel.Controls.Add(this.parityList);
            this.specifyPanel.Controls.Add(this.dataBitsList);
            this.specifyPanel.Controls.Add(this.bpsList);
            this.specifyPanel.Controls.Add(this.portList);
            this.specifyPanel.Location = new System.Drawing.Point(12, 37);
            this.specifyPanel.Name = "specifyPanel";
            this.specifyPanel.Size = new System.Drawing.Size(318, 225);
            this.specifyPanel.TabIndex = 2;
            this.specifyPanel.TabStop = false;
            // 
            // errorLabel
            // 
            this.errorLabel.ForeColor = System.Drawing.Color.Maroon;
            this.errorLabel.Location = new System.Drawing.Point(42, 178);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(225, 41);
            this.errorLabel.TabIndex = 12;
            this.errorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Enabled = false;
            this.label6.Location = new System.Drawing.Point(56, 157);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Flow control:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Enabled = false;
            this.label5.Location = new System.Drawing.Point(56, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Stop bits:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(56, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Parity:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.Location = new System.Drawing.Point(56, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Data bits:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(56, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Bits / sec:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(56, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port:";
            // 
            // flowCtlList
            // 
            this.flowCtlList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flowCtlList.Enabled = false;
            this.flowCtlList.FormattingEnabled = true;
            this.flowCtlList.Items.AddRange(new object[] {
            "Xon / Xoff",
            "Hardware",
            "None"});
            this.flowCtlList.Location = new System.Drawing.Point(133, 154);
            this.flowCtlList.Name = "flowCtlList";
            this.flowCtlList.Size = new System.Drawing.Size(112, 21);
            this.flowCtlList.TabIndex = 11;
            // 
            // stopBitsList
            // 
            this.stopBitsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stopBitsList.Enabled = false;
            this.stopBitsList.FormattingEnabled = true;
            this.stopBitsList.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.stopBitsList.Location = new System.Drawing.Point(133, 127);
            this.stopBitsList.Name = "stopBitsList";
            this.stopBitsList.Size = new System.Drawing.Size(112, 21);
            this.stopBitsList.TabIndex = 9;
            // 
            // parityList
            // 
            this.parityList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parityList.Enabled = false;
            this.parityList.FormattingEnabled = true;
            this.parityList.Items.AddRange(new object[] {
            "Even",
            "Odd",
            "None",
            "Mark",
            "Space"});
            this.parityList.Location = new System.Drawing.Point(133, 100);
            this.parityList.Name = "parityList";
            this.parityList.Size = new System.Drawing.Size(112, 21);
            this.parityList.TabIndex = 7;
            // 
            // dataBitsList
            // 
            this.dataBitsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataBitsList.Enabled = false;
            this.dataBitsList.FormattingEnabled = true;
            this.dataBitsList.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.dataBitsList.Location = new System.Drawing.Point(133, 73);
            this.dataBitsList.Name = "dataBitsList";
            this.dataBitsList.Size = new System.Drawing.Size(112, 21);
            this.dataBitsList.TabIndex = 5;
            // 
            // bpsList
            // 
            this.bpsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bpsList.Enabled = false;
            this.bpsList.FormattingEnabled = true;
            this.bpsList.Items.AddRange(new object[] {
            "110",
            "300",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.bpsList.Location = new System.Drawing.Point(133, 46);
            this.bpsList.Name = "bpsList";
            this.bpsList.Size = new System.Drawing.Size(112, 21);
            this.bpsList.TabIndex = 3;
            // 
            // portList
            // 
            this.portList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.portList.Enabled = false;
            this.portList.FormattingEnabled = true;
            this.portList.Location = new System.Drawing.Point(133, 18);
            this.portList.Name = "portList";
            this.portList.Size = new System.Drawing.Size(112, 21);
            this.portList.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.Location = new System.Drawing.Point(12, 295);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(53, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // workOfflineButton
            // 
            this.workOfflineButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.workOfflineButton.Location = new System.Drawing.Point(71, 295);
            this.workOfflineButton.Name = "workOfflineButton";
            this.workOfflineButton.Size = new System.Drawing.Size(196, 23);
            this.workOfflineButton.TabIndex = 4;
            this.workOfflineButton.Text = "&Use disconnected";
            this.workOfflineButton.UseVisualStyleBackColor = true;
            this.workOfflineButton.Click += new EventHandler(this.workOfflineButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(274, 295);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(56, 23);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "E&xit";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // portListTimer
            // 
            this.portListTimer.Enabled = true;
            this.portListTimer.Interval = 1000;
            this.portListTimer.Tick += new EventHandler(this.portListTimer_Tick);
            // 
            // offlineList
            // 
            this.offlineList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.offlineList.FormattingEnabled = true;
            this.offlineList.Items.AddRange(new object[] {
            "PrileVan",
            "QS4 USB"});
            this.offlineList.Location = new System.Drawing.Point(145, 268);
            this.offlineList.Name = "offlineList";
            this.offlineList.Size = new System.Drawing.Size(87, 21);
            this.offlineList.TabIndex = 6;
            // 
            // lblOfflineProduct
            // 
            this.lblOfflineProduct.Location = new System.Drawing.Point(12, 271);
            this.lblOfflineProduct.Name = "lblOfflineProduct";
            this.lblOfflineProduct.Size = new System.Drawing.Size(131, 13);
            this.lblOfflineProduct.TabIndex = 7;
            this.lblOfflineProduct.Text = "Offline product:";
            this.lblOfflineProduct.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // AConnectForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 328);
            this.Controls.Add(this.lblOfflineProduct);
            this.Controls.Add(this.offlineList);
            this.Controls.Add(this.manualModeButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.workOfflineButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.autoModeButton);
            this.Controls.Add(this.specifyPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AConnectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect to Device";
            this.Load +=new EventHandler(AConnectForm_Load);
            this.specifyPanel.ResumeLayout(false);
            this.specifyPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Button workOfflineButton;
        private RadioButton autoModeButton;
        private RadioButton manualModeButton;
        private GroupBox specifyPanel;
        private Label label2;
        private Label label1;
        private ComboBox bpsList;
        private ComboBox portList;
        private Label label3;
        private ComboBox dataBitsList;
        private Label label6;
        private Label label5;
        private Label label4;
        private ComboBox flowCtlList;
        private ComboBox stopBitsList;
        private ComboBox parityList;
        private Button okButton;
        private Button closeButton;
        private Label errorLabel;
        private Timer portListTimer;
        /// <summary>
        /// The registry stores this list's index, not its text. Reordering or adding items changes
        /// which product a saved value selects.
        /// </summary>
        private ComboBox offlineList;
        private Label lblOfflineProduct;
        #endregion
    }
}
