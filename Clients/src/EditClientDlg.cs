/*
 * Modal form that edits one client record: the constructor copies the fields of a ClientVals into
 * the controls, and the OK handler checks them and writes them back, closing with DialogResult.OK
 * only when every check passes. The device-type list drives the rest of the form. Each change
 * rebuilds the connection list from a saved copy of its five original entries, sets four- or
 * six-digit masks on the two codes, and enables either the download code or the IP key. An
 * iLiteMode of 1 locks the installer code and connection choice, cuts the device list to two
 * entries and maps them back to stored types 2 and 4. Blank optional fields are saved as a single
 * space, which the trimming on load turns back into an empty box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;
using Misc;

namespace Clients
{
	public class EditClientDlg : Form
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelContact;
		private System.Windows.Forms.Label labelAdress;
		private System.Windows.Forms.Label labelZipCode;
		private System.Windows.Forms.Label labelPlace;
		private System.Windows.Forms.Label labelTelephoneNbr;
		private System.Windows.Forms.Label labelFilename;
		private System.Windows.Forms.Label labelDeviceNbr;
		private System.Windows.Forms.Label labelInstallerCode;
		private System.Windows.Forms.Label labelDownloadcode;
		private System.Windows.Forms.Label labelRemarks;
		private System.Windows.Forms.Label labelConnection;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.TextBox textBoxContact;
		private System.Windows.Forms.TextBox textBoxAddress;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxZipcode;
		private System.Windows.Forms.TextBox textBoxCity;
		private System.Windows.Forms.TextBox textBoxPhoneNbr;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.TextBox textBoxFilename;
		private System.Windows.Forms.TextBox textBoxDeviceNbr;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxInstallerCode;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxDownloadcode;
		private System.Windows.Forms.ComboBox comboBoxConnection;
		private System.Windows.Forms.TextBox textBoxComment;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label lbTypeDeveice;
		private System.Windows.Forms.ComboBox combDeveiceType;
		private System.Windows.Forms.Label lbIpAddress;
		private System.Windows.Forms.Label lbRemortePortIPClient;
		private System.Windows.Forms.MaskedTextBox mtbRemPortNbr;
		private System.Windows.Forms.Button btnBrowse;
		/// <summary>
		/// Record being edited: the constructor reads from it, and buttonOk_Click writes into it
		/// one field at a time.
		/// </summary>
		private ClientVals editClientVals;
		/// <summary>
		/// Supplies the warning texts shown by buttonOk_Click and by the device number check.
		/// </summary>
		private System.Resources.ResourceManager rm;
		/// <summary>
		/// Source of the default installer and download codes, used when the record holds an empty
		/// code.
		/// </summary>
		private Settings cfg;
		/// <summary>
		/// Copy of the connection entries loaded by InitializeComponent.
		/// combDeveiceType_SelectedIndexChanged rebuilds comboBoxConnection from it by index 0 to
		/// 4, so it must hold five entries.
		/// </summary>
		private string[] strArrConnTypes;
		/// <summary>
		/// Compared with 1 in the device-type handler and with 0 in buttonOk_Click, so other values
		/// get full-mode lists but optional codes.
		/// </summary>
		private int iLiteVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbIpKey;
		private System.Windows.Forms.TextBox tbIPAddress;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Fills the controls in a fixed order. The device type is chosen before the connection
		/// index, so the stored call method indexes the list that type builds. That index must be
		/// below the list's count: below 3 for types 0, 1, 3 and 4, and below 2 for type 5. The
		/// codes are filled after the masks are set.
		/// </summary>
		public EditClientDlg(Settings myCfg, ClientVals thisEditClient, System.Resources.ResourceManager thisRm, int iLiteMode)
		{
			InitializeComponent();
			editClientVals = thisEditClient;
			comboBoxConnection.SelectedIndex = 0;
			this.rm = thisRm;
			this.cfg = myCfg;
			this.textBoxName.Text = editClientVals.strClientName.Trim();
			this.textBoxContact.Text = editClientVals.strClientContact.Trim();
			this.textBoxAddress.Text = editClientVals.strClientAdres.Trim();
			this.maskedTextBoxZipcode.Text = editClientVals.strClientZipcode.Trim();
			this.textBoxCity.Text = editClientVals.strClientCity.Trim();
			this.textBoxPhoneNbr.Text = editClientVals.strClientPhoneNbr.Trim();
			this.textBoxDeviceNbr.Text = editClientVals.strClientDeviceNbr.Trim();
			this.tbIPAddress.Text = editClientVals.strClientIPAddress.Trim();
			// Capture the full connection list before the device type is set: setting it fires
			// combDeveiceType_SelectedIndexChanged, which clears and rebuilds comboBoxConnection
			// from this array.
			this.strArrConnTypes = new string[this.comboBoxConnection.Items.Count];
			for (int i = 0; i < this.comboBoxConnection.Items.Count; i++)
			{
				this.strArrConnTypes[i] = this.comboBoxConnection.Items[i].ToString();
			}
			this.textBoxFilename.Text = editClientVals.strClientFilename.Trim();
			this.textBoxComment.Text = editClientVals.strClientRemark.Trim();
			// Fires combDeveiceType_SelectedIndexChanged while iLiteVersion is still 0, so the
			// full-mode branch sets the masks and connection list even when iLiteMode is 1.
			this.combDeveiceType.SelectedIndex = editClientVals.iClientDeveiceType;
			this.comboBoxConnection.SelectedIndex = editClientVals.iClientCallMethod;
			// Only an exact empty string falls back to the default. A code saved as a single space
			// loads as an empty box instead.
			if (editClientVals.strClientInstallercode == "")
			{
				this.maskedTextBoxInstallerCode.Text = cfg.strDefaultInstllCode.Trim();
			}
			else
			{
				this.maskedTextBoxInstallerCode.Text = editClientVals.strClientInstallercode.Trim();
			}
			if (editClientVals.strClientDownloadcode == "")
			{
				this.maskedTextBoxDownloadcode.Text = cfg.strDefaultDownlCode.Trim();
			}
			else
			{
				this.maskedTextBoxDownloadcode.Text = editClientVals.strClientDownloadcode.Trim();
			}
			this.mtbRemPortNbr.Text = editClientVals.strClientRemPort;
			this.tbIpKey.Text = editClientVals.strIpKey;
			iLiteVersion = iLiteMode;
			// Picks the connection by position in whatever list the device type built. With five
			// entries, index 3 is the original entry 3. With three entries built from entries 0, 3
			// and 4, index 1 is also entry 3. With the three-entry list 0, 1, 2, index 1 is entry
			// 1.
			if (iLiteMode == 1)
			{
				this.maskedTextBoxInstallerCode.Enabled = false;
				this.comboBoxConnection.Enabled = false;
				if (comboBoxConnection.Items.Count > 3)
				{
					this.comboBoxConnection.SelectedIndex = 3;
				}
				else
				{
					this.comboBoxConnection.SelectedIndex = 1;
				}
				// The four removals leave only two of the six device entries. From 0..5, removing
				// at 0 and 0 leaves 2,3,4,5, then at 1 leaves 2,4,5, then at 2 leaves 2,4. This is
				// why buttonOk_Click maps selection 0 to type 2 and 1 to type 4.
				combDeveiceType.Items.RemoveAt(0);
				combDeveiceType.Items.RemoveAt(0);
				combDeveiceType.Items.RemoveAt(1);
				combDeveiceType.Items.RemoveAt(2);
			}
		}

		/// <summary>
		/// Disposes the designer container only on explicit disposal, then lets the base form
		/// release its own resources.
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
		/// Builds the controls and takes their text, layout and list entries from the form's
		/// resources. It provides five connection entries and six device entries and wires the OK,
		/// browse, device-type, device-number and IP-key handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditClientDlg));
			this.labelName = new System.Windows.Forms.Label();
			this.labelContact = new System.Windows.Forms.Label();
			this.labelAdress = new System.Windows.Forms.Label();
			this.labelZipCode = new System.Windows.Forms.Label();
			this.labelPlace = new System.Windows.Forms.Label();
			this.labelTelephoneNbr = new System.Windows.Forms.Label();
			this.labelFilename = new System.Windows.Forms.Label();
			this.labelDeviceNbr = new System.Windows.Forms.Label();
			this.labelInstallerCode = new System.Windows.Forms.Label();
			this.labelDownloadcode = new System.Windows.Forms.Label();
			this.labelRemarks = new System.Windows.Forms.Label();
			this.labelConnection = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.textBoxContact = new System.Windows.Forms.TextBox();
			this.textBoxAddress = new System.Windows.Forms.TextBox();
			this.maskedTextBoxZipcode = new System.Windows.Forms.MaskedTextBox();
			this.textBoxCity = new System.Windows.Forms.TextBox();
			this.textBoxPhoneNbr = new System.Windows.Forms.TextBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.textBoxFilename = new System.Windows.Forms.TextBox();
			this.textBoxDeviceNbr = new System.Windows.Forms.TextBox();
			this.maskedTextBoxInstallerCode = new System.Windows.Forms.MaskedTextBox();
			this.maskedTextBoxDownloadcode = new System.Windows.Forms.MaskedTextBox();
			this.comboBoxConnection = new System.Windows.Forms.ComboBox();
			this.textBoxComment = new System.Windows.Forms.TextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.lbTypeDeveice = new System.Windows.Forms.Label();
			this.combDeveiceType = new System.Windows.Forms.ComboBox();
			this.lbIpAddress = new System.Windows.Forms.Label();
			this.lbRemortePortIPClient = new System.Windows.Forms.Label();
			this.mtbRemPortNbr = new System.Windows.Forms.MaskedTextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tbIpKey = new System.Windows.Forms.TextBox();
			this.tbIPAddress = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// labelName
			// 
			resources.ApplyResources(this.labelName, "labelName");
			this.labelName.Name = "labelName";
			// 
			// labelContact
			// 
			resources.ApplyResources(this.labelContact, "labelContact");
			this.labelContact.Name = "labelContact";
			// 
			// labelAdress
			// 
			resources.ApplyResources(this.labelAdress, "labelAdress");
			this.labelAdress.Name = "labelAdress";
			// 
			// labelZipCode
			// 
			resources.ApplyResources(this.labelZipCode, "labelZipCode");
			this.labelZipCode.Name = "labelZipCode";
			// 
			// labelPlace
			// 
			resources.ApplyResources(this.labelPlace, "labelPlace");
			this.labelPlace.Name = "labelPlace";
			// 
			// labelTelephoneNbr
			// 
			resources.ApplyResources(this.labelTelephoneNbr, "labelTelephoneNbr");
			this.labelTelephoneNbr.Name = "labelTelephoneNbr";
			// 
			// labelFilename
			// 
			resources.ApplyResources(this.labelFilename, "labelFilename");
			this.labelFilename.Name = "labelFilename";
			// 
			// labelDeviceNbr
			// 
			resources.ApplyResources(this.labelDeviceNbr, "labelDeviceNbr");
			this.labelDeviceNbr.Name = "labelDeviceNbr";
			// 
			// labelInstallerCode
			// 
			resources.ApplyResources(this.labelInstallerCode, "labelInstallerCode");
			this.labelInstallerCode.Name = "labelInstallerCode";
			// 
			// labelDownloadcode
			// 
			resources.ApplyResources(this.labelDownloadcode, "labelDownloadcode");
			this.labelDownloadcode.Name = "labelDownloadcode";
			// 
			// labelRemarks
			// 
			resources.ApplyResources(this.labelRemarks, "labelRemarks");
			this.labelRemarks.Name = "labelRemarks";
			// 
			// labelConnection
			// 
			resources.ApplyResources(this.labelConnection, "labelConnection");
			this.labelConnection.Name = "labelConnection";
			// 
			// textBoxName
			// 
			resources.ApplyResources(this.textBoxName, "textBoxName");
			this.textBoxName.Name = "textBoxName";
			// 
			// textBoxContact
			// 
			resources.ApplyResources(this.textBoxContact, "textBoxContact");
			this.textBoxContact.Name = "textBoxContact";
			// 
			// textBoxAddress
			// 
			resources.ApplyResources(this.textBoxAddress, "textBoxAddress");
			this.textBoxAddress.Name = "textBoxAddress";
			// 
			// maskedTextBoxZipcode
			// 
			resources.ApplyResources(this.maskedTextBoxZipcode, "maskedTextBoxZipcode");
			this.maskedTextBoxZipcode.Name = "maskedTextBoxZipcode";
			// 
			// textBoxCity
			// 
			resources.ApplyResources(this.textBoxCity, "textBoxCity");
			this.textBoxCity.Name = "textBoxCity";
			// 
			// textBoxPhoneNbr
			// 
			resources.ApplyResources(this.textBoxPhoneNbr, "textBoxPhoneNbr");
			this.textBoxPhoneNbr.Name = "textBoxPhoneNbr";
			// 
			// openFileDialog
			// 
			this.openFileDialog.CheckFileExists = false;
			this.openFileDialog.DefaultExt = "bin";
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// textBoxFilename
			// 
			resources.ApplyResources(this.textBoxFilename, "textBoxFilename");
			this.textBoxFilename.Name = "textBoxFilename";
			// 
			// textBoxDeviceNbr
			// 
			resources.ApplyResources(this.textBoxDeviceNbr, "textBoxDeviceNbr");
			this.textBoxDeviceNbr.Name = "textBoxDeviceNbr";
			this.textBoxDeviceNbr.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxDeviceNbr_Validating);
			// 
			// maskedTextBoxInstallerCode
			// 
			resources.ApplyResources(this.maskedTextBoxInstallerCode, "maskedTextBoxInstallerCode");
			this.maskedTextBoxInstallerCode.Name = "maskedTextBoxInstallerCode";
			this.maskedTextBoxInstallerCode.UseSystemPasswordChar = true;
			// 
			// maskedTextBoxDownloadcode
			// 
			resources.ApplyResources(this.maskedTextBoxDownloadcode, "maskedTextBoxDownloadcode");
			this.maskedTextBoxDownloadcode.Name = "maskedTextBoxDownloadcode";
			this.maskedTextBoxDownloadcode.UseSystemPasswordChar = true;
			// 
			// comboBoxConnection
			// 
			this.comboBoxConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxConnection.FormattingEnabled = true;
			this.comboBoxConnection.Items.AddRange(new object[] {
				resources.GetString("comboBoxConnection.Items"),
				resources.GetString("comboBoxConnection.Items1"),
				resources.GetString("comboBoxConnection.Items2"),
				resources.GetString("comboBoxConnection.Items3"),
				resources.GetString("comboBoxConnection.Items4")});
			resources.ApplyResources(this.comboBoxConnection, "comboBoxConnection");
			this.comboBoxConnection.Name = "comboBoxConnection";
			// 
			// textBoxComment
			// 
			this.textBoxComment.AcceptsReturn = true;
			this.textBoxComment.AcceptsTab = true;
			resources.ApplyResources(this.textBoxComment, "textBoxComment");
			this.textBoxComment.Name = "textBoxComment";
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.CausesValidation = false;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// lbTypeDeveice
			// 
			resources.ApplyResources(this.lbTypeDeveice, "lbTypeDeveice");
			this.lbTypeDeveice.Name = "lbTypeDeveice";
			// 
			// combDeveiceType
			// 
			this.combDeveiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combDeveiceType.FormattingEnabled = true;
			this.combDeveiceType.Items.AddRange(new object[] {
				resources.GetString("combDeveiceType.Items"),
				resources.GetString("combDeveiceType.Items1"),
				resources.GetString("combDeveiceType.Items2"),
				resources.GetString("combDeveiceType.Items3"),
				resources.GetString("combDeveiceType.Items4"),
				resources.GetString("combDeveiceType.Items5")});
			resources.ApplyResources(this.combDeveiceType, "combDeveiceType");
			this.combDeveiceType.Name = "combDeveiceType";
			this.combDeveiceType.SelectedIndexChanged += new System.EventHandler(this.combDeveiceType_SelectedIndexChanged);
			// 
			// lbIpAddress
			// 
			resources.ApplyResources(this.lbIpAddress, "lbIpAddress");
			this.lbIpAddress.Name = "lbIpAddress";
			// 
			// lbRemortePortIPClient
			// 
			resources.ApplyResources(this.lbRemortePortIPClient, "lbRemortePortIPClient");
			this.lbRemortePortIPClient.Name = "lbRemortePortIPClient";
			// 
			// mtbRemPortNbr
			// 
			resources.ApplyResources(this.mtbRemPortNbr, "mtbRemPortNbr");
			this.mtbRemPortNbr.Name = "mtbRemPortNbr";
			// 
			// btnBrowse
			// 
			resources.ApplyResources(this.btnBrowse, "btnBrowse");
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// tbIpKey
			// 
			resources.ApplyResources(this.tbIpKey, "tbIpKey");
			this.tbIpKey.Name = "tbIpKey";
			this.tbIpKey.UseSystemPasswordChar = true;
			this.tbIpKey.Leave += new System.EventHandler(this.tbIpKey_Leave);
			this.tbIpKey.Enter += new System.EventHandler(this.tbIpKey_Enter);
			// 
			// tbIPAddress
			// 
			resources.ApplyResources(this.tbIPAddress, "tbIPAddress");
			this.tbIPAddress.Name = "tbIPAddress";
			// 
			// EditClientDlg
			// 
			this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tbIPAddress);
			this.Controls.Add(this.tbIpKey);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.mtbRemPortNbr);
			this.Controls.Add(this.lbRemortePortIPClient);
			this.Controls.Add(this.combDeveiceType);
			this.Controls.Add(this.lbTypeDeveice);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.textBoxComment);
			this.Controls.Add(this.comboBoxConnection);
			this.Controls.Add(this.maskedTextBoxDownloadcode);
			this.Controls.Add(this.maskedTextBoxInstallerCode);
			this.Controls.Add(this.textBoxDeviceNbr);
			this.Controls.Add(this.textBoxFilename);
			this.Controls.Add(this.textBoxPhoneNbr);
			this.Controls.Add(this.textBoxCity);
			this.Controls.Add(this.maskedTextBoxZipcode);
			this.Controls.Add(this.textBoxAddress);
			this.Controls.Add(this.textBoxContact);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelConnection);
			this.Controls.Add(this.labelRemarks);
			this.Controls.Add(this.labelDownloadcode);
			this.Controls.Add(this.labelInstallerCode);
			this.Controls.Add(this.lbIpAddress);
			this.Controls.Add(this.labelDeviceNbr);
			this.Controls.Add(this.labelFilename);
			this.Controls.Add(this.labelTelephoneNbr);
			this.Controls.Add(this.labelPlace);
			this.Controls.Add(this.labelZipCode);
			this.Controls.Add(this.labelAdress);
			this.Controls.Add(this.labelContact);
			this.Controls.Add(this.labelName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditClientDlg";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Copies each field into editClientVals as it passes. When a later check fails, the fields
		/// before it have already been overwritten, and DialogResult.None keeps the form open. The
		/// required checks run in this order: name, then installer code and download code (full
		/// mode only), then file name.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			if (this.textBoxName.Text.Trim() != "")
			{
				this.editClientVals.strClientName = this.textBoxName.Text.Trim();
				if (this.textBoxContact.Text.Trim() != "")
				{
					this.editClientVals.strClientContact = this.textBoxContact.Text.Trim();
				}
				else
				{
					// A single space marks an empty optional field; the constructor's Trim turns
					// it back into an empty box.
					this.editClientVals.strClientContact = " ";
				}
				if (this.textBoxAddress.Text.Trim() != "")
				{
					this.editClientVals.strClientAdres = this.textBoxAddress.Text.Trim();
				}
				else
				{
					this.editClientVals.strClientAdres = " ";
				}
				if (this.maskedTextBoxZipcode.Text.Trim() != "")
				{
					// Zip codes are stored in upper case, for example "1234ab" becomes "1234AB".
					this.editClientVals.strClientZipcode = this.maskedTextBoxZipcode.Text.Trim().ToUpper();
				}
				else
				{
					this.editClientVals.strClientZipcode = " ";
				}
				if (this.textBoxCity.Text.Trim() != "")
				{
					this.editClientVals.strClientCity = this.textBoxCity.Text.Trim();
				}
				else
				{
					this.editClientVals.strClientCity = " ";
				}
				if (this.textBoxPhoneNbr.Text.Trim() != "")
				{
					this.editClientVals.strClientPhoneNbr = this.textBoxPhoneNbr.Text.Trim();
				}
				else
				{
					this.editClientVals.strClientPhoneNbr = " ";
				}
				if (this.tbIPAddress.Text.Trim() != "")
				{
					this.editClientVals.strClientIPAddress = this.tbIPAddress.Text.Trim();
				}
				else
				{
					this.editClientVals.strClientIPAddress = " ";
				}
				if (mtbRemPortNbr.Text.Trim() != "")
				{
					this.editClientVals.strClientRemPort = this.mtbRemPortNbr.Text.Trim();
				}
				else
				{
					this.editClientVals.strClientRemPort = " ";
				}
				if (this.textBoxDeviceNbr.Text.Trim() != "")
				{
					this.editClientVals.strClientDeviceNbr = this.textBoxDeviceNbr.Text.Trim();
				}
				else
				{
					this.editClientVals.strClientDeviceNbr = " ";
				}
				if (this.maskedTextBoxInstallerCode.Text.Trim() != "")
				{
					this.editClientVals.strClientInstallercode = this.maskedTextBoxInstallerCode.Text.Trim();
				}
				else
				{
					// In full mode the installer code is required; in other modes an empty code is
					// stored as a space.
					if (iLiteVersion == 0)
					{
						MessageBox.Show(this, rm.GetString("warningClnt17"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						// The dialog closes with OK only once every check has passed (Mono closes a
						// dialog whose OK button set the result, even when it is reset to None).
						this.DialogResult = DialogResult.None;
						return;
					}
					else
					{
						this.editClientVals.strClientInstallercode = " ";
					}
				}
				if (this.maskedTextBoxDownloadcode.Text.Trim() != "")
				{
					this.editClientVals.strClientDownloadcode = this.maskedTextBoxDownloadcode.Text.Trim();
				}
				else
				{
					if (iLiteVersion == 0)
					{
						MessageBox.Show(this, rm.GetString("warningClnt18"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.DialogResult = DialogResult.None;
						return;
					}
					else
					{
						this.editClientVals.strClientDownloadcode = " ";
					}
				}
				// Stores the index within the current, rebuilt list rather than within the
				// original five entries.
				this.editClientVals.iClientCallMethod = this.comboBoxConnection.SelectedIndex;
				// A file name is required. Remark, device type, IP key and the OK result are set
				// only past this check.
				if (textBoxFilename.Text.Trim() != "")
				{
					this.editClientVals.strClientFilename = this.textBoxFilename.Text.Trim();
					if (this.textBoxComment.Text.Trim() != "")
					{
						this.editClientVals.strClientRemark = this.textBoxComment.Text.Trim();
					}
					else
					{
						this.editClientVals.strClientRemark = " ";
					}
					// Reverses the lite list reduction: selection 0 is stored as device type 2,
					// and any other as 4.
					if (iLiteVersion == 1)
					{
						if (combDeveiceType.SelectedIndex == 0)
						{
							this.editClientVals.iClientDeveiceType = 2;
						}
						else
						{
							this.editClientVals.iClientDeveiceType = 4;
						}
					}
					else
					{
						this.editClientVals.iClientDeveiceType = this.combDeveiceType.SelectedIndex;
					}
					if (tbIpKey.Text.Trim() != "")
					{
						this.editClientVals.strIpKey = this.tbIpKey.Text.Trim();
					}
					else
					{
						this.editClientVals.strIpKey = " ";
					}
					// Setting OK on a modal form closes it with this result for the caller.
					this.DialogResult = DialogResult.OK;
				}
				else
				{
					MessageBox.Show(this, rm.GetString("warningClnt19"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					this.DialogResult = DialogResult.None;
				}
			}
			else
			{
				MessageBox.Show(this, rm.GetString("warningClnt16"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Upper-cases the device number, then accepts only digits and the characters - * # , W.
		/// For example, "12w3" becomes "12W3" and passes, while "12A" fails at 'A'. The loop stops
		/// at the first bad character, so the warning appears once.
		/// </summary>
		private void textBoxDeviceNbr_Validating(object sender, CancelEventArgs e)
		{
			this.textBoxDeviceNbr.Text = textBoxDeviceNbr.Text.ToUpper();
			char[] charArray = textBoxDeviceNbr.Text.ToCharArray();
			char ch;
			for (int i = 0; i < charArray.Length; i++)
			{
				ch = charArray[i];
				if (((ch >= '0') && (ch <= '9')) || (ch == '-') || (ch == '*') || (ch == '#') || (ch == ',') || (ch == 'W'))
				{
				}
				else
				{
					MessageBox.Show(this, rm.GetString("warningClnt12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// Cancelling keeps focus in the box. The Cancel button has CausesValidation
					// off, so it still closes the form.
					e.Cancel = true;
					break;
				}
			}
		}


		/// <summary>
		/// Runs on every device-type change, including the one set in the constructor. It rebuilds
		/// the connection list, chooses the code masks, and enables exactly one of the download
		/// code and the IP key.
		/// </summary>
		private void combDeveiceType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (iLiteVersion == 1)
			{
				// Lite indices refer to the two remaining entries. 0 is the original type 2, with
				// all five connections; 1 is type 4, with entries 0, 3 and 4, an IP key and no
				// download code.
				if (combDeveiceType.SelectedIndex == 0)
				{
					this.comboBoxConnection.Items.Clear();
					this.comboBoxConnection.Items.Add(strArrConnTypes[0]);
					this.comboBoxConnection.Items.Add(strArrConnTypes[1]);
					this.comboBoxConnection.Items.Add(strArrConnTypes[2]);
					this.comboBoxConnection.Items.Add(strArrConnTypes[3]);
					this.comboBoxConnection.Items.Add(strArrConnTypes[4]);
					this.comboBoxConnection.SelectedIndex = 3;
					tbIpKey.Enabled = false;
					maskedTextBoxDownloadcode.Enabled = true;
				}
				else
				{
					this.comboBoxConnection.Items.Clear();
					this.comboBoxConnection.Items.Add(strArrConnTypes[0]);
					this.comboBoxConnection.Items.Add(strArrConnTypes[3]);
					this.comboBoxConnection.Items.Add(strArrConnTypes[4]);
					this.comboBoxConnection.SelectedIndex = 1;
					tbIpKey.Enabled = true;
					maskedTextBoxDownloadcode.Enabled = false;
				}
			}
			else
			{
				// A code that fits the mask set here is kept, as .NET does (Mono's MaskedTextBox clears it).
				string strInstallerCode = maskedTextBoxInstallerCode.Text, strDownloadCode = maskedTextBoxDownloadcode.Text;
				// Types 0, 1 and 3 get four-digit codes and the first three connections; type 5
				// gets four digits and the first two; type 4 gets six digits, entries 0, 3 and 4
				// and the IP key; any other type gets six digits and all five.
				if ((combDeveiceType.SelectedIndex == 0) || (combDeveiceType.SelectedIndex == 1) || (combDeveiceType.SelectedIndex == 3))
				{
					maskedTextBoxDownloadcode.Mask = "0000";
					maskedTextBoxInstallerCode.Mask = "0000";
					this.comboBoxConnection.Items.Clear();
					this.comboBoxConnection.Items.Add(strArrConnTypes[0]);
					this.comboBoxConnection.Items.Add(strArrConnTypes[1]);
					this.comboBoxConnection.Items.Add(strArrConnTypes[2]);
					maskedTextBoxDownloadcode.Enabled = true;
					tbIpKey.Enabled = false;
				}
				else
				{
					if (combDeveiceType.SelectedIndex == 5)
					{
						maskedTextBoxDownloadcode.Mask = "0000";
						maskedTextBoxInstallerCode.Mask = "0000";
						this.comboBoxConnection.Items.Clear();
						this.comboBoxConnection.Items.Add(strArrConnTypes[0]);
						this.comboBoxConnection.Items.Add(strArrConnTypes[1]);
						maskedTextBoxDownloadcode.Enabled = true;
						tbIpKey.Enabled = false;
					}
					else if (combDeveiceType.SelectedIndex == 4)
					{
						maskedTextBoxInstallerCode.Mask = "000000";
						maskedTextBoxDownloadcode.Mask = "000000";
						this.comboBoxConnection.Items.Clear();
						this.comboBoxConnection.Items.Add(strArrConnTypes[0]);
						this.comboBoxConnection.Items.Add(strArrConnTypes[3]);
						this.comboBoxConnection.Items.Add(strArrConnTypes[4]);
						tbIpKey.Enabled = true;
						maskedTextBoxDownloadcode.Enabled = false;
					}
					else
					{
						maskedTextBoxInstallerCode.Mask = "000000";
						maskedTextBoxDownloadcode.Mask = "000000";
						this.comboBoxConnection.Items.Clear();
						this.comboBoxConnection.Items.Add(strArrConnTypes[0]);
						this.comboBoxConnection.Items.Add(strArrConnTypes[1]);
						this.comboBoxConnection.Items.Add(strArrConnTypes[2]);
						this.comboBoxConnection.Items.Add(strArrConnTypes[3]);
						this.comboBoxConnection.Items.Add(strArrConnTypes[4]);
						tbIpKey.Enabled = false;
						maskedTextBoxDownloadcode.Enabled = true;
					}
				}
				// Every full-mode change resets the connection to the first entry. The constructor
				// then overrides it with the stored value.
				this.comboBoxConnection.SelectedIndex = 0;
				// Restores each code only if it fits the new mask; otherwise the box is cleared.
				maskedTextBoxInstallerCode.Text = maskedTextBoxInstallerCode.MaskedTextProvider.VerifyString(strInstallerCode) ? strInstallerCode : "";
				maskedTextBoxDownloadcode.Text = maskedTextBoxDownloadcode.MaskedTextProvider.VerifyString(strDownloadCode) ? strDownloadCode : "";
			}
		}

		/// <summary>
		/// Opens the file picker in the data folder under the startup path. CheckFileExists is off,
		/// so a new name can be typed. The text box changes only when the picker returns OK.
		/// </summary>
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			openFileDialog.InitialDirectory = Application.StartupPath + "\\data\\";
			DialogResult result;
			result = openFileDialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				this.textBoxFilename.Text = openFileDialog.FileName;
			}
		}

		/// <summary>
		/// Shows the IP key as plain text while the box has focus.
		/// </summary>
		private void tbIpKey_Enter(object sender, EventArgs e)
		{
			tbIpKey.UseSystemPasswordChar = false;
		}

		/// <summary>
		/// Hides the key again with the password character once focus leaves the box.
		/// </summary>
		private void tbIpKey_Leave(object sender, EventArgs e)
		{
			tbIpKey.UseSystemPasswordChar = true;
		}
	}
}
