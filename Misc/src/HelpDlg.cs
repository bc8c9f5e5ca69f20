/*
 * Tool window that shows a help page in an embedded browser; the constructor navigates to the
 * given page after the designer setup, so that page replaces the default Url set there.
 */
using System.Windows.Forms;

namespace Misc
{
    public class HelpDlg : Form
    {
        public HelpDlg(string strPage)
        {
            InitializeComponent();
            webBrowser1.Navigate(strPage);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpDlg));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Url = new System.Uri("http://www.vendor.example", System.UriKind.Absolute);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "HelpDlg";
            this.ResumeLayout(false);
        }

        private WebBrowser webBrowser1;
        private System.ComponentModel.Container components;
    }
}
