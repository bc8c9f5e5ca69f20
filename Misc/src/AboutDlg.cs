/*
 * Shows the version and licensee passed to its constructor, under fixed prefixes, in a
 * fixed-border dialog; its one OK button is both accept and cancel button, so Enter and Escape
 * both close it with OK.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Misc
{
    /// <summary>
    /// The About box of the programmers: the program's version and who it is licensed to.
    /// </summary>
    public class AboutDlg : Form
    {
        private Label lbVersion;
        private Label lbLicName;
        private Button btnOk;

        public AboutDlg(ResourceManager thisRm, Settings myCfg, string strLicName, string strVersion)
        {
            InitializeComponent();
            lbVersion.Text = "Version " + strVersion;
            lbLicName.Text = "Licensed to: " + strLicName;
        }

        private void InitializeComponent()
        {
            this.lbVersion = new Label();
            this.lbLicName = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            this.lbVersion.Location = new Point(12, 15);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new Size(300, 20);
            this.lbLicName.Location = new Point(12, 40);
            this.lbLicName.Name = "lbLicName";
            this.lbLicName.Size = new Size(300, 20);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(237, 70);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "OK";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(324, 105);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbLicName);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDlg";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
