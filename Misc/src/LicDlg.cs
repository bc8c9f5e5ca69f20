/*
 * A modal dialog where the user picks an interface language and then does one of three things:
 * enters a name and key that must pass the shared Settings object's licence check, switches to the
 * lite mode, or starts the demo. The constructor keeps the caller's ResourceManager and Settings,
 * builds the controls and preselects the stored language. Each choice button writes the licence
 * name, key and language back into that same Settings object and sets DialogResult to OK, which
 * closes the dialog. Nothing is saved to disk here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace Misc
{
	/// <summary>
	/// Licence entry dialog.
	/// </summary>
	public partial class LicDlg : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Its Text is what checkLic receives and what gets stored as the licence key.
		/// </summary>
		private System.Windows.Forms.MaskedTextBox mtbLicKey;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Error messages are looked up here by resource key.
		/// </summary>
		private System.Resources.ResourceManager rm;
        /// <summary>
        /// Shared settings object. The click handlers write into it directly, so it changes even
        /// though the dialog itself only returns a DialogResult.
        /// </summary>
        private Settings cfg;
        private System.Windows.Forms.Button btnLiteVersion;
        /// <summary>
        /// Disabled by the constructor when the stored name is one of the demo markers.
        /// </summary>
        private System.Windows.Forms.Button btnDemo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox combLanguage;
        private System.ComponentModel.Container components = null;

		public LicDlg(ResourceManager thisRm, Settings myCfg)
		{
			// Becomes true only when every step below has finished. If InitializeComponent or the
			// language preselection throws, the finally block disposes the half-built form and the
			// exception still reaches the caller.
			bool bDispose = false;

			try
			{
				rm = thisRm;
				cfg = myCfg;
				InitializeComponent();

                // This must run after InitializeComponent, which fills the five language entries.
                // A stored index outside -1 to 4 throws here, which triggers the dispose below.
                combLanguage.SelectedIndex = cfg.iLanguange;

                // The demo choice stamps today's date into strInstDate, so disabling it for either
                // demo marker stops that date from being set again.
                if (String.Compare(myCfg.strLicName, "Demo Expired") == 0 || String.Compare(myCfg.strLicName, "Demo version") == 0) 
                {
                    btnDemo.Enabled = false; 
                }

                bDispose = true;
			}
			finally
			{
				if(!bDispose)
				{
					Dispose();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicDlg));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mtbLicKey = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnLiteVersion = new System.Windows.Forms.Button();
            this.btnDemo = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.combLanguage = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.Font = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // tbName
            // 
            this.tbName.AccessibleDescription = null;
            this.tbName.AccessibleName = null;
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.BackgroundImage = null;
            this.tbName.Font = null;
            this.tbName.Name = "tbName";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // mtbLicKey
            // 
            this.mtbLicKey.AccessibleDescription = null;
            this.mtbLicKey.AccessibleName = null;
            resources.ApplyResources(this.mtbLicKey, "mtbLicKey");
            this.mtbLicKey.BackgroundImage = null;
            this.mtbLicKey.Font = null;
            this.mtbLicKey.Name = "mtbLicKey";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // btnLiteVersion
            // 
            this.btnLiteVersion.AccessibleDescription = null;
            this.btnLiteVersion.AccessibleName = null;
            resources.ApplyResources(this.btnLiteVersion, "btnLiteVersion");
            this.btnLiteVersion.BackgroundImage = null;
            this.btnLiteVersion.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnLiteVersion.Font = null;
            this.btnLiteVersion.Name = "btnLiteVersion";
            this.btnLiteVersion.UseVisualStyleBackColor = true;
            this.btnLiteVersion.Click += new System.EventHandler(this.btnLiteVersion_Click);
            // 
            // btnDemo
            // 
            this.btnDemo.AccessibleDescription = null;
            this.btnDemo.AccessibleName = null;
            resources.ApplyResources(this.btnDemo, "btnDemo");
            this.btnDemo.BackgroundImage = null;
            this.btnDemo.Font = null;
            this.btnDemo.Name = "btnDemo";
            this.btnDemo.UseVisualStyleBackColor = true;
            this.btnDemo.Click += new System.EventHandler(this.btnDemo_Click);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // combLanguage
            // 
            this.combLanguage.AccessibleDescription = null;
            this.combLanguage.AccessibleName = null;
            resources.ApplyResources(this.combLanguage, "combLanguage");
            this.combLanguage.BackgroundImage = null;
            this.combLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combLanguage.Font = null;
            this.combLanguage.FormattingEnabled = true;
            this.combLanguage.Items.AddRange(new object[] {
            resources.GetString("combLanguage.Items"),
            resources.GetString("combLanguage.Items1"),
            resources.GetString("combLanguage.Items2"),
            resources.GetString("combLanguage.Items3"),
            resources.GetString("combLanguage.Items4")});
            this.combLanguage.Name = "combLanguage";
            // 
            // LicDlg
            // 
            this.AcceptButton = this.btnOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.combLanguage);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnDemo);
            this.Controls.Add(this.btnLiteVersion);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mtbLicKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LicDlg";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // checkLic returns 0 only for an accepted name and key. Any other value shows the
            // warning, and setting DialogResult to None keeps the dialog open for another try.
            if (cfg.checkLic(rm, tbName.Text, mtbLicKey.Text) != 0)
            {
                MessageBox.Show(this, rm.GetString("warning36"), "AlphaTool",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }

            // Settings change only after the check passes, so a refused key leaves the stored
            // licence untouched.
            cfg.strLicName = tbName.Text;
            cfg.strLicKey = mtbLicKey.Text;
            cfg.iLanguange = combLanguage.SelectedIndex;
            this.DialogResult = DialogResult.OK;
        }

        private void btnLiteVersion_Click(object sender, EventArgs e)
        {
            // The designer already gives this button DialogResult OK, so the dialog closes once
            // the handler returns. The key is cleared because no key applies to this mode.
            cfg.strLicName = "Lite version";
            cfg.strLicKey = "";
            cfg.iLanguange = combLanguage.SelectedIndex;
            this.DialogResult = DialogResult.OK;
        }

        private void btnDemo_Click(object sender, EventArgs e)
        {
            cfg.strLicName = "Demo version";
            cfg.strLicKey = "";
            // A fixed year-month-day pattern with the invariant culture gives the same text on any
            // locale.
            cfg.strInstDate = DateTime.Today.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            cfg.iLanguange = combLanguage.SelectedIndex;
            this.DialogResult = DialogResult.OK;
        }


	}


}
