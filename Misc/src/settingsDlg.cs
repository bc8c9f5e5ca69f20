/*
 * A modal settings dialog. Its constructor copies fields of a Settings object into the controls.
 * OK writes the edited values back into that same object and calls its saveSettings with the
 * caller's ResourceManager. Cancel has DialogResult.Cancel set and no handler, so it closes the
 * dialog without touching cfg. Enter and Leave handlers show the secret fields in plain text only
 * while they have focus. The reader-type list decides whether a reader port can be picked.
 */
using System;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;

namespace Misc
{
    public class settingsDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the controls from cfg. When iLiteMode is 1, the link, code, timing and port fields
        /// are locked, and the installer code shows "000000". OK saves that text back, so a
        /// lite-mode save stores 000000.
        /// </summary>
        public settingsDlg(ResourceManager myRm, Settings myCfg, int iLiteMode)
        {
            this.cfg = myCfg;
            this.rm = myRm;
            // Every control access below must come after this call, because the control fields are
            // still null until it runs.
            InitializeComponent();

            this.tbUsername.Text = cfg.strUserName;
            this.tbPassword.Text = cfg.strPassword;

            // Only the ports present when the dialog opens are listed, and they stay that way
            // while it is open. Each port combo is sorted, so the order GetPortNames returns does
            // not matter.
            combDirectPort.Items.AddRange(SerialPort.GetPortNames());
            // This combo is a DropDownList, so a stored port that is not currently present selects
            // nothing. On OK, SelectedItem is then null and the old value is kept.
            combDirectPort.Text = cfg.strDefaultDirectComPort;
            combModemPort.Items.AddRange(SerialPort.GetPortNames());
            combModemPort.Text = cfg.strDefaultModemComPort;
            this.mtbDefaultInstallerCode.Text = cfg.strDefaultInstllCode;
            this.mtbDefaultDownlCode.Text = cfg.strDefaultDownlCode;
            // This combo keeps the default DropDown style, so a stored init string that is not
            // among the preset items is still shown and can be edited.
            this.combstrModemInit.Text = cfg.strModemInit;
            // SelectedIndex throws if cfg.iLanguange is outside -1..4, because the list holds five
            // entries.
            this.combLanguange.SelectedIndex = cfg.iLanguange;

            // NumericUpDown.Value throws for values outside its range: 1..99 for this control and
            // 4..99 for numWachtTijdBellen.
            numUitBelTijd.Value = cfg.iUitBelTijd;
            numWachtTijdBellen.Value = cfg.iWachtTijdBellen;

            tbDefaultEncryptionKey.Text = cfg.strDefaultEncrKey;

            // Only null falls back to 6900. An empty stored string stays empty and is saved back
            // empty.
            if (cfg.strLocalIPportIn == null)
            {
                mtbLocalInIPport.Text = "6900";
            }
            else
            {
                mtbLocalInIPport.Text = cfg.strLocalIPportIn;
            }
            // Disabled controls are still read on OK, so in lite mode these settings are written
            // back with the values loaded above.
            if (iLiteMode == 1)
            {
                combDirectPort.Enabled = false;
                combModemPort.Enabled = false;
                mtbDefaultInstallerCode.Enabled = false;
                mtbDefaultInstallerCode.Text = "000000";
                combstrModemInit.Enabled = false;
                numUitBelTijd.Enabled = false;
                numWachtTijdBellen.Enabled = false;
                mtbLocalInIPport.Enabled = false;
            }

            CombRfidComport.Items.AddRange(SerialPort.GetPortNames());
            
            // Setting the index fires combRfIDreaderType_SelectedIndexChanged. Type 0 means no
            // reader port, so the port combo is disabled.
            combRfIDreaderType.SelectedIndex = cfg.iProxReaderType;
            if (cfg.iProxReaderType == 0)
            {
                CombRfidComport.Enabled = false;
            }
            // In a DropDownList, setting Text to an unlisted port leaves it blank. OK then keeps
            // the stored reader port, as it does the other ports.
            CombRfidComport.Text = cfg.strProxReaderComPort;

            // Set after the values are loaded. The Enter and Leave handlers unmask each field only
            // while it has focus.
            this.tbDefaultEncryptionKey.UseSystemPasswordChar = true;
            this.mtbDefaultDownlCode.UseSystemPasswordChar = true;
            this.mtbDefaultInstallerCode.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets Form dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies their texts, sizes, positions and list entries from the
        /// form's embedded resources for the current UI culture. Layout stays suspended until all
        /// controls are added. The BeginInit/EndInit pairs let Minimum, Maximum and Value be set in
        /// any order without range errors in between.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(settingsDlg));
            this.bttnOk = new System.Windows.Forms.Button();
            this.bttnCancel = new System.Windows.Forms.Button();
            this.lbUserName = new System.Windows.Forms.Label();
            this.lbPasswrod = new System.Windows.Forms.Label();
            this.lbDirectComport = new System.Windows.Forms.Label();
            this.lbModemComport = new System.Windows.Forms.Label();
            this.lbDefaultInstllCode = new System.Windows.Forms.Label();
            this.lbDefaultDownlcode = new System.Windows.Forms.Label();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.mtbDefaultInstallerCode = new System.Windows.Forms.MaskedTextBox();
            this.mtbDefaultDownlCode = new System.Windows.Forms.MaskedTextBox();
            this.combDirectPort = new System.Windows.Forms.ComboBox();
            this.combModemPort = new System.Windows.Forms.ComboBox();
            this.lbModemInitstr = new System.Windows.Forms.Label();
            this.combstrModemInit = new System.Windows.Forms.ComboBox();
            this.lbLanguange = new System.Windows.Forms.Label();
            this.combLanguange = new System.Windows.Forms.ComboBox();
            this.lbSetNewLanguange = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbWachtTijd = new System.Windows.Forms.Label();
            this.lbAanBelTijd = new System.Windows.Forms.Label();
            this.numWachtTijdBellen = new System.Windows.Forms.NumericUpDown();
            this.numUitBelTijd = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.mtbLocalInIPport = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbDefaultEncryptionKey = new System.Windows.Forms.TextBox();
            this.combRfIDreaderType = new System.Windows.Forms.ComboBox();
            this.CombRfidComport = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWachtTijdBellen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUitBelTijd)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.bttnOk, "bttnOk");
            this.bttnOk.Name = "bttnOk";
            this.bttnOk.UseVisualStyleBackColor = true;
            this.bttnOk.Click += new System.EventHandler(this.bttnOk_Click);
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.bttnCancel, "bttnCancel");
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.lbUserName, "lbUserName");
            this.lbUserName.Name = "lbUserName";
            resources.ApplyResources(this.lbPasswrod, "lbPasswrod");
            this.lbPasswrod.Name = "lbPasswrod";
            resources.ApplyResources(this.lbDirectComport, "lbDirectComport");
            this.lbDirectComport.Name = "lbDirectComport";
            resources.ApplyResources(this.lbModemComport, "lbModemComport");
            this.lbModemComport.Name = "lbModemComport";
            resources.ApplyResources(this.lbDefaultInstllCode, "lbDefaultInstllCode");
            this.lbDefaultInstllCode.Name = "lbDefaultInstllCode";
            resources.ApplyResources(this.lbDefaultDownlcode, "lbDefaultDownlcode");
            this.lbDefaultDownlcode.Name = "lbDefaultDownlcode";
            resources.ApplyResources(this.tbUsername, "tbUsername");
            this.tbUsername.Name = "tbUsername";
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.UseSystemPasswordChar = true;
            this.tbPassword.Leave += new System.EventHandler(this.tbPassword_Leave);
            this.tbPassword.Enter += new System.EventHandler(this.tbPassword_Enter);
            resources.ApplyResources(this.mtbDefaultInstallerCode, "mtbDefaultInstallerCode");
            this.mtbDefaultInstallerCode.Name = "mtbDefaultInstallerCode";
            this.mtbDefaultInstallerCode.Leave += new System.EventHandler(this.mtbDefaultInstallerCode_Leave);
            this.mtbDefaultInstallerCode.Enter += new System.EventHandler(this.mtbDefaultInstallerCode_Enter);
            resources.ApplyResources(this.mtbDefaultDownlCode, "mtbDefaultDownlCode");
            this.mtbDefaultDownlCode.Name = "mtbDefaultDownlCode";
            this.mtbDefaultDownlCode.Leave += new System.EventHandler(this.mtbDefaultDownlCode_Leave);
            this.mtbDefaultDownlCode.Enter += new System.EventHandler(this.mtbDefaultDownlCode_Enter);
            this.combDirectPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combDirectPort.FormattingEnabled = true;
            resources.ApplyResources(this.combDirectPort, "combDirectPort");
            this.combDirectPort.Name = "combDirectPort";
            this.combDirectPort.Sorted = true;
            this.combModemPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combModemPort.FormattingEnabled = true;
            resources.ApplyResources(this.combModemPort, "combModemPort");
            this.combModemPort.Name = "combModemPort";
            this.combModemPort.Sorted = true;
            resources.ApplyResources(this.lbModemInitstr, "lbModemInitstr");
            this.lbModemInitstr.Name = "lbModemInitstr";
            this.combstrModemInit.FormattingEnabled = true;
            this.combstrModemInit.Items.AddRange(new object[] {
            resources.GetString("combstrModemInit.Items"),
            resources.GetString("combstrModemInit.Items1"),
            resources.GetString("combstrModemInit.Items2"),
            resources.GetString("combstrModemInit.Items3")});
            resources.ApplyResources(this.combstrModemInit, "combstrModemInit");
            this.combstrModemInit.Name = "combstrModemInit";
            resources.ApplyResources(this.lbLanguange, "lbLanguange");
            this.lbLanguange.Name = "lbLanguange";
            this.combLanguange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combLanguange.FormattingEnabled = true;
            this.combLanguange.Items.AddRange(new object[] {
            resources.GetString("combLanguange.Items"),
            resources.GetString("combLanguange.Items1"),
            resources.GetString("combLanguange.Items2"),
            resources.GetString("combLanguange.Items3"),
            resources.GetString("combLanguange.Items4")});
            resources.ApplyResources(this.combLanguange, "combLanguange");
            this.combLanguange.Name = "combLanguange";
            resources.ApplyResources(this.lbSetNewLanguange, "lbSetNewLanguange");
            this.lbSetNewLanguange.Name = "lbSetNewLanguange";
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lbWachtTijd);
            this.groupBox1.Controls.Add(this.lbAanBelTijd);
            this.groupBox1.Controls.Add(this.numWachtTijdBellen);
            this.groupBox1.Controls.Add(this.numUitBelTijd);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.lbWachtTijd, "lbWachtTijd");
            this.lbWachtTijd.Name = "lbWachtTijd";
            resources.ApplyResources(this.lbAanBelTijd, "lbAanBelTijd");
            this.lbAanBelTijd.Name = "lbAanBelTijd";
            resources.ApplyResources(this.numWachtTijdBellen, "numWachtTijdBellen");
            this.numWachtTijdBellen.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numWachtTijdBellen.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numWachtTijdBellen.Name = "numWachtTijdBellen";
            this.numWachtTijdBellen.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            resources.ApplyResources(this.numUitBelTijd, "numUitBelTijd");
            this.numUitBelTijd.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numUitBelTijd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUitBelTijd.Name = "numUitBelTijd";
            this.numUitBelTijd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.groupBox2.Controls.Add(this.mtbLocalInIPport);
            this.groupBox2.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            resources.ApplyResources(this.mtbLocalInIPport, "mtbLocalInIPport");
            this.mtbLocalInIPport.Name = "mtbLocalInIPport";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            resources.ApplyResources(this.tbDefaultEncryptionKey, "tbDefaultEncryptionKey");
            this.tbDefaultEncryptionKey.Name = "tbDefaultEncryptionKey";
            this.tbDefaultEncryptionKey.Leave += new System.EventHandler(this.tbDefaultEncryptionKey_Leave);
            this.tbDefaultEncryptionKey.Enter += new System.EventHandler(this.tbDefaultEncryptionKey_Enter);
            this.combRfIDreaderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combRfIDreaderType.FormattingEnabled = true;
            this.combRfIDreaderType.Items.AddRange(new object[] {
            resources.GetString("combRfIDreaderType.Items"),
            resources.GetString("combRfIDreaderType.Items1"),
            resources.GetString("combRfIDreaderType.Items2"),
            resources.GetString("combRfIDreaderType.Items3"),
            resources.GetString("combRfIDreaderType.Items4")});
            resources.ApplyResources(this.combRfIDreaderType, "combRfIDreaderType");
            this.combRfIDreaderType.Name = "combRfIDreaderType";
            this.combRfIDreaderType.SelectedIndexChanged += new System.EventHandler(this.combRfIDreaderType_SelectedIndexChanged);
            this.CombRfidComport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CombRfidComport.FormattingEnabled = true;
            resources.ApplyResources(this.CombRfidComport, "CombRfidComport");
            this.CombRfidComport.Name = "CombRfidComport";
            this.CombRfidComport.Sorted = true;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.AcceptButton = this.bttnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bttnCancel;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.CombRfidComport);
            this.Controls.Add(this.combRfIDreaderType);
            this.Controls.Add(this.tbDefaultEncryptionKey);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.combLanguange);
            this.Controls.Add(this.lbLanguange);
            this.Controls.Add(this.combstrModemInit);
            this.Controls.Add(this.lbModemInitstr);
            this.Controls.Add(this.combModemPort);
            this.Controls.Add(this.combDirectPort);
            this.Controls.Add(this.mtbDefaultDownlCode);
            this.Controls.Add(this.mtbDefaultInstallerCode);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.tbUsername);
            this.Controls.Add(this.lbDefaultDownlcode);
            this.Controls.Add(this.lbDefaultInstllCode);
            this.Controls.Add(this.lbModemComport);
            this.Controls.Add(this.lbDirectComport);
            this.Controls.Add(this.lbPasswrod);
            this.Controls.Add(this.lbUserName);
            this.Controls.Add(this.bttnCancel);
            this.Controls.Add(this.bttnOk);
            this.Controls.Add(this.lbSetNewLanguange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "settingsDlg";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWachtTijdBellen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUitBelTijd)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Saves only if the trimmed user name is not empty. Otherwise it warns and keeps the
        /// dialog open.
        /// </summary>
        private void bttnOk_Click(object sender, EventArgs e)
        {
            if (this.tbUsername.Text.Trim() != "")
            {
                // User name, password and both codes are trimmed. The IP port and encryption key
                // further down are saved exactly as typed.
                cfg.strUserName = tbUsername.Text.Trim();
                cfg.strPassword = tbPassword.Text.Trim();

                // SelectedItem is null when nothing is selected. The exception is swallowed, so
                // the previous port is kept.
                try
                {
                    cfg.strDefaultDirectComPort = combDirectPort.SelectedItem.ToString();
                }
                catch (Exception) { }
                try
                {
                    cfg.strDefaultModemComPort = combModemPort.SelectedItem.ToString();
                }
                catch (Exception) { }
                cfg.strDefaultInstllCode = mtbDefaultInstallerCode.Text.Trim();
                cfg.strDefaultDownlCode = mtbDefaultDownlCode.Text.Trim();
                // An empty trim set makes TrimStart strip leading whitespace only. Trailing spaces
                // in the init string are kept.
                char[] charsToTrim = { };
                cfg.strModemInit = combstrModemInit.Text.TrimStart(charsToTrim);
                // Stored as a list position, so the resource order of the five language entries
                // defines what each stored number means. If nothing is selected, -1 is stored.
                cfg.iLanguange = combLanguange.SelectedIndex;
                // Convert.ToInt32 rounds a decimal, so whole values such as 30 pass through
                // unchanged.
                cfg.iUitBelTijd = Convert.ToInt32(numUitBelTijd.Value);
                cfg.iWachtTijdBellen = Convert.ToInt32(numWachtTijdBellen.Value);
                cfg.strLocalIPportIn = mtbLocalInIPport.Text;
                cfg.strDefaultEncrKey = this.tbDefaultEncryptionKey.Text;
                // The port below is still read when type 0 has disabled the combo, so a port the
                // disabled combo shows is saved as well.
                cfg.iProxReaderType = combRfIDreaderType.SelectedIndex;
                if (CombRfidComport.SelectedItem != null)
                    cfg.strProxReaderComPort = CombRfidComport.SelectedItem.ToString();
                cfg.saveSettings(rm, cfg);
                this.Close();
            }
            else
            {
                // The message text comes from the caller's ResourceManager under warning21, not
                // from the form's own resources.
                MessageBox.Show(this, rm.GetString("warning21"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // None stops the dialog from closing, so the user can correct the name.
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Index 0 means no reader and needs no COM port. Any other index enables the port list.
        /// </summary>
        private void combRfIDreaderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1, meaning no selection, falls into the else branch and enables the
            // port list.
            if (combRfIDreaderType.SelectedIndex == 0)
            {
                CombRfidComport.Enabled = false;
            }
            else
            {
                CombRfidComport.Enabled = true;
            }
        }

        /// <summary>
        /// The code is readable only while the field has focus and is masked again on Leave.
        /// </summary>
        private void mtbDefaultInstallerCode_Enter(object sender, EventArgs e)
        {
            mtbDefaultInstallerCode.UseSystemPasswordChar = false;
        }

        private void mtbDefaultInstallerCode_Leave(object sender, EventArgs e)
        {
            mtbDefaultInstallerCode.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// The download code, encryption key and password fields use the same Enter/Leave pairing
        /// as the installer code.
        /// </summary>
        private void mtbDefaultDownlCode_Enter(object sender, EventArgs e)
        {
            this.mtbDefaultDownlCode.UseSystemPasswordChar = false;
        }

        private void mtbDefaultDownlCode_Leave(object sender, EventArgs e)
        {
            this.mtbDefaultDownlCode.UseSystemPasswordChar = true;
        }

        private void tbDefaultEncryptionKey_Enter(object sender, EventArgs e)
        {
            this.tbDefaultEncryptionKey.UseSystemPasswordChar = false;
        }

        private void tbDefaultEncryptionKey_Leave(object sender, EventArgs e)
        {
            this.tbDefaultEncryptionKey.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// tbPassword starts masked from InitializeComponent. The other three fields are masked
        /// only at the end of the constructor, after their values are loaded.
        /// </summary>
        private void tbPassword_Enter(object sender, EventArgs e)
        {
            this.tbPassword.UseSystemPasswordChar = false;
        }

        private void tbPassword_Leave(object sender, EventArgs e)
        {
            this.tbPassword.UseSystemPasswordChar = true;
        }

        private System.Windows.Forms.Button bttnOk;
        private System.Windows.Forms.Button bttnCancel;
        private System.Windows.Forms.Label lbUserName;
        private System.Windows.Forms.Label lbPasswrod;
        private System.Windows.Forms.Label lbDirectComport;
        private System.Windows.Forms.Label lbModemComport;
        private System.Windows.Forms.Label lbDefaultInstllCode;
        private System.Windows.Forms.Label lbDefaultDownlcode;
        private System.Windows.Forms.TextBox tbUsername;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.MaskedTextBox mtbDefaultInstallerCode;
        private System.Windows.Forms.MaskedTextBox mtbDefaultDownlCode;
        private System.Windows.Forms.ComboBox combDirectPort;
        private System.Windows.Forms.ComboBox combModemPort;
        private System.Windows.Forms.Label lbModemInitstr;
        private System.Windows.Forms.ComboBox combstrModemInit;
        private System.Windows.Forms.Label lbLanguange;
        private System.Windows.Forms.ComboBox combLanguange;
        private System.Windows.Forms.Label lbSetNewLanguange;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Ranges come from InitializeComponent: 1..99 here and 4..99 for numWachtTijdBellen.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numUitBelTijd;
        private System.Windows.Forms.Label lbWachtTijd;
        private System.Windows.Forms.Label lbAanBelTijd;
        private System.Windows.Forms.NumericUpDown numWachtTijdBellen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.MaskedTextBox mtbLocalInIPport;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Read by the constructor and written field by field in bttnOk_Click before being passed
        /// to its own saveSettings.
        /// </summary>
        private Settings cfg;
        /// <summary>
        /// The caller's resource manager, used for the empty-name warning and passed on to
        /// saveSettings.
        /// </summary>
        private System.Resources.ResourceManager rm;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbDefaultEncryptionKey;
        private System.Windows.Forms.ComboBox combRfIDreaderType;
        /// <summary>
        /// Enabled only while a reader type other than index 0 is selected.
        /// </summary>
        private System.Windows.Forms.ComboBox CombRfidComport;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.ComponentModel.Container components;
    }
}
