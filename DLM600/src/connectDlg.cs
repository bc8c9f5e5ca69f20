/*
 * Lets the user pick a connection type, serial port, phone number and two numeric codes, and
 * writes the choices back into the shared ConnectCfg object. The constructor fills each field from
 * connectCfg, then from the selected client, then from the Settings defaults. btnOk_Click checks
 * the codes and the port, and sets DialogResult to OK only when every check passes. Each failed
 * check shows a message and leaves the dialog open.
 */
namespace DLM600
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO.Ports;
	using System.Resources;
	
	public class connectDlg : System.Windows.Forms.Form
	{
		protected Clients.ClientVals selectedClient;
		protected Misc.ConnectCfg connectCfg;
		protected ResourceManager rm;

		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox combConnection;
		private System.Windows.Forms.Label lbVerbinding;
		private System.Windows.Forms.Label lbComPort;
		private System.Windows.Forms.ComboBox combComport;
		private System.Windows.Forms.Label lbTelNbr;
		private System.Windows.Forms.TextBox tbTelNbr;
		private System.Windows.Forms.Label lbInstallerCode;
		private System.Windows.Forms.Label lbDownloadcode;
        private System.Windows.Forms.MaskedTextBox mbInstallerCode;
        private System.Windows.Forms.MaskedTextBox mbDownloadCode;
        /// <summary>
        /// Required code length, compared in btnOk_Click against the trimmed text of both code
        /// boxes.
        /// </summary>
        private int iCodeLen;

		Misc.Settings cfg;
		private System.ComponentModel.Container components;

		#region(construc)
		/// <summary>
		/// Each field takes the connectCfg value when it is non-blank, else the client value, else
		/// the cfg default. The port default is direct or modem, chosen by the client's call
		/// method. The phone number is set twice, and the second, untrimmed step decides the
		/// result. When both sources are blank, the phone box is left empty.
		/// </summary>
		public connectDlg(Misc.Settings myCfg, int iNbrDigits, Clients.ClientVals thisSelectedClient, Misc.ConnectCfg myConnectCfg, ResourceManager myRm)
		{
			InitializeComponent();
		    this.iCodeLen = iNbrDigits;

			this.cfg = myCfg;
			this.connectCfg = myConnectCfg;
			this.selectedClient = thisSelectedClient;
			this.rm = myRm;

		    // A digit count of 4 gives four-digit masks, and any other value gives six. The '0'
		    // mask character accepts only a digit.
		    if (iNbrDigits == 4) 
            {
                //gedwongen aanpassen
		        mbDownloadCode.Mask = "0000";
                mbInstallerCode.Mask = "0000";
		    }
		    else
		    {
                mbDownloadCode.Mask = "000000";
                mbInstallerCode.Mask = "000000";
		    }

			// ComPorts selecteren
			combComport.Items.AddRange(SerialPort.GetPortNames());

			int i;
			// Connection selecteren
			i = this.connectCfg.iConnectionType;

			// An index other than 99 in connectCfg is used directly; otherwise the client's call
			// method decides, and a client value of 99 selects nothing. Setting SelectedIndex
			// raises combConnection_SelectedIndexChanged, which writes a default port. The port
			// step further down must therefore run after this one to take precedence.
			if ( i != 99 )
				combConnection.SelectedIndex = i;
			else
				{
					if ( selectedClient.iClientCallMethod != 99)
					{
						// The connection list holds two entries, so call method 2 is shown as
						// index 1. This changes the client object itself, not only the displayed
						// index.
						if (selectedClient.iClientCallMethod == 2)		// IP
							selectedClient.iClientCallMethod = 1;

						combConnection.SelectedIndex = selectedClient.iClientCallMethod;
					}
					else
						combConnection.SelectedIndex = -1;    // niets selcteren
				}

			// Telefoon nummer
			if (connectCfg.strPhoneNbr != null )
				tbTelNbr.Text = connectCfg.strPhoneNbr.Trim();
			else if (selectedClient.strClientDeviceNbr != null )
				tbTelNbr.Text = selectedClient.strClientDeviceNbr.Trim();
				
			
			//combo text
			if ( connectCfg.strComPort != null )
				combComport.Text = connectCfg.strComPort; 
			else if ( selectedClient.iClientCallMethod == 0 )
				combComport.Text = cfg.strDefaultDirectComPort;
			else
				combComport.Text = cfg.strDefaultModemComPort;

            //installer

            if (connectCfg.strInstallerCode != null && connectCfg.strInstallerCode.Trim() != "")
				mbInstallerCode.Text = connectCfg.strInstallerCode;
			else if ( selectedClient.strClientInstallercode != null && selectedClient.strClientInstallercode.Trim() != "")
				mbInstallerCode.Text = selectedClient.strClientInstallercode;
			else
				mbInstallerCode.Text = cfg.strDefaultInstllCode;

			// download

            if (connectCfg.strDownloadCode != null && connectCfg.strDownloadCode.Trim() != "")
				mbDownloadCode.Text = connectCfg.strDownloadCode;
			else if ( selectedClient.strClientDownloadcode != null && selectedClient.strClientDownloadcode.Trim() != "")
				mbDownloadCode.Text = selectedClient.strClientDownloadcode;
			else
				mbDownloadCode.Text = cfg.strDefaultDownlCode;

			// telnbr
			if (connectCfg.strPhoneNbr != null && connectCfg.strPhoneNbr.Trim() != "")
				tbTelNbr.Text = connectCfg.strPhoneNbr;
			else if (selectedClient.strClientDeviceNbr != null && selectedClient.strClientDeviceNbr.Trim() != "" )
				tbTelNbr.Text = selectedClient.strClientDeviceNbr;
			else 
				tbTelNbr.Text = "";

		}
		#endregion
	

		/// <summary>
		/// The finally block makes sure the base form is disposed even if disposing the designer
		/// container throws.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if (components != null)
						components.Dispose();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
				base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager
				resources = new System.ComponentModel.ComponentResourceManager( 
				typeof( connectDlg));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.combConnection = new System.Windows.Forms.ComboBox();
			this.lbVerbinding = new System.Windows.Forms.Label();
			this.lbComPort = new System.Windows.Forms.Label();
			this.combComport = new System.Windows.Forms.ComboBox();
			this.lbTelNbr = new System.Windows.Forms.Label();
			this.tbTelNbr = new System.Windows.Forms.TextBox();
			this.lbInstallerCode = new System.Windows.Forms.Label();
			this.lbDownloadcode = new System.Windows.Forms.Label();
			this.mbInstallerCode = new System.Windows.Forms.MaskedTextBox();
			this.mbDownloadCode = new System.Windows.Forms.MaskedTextBox();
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
			resources.GetString("combConnection.Items1")});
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
			// lbTelNbr
			// 
			resources.ApplyResources(this.lbTelNbr, "lbTelNbr");
			this.lbTelNbr.Name = "lbTelNbr";
			// 
			// tbTelNbr
			// 
			resources.ApplyResources(this.tbTelNbr, "tbTelNbr");
			this.tbTelNbr.Name = "tbTelNbr";
			this.tbTelNbr.Validating += new System.ComponentModel.CancelEventHandler(this.tbTelNbr_Validating);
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
			// connectDlg
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.mbDownloadCode);
			this.Controls.Add(this.mbInstallerCode);
			this.Controls.Add(this.lbDownloadcode);
			this.Controls.Add(this.lbInstallerCode);
			this.Controls.Add(this.tbTelNbr);
			this.Controls.Add(this.lbTelNbr);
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
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Example: with iCodeLen 6 and a four-digit installer code, the length check fails,
		/// warning52 is shown and the method returns. With iCodeLen 4, the same failure shows
		/// warning11.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			int i;

			i = iCodeLen;
            if (mbInstallerCode.Text.Trim().Length != i)
			{
				if (i == 6) MessageBox.Show(this, rm.GetString("warning52"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				else MessageBox.Show(this, rm.GetString("warning11"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			i = iCodeLen;
            if (mbDownloadCode.Text.Trim().Length != i)
			{
				if (i == 6) MessageBox.Show(this, rm.GetString("warning52"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				else MessageBox.Show(this, rm.GetString("warning11"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
            // Writing to connectCfg starts here. A port check that fails below still leaves the
            // codes, phone number and baud rate written.
            connectCfg.strInstallerCode = mbInstallerCode.Text.Trim();
            connectCfg.strDownloadCode = mbDownloadCode.Text.Trim();

			
			connectCfg.strPhoneNbr = tbTelNbr.Text;

			// 4800 stays for the modem choice and when nothing is selected, and index 0 raises it
			// to 19200. With no selection, the type and port are left as they were and the dialog
			// still returns OK.
			connectCfg.iBaudRate = 4800;

			// controleer of de comport is geselecteerd:

			if ( combConnection.SelectedIndex == 0 )
			{
				// With no port selected, SelectedItem is null, so this call throws. The handler
				// then shows warning37 and keeps the dialog open.
				try
				{
                    combComport.SelectedItem.ToString();
				}
				catch (Exception)
				{
					MessageBox.Show(this, rm.GetString("warning37"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				connectCfg.strComPort = combComport.SelectedItem.ToString();
				connectCfg.iConnectionType = 0;
				connectCfg.iBaudRate = 19200;
			}
			else if (combConnection.SelectedIndex == 1)
			{
				try
				{
                    combComport.SelectedItem.ToString();
				}
				catch (Exception)
				{
					MessageBox.Show(this, rm.GetString("warning37"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				connectCfg.strComPort = combComport.SelectedItem.ToString();
				connectCfg.iConnectionType = 1;
			}

			this.DialogResult = DialogResult.OK;
		}


		/// <summary>
		/// Upper-casing first lets a lowercase w pass as W. The first character other than a digit,
		/// '-', '*', '#', 'W' or ',' shows warning12 and cancels validation, which keeps focus in
		/// the box. Example: "012-3w" becomes "012-3W" and passes, while "+31" fails on '+'.
		/// </summary>
		private void tbTelNbr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			tbTelNbr.Text = tbTelNbr.Text.ToUpper();

			int i;
			char[] c;
			char k;
			c = tbTelNbr.Text.ToCharArray();

			for (i = 0; i < c.Length; i++)
			{
				k = c[i];

				if (k >= '0' && k <= '9'|| k == '-' || k == '*'|| k == '#'|| k == 'W'|| k == ',')
					continue;

				MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
				return;
			}
		}

		/// <summary>
		/// Index 0 disables the phone box and loads the direct default port. Index 1 enables the
		/// phone box and loads the modem default. Either choice replaces any port already picked.
		/// </summary>
		private void combConnection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( combConnection.SelectedIndex == 0)
			{
				combComport.Text = cfg.strDefaultDirectComPort;
				tbTelNbr.Enabled = false;
				combComport.Enabled = true;
			}
			else if ( combConnection.SelectedIndex == 1)
			{
				combComport.Text = cfg.strDefaultModemComPort;
				tbTelNbr.Enabled = true;
				combComport.Enabled = true;
			} 
			else if ( combConnection.SelectedIndex == 2)
			{
				combComport.Text = cfg.strDefaultModemComPort;
				tbTelNbr.Enabled = true;
				combComport.Enabled = true;
			} 
		}

		/// <summary>
		/// The code shows in clear text only while its box has focus, and leaving the box masks it
		/// again.
		/// </summary>
		private void mbInstallerCode_Enter(object sender, System.EventArgs e)
		{
			this.mbInstallerCode.UseSystemPasswordChar = false;
		}

		private void mbInstallerCode_Leave(object sender, System.EventArgs e)
		{
			this.mbInstallerCode.UseSystemPasswordChar = true;
		}

		private void mbDownloadCode_Enter(object sender, System.EventArgs e)
		{
			this.mbDownloadCode.UseSystemPasswordChar = false;
		}

		private void mbDownloadCode_Leave(object sender, System.EventArgs e)
		{
			this.mbDownloadCode.UseSystemPasswordChar = true;
		}
	}

}
