namespace WinTerm
{
    partial class WintermDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WintermDlg));
            this.rtbTerminalWin = new System.Windows.Forms.RichTextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripCombComPort = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripBtnFont = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLBConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLBSpace1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLbUpDownloading = new System.Windows.Forms.ToolStripStatusLabel();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.fontDlg = new System.Windows.Forms.FontDialog();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.timerXModem = new System.Windows.Forms.Timer(this.components);
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbTerminalWin
            // 
            this.rtbTerminalWin.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rtbTerminalWin.BackColor = System.Drawing.Color.White;
            this.rtbTerminalWin.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.rtbTerminalWin, "rtbTerminalWin");
            this.rtbTerminalWin.Name = "rtbTerminalWin";
            this.rtbTerminalWin.ReadOnly = true;
            this.rtbTerminalWin.ShortcutsEnabled = false;
            this.rtbTerminalWin.TabStop = false;
            this.rtbTerminalWin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbTerminalWin_KeyDown);
            this.rtbTerminalWin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtbTerminalWin_MouseDown);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripCombComPort,
            this.toolStripBtnFont});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripCombComPort
            // 
            this.toolStripCombComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.toolStripCombComPort, "toolStripCombComPort");
            this.toolStripCombComPort.Name = "toolStripCombComPort";
            this.toolStripCombComPort.Sorted = true;
            this.toolStripCombComPort.SelectedIndexChanged += new System.EventHandler(this.toolStripCombComPort_SelectedIndexChanged);
            // 
            // toolStripBtnFont
            // 
            this.toolStripBtnFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripBtnFont, "toolStripBtnFont");
            this.toolStripBtnFont.Name = "toolStripBtnFont";
            this.toolStripBtnFont.Click += new System.EventHandler(this.Lettertype_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripLBConnection,
            this.toolStripLBSpace1,
            this.toolStripLbUpDownloading});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripLBConnection
            // 
            this.toolStripLBConnection.Name = "toolStripLBConnection";
            resources.ApplyResources(this.toolStripLBConnection, "toolStripLBConnection");
            // 
            // toolStripLBSpace1
            // 
            this.toolStripLBSpace1.Name = "toolStripLBSpace1";
            resources.ApplyResources(this.toolStripLBSpace1, "toolStripLBSpace1");
            // 
            // toolStripLbUpDownloading
            // 
            this.toolStripLbUpDownloading.Name = "toolStripLbUpDownloading";
            resources.ApplyResources(this.toolStripLbUpDownloading, "toolStripLbUpDownloading");
            // 
            // serialPort
            // 
            this.serialPort.BaudRate = 4800;
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // fontDlg
            // 
            this.fontDlg.FixedPitchOnly = true;
            this.fontDlg.FontMustExist = true;
            this.fontDlg.MaxSize = 12;
            this.fontDlg.ShowColor = true;
            this.fontDlg.ShowEffects = false;
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.DefaultExt = "bin";
            resources.ApplyResources(this.saveFileDlg, "saveFileDlg");
            // 
            // timerXModem
            // 
            this.timerXModem.Tick += new System.EventHandler(this.timerXModem_Tick);
            // 
            // openFileDlg
            // 
            this.openFileDlg.DefaultExt = "bin";
            resources.ApplyResources(this.openFileDlg, "openFileDlg");
            this.openFileDlg.RestoreDirectory = true;
            // 
            // WintermDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtbTerminalWin);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "WintermDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.MainDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WintermDlg_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainDlg_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox rtbTerminalWin;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox toolStripCombComPort;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.FontDialog fontDlg;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.Timer timerXModem;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLBConnection;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLBSpace1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLbUpDownloading;
        private System.Windows.Forms.ToolStripButton toolStripBtnFont;
    }
}
