/*
 * Modal dialog that collects a download code, a master code, an IP address and a remote port for a
 * connection. The constructor fills each field from the caller's CurrentConnection first and falls
 * back to the saved settings. OK checks both codes against the minimum length, pads them when the
 * maximum is six, writes the values back into that same connection object and the settings, saves,
 * and closes. The search button fills the address and port from a discovery dialog. Each code box
 * shows its digits only while it has focus.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Clients;
using IPDiscovery;

namespace LiteML
{
	/// <summary>
	/// Summary description for connectDlg.
	/// </summary>
	public class connectDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared with the caller: the dialog returns its results by writing into this object on
		/// OK, not through properties.
		/// </summary>
		private CurrentConnection		pntrCurrentConn;
		private Button btnOk;
		private Button btnCancel;
		private Label lbDownloadcode;
		private MaskedTextBox mbDownloadCode;
		private Label lbMastercode;
		private MaskedTextBox mtbMasterCode;
		private Label label1;
		private Button btnIPSearch;
		/// <summary>
		/// Minimum number of digits each code must have; iCodeMaxLen selects the mask width and the
		/// padding.
		/// </summary>
		private int iCodeLen;
		private int iCodeMaxLen;
		private Label label2;
		private NumericUpDown numRemotePort;
		private Misc.Settings cfg;
		private ResourceManager rm;
		private CheckBox cbSave;
		private TextBox tbIpAddress;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public connectDlg(int iNbrMinDigits, int iNbrMaxDigits, CurrentConnection currentConn, Misc.Settings thisCfg, ResourceManager thisRm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			cfg = thisCfg;
			rm = thisRm;
			iCodeLen = iNbrMinDigits;
			iCodeMaxLen = iNbrMaxDigits;
			pntrCurrentConn = currentConn;

			// Any maximum other than 4 gets the six-digit mask, so a maximum of 5 still allows six
			// digits.
			if (iNbrMaxDigits == 4)
			{
				this.mbDownloadCode.Mask = "0000";
				this.mtbMasterCode.Mask = "0000";
			}
			else
			{
				this.mbDownloadCode.Mask = "000000";
				this.mtbMasterCode.Mask = "000000";
			}
			
			// A value already in the connection wins. A saved code shorter than the minimum is
			// ignored, for example the empty string stored when saving was unchecked.
			if (pntrCurrentConn.strDownloadCode != null)
				this.mbDownloadCode.Text = pntrCurrentConn.strDownloadCode;
			else
			{
				if (cfg.strDownlCode.Length >= iNbrMinDigits)
					this.mbDownloadCode.Text = cfg.strDownlCode;
			}
					
			if (pntrCurrentConn.strMasterCode != null)
				this.mtbMasterCode.Text = pntrCurrentConn.strMasterCode;
			else
			{
				if (cfg.strMasterCode.Length >= iNbrMinDigits)
					this.mtbMasterCode.Text = cfg.strMasterCode;
			}


			if (pntrCurrentConn.strIPAddr != null)
			{
				this.tbIpAddress.Text = pntrCurrentConn.strIPAddr;
			}
			else
			{
				if (cfg.strSavedIpAddr != "")
					this.tbIpAddress.Text = cfg.strSavedIpAddr;
			}

			// remote port
			if (pntrCurrentConn.iRemport != 0)
			{
				// Zero means unset. If neither source has a port, the designer default of 6900
				// stays; a stored value outside 1–65535 makes NumericUpDown throw.
				this.numRemotePort.Value = pntrCurrentConn.iRemport;
			}
			else
			{
				if (cfg.iSavedRemotePort != 0)
					this.numRemotePort.Value = cfg.iSavedRemotePort;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(connectDlg));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lbDownloadcode = new System.Windows.Forms.Label();
			this.mbDownloadCode = new System.Windows.Forms.MaskedTextBox();
			this.lbMastercode = new System.Windows.Forms.Label();
			this.mtbMasterCode = new System.Windows.Forms.MaskedTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnIPSearch = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.numRemotePort = new System.Windows.Forms.NumericUpDown();
			this.cbSave = new System.Windows.Forms.CheckBox();
			this.tbIpAddress = new System.Windows.Forms.TextBox();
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
			// lbDownloadcode
			// 
			resources.ApplyResources(this.lbDownloadcode, "lbDownloadcode");
			this.lbDownloadcode.Name = "lbDownloadcode";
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
			// cbSave
			// 
			resources.ApplyResources(this.cbSave, "cbSave");
			this.cbSave.Checked = true;
			this.cbSave.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbSave.Name = "cbSave";
			this.cbSave.UseVisualStyleBackColor = true;
			// 
			// tbIpAddress
			// 
			resources.ApplyResources(this.tbIpAddress, "tbIpAddress");
			this.tbIpAddress.Name = "tbIpAddress";
			// 
			// connectDlg
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.tbIpAddress);
			this.Controls.Add(this.cbSave);
			this.Controls.Add(this.numRemotePort);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnIPSearch);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.mtbMasterCode);
			this.Controls.Add(this.lbMastercode);
			this.Controls.Add(this.mbDownloadCode);
			this.Controls.Add(this.lbDownloadcode);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "connectDlg";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.numRemotePort)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		//----------------------------------------------------
		//----------------------------------------------------
		private void btnOk_Click(object sender, EventArgs e)
		{
			// Too few digits in either code shows a stop message and leaves the dialog open. The
			// message key depends on whether the minimum is six.
			if (this.mbDownloadCode.Text.Trim().Length < iCodeLen)
			{
				if (iCodeLen == 6)
					MessageBox.Show(this, rm.GetString("warning52"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				else
					MessageBox.Show(this, rm.GetString("warning11"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			else if (this.mtbMasterCode.Text.Trim().Length < iCodeLen)
			{
				if (iCodeLen == 6)
					MessageBox.Show(this, rm.GetString("warning52"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				else
					MessageBox.Show(this, rm.GetString("warning11"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			else
			{
				// set pointer
				pntrCurrentConn.strDownloadCode = this.mbDownloadCode.Text.Trim();
				// add extra "padding" if needed
				if (iCodeMaxLen == 6)
				{
					// Both checks run in order. "1234" gets "00" to become "123400", then skips
					// the second check. "12345" gets "0" to become "123450". "123" becomes "12300"
					// and then "123000".
					if (pntrCurrentConn.strDownloadCode.Length <= 4)
						pntrCurrentConn.strDownloadCode = pntrCurrentConn.strDownloadCode + "00";
					if (pntrCurrentConn.strDownloadCode.Length <= 5)
						pntrCurrentConn.strDownloadCode = pntrCurrentConn.strDownloadCode + "0";
				}
				pntrCurrentConn.strMasterCode = this.mtbMasterCode.Text.Trim();
				// add extra "padding" if needed
				if (iCodeMaxLen == 6)
				{
					if (pntrCurrentConn.strMasterCode.Length <= 4)
						pntrCurrentConn.strMasterCode = pntrCurrentConn.strMasterCode + "00";
					if (pntrCurrentConn.strMasterCode.Length <= 5)
						pntrCurrentConn.strMasterCode = pntrCurrentConn.strMasterCode + "0";
				}
				pntrCurrentConn.strIPAddr = this.tbIpAddress.Text;
				pntrCurrentConn.iRemport = System.Convert.ToInt32(this.numRemotePort.Value);
				
				// The address and port are always remembered. The codes are stored, untrimmed and
				// unpadded, only when the box is checked; otherwise they are cleared so the next
				// dialog starts empty.
				cfg.strSavedIpAddr = this.tbIpAddress.Text;
				cfg.iSavedRemotePort = System.Convert.ToUInt16(this.numRemotePort.Value);
				if (this.cbSave.Checked == true)
				{
					cfg.strDownlCode = this.mbDownloadCode.Text;
					cfg.strMasterCode = this.mtbMasterCode.Text;
				}
				else
				{
					cfg.strDownlCode = "";
					cfg.strMasterCode = "";
				}

				// Settings are saved before closing; the OK result tells the caller to read
				// pntrCurrentConn.
				cfg.saveSettings(rm, cfg);
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		private void btnIPSearch_Click(object sender, EventArgs e)
		{
			IPDiscResult l_results = new IPDiscResult();
			// The discovery dialog fills l_results. Its values are copied only on OK, and the port
			// only when it is nonzero.
			IPDiscoveryDlg l_DiscDlg = new IPDiscoveryDlg((int)BroadcastPort.AvFind, l_results, this.cfg.iLanguange, SearchType.ML);
			if (l_DiscDlg.ShowDialog() == DialogResult.OK)
			{
				this.tbIpAddress.Text = l_results.strRemIPAdr;
				if (l_results.iFoundRemoteIPport != 0)
				{
					this.numRemotePort.Value = l_results.iFoundRemoteIPport;
				}
			}
			l_DiscDlg.Dispose();
		}
		private void mtbMasterCode_Enter(object sender, EventArgs e)
		{
			// The digits are shown in clear while editing and masked again on Leave.
			this.mtbMasterCode.UseSystemPasswordChar = false;
		}

		private void mtbMasterCode_Leave(object sender, EventArgs e)
		{
			this.mtbMasterCode.UseSystemPasswordChar = true;
		}

		private void mbDownloadCode_Enter(object sender, EventArgs e)
		{
			this.mbDownloadCode.UseSystemPasswordChar = false;
		}

		private void mbDownloadCode_Leave(object sender, EventArgs e)
		{
			this.mbDownloadCode.UseSystemPasswordChar = true;
		}
	}
}
