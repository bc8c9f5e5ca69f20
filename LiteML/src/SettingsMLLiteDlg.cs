/*
 * Edits the user name, password, language, RFID reader type and reader COM port held in a shared
 * Misc.Settings object. The constructor copies the stored values into the controls. OK writes them
 * back and persists them with cfg.saveSettings, but only when the user name is not blank. The
 * installer-code button opens SetInstallerCode on the same cfg, which saves on its own, so a code
 * changed there stays saved even if this dialog is then cancelled.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using Misc;

namespace LiteML  
{
  public class SettingsMLLiteDlg : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Button bttnOk;
    private System.Windows.Forms.Button bttnCancel;
    private System.Windows.Forms.Label lbUserName;
    private System.Windows.Forms.Label lbPasswrod;
    private System.Windows.Forms.TextBox tbUsername;
    private System.Windows.Forms.TextBox tbPassword;
    private System.Windows.Forms.Label lbLanguange;
    private System.Windows.Forms.ComboBox combLanguange;
    private System.Windows.Forms.Label lbSetNewLanguange;
    
    private Misc.Settings cfg;
    private ResourceManager rm;
    
    private Button btnSetInstallerCode;
    private Label label7;
    private Label label6;
    private ComboBox CombRfidComport;
    private ComboBox combRfIDreaderType;
    
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public SettingsMLLiteDlg(Misc.Settings thisCfg, ResourceManager thisRm)
	{
	  InitializeComponent();

	  cfg = thisCfg;
	  rm = thisRm;
      tbUsername.Text = thisCfg.strUserName;
      tbPassword.Text = cfg.strPassword;
      combLanguange.SelectedIndex = cfg.iLanguange;

      // Lists the serial ports present at this moment; the stored port name is written to Text
      // afterwards.
      CombRfidComport.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());

      // A stored reader type beyond the list falls back to entry 0. Type 0 also disables the COM
      // port choice, as combRfIDreaderType_SelectedIndexChanged does later.
      int iReaderType = cfg.iProxReaderType;
      if (iReaderType >= combRfIDreaderType.Items.Count)
        combRfIDreaderType.SelectedIndex = 0;
      else
        combRfIDreaderType.SelectedIndex = iReaderType;
     
      if (cfg.iProxReaderType == 0)
        CombRfidComport.Enabled = false;      
      
       CombRfidComport.Text = cfg.strProxReaderComPort;
    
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsMLLiteDlg));
            this.bttnOk = new System.Windows.Forms.Button();
            this.bttnCancel = new System.Windows.Forms.Button();
            this.lbUserName = new System.Windows.Forms.Label();
            this.lbPasswrod = new System.Windows.Forms.Label();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lbLanguange = new System.Windows.Forms.Label();
            this.combLanguange = new System.Windows.Forms.ComboBox();
            this.lbSetNewLanguange = new System.Windows.Forms.Label();
            this.btnSetInstallerCode = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.CombRfidComport = new System.Windows.Forms.ComboBox();
            this.combRfIDreaderType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // bttnOk
            // 
            resources.ApplyResources(this.bttnOk, "bttnOk");
            this.bttnOk.Name = "bttnOk";
            this.bttnOk.UseVisualStyleBackColor = true;
            this.bttnOk.Click += new System.EventHandler(this.bttnOk_Click);
            // 
            // bttnCancel
            // 
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.bttnCancel, "bttnCancel");
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            // 
            // lbUserName
            // 
            resources.ApplyResources(this.lbUserName, "lbUserName");
            this.lbUserName.Name = "lbUserName";
            // 
            // lbPasswrod
            // 
            resources.ApplyResources(this.lbPasswrod, "lbPasswrod");
            this.lbPasswrod.Name = "lbPasswrod";
            // 
            // tbUsername
            // 
            resources.ApplyResources(this.tbUsername, "tbUsername");
            this.tbUsername.Name = "tbUsername";
            // 
            // tbPassword
            // 
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.UseSystemPasswordChar = true;
            this.tbPassword.Leave += new System.EventHandler(this.tbPassword_Leave);
            this.tbPassword.Enter += new System.EventHandler(this.tbPassword_Enter);
            // 
            // lbLanguange
            // 
            resources.ApplyResources(this.lbLanguange, "lbLanguange");
            this.lbLanguange.Name = "lbLanguange";
            // 
            // combLanguange
            // 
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
            // 
            // lbSetNewLanguange
            // 
            resources.ApplyResources(this.lbSetNewLanguange, "lbSetNewLanguange");
            this.lbSetNewLanguange.Name = "lbSetNewLanguange";
            // 
            // btnSetInstallerCode
            // 
            resources.ApplyResources(this.btnSetInstallerCode, "btnSetInstallerCode");
            this.btnSetInstallerCode.Name = "btnSetInstallerCode";
            this.btnSetInstallerCode.UseVisualStyleBackColor = true;
            this.btnSetInstallerCode.Click += new System.EventHandler(this.btnSetInstallerCode_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // CombRfidComport
            // 
            this.CombRfidComport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CombRfidComport.FormattingEnabled = true;
            resources.ApplyResources(this.CombRfidComport, "CombRfidComport");
            this.CombRfidComport.Name = "CombRfidComport";
            this.CombRfidComport.Sorted = true;
            // 
            // combRfIDreaderType
            // 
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
            // 
            // SettingsMLLiteDlg
            // 
            this.AcceptButton = this.bttnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bttnCancel;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.CombRfidComport);
            this.Controls.Add(this.combRfIDreaderType);
            this.Controls.Add(this.btnSetInstallerCode);
            this.Controls.Add(this.combLanguange);
            this.Controls.Add(this.lbLanguange);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.tbUsername);
            this.Controls.Add(this.lbPasswrod);
            this.Controls.Add(this.lbUserName);
            this.Controls.Add(this.bttnCancel);
            this.Controls.Add(this.bttnOk);
            this.Controls.Add(this.lbSetNewLanguange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsMLLiteDlg";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    private void bttnOk_Click(object sender, System.EventArgs e)
    {
      // Blank or whitespace-only user names are rejected; resetting DialogResult to None keeps the
      // dialog open.
      if(tbUsername.Text.Trim() != "") 
      { 
        cfg.strUserName = tbUsername.Text.Trim();
        cfg.strPassword = tbPassword.Text.Trim();
        cfg.iLanguange = combLanguange.SelectedIndex;
        cfg.iProxReaderType = combRfIDreaderType.SelectedIndex;
       
 // The COM port text is saved even when its box is disabled for reader type 0.
 cfg.strProxReaderComPort = CombRfidComport.Text;
        cfg.saveSettings(rm,cfg);

        this.Close();
      }
      else
      {
        MessageBox.Show(this,rm.GetString("warning21"),"AlphaTool",MessageBoxButtons.OK,MessageBoxIcon.Error);
        this.DialogResult = DialogResult.None;
      }
     }

    private void btnSetInstallerCode_Click(object sender, System.EventArgs e)
    {
      SetInstallerCode frmCode = new SetInstallerCode(cfg,rm);
      frmCode.ShowDialog();
    }

    private void combRfIDreaderType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (combRfIDreaderType.SelectedIndex == 0)
        CombRfidComport.Enabled = false;
      else
        CombRfidComport.Enabled=true;  
    }

  
    /// <summary>
    /// Shows the password in plain text while the box has focus; tbPassword_Leave masks it again.
    /// </summary>
    private void tbPassword_Enter(object sender, System.EventArgs e)
    {
      tbPassword.UseSystemPasswordChar = false;  
    }

    private void tbPassword_Leave(object sender, System.EventArgs e)
    {
      tbPassword.UseSystemPasswordChar = true;
    }

  }//END Class SettingsMLLiteDlg
}
