/*
 * Asks for a hidden numeric code of four or six digits: the constructor stores the digit count,
 * the Load handler turns it into an input mask, and OK copies the typed text into strPntrCode and
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Misc
{
    public class GetMasterCodeDlg : Form
    {
        public GetMasterCodeDlg( int iNbrDigits)
        {
            iCodeSize = iNbrDigits;
            InitializeComponent();
            this.ActiveControl = this.mbtMastercode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetMasterCodeDlg));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.mbtMastercode = new System.Windows.Forms.MaskedTextBox();
            this.lbMastercode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.mbtMastercode, "mbtMastercode");
            this.mbtMastercode.Name = "mbtMastercode";
            this.mbtMastercode.UseSystemPasswordChar = true;
            resources.ApplyResources(this.lbMastercode, "lbMastercode");
            this.lbMastercode.Name = "lbMastercode";
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.lbMastercode);
            this.Controls.Add(this.mbtMastercode);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetMasterCodeDlg";
            this.Load += new System.EventHandler(this.GetMasterCodeDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            strPntrCode = mbtMastercode.Text;
            this.Close();
        }

        private void GetMasterCodeDlg_Load(object sender, EventArgs e)
        {
            // Exactly 4 gives a four-digit mask; any other count, such as 6 or 0, gives six.
            if (iCodeSize == 4)
            {
                mbtMastercode.Mask = "0000";
            }
            else
            {
                mbtMastercode.Mask = "000000";
            }
        }
        private Button btnOk;
        private Button btnCancel;
        private MaskedTextBox mbtMastercode;
        private Label lbMastercode;
        private int iCodeSize;
        /// <summary>
        /// Stays null if the dialog closes through Cancel or Escape.
        /// </summary>
        public string strPntrCode;
        private System.ComponentModel.Container components;
    }
}
