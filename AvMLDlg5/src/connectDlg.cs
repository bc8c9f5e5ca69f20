/*
 * Collects how to reach a device (a direct COM port, a remote IP address and port, or listening
 * locally) plus the installer, download and master codes, then opens that link when OK is pressed.
 * The constructor fills each field from the session values kept in GlobalVars, then from the
 * client, then from the settings. btnOk_Click writes the accepted values back into GlobalVars, so
 * the next dialog opens with them. It then connects through Module1.CallModem or the IPCom object
 * passed in, and maps the result onto the dialog result. Only the master code is written back to
 * the client.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using IPDiscovery;

namespace AvMLDlg5
{
    /// <summary>
    /// Collects the connection method and the codes. On OK it stores them in GlobalVars and opens
    /// the link. The dialog result is OK only if opening the link returned 0.
    /// </summary>
    public class connectDlg : System.Windows.Forms.Form
    {
        #region variabeles
        /// <summary>
        /// The caller's IPCom link, used for server connects and listening; this dialog closes it
        /// itself when either of those fails.
        /// </summary>
        private IPCom pntrIpComm;
        private Clients.ClientVals selectedClient;
        /// <summary>
        /// Minimum number of characters btnOk_Click accepts for both codes; it also picks which
        /// warning text is shown.
        /// </summary>
        private int iCodeLen;
        /// <summary>
        /// Chooses the mask width in the constructor and whether btnOk_Click pads codes out to six
        /// characters.
        /// </summary>
        private int iMaxCodeLen;
        /// <summary>
        /// Supplies the default COM ports, default codes and the local IP port used both as a
        /// remote-port fallback and for listen mode.
        /// </summary>
        private Misc.Settings cfg;
        #endregion 
        #region inistatilisatie van componenten

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox combConnection;
        private System.Windows.Forms.Label lbVerbinding;
        private System.Windows.Forms.Label lbComPort;
        private System.Windows.Forms.ComboBox combComport;
        private System.Windows.Forms.Label lbInstallerCode;
        private System.Windows.Forms.Label lbDownloadcode;
        private System.Windows.Forms.MaskedTextBox mbInstallerCode;
        private System.Windows.Forms.MaskedTextBox mbDownloadCode;
        private System.Windows.Forms.Label lbMastercode;
        private System.Windows.Forms.MaskedTextBox mtbMasterCode;
        private System.Windows.Forms.Label label1;
        private Button btnIPSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numRemotePort;
        private System.Windows.Forms.TextBox tbIPaddress;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;



        /// <summary>
        /// iNbrMaxDigits 4 gives four-digit masks; any other value gives six. Each field is filled
        /// from the current session values first, then from the client, then from the settings.
        /// </summary>
        public connectDlg(Misc.Settings myCfg, int iNbrMinDigits, int iNbrMaxDigits, IPCom IpComm, Clients.ClientVals thisSelectedClient)
        {
            //
            // Required for Windows Form Designer support
            //
            try
            {
                InitializeComponent();
                // The minimum length is kept apart from the mask, so a six-digit mask can still
                // accept four-digit codes, which btnOk_Click then pads.
                iCodeLen = iNbrMinDigits;
                iMaxCodeLen = iNbrMaxDigits;

                pntrIpComm = IpComm;
                cfg = myCfg;
                selectedClient = thisSelectedClient;
                if (iNbrMaxDigits == 4)
                {
                    mbDownloadCode.Mask = "0000";
                    mbInstallerCode.Mask = "0000";
                    mtbMasterCode.Mask = "0000";
                }
                else
                {
                    mbDownloadCode.Mask = "000000";
                    mbInstallerCode.Mask = "000000";
                    mtbMasterCode.Mask = "000000";
                }
                // These enables run before the connection method is selected below, and selecting
                // index 0 or 2 disables the address and port fields again.
                if (GlobalVars.iProgrammingDialog == 2)
                {
                    tbIPaddress.Enabled = true;
                    btnIPSearch.Enabled = true;
                    numRemotePort.Enabled = true;
                }
                if (GlobalVars.iProgrammingDialog == 3)		// via dls server
                {
                    mtbMasterCode.Enabled = false;
                }

                // The list holds the ports present when the dialog is built; because combComport
                // is a DropDownList, the port texts set below only select something when they
                // match one of these names.
                combComport.Items.AddRange(SerialPort.GetPortNames());

                // Session types 0, 3 and 4 map to combo indices 0, 1 and 2; any other value leaves
                // nothing selected. Each selection fires combConnection_SelectedIndexChanged, so
                // this has to run before the COM port is set, or the handler's default port for
                // direct mode would replace it.
                if (GlobalVars.uchConnectionType != 99)	// onder voorbehoud anuleren
                {
                    // direct
                    if (GlobalVars.uchConnectionType == 0)
                        combConnection.SelectedIndex = 0;

                    // IP server
                    if (GlobalVars.uchConnectionType == 3)
                        combConnection.SelectedIndex = 1;

                    // ip listen
                    if (GlobalVars.uchConnectionType == 4)
                        combConnection.SelectedIndex = 2;

                }
                else
                {
                    // direct
                    if (selectedClient.iClientCallMethod == 0)
                        combConnection.SelectedIndex = 0;

                    // IP server
                    if (selectedClient.iClientCallMethod == 3)
                        combConnection.SelectedIndex = 1;

                    // IP listen
                    if (selectedClient.iClientCallMethod == 4)
                        combConnection.SelectedIndex = 2;
                }
                // Unlike the other codes, the master code comes only from the client and never
                // from the session or the settings.
                mtbMasterCode.Text = selectedClient.strClientMastercode;
                mtbMasterCode.UseSystemPasswordChar = true;
                // Without a session port, the client's call method picks the default: 0 uses the
                // direct-port setting, anything else the modem-port setting.
                if (GlobalVars.strCurrentComPort != "")
                    combComport.Text = GlobalVars.strCurrentComPort;
                else
                    if (selectedClient.iClientCallMethod == 0)
                        combComport.Text = cfg.strDefaultDirectComPort;
                    else
                        combComport.Text = cfg.strDefaultModemComPort;


                // Example: with an empty session code, client code "4321" and settings default
                // "1111", the field shows "4321".
                if (GlobalVars.strInstallercode != "")
                    mbInstallerCode.Text = GlobalVars.strInstallercode;
                else
                    if (selectedClient.strClientInstallercode != "")
                        mbInstallerCode.Text = selectedClient.strClientInstallercode;
                    else
                        mbInstallerCode.Text = cfg.strDefaultInstllCode;
                if (GlobalVars.strDownloadcode != "")
                    mbDownloadCode.Text = GlobalVars.strDownloadcode;
                else
                    if (selectedClient.strClientDownloadcode != "")
                        mbDownloadCode.Text = selectedClient.strClientDownloadcode;
                    else
                        mbDownloadCode.Text = cfg.strDefaultDownlCode;
                // The address has no settings fallback; if both sources are empty, the designer's
                // text stays.
                if (GlobalVars.strCurrentIPAddress != "")
                    tbIPaddress.Text = GlobalVars.strCurrentIPAddress;
                else
                    if (selectedClient.strClientIPAddress != "")
                        tbIPaddress.Text = selectedClient.strClientIPAddress;
                // NumericUpDown throws outside 1..65535, so stored ports are clamped to 6900
                // before they are assigned. A port that does not parse stays 0 and also becomes
                // 6900.
                if (GlobalVars.iCurrentRemotePort != 0)
                {
                    // The session port is the value btnOk_Click copied from this control, so it is
                    // assigned without clamping.
                    numRemotePort.Value = GlobalVars.iCurrentRemotePort;
                }
                else
                    if (selectedClient.strClientRemPort != "")
                    {
                        int iTempPort = 0;
                        try
                        {
                            iTempPort = Convert.ToInt32(selectedClient.strClientRemPort);
                        }
                        catch { }
                        // Examples: "8000" stays 8000, "70000" becomes 6900, and "abc" is left at
                        // 0 by the empty catch, so it also becomes 6900.
                        if (iTempPort <= 0 || iTempPort > 65535)
                            iTempPort = 6900;
                        numRemotePort.Value = iTempPort;
                    }
                    else
                        if (cfg.strLocalIPportIn != "")
                        {
                            int iTempPort = 0;
                            try
                            {
                                iTempPort = Convert.ToInt32(cfg.strLocalIPportIn);
                            }
                            catch { }
                            if (iTempPort <= 0 || iTempPort > 65535)
                                iTempPort = 6900;
                            numRemotePort.Value = iTempPort;
                        }

            }
            catch
            {
                // A half-built form is disposed before the error is passed on to the caller.
                Dispose();
                // A bare throw passes on the original exception with its stack trace.
                throw;
            }
        }

        /// <summary>
        /// The three connection items are added in a fixed order, so indices 0, 1 and 2 mean
        /// direct, IP server and IP listen everywhere in this class. Texts and layout come from the
        /// form's resources for the current UI culture. Cancel closes with DialogResult.Cancel and
        /// stores nothing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(connectDlg));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.combConnection = new System.Windows.Forms.ComboBox();
            this.lbVerbinding = new System.Windows.Forms.Label();
            this.lbComPort = new System.Windows.Forms.Label();
            this.combComport = new System.Windows.Forms.ComboBox();
            this.lbInstallerCode = new System.Windows.Forms.Label();
            this.lbDownloadcode = new System.Windows.Forms.Label();
            this.mbInstallerCode = new System.Windows.Forms.MaskedTextBox();
            this.mbDownloadCode = new System.Windows.Forms.MaskedTextBox();
            this.lbMastercode = new System.Windows.Forms.Label();
            this.mtbMasterCode = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnIPSearch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numRemotePort = new System.Windows.Forms.NumericUpDown();
            this.tbIPaddress = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numRemotePort)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // combConnection
            // 
            this.combConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combConnection.FormattingEnabled = true;
            this.combConnection.Items.AddRange(new object[] {
            resources.GetString("combConnection.Items"),
            resources.GetString("combConnection.Items1"),
            resources.GetString("combConnection.Items2")});
            resources.ApplyResources(this.combConnection, "combConnection");
            this.combConnection.Name = "combConnection";
            this.combConnection.SelectedIndexChanged += new System.EventHandler(this.combConnection_SelectedIndexChanged);
            // 
            // lbVerbinding
            // 
            resources.ApplyResources(this.lbVerbinding, "lbVerbinding");
            this.lbVerbinding.Name = "lbVerbinding";
            // 
            // lbComPort
            // 
            resources.ApplyResources(this.lbComPort, "lbComPort");
            this.lbComPort.Name = "lbComPort";
            // 
            // combComport
            // 
            this.combComport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combComport.FormattingEnabled = true;
            resources.ApplyResources(this.combComport, "combComport");
            this.combComport.Name = "combComport";
            this.combComport.Sorted = true;
            // 
            // lbInstallerCode
            // 
            resources.ApplyResources(this.lbInstallerCode, "lbInstallerCode");
            this.lbInstallerCode.Name = "lbInstallerCode";
            // 
            // lbDownloadcode
            // 
            resources.ApplyResources(this.lbDownloadcode, "lbDownloadcode");
            this.lbDownloadcode.Name = "lbDownloadcode";
            // 
            // mbInstallerCode
            // 
            resources.ApplyResources(this.mbInstallerCode, "mbInstallerCode");
            this.mbInstallerCode.Name = "mbInstallerCode";
            this.mbInstallerCode.UseSystemPasswordChar = true;
            this.mbInstallerCode.Leave += new System.EventHandler(this.mbInstallerCode_Leave);
            this.mbInstallerCode.Enter += new System.EventHandler(this.mbInstallerCode_Enter);
            // 
            // mbDownloadCode
            // 
            resources.ApplyResources(this.mbDownloadCode, "mbDownloadCode");
            this.mbDownloadCode.Name = "mbDownloadCode";
            this.mbDownloadCode.UseSystemPasswordChar = true;
            this.mbDownloadCode.Leave += new System.EventHandler(this.mbDownloadCode_Leave);
            this.mbDownloadCode.Enter += new System.EventHandler(this.mbDownloadCode_Enter);
            // 
            // lbMastercode
            // 
            resources.ApplyResources(this.lbMastercode, "lbMastercode");
            this.lbMastercode.Name = "lbMastercode";
            // 
            // mtbMasterCode
            // 
            resources.ApplyResources(this.mtbMasterCode, "mtbMasterCode");
            this.mtbMasterCode.Name = "mtbMasterCode";
            this.mtbMasterCode.UseSystemPasswordChar = true;
            this.mtbMasterCode.Leave += new System.EventHandler(this.mtbMasterCode_Leave);
            this.mtbMasterCode.Enter += new System.EventHandler(this.mtbMasterCode_Enter);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnIPSearch
            // 
            resources.ApplyResources(this.btnIPSearch, "btnIPSearch");
            this.btnIPSearch.Name = "btnIPSearch";
            this.btnIPSearch.UseVisualStyleBackColor = true;
            this.btnIPSearch.Click += new System.EventHandler(this.btnIPSearch_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numRemotePort
            // 
            resources.ApplyResources(this.numRemotePort, "numRemotePort");
            this.numRemotePort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numRemotePort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRemotePort.Name = "numRemotePort";
            this.numRemotePort.Value = new decimal(new int[] {
            6900,
            0,
            0,
            0});
            // 
            // tbIPaddress
            // 
            resources.ApplyResources(this.tbIPaddress, "tbIPaddress");
            this.tbIPaddress.Name = "tbIPaddress";
            // 
            // connectDlg
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tbIPaddress);
            this.Controls.Add(this.numRemotePort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnIPSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mtbMasterCode);
            this.Controls.Add(this.lbMastercode);
            this.Controls.Add(this.mbDownloadCode);
            this.Controls.Add(this.mbInstallerCode);
            this.Controls.Add(this.lbDownloadcode);
            this.Controls.Add(this.lbInstallerCode);
            this.Controls.Add(this.combComport);
            this.Controls.Add(this.lbComPort);
            this.Controls.Add(this.lbVerbinding);
            this.Controls.Add(this.combConnection);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "connectDlg";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.connectDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numRemotePort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        private void connectDlg_Load(object sender, System.EventArgs e)
        {

        }
        #endregion 
        #region Btn events

        /// <summary>
        /// Both codes must have at least iCodeLen characters; warning52 is used for the six-digit
        /// case and warning11 otherwise. On six-digit panels, short codes are padded on the right:
        /// "1234" becomes "123400" and "12345" becomes "123450".
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Success is 0, the value returned by CallModem, ipConnect and startListen when the
            // link opens.
            int iRes = 0;
            int iCodeCharTest = iCodeLen;

            // If the download code is rejected further down, the installer code accepted here is
            // already stored in GlobalVars.
            if (mbInstallerCode.Text.Trim().Length < iCodeCharTest)
            {
                if (iCodeCharTest == 6)
                    MessageBox.Show(this, GlobalVars.rm.GetString("warning52"), "AlphaTool",   MessageBoxButtons.OK , MessageBoxIcon.Hand);
                else
                    MessageBox.Show(this, GlobalVars.rm.GetString("warning11"), "AlphaTool",   MessageBoxButtons.OK , MessageBoxIcon.Hand);
                return;
            }

            GlobalVars.strInstallercode = mbInstallerCode.Text.Trim();
            // Example with a minimum of 3: "123" becomes "12300" and then "123000"; a full
            // "123456" is left unchanged.
            if (iMaxCodeLen == 6)
            {
                if (GlobalVars.strInstallercode.Length <= 4)
                    GlobalVars.strInstallercode = GlobalVars.strInstallercode + "00";
                // Not an else: a code padded to five characters by the line above receives the
                // extra "0" here too.
                if(GlobalVars.strInstallercode.Length <= 5)
                    GlobalVars.strInstallercode = GlobalVars.strInstallercode + "0";
            }

            iCodeCharTest = iCodeLen;
            if (mbDownloadCode.Text.Trim().Length < iCodeCharTest)
            {
                if (iCodeCharTest == 6)
                    MessageBox.Show(this, GlobalVars.rm.GetString("warning52"), "AlphaTool",   MessageBoxButtons.OK , MessageBoxIcon.Hand);
                else
                    MessageBox.Show(this, GlobalVars.rm.GetString("warning11"), "AlphaTool",   MessageBoxButtons.OK , MessageBoxIcon.Hand);
                return;
            }
            GlobalVars.strDownloadcode = mbDownloadCode.Text.Trim();
            if (iMaxCodeLen == 6)
            {
                if (GlobalVars.strDownloadcode.Length <= 4)
                    GlobalVars.strDownloadcode = GlobalVars.strDownloadcode + "00";
                if (GlobalVars.strDownloadcode.Length <= 5)
                    GlobalVars.strDownloadcode = GlobalVars.strDownloadcode + "0";
            }
            // Cleared before every connection attempt.
            GlobalVars.bDialCaneld = false;
            // Default baud rate. Direct mode replaces it below with the local rate.
            GlobalVars.currentSerialport.BaudRate = 4800;
            if (combConnection.SelectedIndex == 0)			// direct type A
            {
                try
                {
                    // Only checks that a port is chosen. With no selection, SelectedItem is null
                    // and ToString throws, which leads to warning37.
                    combComport.SelectedItem.ToString();
                }
                catch
                {
                    MessageBox.Show(this, GlobalVars.rm.GetString("warning37"), "AlphaTool",   MessageBoxButtons.OK , MessageBoxIcon.Hand);
                    return;
                }
                // Remembered so the constructor can preselect this port the next time the dialog
                // opens.
                GlobalVars.strCurrentComPort = combComport.SelectedItem.ToString();
                GlobalVars.uchConnectionType = 0;
                GlobalVars.currentSerialport.BaudRate = GlobalVars.iBaudRateLocal;
                iRes = Module1.CallModem(combConnection.SelectedIndex, combComport.SelectedItem.ToString(), "", GlobalVars.currentSerialport);
            }
            else if (combConnection.SelectedIndex == 1)		// ip server type B
            {

                // The address and port are stored before the connect attempt, so they prefill the
                // next dialog even when the connect fails.
                GlobalVars.strCurrentIPAddress = tbIPaddress.Text;
                GlobalVars.iCurrentRemotePort = Convert.ToInt32( numRemotePort.Value);
                GlobalVars.uchConnectionType = 3;
                // A non-zero result closes the half-opened link here, so the caller gets it back
                // closed.
                iRes = pntrIpComm.ipConnect(tbIPaddress.Text, Convert.ToInt32(numRemotePort.Value));
                if (iRes != 0)
                    pntrIpComm.IPCommClose();
            }
            else if (combConnection.SelectedIndex == 2)		// ip listen
            {
                // Listen mode uses the local port from the settings, not the port field; a value
                // that does not parse shows warning47 and counts as a failure.
                GlobalVars.uchConnectionType = 4;
                int iLport;
                if (int.TryParse(cfg.strLocalIPportIn, out iLport))
                    iRes = pntrIpComm.startListen(iLport);
                else
                {
                    MessageBox.Show(this, GlobalVars.rm.GetString("warning47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    iRes = 1;
                }
                if (iRes != 0)
                   pntrIpComm.IPCommClose();
            }

            // Saved whatever the result, so a failed connect still keeps the entered master code.
            selectedClient.strClientMastercode = mtbMasterCode.Text;
            // Set on every path that reaches this point, whether or not the link opened.
            GlobalVars.uchSerialProtocollState = 1;
            // DialogResult is set before Close, so the caller sees OK only when the link opened.
            if (iRes == 0)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;
            // For a modal dialog, Close ends ShowDialog, which then returns the DialogResult set
            // above.
            Close();
        }       // btn ok click


        /// <summary>
        /// Enables only the inputs the chosen method uses. Choosing direct also resets the COM port
        /// to the configured default.
        /// </summary>
        private void combConnection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (combConnection.SelectedIndex == 0)// direct type A
            {
                // Whenever direct is chosen, including from the constructor, any earlier port
                // choice is replaced by the configured direct default.
                combComport.Text = cfg.strDefaultDirectComPort;
                combComport.Enabled = true;
                tbIPaddress.Enabled = false;
                numRemotePort.Enabled = false;
            }
            else if (combConnection.SelectedIndex == 1)// IP server type B
            {
                // The server method needs an address and a remote port but no COM port.
                combComport.Enabled = false;
                tbIPaddress.Enabled = true;
                numRemotePort.Enabled = true;
            }
            else if (combConnection.SelectedIndex == 2)// IP listen
            {
                // Listen mode reads its port from the settings, so none of the link inputs apply.
                combComport.Enabled = false;
                tbIPaddress.Enabled = false;
                numRemotePort.Enabled = false;
            }
        }




        private void btnIPSearch_Click(object sender, System.EventArgs e)
        {
            // Setting the index fires SelectedIndexChanged, which enables the address and port
            // fields before they are filled in.
            combConnection.SelectedIndex = 1;	// IP searched only works for ip method
            IPDiscResult myIPResult = new IPDiscResult();

            // The discovery dialog fills myIPResult, which is read only when it returns OK.
            Form ipSearchDlg = new IPDiscoveryDlg((int)BroadcastPort.AvFind, myIPResult, cfg.iLanguange, SearchType.ML);
            if (ipSearchDlg.ShowDialog() == DialogResult.OK)
            {
                // The found address replaces whatever was typed before.
                tbIPaddress.Text = myIPResult.strRemIPAdr;
                int iTemp = myIPResult.iFoundRemoteIPport;
                // A port of 0 from discovery means none was found, so the current value is kept.
                if (iTemp != 0)
                {
                    numRemotePort.Value = iTemp;
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            ipSearchDlg.Dispose();
        }
        #endregion 
        #region MaskedText Events
        /// <summary>
        /// The code is shown in clear text only while the field has focus, and masked again on
        /// Leave.
        /// </summary>
        private void mbInstallerCode_Enter(object sender, System.EventArgs e)
        {
            // Each Enter handler clears the password character so the digits can be checked while
            // they are typed.
            mbInstallerCode.UseSystemPasswordChar = false;
        }

        private void mbInstallerCode_Leave(object sender, System.EventArgs e)
        {
            // Restores the masking set by the designer and the constructor.
            mbInstallerCode.UseSystemPasswordChar = true;
        }

        private void mbDownloadCode_Enter(object sender, System.EventArgs e)
        {
            mbDownloadCode.UseSystemPasswordChar = false;
        }
        private void mbDownloadCode_Leave(object sender, System.EventArgs e)
        {
            mbDownloadCode.UseSystemPasswordChar = true;
        }

        private void mtbMasterCode_Enter(object sender, System.EventArgs e)
        {
            mtbMasterCode.UseSystemPasswordChar = false;
        }

        private void mtbMasterCode_Leave(object sender, System.EventArgs e)
        {
            mtbMasterCode.UseSystemPasswordChar = true;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal. The base class always
            // runs, even if that disposal throws.
            if (disposing)
            {
                try
                {
                    // components is null unless the designer created a container; the check avoids
                    // calling Dispose on null.
                    if (components != null) components.Dispose();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }
    }
}
