/*
 * Builds a fixed-size tool window, centered on its parent, whose two labels show the caller's
 * text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Misc
{
    /// <summary>
    /// A modal message with a title and two lines and no buttons: the caller closes it from code
    /// (when the awaited card has been read).
    /// </summary>
    public class InfoDlg : Form
    {
        private Label lbLine1;
        private Label lbLine2;

        public InfoDlg(string strTitle, string strLine1, string strLine2)
        {
            // This must run first: the labels stay null until it creates them, so setting their
            // text earlier would throw.
            InitializeComponent();
            this.Text = strTitle;
            lbLine1.Text = strLine1;
            lbLine2.Text = strLine2;
        }

        private void InitializeComponent()
        {
            this.lbLine1 = new Label();
            this.lbLine2 = new Label();
            this.SuspendLayout();
            this.lbLine1.Location = new Point(12, 15);
            this.lbLine1.Name = "lbLine1";
            this.lbLine1.Size = new Size(300, 20);
            this.lbLine2.Location = new Point(12, 40);
            this.lbLine2.Name = "lbLine2";
            this.lbLine2.Size = new Size(300, 20);
            this.ClientSize = new Size(324, 72);
            this.Controls.Add(this.lbLine1);
            this.Controls.Add(this.lbLine2);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoDlg";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
