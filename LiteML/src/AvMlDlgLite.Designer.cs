namespace LiteML {
    public partial class AvMlDlgLite : System.Windows.Forms.Form {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AvMlDlgLite));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.bestandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.afsluitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.instellingenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonClient = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripBttnDisconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLbClient = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusbarLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBarL1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSWversionTxt = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusVersionML = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolLbLictxt = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStriplbLicTo = new System.Windows.Forms.ToolStripStatusLabel();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printPreviewDlg = new System.Windows.Forms.PrintPreviewDialog();
            this.timer1Sec = new System.Windows.Forms.Timer(this.components);
            this.tmrIpComm = new System.Windows.Forms.Timer(this.components);
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.dataGridViewLogBoek = new System.Windows.Forms.DataGridView();
            this.dGV_log_Nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGV_log_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGV_log_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGV_log_Event = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.dataGridViewUsers = new System.Windows.Forms.NetDataGridView();
            this.dataGv_Nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGv_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGv_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelBoxColSectieA = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColSectieB = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColSectieC = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColSectieD = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColSectie5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColSectie6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColSectie7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColSectie8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.comboBoxColNivo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SelBoxColZo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColMa = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColDi = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColWoe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColDo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColVrij = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelBoxColZat = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gbTSM = new System.Windows.Forms.GroupBox();
            this.dgvTSM = new System.Windows.Forms.DataGridView();
            this.dgvColumTSMDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColumTSMActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvColumTSMDisarm = new JThomas.Controls.DataGridViewMaskedTextColumn();
            this.dgvColumTSMPreAlarm = new JThomas.Controls.DataGridViewMaskedTextColumn();
            this.dgvColumTSMArm = new JThomas.Controls.DataGridViewMaskedTextColumn();
            this.dgvColumTSMSection1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvColumTSMSection2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvColumTSMSection3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvColumTSMSection4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvColumTSMSection5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvColumTSMSection6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvColumTSMSection7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvColumTSMSection8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gbApp = new System.Windows.Forms.GroupBox();
            this.lbAppPort = new System.Windows.Forms.Label();
            this.rbAppAan = new System.Windows.Forms.RadioButton();
            this.rbAppOff = new System.Windows.Forms.RadioButton();
            this.numAppPort = new System.Windows.Forms.NumericUpDown();
            this.tbAppKey = new System.Windows.Forms.TextBox();
            this.lbAppKey = new System.Windows.Forms.Label();
            this.lbAppOnOff = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.combCloudOnOff = new System.Windows.Forms.ComboBox();
            this.lbCloudOnOff = new System.Windows.Forms.Label();
            this.lbNTPServerActive = new System.Windows.Forms.Label();
            this.combNTPActive = new System.Windows.Forms.ComboBox();
            this.combInstallerAccess = new System.Windows.Forms.ComboBox();
            this.lbInstallerAccess = new System.Windows.Forms.Label();
            this.CombZomerWinter = new System.Windows.Forms.ComboBox();
            this.combDeurbel = new System.Windows.Forms.ComboBox();
            this.lbDaylightSavings = new System.Windows.Forms.Label();
            this.combSpraak = new System.Windows.Forms.ComboBox();
            this.combVolume = new System.Windows.Forms.ComboBox();
            this.lbDeurbel = new System.Windows.Forms.Label();
            this.lbSpraak = new System.Windows.Forms.Label();
            this.lbVolume = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.combPriveAccep = new System.Windows.Forms.ComboBox();
            this.lbAcceptatie = new System.Windows.Forms.Label();
            this.lbPriveMeldingen = new System.Windows.Forms.Label();
            this.combPrive4Meldingen = new System.Windows.Forms.ComboBox();
            this.combPrive3Meldingen = new System.Windows.Forms.ComboBox();
            this.combPrive2Meldingen = new System.Windows.Forms.ComboBox();
            this.combPrive1Meldingen = new System.Windows.Forms.ComboBox();
            this.tbEmailAddr4 = new System.Windows.Forms.TextBox();
            this.tbEmailAddr3 = new System.Windows.Forms.TextBox();
            this.tbEmailAddr2 = new System.Windows.Forms.TextBox();
            this.tbEmailAddr1 = new System.Windows.Forms.TextBox();
            this.lbMailAddress = new System.Windows.Forms.Label();
            this.combPrive4CallTry = new System.Windows.Forms.ComboBox();
            this.combPrive2CallTry = new System.Windows.Forms.ComboBox();
            this.tbPrive3Tel = new System.Windows.Forms.TextBox();
            this.tbPrive1Tel = new System.Windows.Forms.TextBox();
            this.combPrive4Protocol = new System.Windows.Forms.ComboBox();
            this.combPrive2Protocol = new System.Windows.Forms.ComboBox();
            this.combPrive3Protocol = new System.Windows.Forms.ComboBox();
            this.combPrive1Protocol = new System.Windows.Forms.ComboBox();
            this.tbPrive4Tel = new System.Windows.Forms.TextBox();
            this.combPrive3CallTry = new System.Windows.Forms.ComboBox();
            this.tbPrive2Tel = new System.Windows.Forms.TextBox();
            this.lbPriveNr4 = new System.Windows.Forms.Label();
            this.combPrive1CallTry = new System.Windows.Forms.ComboBox();
            this.lbPriveNr3 = new System.Windows.Forms.Label();
            this.lbPriveNr2 = new System.Windows.Forms.Label();
            this.lbPriveNr1 = new System.Windows.Forms.Label();
            this.lbPriveCaltry = new System.Windows.Forms.Label();
            this.lbPriveTel = new System.Windows.Forms.Label();
            this.lbPriveProtocol = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.pictureBoxMains = new System.Windows.Forms.PictureBox();
            this.pictureBoxOk = new System.Windows.Forms.PictureBox();
            this.pictureBoxPhone = new System.Windows.Forms.PictureBox();
            this.pictureBoxAntenna = new System.Windows.Forms.PictureBox();
            this.pictureBoxAtRed = new System.Windows.Forms.PictureBox();
            this.pictureBoxAtGreen = new System.Windows.Forms.PictureBox();
            this.pictureBoxLockOpen = new System.Windows.Forms.PictureBox();
            this.pictureBoxHome = new System.Windows.Forms.PictureBox();
            this.pictureBoxLockClose = new System.Windows.Forms.PictureBox();
            this.pictureBoxSection8 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSection7 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSection6 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSection5 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSection4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSection3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSection2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSection1 = new System.Windows.Forms.PictureBox();
            this.btnMute = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureB1 = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this.btnPart = new System.Windows.Forms.Button();
            this.btnDisarm = new System.Windows.Forms.Button();
            this.btnArm = new System.Windows.Forms.Button();
            this.keyPad = new System.Windows.Forms.GroupBox();
            this.button7 = new System.Windows.Forms.Button();
            this.kbuttonSter = new System.Windows.Forms.Button();
            this.kbButton1 = new System.Windows.Forms.Button();
            this.kbButton0 = new System.Windows.Forms.Button();
            this.kbButton2 = new System.Windows.Forms.Button();
            this.kbuttonHekje = new System.Windows.Forms.Button();
            this.kbButton9 = new System.Windows.Forms.Button();
            this.kbButton3 = new System.Windows.Forms.Button();
            this.kbButton8 = new System.Windows.Forms.Button();
            this.kbButton4 = new System.Windows.Forms.Button();
            this.kbButton7 = new System.Windows.Forms.Button();
            this.kbButton5 = new System.Windows.Forms.Button();
            this.kbButton6 = new System.Windows.Forms.Button();
            this.tbLcd = new System.Windows.Forms.TextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.serReaderPort = new System.IO.Ports.SerialPort(this.components);
            this.mainMenuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogBoek)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.gbTSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTSM)).BeginInit();
            this.gbApp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAppPort)).BeginInit();
            this.groupBox14.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAntenna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAtRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAtGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLockOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLockClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureB1)).BeginInit();
            this.keyPad.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bestandToolStripMenuItem,
            this.toolStripMenuItem1,
            this.infoToolStripMenuItem});
            resources.ApplyResources(this.mainMenuStrip, "mainMenuStrip");
            this.mainMenuStrip.Name = "mainMenuStrip";
            // 
            // bestandToolStripMenuItem
            // 
            this.bestandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripMenuItem,
            this.toolStripSeparator3,
            this.afsluitenToolStripMenuItem});
            this.bestandToolStripMenuItem.Name = "bestandToolStripMenuItem";
            resources.ApplyResources(this.bestandToolStripMenuItem, "bestandToolStripMenuItem");
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // afsluitenToolStripMenuItem
            // 
            this.afsluitenToolStripMenuItem.Name = "afsluitenToolStripMenuItem";
            resources.ApplyResources(this.afsluitenToolStripMenuItem, "afsluitenToolStripMenuItem");
            this.afsluitenToolStripMenuItem.Click += new System.EventHandler(this.afsluitenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.instellingenToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // instellingenToolStripMenuItem
            // 
            this.instellingenToolStripMenuItem.Name = "instellingenToolStripMenuItem";
            resources.ApplyResources(this.instellingenToolStripMenuItem, "instellingenToolStripMenuItem");
            this.instellingenToolStripMenuItem.Click += new System.EventHandler(this.instellingenToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoToolStripMenuItem1});
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            resources.ApplyResources(this.infoToolStripMenuItem, "infoToolStripMenuItem");
            // 
            // infoToolStripMenuItem1
            // 
            this.infoToolStripMenuItem1.Name = "infoToolStripMenuItem1";
            resources.ApplyResources(this.infoToolStripMenuItem1, "infoToolStripMenuItem1");
            this.infoToolStripMenuItem1.Click += new System.EventHandler(this.infoToolStripMenuItem1_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripButton,
            this.toolStripSeparator6,
            this.toolStripButtonClient,
            this.toolStripSeparator1,
            this.toolStripBtnConnect,
            this.toolStripBttnDisconnect,
            this.toolStripSeparator2,
            this.toolStripBtnUpload,
            this.toolStripSeparator9});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripButtonClient
            // 
            this.toolStripButtonClient.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonClient, "toolStripButtonClient");
            this.toolStripButtonClient.Name = "toolStripButtonClient";
            this.toolStripButtonClient.Click += new System.EventHandler(this.toolStripButtonClient_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripBtnConnect
            // 
            this.toolStripBtnConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripBtnConnect, "toolStripBtnConnect");
            this.toolStripBtnConnect.Name = "toolStripBtnConnect";
            this.toolStripBtnConnect.Click += new System.EventHandler(this.toolStripBtnConnect_Click);
            // 
            // toolStripBttnDisconnect
            // 
            this.toolStripBttnDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripBttnDisconnect, "toolStripBttnDisconnect");
            this.toolStripBttnDisconnect.Name = "toolStripBttnDisconnect";
            this.toolStripBttnDisconnect.Click += new System.EventHandler(this.toolStripBttnDisconnect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripBtnUpload
            // 
            this.toolStripBtnUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripBtnUpload, "toolStripBtnUpload");
            this.toolStripBtnUpload.Name = "toolStripBtnUpload";
            this.toolStripBtnUpload.Click += new System.EventHandler(this.toolStripBtnUpload_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLbClient,
            this.statusbarLabelStatus,
            this.statusBarL1,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabelSWversionTxt,
            this.toolStripStatusVersionML,
            this.toolStripStatusLabel3,
            this.toolLbLictxt,
            this.toolStriplbLicTo});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.SizingGrip = false;
            // 
            // toolStripStatusLbClient
            // 
            this.toolStripStatusLbClient.Name = "toolStripStatusLbClient";
            resources.ApplyResources(this.toolStripStatusLbClient, "toolStripStatusLbClient");
            // 
            // statusbarLabelStatus
            // 
            this.statusbarLabelStatus.Name = "statusbarLabelStatus";
            resources.ApplyResources(this.statusbarLabelStatus, "statusbarLabelStatus");
            // 
            // statusBarL1
            // 
            this.statusBarL1.Name = "statusBarL1";
            resources.ApplyResources(this.statusBarL1, "statusBarL1");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabelSWversionTxt
            // 
            this.toolStripStatusLabelSWversionTxt.Name = "toolStripStatusLabelSWversionTxt";
            resources.ApplyResources(this.toolStripStatusLabelSWversionTxt, "toolStripStatusLabelSWversionTxt");
            // 
            // toolStripStatusVersionML
            // 
            this.toolStripStatusVersionML.Name = "toolStripStatusVersionML";
            resources.ApplyResources(this.toolStripStatusVersionML, "toolStripStatusVersionML");
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            // 
            // toolLbLictxt
            // 
            this.toolLbLictxt.Name = "toolLbLictxt";
            resources.ApplyResources(this.toolLbLictxt, "toolLbLictxt");
            // 
            // toolStriplbLicTo
            // 
            this.toolStriplbLicTo.Name = "toolStriplbLicTo";
            resources.ApplyResources(this.toolStriplbLicTo, "toolStriplbLicTo");
            // 
            // printDialog
            // 
            this.printDialog.AllowSomePages = true;
            this.printDialog.UseEXDialog = true;
            // 
            // printPreviewDlg
            // 
            resources.ApplyResources(this.printPreviewDlg, "printPreviewDlg");
            this.printPreviewDlg.Name = "printPreviewDlg";
            // 
            // timer1Sec
            // 
            this.timer1Sec.Enabled = true;
            this.timer1Sec.Interval = 1000;
            this.timer1Sec.Tick += new System.EventHandler(this.timer1Sec_Tick);
            // 
            // tmrIpComm
            // 
            this.tmrIpComm.Interval = 500;
            this.tmrIpComm.Tick += new System.EventHandler(this.tmrIpComm_Tick);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox16);
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.dataGridViewLogBoek);
            resources.ApplyResources(this.groupBox16, "groupBox16");
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.TabStop = false;
            // 
            // dataGridViewLogBoek
            // 
            this.dataGridViewLogBoek.AllowUserToAddRows = false;
            this.dataGridViewLogBoek.AllowUserToDeleteRows = false;
            this.dataGridViewLogBoek.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLogBoek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLogBoek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLogBoek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dGV_log_Nr,
            this.dGV_log_Date,
            this.dGV_log_Time,
            this.dGV_log_Event});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLogBoek.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewLogBoek, "dataGridViewLogBoek");
            this.dataGridViewLogBoek.Name = "dataGridViewLogBoek";
            this.dataGridViewLogBoek.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLogBoek.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLogBoek.RowHeadersVisible = false;
            this.dataGridViewLogBoek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dGV_log_Nr
            // 
            resources.ApplyResources(this.dGV_log_Nr, "dGV_log_Nr");
            this.dGV_log_Nr.Name = "dGV_log_Nr";
            this.dGV_log_Nr.ReadOnly = true;
            this.dGV_log_Nr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGV_log_Date
            // 
            resources.ApplyResources(this.dGV_log_Date, "dGV_log_Date");
            this.dGV_log_Date.Name = "dGV_log_Date";
            this.dGV_log_Date.ReadOnly = true;
            this.dGV_log_Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGV_log_Time
            // 
            resources.ApplyResources(this.dGV_log_Time, "dGV_log_Time");
            this.dGV_log_Time.Name = "dGV_log_Time";
            this.dGV_log_Time.ReadOnly = true;
            this.dGV_log_Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGV_log_Event
            // 
            this.dGV_log_Event.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dGV_log_Event, "dGV_log_Event");
            this.dGV_log_Event.Name = "dGV_log_Event";
            this.dGV_log_Event.ReadOnly = true;
            this.dGV_log_Event.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox7);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.dataGridViewUsers);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // dataGridViewUsers
            // 
            this.dataGridViewUsers.AllowUserToAddRows = false;
            this.dataGridViewUsers.AllowUserToDeleteRows = false;
            this.dataGridViewUsers.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewUsers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dataGridViewUsers, "dataGridViewUsers");
            this.dataGridViewUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGv_Nr,
            this.dataGv_Name,
            this.dataGv_Code,
            this.SelBoxColSectieA,
            this.SelBoxColSectieB,
            this.SelBoxColSectieC,
            this.SelBoxColSectieD,
            this.SelBoxColSectie5,
            this.SelBoxColSectie6,
            this.SelBoxColSectie7,
            this.SelBoxColSectie8,
            this.comboBoxColNivo,
            this.SelBoxColZo,
            this.SelBoxColMa,
            this.SelBoxColDi,
            this.SelBoxColWoe,
            this.SelBoxColDo,
            this.SelBoxColVrij,
            this.SelBoxColZat});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewUsers.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewUsers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewUsers.Name = "dataGridViewUsers";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewUsers.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewUsers.RowHeadersVisible = false;
            this.dataGridViewUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewUsers.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellValueChanged);
            this.dataGridViewUsers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellDoubleClick);
            this.dataGridViewUsers.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewUsers_CellValidating);
            this.dataGridViewUsers.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewUsers_CellPainting);
            this.dataGridViewUsers.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewUsers_CurrentCellDirtyStateChanged);
            this.dataGridViewUsers.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewUsers_DataError);
            this.dataGridViewUsers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewUsers_KeyDown);
            // 
            // dataGv_Nr
            // 
            resources.ApplyResources(this.dataGv_Nr, "dataGv_Nr");
            this.dataGv_Nr.MaxInputLength = 4;
            this.dataGv_Nr.Name = "dataGv_Nr";
            this.dataGv_Nr.ReadOnly = true;
            this.dataGv_Nr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGv_Nr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGv_Name
            // 
            resources.ApplyResources(this.dataGv_Name, "dataGv_Name");
            this.dataGv_Name.MaxInputLength = 16;
            this.dataGv_Name.Name = "dataGv_Name";
            this.dataGv_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGv_Code
            // 
            resources.ApplyResources(this.dataGv_Code, "dataGv_Code");
            this.dataGv_Code.MaxInputLength = 6;
            this.dataGv_Code.Name = "dataGv_Code";
            this.dataGv_Code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelBoxColSectieA
            // 
            resources.ApplyResources(this.SelBoxColSectieA, "SelBoxColSectieA");
            this.SelBoxColSectieA.Name = "SelBoxColSectieA";
            this.SelBoxColSectieA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // SelBoxColSectieB
            // 
            resources.ApplyResources(this.SelBoxColSectieB, "SelBoxColSectieB");
            this.SelBoxColSectieB.Name = "SelBoxColSectieB";
            // 
            // SelBoxColSectieC
            // 
            resources.ApplyResources(this.SelBoxColSectieC, "SelBoxColSectieC");
            this.SelBoxColSectieC.Name = "SelBoxColSectieC";
            // 
            // SelBoxColSectieD
            // 
            resources.ApplyResources(this.SelBoxColSectieD, "SelBoxColSectieD");
            this.SelBoxColSectieD.Name = "SelBoxColSectieD";
            // 
            // SelBoxColSectie5
            // 
            resources.ApplyResources(this.SelBoxColSectie5, "SelBoxColSectie5");
            this.SelBoxColSectie5.Name = "SelBoxColSectie5";
            // 
            // SelBoxColSectie6
            // 
            resources.ApplyResources(this.SelBoxColSectie6, "SelBoxColSectie6");
            this.SelBoxColSectie6.Name = "SelBoxColSectie6";
            // 
            // SelBoxColSectie7
            // 
            resources.ApplyResources(this.SelBoxColSectie7, "SelBoxColSectie7");
            this.SelBoxColSectie7.Name = "SelBoxColSectie7";
            // 
            // SelBoxColSectie8
            // 
            resources.ApplyResources(this.SelBoxColSectie8, "SelBoxColSectie8");
            this.SelBoxColSectie8.Name = "SelBoxColSectie8";
            // 
            // comboBoxColNivo
            // 
            resources.ApplyResources(this.comboBoxColNivo, "comboBoxColNivo");
            this.comboBoxColNivo.Items.AddRange(new object[] {
            "Not active",
            "1",
            "2",
            "3",
            "4",
            "5",
            "7"});
            this.comboBoxColNivo.Name = "comboBoxColNivo";
            // 
            // SelBoxColZo
            // 
            resources.ApplyResources(this.SelBoxColZo, "SelBoxColZo");
            this.SelBoxColZo.Name = "SelBoxColZo";
            // 
            // SelBoxColMa
            // 
            resources.ApplyResources(this.SelBoxColMa, "SelBoxColMa");
            this.SelBoxColMa.Name = "SelBoxColMa";
            // 
            // SelBoxColDi
            // 
            resources.ApplyResources(this.SelBoxColDi, "SelBoxColDi");
            this.SelBoxColDi.Name = "SelBoxColDi";
            // 
            // SelBoxColWoe
            // 
            resources.ApplyResources(this.SelBoxColWoe, "SelBoxColWoe");
            this.SelBoxColWoe.Name = "SelBoxColWoe";
            // 
            // SelBoxColDo
            // 
            resources.ApplyResources(this.SelBoxColDo, "SelBoxColDo");
            this.SelBoxColDo.Name = "SelBoxColDo";
            // 
            // SelBoxColVrij
            // 
            resources.ApplyResources(this.SelBoxColVrij, "SelBoxColVrij");
            this.SelBoxColVrij.Name = "SelBoxColVrij";
            // 
            // SelBoxColZat
            // 
            resources.ApplyResources(this.SelBoxColZat, "SelBoxColZat");
            this.SelBoxColZat.Name = "SelBoxColZat";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gbTSM);
            this.tabPage4.Controls.Add(this.gbApp);
            this.tabPage4.Controls.Add(this.groupBox14);
            this.tabPage4.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gbTSM
            // 
            this.gbTSM.Controls.Add(this.dgvTSM);
            resources.ApplyResources(this.gbTSM, "gbTSM");
            this.gbTSM.Name = "gbTSM";
            this.gbTSM.TabStop = false;
            // 
            // dgvTSM
            // 
            this.dgvTSM.AllowUserToAddRows = false;
            this.dgvTSM.AllowUserToDeleteRows = false;
            this.dgvTSM.AllowUserToResizeColumns = false;
            this.dgvTSM.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvTSM, "dgvTSM");
            this.dgvTSM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTSM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvColumTSMDay,
            this.dgvColumTSMActive,
            this.dgvColumTSMDisarm,
            this.dgvColumTSMPreAlarm,
            this.dgvColumTSMArm,
            this.dgvColumTSMSection1,
            this.dgvColumTSMSection2,
            this.dgvColumTSMSection3,
            this.dgvColumTSMSection4,
            this.dgvColumTSMSection5,
            this.dgvColumTSMSection6,
            this.dgvColumTSMSection7,
            this.dgvColumTSMSection8});
            this.dgvTSM.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTSM.Name = "dgvTSM";
            this.dgvTSM.RowHeadersVisible = false;
            this.dgvTSM.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvTSM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTSM.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTSM_CellValueChanged);
            this.dgvTSM.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvTSM_RowValidating);
            this.dgvTSM.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvTSM_CellValidating);
            this.dgvTSM.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvTSM_CellPainting);
            this.dgvTSM.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTSM_DataError);
            this.dgvTSM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTSM_KeyDown);
            // 
            // dgvColumTSMDay
            // 
            this.dgvColumTSMDay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dgvColumTSMDay, "dgvColumTSMDay");
            this.dgvColumTSMDay.Name = "dgvColumTSMDay";
            this.dgvColumTSMDay.ReadOnly = true;
            this.dgvColumTSMDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dgvColumTSMActive
            // 
            resources.ApplyResources(this.dgvColumTSMActive, "dgvColumTSMActive");
            this.dgvColumTSMActive.Name = "dgvColumTSMActive";
            // 
            // dgvColumTSMDisarm
            // 
            resources.ApplyResources(this.dgvColumTSMDisarm, "dgvColumTSMDisarm");
            this.dgvColumTSMDisarm.Mask = "00:00";
            this.dgvColumTSMDisarm.Name = "dgvColumTSMDisarm";
            this.dgvColumTSMDisarm.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColumTSMDisarm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvColumTSMPreAlarm
            // 
            resources.ApplyResources(this.dgvColumTSMPreAlarm, "dgvColumTSMPreAlarm");
            this.dgvColumTSMPreAlarm.Mask = "00:00";
            this.dgvColumTSMPreAlarm.Name = "dgvColumTSMPreAlarm";
            this.dgvColumTSMPreAlarm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvColumTSMArm
            // 
            resources.ApplyResources(this.dgvColumTSMArm, "dgvColumTSMArm");
            this.dgvColumTSMArm.Mask = "00:00";
            this.dgvColumTSMArm.Name = "dgvColumTSMArm";
            this.dgvColumTSMArm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvColumTSMSection1
            // 
            resources.ApplyResources(this.dgvColumTSMSection1, "dgvColumTSMSection1");
            this.dgvColumTSMSection1.Name = "dgvColumTSMSection1";
            // 
            // dgvColumTSMSection2
            // 
            resources.ApplyResources(this.dgvColumTSMSection2, "dgvColumTSMSection2");
            this.dgvColumTSMSection2.Name = "dgvColumTSMSection2";
            // 
            // dgvColumTSMSection3
            // 
            resources.ApplyResources(this.dgvColumTSMSection3, "dgvColumTSMSection3");
            this.dgvColumTSMSection3.Name = "dgvColumTSMSection3";
            // 
            // dgvColumTSMSection4
            // 
            resources.ApplyResources(this.dgvColumTSMSection4, "dgvColumTSMSection4");
            this.dgvColumTSMSection4.Name = "dgvColumTSMSection4";
            // 
            // dgvColumTSMSection5
            // 
            resources.ApplyResources(this.dgvColumTSMSection5, "dgvColumTSMSection5");
            this.dgvColumTSMSection5.Name = "dgvColumTSMSection5";
            // 
            // dgvColumTSMSection6
            // 
            resources.ApplyResources(this.dgvColumTSMSection6, "dgvColumTSMSection6");
            this.dgvColumTSMSection6.Name = "dgvColumTSMSection6";
            // 
            // dgvColumTSMSection7
            // 
            resources.ApplyResources(this.dgvColumTSMSection7, "dgvColumTSMSection7");
            this.dgvColumTSMSection7.Name = "dgvColumTSMSection7";
            // 
            // dgvColumTSMSection8
            // 
            resources.ApplyResources(this.dgvColumTSMSection8, "dgvColumTSMSection8");
            this.dgvColumTSMSection8.Name = "dgvColumTSMSection8";
            // 
            // gbApp
            // 
            this.gbApp.Controls.Add(this.lbAppPort);
            this.gbApp.Controls.Add(this.rbAppAan);
            this.gbApp.Controls.Add(this.rbAppOff);
            this.gbApp.Controls.Add(this.numAppPort);
            this.gbApp.Controls.Add(this.tbAppKey);
            this.gbApp.Controls.Add(this.lbAppKey);
            this.gbApp.Controls.Add(this.lbAppOnOff);
            resources.ApplyResources(this.gbApp, "gbApp");
            this.gbApp.Name = "gbApp";
            this.gbApp.TabStop = false;
            // 
            // lbAppPort
            // 
            resources.ApplyResources(this.lbAppPort, "lbAppPort");
            this.lbAppPort.Name = "lbAppPort";
            // 
            // rbAppAan
            // 
            resources.ApplyResources(this.rbAppAan, "rbAppAan");
            this.rbAppAan.Name = "rbAppAan";
            this.rbAppAan.TabStop = true;
            this.rbAppAan.UseVisualStyleBackColor = true;
            this.rbAppAan.CheckedChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // rbAppOff
            // 
            resources.ApplyResources(this.rbAppOff, "rbAppOff");
            this.rbAppOff.Name = "rbAppOff";
            this.rbAppOff.TabStop = true;
            this.rbAppOff.UseVisualStyleBackColor = true;
            this.rbAppOff.CheckedChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // numAppPort
            // 
            resources.ApplyResources(this.numAppPort, "numAppPort");
            this.numAppPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numAppPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAppPort.Name = "numAppPort";
            this.numAppPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAppPort.ValueChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // tbAppKey
            // 
            resources.ApplyResources(this.tbAppKey, "tbAppKey");
            this.tbAppKey.Name = "tbAppKey";
            this.tbAppKey.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // lbAppKey
            // 
            resources.ApplyResources(this.lbAppKey, "lbAppKey");
            this.lbAppKey.Name = "lbAppKey";
            // 
            // lbAppOnOff
            // 
            resources.ApplyResources(this.lbAppOnOff, "lbAppOnOff");
            this.lbAppOnOff.Name = "lbAppOnOff";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.combCloudOnOff);
            this.groupBox14.Controls.Add(this.lbCloudOnOff);
            this.groupBox14.Controls.Add(this.lbNTPServerActive);
            this.groupBox14.Controls.Add(this.combNTPActive);
            this.groupBox14.Controls.Add(this.combInstallerAccess);
            this.groupBox14.Controls.Add(this.lbInstallerAccess);
            this.groupBox14.Controls.Add(this.CombZomerWinter);
            this.groupBox14.Controls.Add(this.combDeurbel);
            this.groupBox14.Controls.Add(this.lbDaylightSavings);
            this.groupBox14.Controls.Add(this.combSpraak);
            this.groupBox14.Controls.Add(this.combVolume);
            this.groupBox14.Controls.Add(this.lbDeurbel);
            this.groupBox14.Controls.Add(this.lbSpraak);
            this.groupBox14.Controls.Add(this.lbVolume);
            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;
            // 
            // combCloudOnOff
            // 
            this.combCloudOnOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combCloudOnOff.FormattingEnabled = true;
            this.combCloudOnOff.Items.AddRange(new object[] {
            resources.GetString("combCloudOnOff.Items"),
            resources.GetString("combCloudOnOff.Items1")});
            resources.ApplyResources(this.combCloudOnOff, "combCloudOnOff");
            this.combCloudOnOff.Name = "combCloudOnOff";
            this.combCloudOnOff.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // lbCloudOnOff
            // 
            resources.ApplyResources(this.lbCloudOnOff, "lbCloudOnOff");
            this.lbCloudOnOff.Name = "lbCloudOnOff";
            // 
            // lbNTPServerActive
            // 
            resources.ApplyResources(this.lbNTPServerActive, "lbNTPServerActive");
            this.lbNTPServerActive.Name = "lbNTPServerActive";
            // 
            // combNTPActive
            // 
            this.combNTPActive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combNTPActive.FormattingEnabled = true;
            this.combNTPActive.Items.AddRange(new object[] {
            resources.GetString("combNTPActive.Items"),
            resources.GetString("combNTPActive.Items1")});
            resources.ApplyResources(this.combNTPActive, "combNTPActive");
            this.combNTPActive.Name = "combNTPActive";
            this.combNTPActive.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // combInstallerAccess
            // 
            this.combInstallerAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combInstallerAccess.FormattingEnabled = true;
            this.combInstallerAccess.Items.AddRange(new object[] {
            resources.GetString("combInstallerAccess.Items"),
            resources.GetString("combInstallerAccess.Items1")});
            resources.ApplyResources(this.combInstallerAccess, "combInstallerAccess");
            this.combInstallerAccess.Name = "combInstallerAccess";
            this.combInstallerAccess.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // lbInstallerAccess
            // 
            resources.ApplyResources(this.lbInstallerAccess, "lbInstallerAccess");
            this.lbInstallerAccess.Name = "lbInstallerAccess";
            // 
            // CombZomerWinter
            // 
            this.CombZomerWinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CombZomerWinter.FormattingEnabled = true;
            this.CombZomerWinter.Items.AddRange(new object[] {
            resources.GetString("CombZomerWinter.Items"),
            resources.GetString("CombZomerWinter.Items1")});
            resources.ApplyResources(this.CombZomerWinter, "CombZomerWinter");
            this.CombZomerWinter.Name = "CombZomerWinter";
            this.CombZomerWinter.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // combDeurbel
            // 
            this.combDeurbel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combDeurbel.FormattingEnabled = true;
            this.combDeurbel.Items.AddRange(new object[] {
            resources.GetString("combDeurbel.Items"),
            resources.GetString("combDeurbel.Items1")});
            resources.ApplyResources(this.combDeurbel, "combDeurbel");
            this.combDeurbel.Name = "combDeurbel";
            this.combDeurbel.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // lbDaylightSavings
            // 
            resources.ApplyResources(this.lbDaylightSavings, "lbDaylightSavings");
            this.lbDaylightSavings.Name = "lbDaylightSavings";
            // 
            // combSpraak
            // 
            this.combSpraak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combSpraak.FormattingEnabled = true;
            this.combSpraak.Items.AddRange(new object[] {
            resources.GetString("combSpraak.Items"),
            resources.GetString("combSpraak.Items1")});
            resources.ApplyResources(this.combSpraak, "combSpraak");
            this.combSpraak.Name = "combSpraak";
            this.combSpraak.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // combVolume
            // 
            this.combVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combVolume.FormattingEnabled = true;
            this.combVolume.Items.AddRange(new object[] {
            resources.GetString("combVolume.Items"),
            resources.GetString("combVolume.Items1"),
            resources.GetString("combVolume.Items2")});
            resources.ApplyResources(this.combVolume, "combVolume");
            this.combVolume.Name = "combVolume";
            this.combVolume.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // lbDeurbel
            // 
            resources.ApplyResources(this.lbDeurbel, "lbDeurbel");
            this.lbDeurbel.Name = "lbDeurbel";
            // 
            // lbSpraak
            // 
            resources.ApplyResources(this.lbSpraak, "lbSpraak");
            this.lbSpraak.Name = "lbSpraak";
            // 
            // lbVolume
            // 
            resources.ApplyResources(this.lbVolume, "lbVolume");
            this.lbVolume.Name = "lbVolume";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.combPriveAccep);
            this.groupBox2.Controls.Add(this.lbAcceptatie);
            this.groupBox2.Controls.Add(this.lbPriveMeldingen);
            this.groupBox2.Controls.Add(this.combPrive4Meldingen);
            this.groupBox2.Controls.Add(this.combPrive3Meldingen);
            this.groupBox2.Controls.Add(this.combPrive2Meldingen);
            this.groupBox2.Controls.Add(this.combPrive1Meldingen);
            this.groupBox2.Controls.Add(this.tbEmailAddr4);
            this.groupBox2.Controls.Add(this.tbEmailAddr3);
            this.groupBox2.Controls.Add(this.tbEmailAddr2);
            this.groupBox2.Controls.Add(this.tbEmailAddr1);
            this.groupBox2.Controls.Add(this.lbMailAddress);
            this.groupBox2.Controls.Add(this.combPrive4CallTry);
            this.groupBox2.Controls.Add(this.combPrive2CallTry);
            this.groupBox2.Controls.Add(this.tbPrive3Tel);
            this.groupBox2.Controls.Add(this.tbPrive1Tel);
            this.groupBox2.Controls.Add(this.combPrive4Protocol);
            this.groupBox2.Controls.Add(this.combPrive2Protocol);
            this.groupBox2.Controls.Add(this.combPrive3Protocol);
            this.groupBox2.Controls.Add(this.combPrive1Protocol);
            this.groupBox2.Controls.Add(this.tbPrive4Tel);
            this.groupBox2.Controls.Add(this.combPrive3CallTry);
            this.groupBox2.Controls.Add(this.tbPrive2Tel);
            this.groupBox2.Controls.Add(this.lbPriveNr4);
            this.groupBox2.Controls.Add(this.combPrive1CallTry);
            this.groupBox2.Controls.Add(this.lbPriveNr3);
            this.groupBox2.Controls.Add(this.lbPriveNr2);
            this.groupBox2.Controls.Add(this.lbPriveNr1);
            this.groupBox2.Controls.Add(this.lbPriveCaltry);
            this.groupBox2.Controls.Add(this.lbPriveTel);
            this.groupBox2.Controls.Add(this.lbPriveProtocol);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // combPriveAccep
            // 
            this.combPriveAccep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPriveAccep.FormattingEnabled = true;
            this.combPriveAccep.Items.AddRange(new object[] {
            resources.GetString("combPriveAccep.Items"),
            resources.GetString("combPriveAccep.Items1")});
            resources.ApplyResources(this.combPriveAccep, "combPriveAccep");
            this.combPriveAccep.Name = "combPriveAccep";
            this.combPriveAccep.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // lbAcceptatie
            // 
            resources.ApplyResources(this.lbAcceptatie, "lbAcceptatie");
            this.lbAcceptatie.Name = "lbAcceptatie";
            // 
            // lbPriveMeldingen
            // 
            resources.ApplyResources(this.lbPriveMeldingen, "lbPriveMeldingen");
            this.lbPriveMeldingen.Name = "lbPriveMeldingen";
            // 
            // combPrive4Meldingen
            // 
            this.combPrive4Meldingen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPrive4Meldingen.FormattingEnabled = true;
            this.combPrive4Meldingen.Items.AddRange(new object[] {
            resources.GetString("combPrive4Meldingen.Items"),
            resources.GetString("combPrive4Meldingen.Items1"),
            resources.GetString("combPrive4Meldingen.Items2"),
            resources.GetString("combPrive4Meldingen.Items3"),
            resources.GetString("combPrive4Meldingen.Items4"),
            resources.GetString("combPrive4Meldingen.Items5"),
            resources.GetString("combPrive4Meldingen.Items6")});
            resources.ApplyResources(this.combPrive4Meldingen, "combPrive4Meldingen");
            this.combPrive4Meldingen.Name = "combPrive4Meldingen";
            this.combPrive4Meldingen.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // combPrive3Meldingen
            // 
            this.combPrive3Meldingen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPrive3Meldingen.FormattingEnabled = true;
            this.combPrive3Meldingen.Items.AddRange(new object[] {
            resources.GetString("combPrive3Meldingen.Items"),
            resources.GetString("combPrive3Meldingen.Items1"),
            resources.GetString("combPrive3Meldingen.Items2"),
            resources.GetString("combPrive3Meldingen.Items3"),
            resources.GetString("combPrive3Meldingen.Items4"),
            resources.GetString("combPrive3Meldingen.Items5"),
            resources.GetString("combPrive3Meldingen.Items6")});
            resources.ApplyResources(this.combPrive3Meldingen, "combPrive3Meldingen");
            this.combPrive3Meldingen.Name = "combPrive3Meldingen";
            this.combPrive3Meldingen.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // combPrive2Meldingen
            // 
            this.combPrive2Meldingen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPrive2Meldingen.FormattingEnabled = true;
            this.combPrive2Meldingen.Items.AddRange(new object[] {
            resources.GetString("combPrive2Meldingen.Items"),
            resources.GetString("combPrive2Meldingen.Items1"),
            resources.GetString("combPrive2Meldingen.Items2"),
            resources.GetString("combPrive2Meldingen.Items3"),
            resources.GetString("combPrive2Meldingen.Items4"),
            resources.GetString("combPrive2Meldingen.Items5"),
            resources.GetString("combPrive2Meldingen.Items6")});
            resources.ApplyResources(this.combPrive2Meldingen, "combPrive2Meldingen");
            this.combPrive2Meldingen.Name = "combPrive2Meldingen";
            this.combPrive2Meldingen.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // combPrive1Meldingen
            // 
            this.combPrive1Meldingen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPrive1Meldingen.FormattingEnabled = true;
            this.combPrive1Meldingen.Items.AddRange(new object[] {
            resources.GetString("combPrive1Meldingen.Items"),
            resources.GetString("combPrive1Meldingen.Items1"),
            resources.GetString("combPrive1Meldingen.Items2"),
            resources.GetString("combPrive1Meldingen.Items3"),
            resources.GetString("combPrive1Meldingen.Items4"),
            resources.GetString("combPrive1Meldingen.Items5"),
            resources.GetString("combPrive1Meldingen.Items6")});
            resources.ApplyResources(this.combPrive1Meldingen, "combPrive1Meldingen");
            this.combPrive1Meldingen.Name = "combPrive1Meldingen";
            this.combPrive1Meldingen.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // tbEmailAddr4
            // 
            resources.ApplyResources(this.tbEmailAddr4, "tbEmailAddr4");
            this.tbEmailAddr4.Name = "tbEmailAddr4";
            this.tbEmailAddr4.TextChanged += new System.EventHandler(this.input_TextChanged);
            this.tbEmailAddr4.Validating += new System.ComponentModel.CancelEventHandler(this.tbEmailAddr1_Validating);
            // 
            // tbEmailAddr3
            // 
            resources.ApplyResources(this.tbEmailAddr3, "tbEmailAddr3");
            this.tbEmailAddr3.Name = "tbEmailAddr3";
            this.tbEmailAddr3.TextChanged += new System.EventHandler(this.input_TextChanged);
            this.tbEmailAddr3.Validating += new System.ComponentModel.CancelEventHandler(this.tbEmailAddr1_Validating);
            // 
            // tbEmailAddr2
            // 
            resources.ApplyResources(this.tbEmailAddr2, "tbEmailAddr2");
            this.tbEmailAddr2.Name = "tbEmailAddr2";
            this.tbEmailAddr2.TextChanged += new System.EventHandler(this.input_TextChanged);
            this.tbEmailAddr2.Validating += new System.ComponentModel.CancelEventHandler(this.tbEmailAddr1_Validating);
            // 
            // tbEmailAddr1
            // 
            resources.ApplyResources(this.tbEmailAddr1, "tbEmailAddr1");
            this.tbEmailAddr1.Name = "tbEmailAddr1";
            this.tbEmailAddr1.TextChanged += new System.EventHandler(this.input_TextChanged);
            this.tbEmailAddr1.Validating += new System.ComponentModel.CancelEventHandler(this.tbEmailAddr1_Validating);
            // 
            // lbMailAddress
            // 
            resources.ApplyResources(this.lbMailAddress, "lbMailAddress");
            this.lbMailAddress.Name = "lbMailAddress";
            // 
            // combPrive4CallTry
            // 
            this.combPrive4CallTry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPrive4CallTry.FormattingEnabled = true;
            this.combPrive4CallTry.Items.AddRange(new object[] {
            resources.GetString("combPrive4CallTry.Items"),
            resources.GetString("combPrive4CallTry.Items1"),
            resources.GetString("combPrive4CallTry.Items2"),
            resources.GetString("combPrive4CallTry.Items3"),
            resources.GetString("combPrive4CallTry.Items4"),
            resources.GetString("combPrive4CallTry.Items5"),
            resources.GetString("combPrive4CallTry.Items6"),
            resources.GetString("combPrive4CallTry.Items7"),
            resources.GetString("combPrive4CallTry.Items8"),
            resources.GetString("combPrive4CallTry.Items9")});
            resources.ApplyResources(this.combPrive4CallTry, "combPrive4CallTry");
            this.combPrive4CallTry.Name = "combPrive4CallTry";
            this.combPrive4CallTry.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // combPrive2CallTry
            // 
            this.combPrive2CallTry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPrive2CallTry.FormattingEnabled = true;
            this.combPrive2CallTry.Items.AddRange(new object[] {
            resources.GetString("combPrive2CallTry.Items"),
            resources.GetString("combPrive2CallTry.Items1"),
            resources.GetString("combPrive2CallTry.Items2"),
            resources.GetString("combPrive2CallTry.Items3"),
            resources.GetString("combPrive2CallTry.Items4"),
            resources.GetString("combPrive2CallTry.Items5"),
            resources.GetString("combPrive2CallTry.Items6"),
            resources.GetString("combPrive2CallTry.Items7"),
            resources.GetString("combPrive2CallTry.Items8"),
            resources.GetString("combPrive2CallTry.Items9")});
            resources.ApplyResources(this.combPrive2CallTry, "combPrive2CallTry");
            this.combPrive2CallTry.Name = "combPrive2CallTry";
            this.combPrive2CallTry.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // tbPrive3Tel
            // 
            this.tbPrive3Tel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbPrive3Tel, "tbPrive3Tel");
            this.tbPrive3Tel.Name = "tbPrive3Tel";
            this.tbPrive3Tel.Tag = "";
            this.tbPrive3Tel.TextChanged += new System.EventHandler(this.tbPrive3Tel_TextChanged);
            this.tbPrive3Tel.Validating += new System.ComponentModel.CancelEventHandler(this.tbPrive3Tel_Validating);
            // 
            // tbPrive1Tel
            // 
            this.tbPrive1Tel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbPrive1Tel, "tbPrive1Tel");
            this.tbPrive1Tel.Name = "tbPrive1Tel";
            this.tbPrive1Tel.Tag = "";
            this.tbPrive1Tel.TextChanged += new System.EventHandler(this.tbPrive1Tel_TextChanged);
            this.tbPrive1Tel.Validating += new System.ComponentModel.CancelEventHandler(this.tbPrive1Tel_Validating);
            // 
            // combPrive4Protocol
            // 
            this.combPrive4Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPrive4Protocol.FormattingEnabled = true;
            this.combPrive4Protocol.Items.AddRange(new object[] {
            resources.GetString("combPrive4Protocol.Items"),
            resources.GetString("combPrive4Protocol.Items1"),
            resources.GetString("combPrive4Protocol.Items2"),
            resources.GetString("combPrive4Protocol.Items3")});
            resources.ApplyResources(this.combPrive4Protocol, "combPrive4Protocol");
            this.combPrive4Protocol.Name = "combPrive4Protocol";
            this.combPrive4Protocol.SelectedIndexChanged += new System.EventHandler(this.combPrive4Protocol_SelectedIndexChanged);
            this.combPrive4Protocol.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // combPrive2Protocol
            // 
            this.combPrive2Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPrive2Protocol.FormattingEnabled = true;
            this.combPrive2Protocol.Items.AddRange(new object[] {
            resources.GetString("combPrive2Protocol.Items"),
            resources.GetString("combPrive2Protocol.Items1"),
            resources.GetString("combPrive2Protocol.Items2"),
            resources.GetString("combPrive2Protocol.Items3")});
            resources.ApplyResources(this.combPrive2Protocol, "combPrive2Protocol");
            this.combPrive2Protocol.Name = "combPrive2Protocol";
            this.combPrive2Protocol.SelectedIndexChanged += new System.EventHandler(this.combPrive2Protocol_SelectedIndexChanged);
            this.combPrive2Protocol.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // combPrive3Protocol
            // 
            this.combPrive3Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPrive3Protocol.FormattingEnabled = true;
            this.combPrive3Protocol.Items.AddRange(new object[] {
            resources.GetString("combPrive3Protocol.Items"),
            resources.GetString("combPrive3Protocol.Items1"),
            resources.GetString("combPrive3Protocol.Items2"),
            resources.GetString("combPrive3Protocol.Items3")});
            resources.ApplyResources(this.combPrive3Protocol, "combPrive3Protocol");
            this.combPrive3Protocol.Name = "combPrive3Protocol";
            this.combPrive3Protocol.SelectedIndexChanged += new System.EventHandler(this.combPrive3Protocol_SelectedIndexChanged);
            this.combPrive3Protocol.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // combPrive1Protocol
            // 
            this.combPrive1Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPrive1Protocol.FormattingEnabled = true;
            this.combPrive1Protocol.Items.AddRange(new object[] {
            resources.GetString("combPrive1Protocol.Items"),
            resources.GetString("combPrive1Protocol.Items1"),
            resources.GetString("combPrive1Protocol.Items2"),
            resources.GetString("combPrive1Protocol.Items3")});
            resources.ApplyResources(this.combPrive1Protocol, "combPrive1Protocol");
            this.combPrive1Protocol.Name = "combPrive1Protocol";
            this.combPrive1Protocol.SelectedIndexChanged += new System.EventHandler(this.combPrive1Protocol_SelectedIndexChanged);
            this.combPrive1Protocol.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // tbPrive4Tel
            // 
            this.tbPrive4Tel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbPrive4Tel, "tbPrive4Tel");
            this.tbPrive4Tel.Name = "tbPrive4Tel";
            this.tbPrive4Tel.TextChanged += new System.EventHandler(this.tbPrive4Tel_TextChanged);
            this.tbPrive4Tel.Validating += new System.ComponentModel.CancelEventHandler(this.tbPrive4Tel_Validating);
            // 
            // combPrive3CallTry
            // 
            this.combPrive3CallTry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPrive3CallTry.FormattingEnabled = true;
            this.combPrive3CallTry.Items.AddRange(new object[] {
            resources.GetString("combPrive3CallTry.Items"),
            resources.GetString("combPrive3CallTry.Items1"),
            resources.GetString("combPrive3CallTry.Items2"),
            resources.GetString("combPrive3CallTry.Items3"),
            resources.GetString("combPrive3CallTry.Items4"),
            resources.GetString("combPrive3CallTry.Items5"),
            resources.GetString("combPrive3CallTry.Items6"),
            resources.GetString("combPrive3CallTry.Items7"),
            resources.GetString("combPrive3CallTry.Items8"),
            resources.GetString("combPrive3CallTry.Items9")});
            resources.ApplyResources(this.combPrive3CallTry, "combPrive3CallTry");
            this.combPrive3CallTry.Name = "combPrive3CallTry";
            this.combPrive3CallTry.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // tbPrive2Tel
            // 
            this.tbPrive2Tel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbPrive2Tel, "tbPrive2Tel");
            this.tbPrive2Tel.Name = "tbPrive2Tel";
            this.tbPrive2Tel.TextChanged += new System.EventHandler(this.tbPrive2Tel_TextChanged);
            this.tbPrive2Tel.Validating += new System.ComponentModel.CancelEventHandler(this.tbPrive2Tel_Validating);
            // 
            // lbPriveNr4
            // 
            resources.ApplyResources(this.lbPriveNr4, "lbPriveNr4");
            this.lbPriveNr4.Name = "lbPriveNr4";
            // 
            // combPrive1CallTry
            // 
            this.combPrive1CallTry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combPrive1CallTry.FormattingEnabled = true;
            this.combPrive1CallTry.Items.AddRange(new object[] {
            resources.GetString("combPrive1CallTry.Items"),
            resources.GetString("combPrive1CallTry.Items1"),
            resources.GetString("combPrive1CallTry.Items2"),
            resources.GetString("combPrive1CallTry.Items3"),
            resources.GetString("combPrive1CallTry.Items4"),
            resources.GetString("combPrive1CallTry.Items5"),
            resources.GetString("combPrive1CallTry.Items6"),
            resources.GetString("combPrive1CallTry.Items7"),
            resources.GetString("combPrive1CallTry.Items8"),
            resources.GetString("combPrive1CallTry.Items9")});
            resources.ApplyResources(this.combPrive1CallTry, "combPrive1CallTry");
            this.combPrive1CallTry.Name = "combPrive1CallTry";
            this.combPrive1CallTry.TextChanged += new System.EventHandler(this.input_TextChanged);
            // 
            // lbPriveNr3
            // 
            resources.ApplyResources(this.lbPriveNr3, "lbPriveNr3");
            this.lbPriveNr3.Name = "lbPriveNr3";
            // 
            // lbPriveNr2
            // 
            resources.ApplyResources(this.lbPriveNr2, "lbPriveNr2");
            this.lbPriveNr2.Name = "lbPriveNr2";
            // 
            // lbPriveNr1
            // 
            resources.ApplyResources(this.lbPriveNr1, "lbPriveNr1");
            this.lbPriveNr1.Name = "lbPriveNr1";
            // 
            // lbPriveCaltry
            // 
            resources.ApplyResources(this.lbPriveCaltry, "lbPriveCaltry");
            this.lbPriveCaltry.Name = "lbPriveCaltry";
            // 
            // lbPriveTel
            // 
            resources.ApplyResources(this.lbPriveTel, "lbPriveTel");
            this.lbPriveTel.Name = "lbPriveTel";
            // 
            // lbPriveProtocol
            // 
            resources.ApplyResources(this.lbPriveProtocol, "lbPriveProtocol");
            this.lbPriveProtocol.Name = "lbPriveProtocol";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pictureBoxInfo);
            this.tabPage1.Controls.Add(this.pictureBoxMains);
            this.tabPage1.Controls.Add(this.pictureBoxOk);
            this.tabPage1.Controls.Add(this.pictureBoxPhone);
            this.tabPage1.Controls.Add(this.pictureBoxAntenna);
            this.tabPage1.Controls.Add(this.pictureBoxAtRed);
            this.tabPage1.Controls.Add(this.pictureBoxAtGreen);
            this.tabPage1.Controls.Add(this.pictureBoxLockOpen);
            this.tabPage1.Controls.Add(this.pictureBoxHome);
            this.tabPage1.Controls.Add(this.pictureBoxLockClose);
            this.tabPage1.Controls.Add(this.pictureBoxSection8);
            this.tabPage1.Controls.Add(this.pictureBoxSection7);
            this.tabPage1.Controls.Add(this.pictureBoxSection6);
            this.tabPage1.Controls.Add(this.pictureBoxSection5);
            this.tabPage1.Controls.Add(this.pictureBoxSection4);
            this.tabPage1.Controls.Add(this.pictureBoxSection3);
            this.tabPage1.Controls.Add(this.pictureBoxSection2);
            this.tabPage1.Controls.Add(this.pictureBoxSection1);
            this.tabPage1.Controls.Add(this.btnMute);
            this.tabPage1.Controls.Add(this.pictureBox4);
            this.tabPage1.Controls.Add(this.pictureBox3);
            this.tabPage1.Controls.Add(this.pictureBox2);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.pictureB1);
            this.tabPage1.Controls.Add(this.btnOk);
            this.tabPage1.Controls.Add(this.btnInfo);
            this.tabPage1.Controls.Add(this.btnPart);
            this.tabPage1.Controls.Add(this.btnDisarm);
            this.tabPage1.Controls.Add(this.btnArm);
            this.tabPage1.Controls.Add(this.keyPad);
            this.tabPage1.Controls.Add(this.tbLcd);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pictureBoxInfo
            // 
            resources.ApplyResources(this.pictureBoxInfo, "pictureBoxInfo");
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.TabStop = false;
            // 
            // pictureBoxMains
            // 
            resources.ApplyResources(this.pictureBoxMains, "pictureBoxMains");
            this.pictureBoxMains.Name = "pictureBoxMains";
            this.pictureBoxMains.TabStop = false;
            // 
            // pictureBoxOk
            // 
            resources.ApplyResources(this.pictureBoxOk, "pictureBoxOk");
            this.pictureBoxOk.Name = "pictureBoxOk";
            this.pictureBoxOk.TabStop = false;
            // 
            // pictureBoxPhone
            // 
            resources.ApplyResources(this.pictureBoxPhone, "pictureBoxPhone");
            this.pictureBoxPhone.Name = "pictureBoxPhone";
            this.pictureBoxPhone.TabStop = false;
            // 
            // pictureBoxAntenna
            // 
            resources.ApplyResources(this.pictureBoxAntenna, "pictureBoxAntenna");
            this.pictureBoxAntenna.Name = "pictureBoxAntenna";
            this.pictureBoxAntenna.TabStop = false;
            // 
            // pictureBoxAtRed
            // 
            resources.ApplyResources(this.pictureBoxAtRed, "pictureBoxAtRed");
            this.pictureBoxAtRed.Name = "pictureBoxAtRed";
            this.pictureBoxAtRed.TabStop = false;
            // 
            // pictureBoxAtGreen
            // 
            resources.ApplyResources(this.pictureBoxAtGreen, "pictureBoxAtGreen");
            this.pictureBoxAtGreen.Name = "pictureBoxAtGreen";
            this.pictureBoxAtGreen.TabStop = false;
            // 
            // pictureBoxLockOpen
            // 
            resources.ApplyResources(this.pictureBoxLockOpen, "pictureBoxLockOpen");
            this.pictureBoxLockOpen.Name = "pictureBoxLockOpen";
            this.pictureBoxLockOpen.TabStop = false;
            // 
            // pictureBoxHome
            // 
            resources.ApplyResources(this.pictureBoxHome, "pictureBoxHome");
            this.pictureBoxHome.Name = "pictureBoxHome";
            this.pictureBoxHome.TabStop = false;
            // 
            // pictureBoxLockClose
            // 
            resources.ApplyResources(this.pictureBoxLockClose, "pictureBoxLockClose");
            this.pictureBoxLockClose.Name = "pictureBoxLockClose";
            this.pictureBoxLockClose.TabStop = false;
            // 
            // pictureBoxSection8
            // 
            resources.ApplyResources(this.pictureBoxSection8, "pictureBoxSection8");
            this.pictureBoxSection8.Name = "pictureBoxSection8";
            this.pictureBoxSection8.TabStop = false;
            // 
            // pictureBoxSection7
            // 
            resources.ApplyResources(this.pictureBoxSection7, "pictureBoxSection7");
            this.pictureBoxSection7.Name = "pictureBoxSection7";
            this.pictureBoxSection7.TabStop = false;
            // 
            // pictureBoxSection6
            // 
            resources.ApplyResources(this.pictureBoxSection6, "pictureBoxSection6");
            this.pictureBoxSection6.Name = "pictureBoxSection6";
            this.pictureBoxSection6.TabStop = false;
            // 
            // pictureBoxSection5
            // 
            resources.ApplyResources(this.pictureBoxSection5, "pictureBoxSection5");
            this.pictureBoxSection5.Name = "pictureBoxSection5";
            this.pictureBoxSection5.TabStop = false;
            // 
            // pictureBoxSection4
            // 
            resources.ApplyResources(this.pictureBoxSection4, "pictureBoxSection4");
            this.pictureBoxSection4.Name = "pictureBoxSection4";
            this.pictureBoxSection4.TabStop = false;
            // 
            // pictureBoxSection3
            // 
            resources.ApplyResources(this.pictureBoxSection3, "pictureBoxSection3");
            this.pictureBoxSection3.Name = "pictureBoxSection3";
            this.pictureBoxSection3.TabStop = false;
            // 
            // pictureBoxSection2
            // 
            resources.ApplyResources(this.pictureBoxSection2, "pictureBoxSection2");
            this.pictureBoxSection2.Name = "pictureBoxSection2";
            this.pictureBoxSection2.TabStop = false;
            // 
            // pictureBoxSection1
            // 
            resources.ApplyResources(this.pictureBoxSection1, "pictureBoxSection1");
            this.pictureBoxSection1.Name = "pictureBoxSection1";
            this.pictureBoxSection1.TabStop = false;
            // 
            // btnMute
            // 
            resources.ApplyResources(this.btnMute, "btnMute");
            this.btnMute.Name = "btnMute";
            this.btnMute.UseVisualStyleBackColor = true;
            this.btnMute.Click += new System.EventHandler(this.btnMute_Click);
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.btnPart_Click);
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.btnDisarm_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.btnArm_Click);
            // 
            // pictureB1
            // 
            resources.ApplyResources(this.pictureB1, "pictureB1");
            this.pictureB1.Name = "pictureB1";
            this.pictureB1.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.btnInfo, "btnInfo");
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // btnPart
            // 
            this.btnPart.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.btnPart, "btnPart");
            this.btnPart.Name = "btnPart";
            this.btnPart.UseVisualStyleBackColor = false;
            this.btnPart.Click += new System.EventHandler(this.btnPart_Click);
            this.btnPart.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AvMlDlgLite_KeyUp);
            this.btnPart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AvMlDlgLite_KeyDown);
            // 
            // btnDisarm
            // 
            this.btnDisarm.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.btnDisarm, "btnDisarm");
            this.btnDisarm.Name = "btnDisarm";
            this.btnDisarm.UseVisualStyleBackColor = false;
            this.btnDisarm.Click += new System.EventHandler(this.btnDisarm_Click);
            // 
            // btnArm
            // 
            this.btnArm.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.btnArm, "btnArm");
            this.btnArm.Name = "btnArm";
            this.btnArm.UseVisualStyleBackColor = false;
            this.btnArm.Click += new System.EventHandler(this.btnArm_Click);
            // 
            // keyPad
            // 
            this.keyPad.Controls.Add(this.button7);
            this.keyPad.Controls.Add(this.kbuttonSter);
            this.keyPad.Controls.Add(this.kbButton1);
            this.keyPad.Controls.Add(this.kbButton0);
            this.keyPad.Controls.Add(this.kbButton2);
            this.keyPad.Controls.Add(this.kbuttonHekje);
            this.keyPad.Controls.Add(this.kbButton9);
            this.keyPad.Controls.Add(this.kbButton3);
            this.keyPad.Controls.Add(this.kbButton8);
            this.keyPad.Controls.Add(this.kbButton4);
            this.keyPad.Controls.Add(this.kbButton7);
            this.keyPad.Controls.Add(this.kbButton5);
            this.keyPad.Controls.Add(this.kbButton6);
            resources.ApplyResources(this.keyPad, "keyPad");
            this.keyPad.Name = "keyPad";
            this.keyPad.TabStop = false;
            // 
            // button7
            // 
            resources.ApplyResources(this.button7, "button7");
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // kbuttonSter
            // 
            this.kbuttonSter.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.kbuttonSter, "kbuttonSter");
            this.kbuttonSter.Name = "kbuttonSter";
            this.kbuttonSter.UseVisualStyleBackColor = false;
            this.kbuttonSter.Click += new System.EventHandler(this.kbuttonSter_Click);
            // 
            // kbButton1
            // 
            this.kbButton1.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.kbButton1, "kbButton1");
            this.kbButton1.Name = "kbButton1";
            this.kbButton1.UseVisualStyleBackColor = false;
            this.kbButton1.Click += new System.EventHandler(this.kbButton1_Click);
            // 
            // kbButton0
            // 
            this.kbButton0.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.kbButton0, "kbButton0");
            this.kbButton0.Name = "kbButton0";
            this.kbButton0.UseVisualStyleBackColor = false;
            this.kbButton0.Click += new System.EventHandler(this.kbButton0_Click);
            // 
            // kbButton2
            // 
            this.kbButton2.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.kbButton2, "kbButton2");
            this.kbButton2.Name = "kbButton2";
            this.kbButton2.UseVisualStyleBackColor = false;
            this.kbButton2.Click += new System.EventHandler(this.kbButton2_Click);
            // 
            // kbuttonHekje
            // 
            this.kbuttonHekje.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.kbuttonHekje, "kbuttonHekje");
            this.kbuttonHekje.Name = "kbuttonHekje";
            this.kbuttonHekje.UseVisualStyleBackColor = false;
            this.kbuttonHekje.Click += new System.EventHandler(this.kbuttonHekje_Click);
            // 
            // kbButton9
            // 
            this.kbButton9.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.kbButton9, "kbButton9");
            this.kbButton9.Name = "kbButton9";
            this.kbButton9.UseVisualStyleBackColor = false;
            this.kbButton9.Click += new System.EventHandler(this.kbButton9_Click);
            // 
            // kbButton3
            // 
            this.kbButton3.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.kbButton3, "kbButton3");
            this.kbButton3.Name = "kbButton3";
            this.kbButton3.UseVisualStyleBackColor = false;
            this.kbButton3.Click += new System.EventHandler(this.kbButton3_Click);
            // 
            // kbButton8
            // 
            this.kbButton8.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.kbButton8, "kbButton8");
            this.kbButton8.Name = "kbButton8";
            this.kbButton8.UseVisualStyleBackColor = false;
            this.kbButton8.Click += new System.EventHandler(this.kbButton8_Click);
            // 
            // kbButton4
            // 
            this.kbButton4.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.kbButton4, "kbButton4");
            this.kbButton4.Name = "kbButton4";
            this.kbButton4.UseVisualStyleBackColor = false;
            this.kbButton4.Click += new System.EventHandler(this.kbButton4_Click);
            // 
            // kbButton7
            // 
            this.kbButton7.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.kbButton7, "kbButton7");
            this.kbButton7.Name = "kbButton7";
            this.kbButton7.UseVisualStyleBackColor = false;
            this.kbButton7.Click += new System.EventHandler(this.kbButton7_Click);
            // 
            // kbButton5
            // 
            this.kbButton5.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.kbButton5, "kbButton5");
            this.kbButton5.Name = "kbButton5";
            this.kbButton5.UseVisualStyleBackColor = false;
            this.kbButton5.Click += new System.EventHandler(this.kbButton5_Click);
            // 
            // kbButton6
            // 
            this.kbButton6.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.kbButton6, "kbButton6");
            this.kbButton6.Name = "kbButton6";
            this.kbButton6.UseVisualStyleBackColor = false;
            this.kbButton6.Click += new System.EventHandler(this.kbButton6_Click);
            // 
            // tbLcd
            // 
            this.tbLcd.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbLcd.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbLcd.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbLcd, "tbLcd");
            this.tbLcd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbLcd.Name = "tbLcd";
            this.tbLcd.ReadOnly = true;
            this.tbLcd.TabStop = false;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage8);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
            // 
            // serReaderPort
            // 
            this.serReaderPort.ReadTimeout = 100;
            this.serReaderPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serReaderPort_DataReceived);
            // 
            // AvMlDlgLite
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.KeyPreview = true;
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "AvMlDlgLite";
            this.Load += new System.EventHandler(this.AvMlDlgLite_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AvMlDlgLite_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AvMlDlgLite_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AvMlDlgLite_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AvMlDlgLite_KeyDown);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogBoek)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.gbTSM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTSM)).EndInit();
            this.gbApp.ResumeLayout(false);
            this.gbApp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAppPort)).EndInit();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAntenna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAtRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAtGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLockOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLockClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureB1)).EndInit();
            this.keyPad.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
