using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Clients;
using Misc;

namespace DLM600
{
	public partial class DLM600Dlg : System.Windows.Forms.Form, Misc.IPanelLink
	{
		private Misc.Settings cfg;
		private ResourceManager rm;
		private ResourceManager localRm;
		private ClientVals selectedClient;
		private Misc.ConnectCfg connectCfg;
		private ConnectingDlg dlgConnecting;
		private ProgressDlg progressDlg;
		private SetSerialDataDelegate myDelegateSerialData;

		private bool bConnected;
		private bool bProgChanged;
		private bool bProgLoaded;
		private bool bUpDownloading;
		private int iAlliveCnt;
		private int iChecksumFailCnt;
		private int iPrevSelectedIndex;
		private int iSerExpectedLen;
		private int iSerReceiveLen;
		private int printCount;
		private int printPageCount;
		private byte[] uchRawProgBuffer;
		private byte[] uchEditProgBuffer;
		private byte[] uchRxData;
		private byte[] uchDataPntr;
		private byte uchPacketCntr;
		private byte uchTotalPacketCntr;
		private byte uchSerRetryCntr;
		private byte uchSerStartReceived;
		private byte uchSerialCommState;
		private ushort usSerCommTmr;

		private System.ComponentModel.IContainer components;
		private System.IO.Ports.SerialPort serialPort;
		private System.Windows.Forms.Timer tmrSerComm;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDlg;

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem bestandToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nieuwToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem opslaanToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem instellingenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem afsluitenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem verbindingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem verbindenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem verbrekenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ophalenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem verzendenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sIACIDCodesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem1;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton nieuwToolStripButton;
		private System.Windows.Forms.ToolStripButton saveToolStripButton;
		private System.Windows.Forms.ToolStripButton printToolStripButton;
		private System.Windows.Forms.ToolStripButton toolStripBtnConnect;
		private System.Windows.Forms.ToolStripButton toolStripBttnDisconnect;
		private System.Windows.Forms.ToolStripButton toolStripBtnDownl;
		private System.Windows.Forms.ToolStripButton toolStripBtnUpload;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusBarL1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLbClientnaam;
		private System.Windows.Forms.ToolStripStatusLabel toolStripLbVersion;

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.TabPage tabPageStatus;
		private System.Windows.Forms.TabPage tabPageZones;
		private System.Windows.Forms.TabPage tabPageOutputs;
		private System.Windows.Forms.TabPage tabPageDailer;
		private System.Windows.Forms.TabPage tabPageSpeech;
		private System.Windows.Forms.TabPage tabPageGPRS;
		private System.Windows.Forms.TabPage tabPageLog;

		private System.Windows.Forms.MaskedTextBox mTBInstallerCode;
		private System.Windows.Forms.MaskedTextBox mtbDownloadCode;
		private System.Windows.Forms.ComboBox comboBLanguage;
		private System.Windows.Forms.ComboBox combAccu;
		private System.Windows.Forms.CheckBox cbEnaMonPower;
		private System.Windows.Forms.Label lbMainsFailTimeOut;
		private System.Windows.Forms.NumericUpDown numMainsFail;
		private System.Windows.Forms.Label lbUnitsMainsFail;
		private System.Windows.Forms.ComboBox combDailerMode;
		private System.Windows.Forms.ComboBox combRS485Bus;
		private System.Windows.Forms.ComboBox combRS485Acceptance;

		private System.Windows.Forms.Label lbStatusInput1;
		private System.Windows.Forms.Label lbStatusInput2;
		private System.Windows.Forms.Label lbStatusInput3;
		private System.Windows.Forms.Label lbStatusInput4;
		private System.Windows.Forms.Label lb230Vstatus;
		private System.Windows.Forms.Label lb230VVoltage;
		private System.Windows.Forms.Label lbAccuStatus;
		private System.Windows.Forms.Label lbAccuVoltage;
		private System.Windows.Forms.Label lbSabSw;
		private System.Windows.Forms.Label lbPstnLineStatus;
		private System.Windows.Forms.Label lbCMKdet;
		private System.Windows.Forms.Label lbGSMStatus;
		private System.Windows.Forms.Label lbGSMOperator;
		private System.Windows.Forms.Label lbGSMCSQ;
		private System.Windows.Forms.Label lbOutput1Status;
		private System.Windows.Forms.Label lbOutput2Status;
		private System.Windows.Forms.Label lbOutput3Status;
		private System.Windows.Forms.Label lbOutput4Status;
		private System.Windows.Forms.Label lbPrimaryGPRSStatus;
		private System.Windows.Forms.Label lbBackupGPRSStatus;
		private System.Windows.Forms.Label lbGPRSBufferStatus;
		private System.Windows.Forms.Label lbPSTNBufferStatus;

		private System.Windows.Forms.DataGridView dataGridViewZones;
		private System.Windows.Forms.DataGridViewComboBoxColumn dataGvInput_Type;
		private System.Windows.Forms.DataGridViewComboBoxColumn dataGvInput_Acceptance;

		private System.Windows.Forms.ComboBox combUitgang1;
		private System.Windows.Forms.ComboBox combUitgang2;
		private System.Windows.Forms.ComboBox combUitgang3;
		private System.Windows.Forms.ComboBox combUitgang4;
		private System.Windows.Forms.ComboBox combOutpTypeOC1;
		private System.Windows.Forms.ComboBox combOutpTypeOC2;
		private System.Windows.Forms.ComboBox combOutpTypeOC3;
		private System.Windows.Forms.ComboBox combOutpTypeOC4;
		private System.Windows.Forms.NumericUpDown numOC1Timer;
		private System.Windows.Forms.NumericUpDown numOC2Timer;
		private System.Windows.Forms.NumericUpDown numOC3Timer;
		private System.Windows.Forms.NumericUpDown numOC4Timer;

		private System.Windows.Forms.DataGridView dataGridViewDailer;
		private System.Windows.Forms.DataGridViewComboBoxColumn telDataView_Protocoll;
		private System.Windows.Forms.DataGridViewComboBoxColumn telDataView_Atempts;
		private System.Windows.Forms.DataGridViewComboBoxColumn telDataView_Test;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.NumericUpDown numTestInterval;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox combAnswerData;
		private System.Windows.Forms.GroupBox gboxDailerName;
		private System.Windows.Forms.TextBox tbDailerName;
		private System.Windows.Forms.Button btnRecDailerID;
		private System.Windows.Forms.GroupBox gbPrefix;
		private System.Windows.Forms.MaskedTextBox mtbPrefix1;
		private System.Windows.Forms.Label lbAnswerSpeech;
		private System.Windows.Forms.ComboBox combAnswerSpeech;

		private System.Windows.Forms.CheckBox cbSpeechInstalled;
		private System.Windows.Forms.DataGridView dvgSpeech;
		private System.Windows.Forms.DataGridViewComboBoxColumn dgv_speech_Text_Alarm;
		private System.Windows.Forms.DataGridViewComboBoxColumn dgv_speech_Text_Restore;

		private System.Windows.Forms.MaskedTextBox mtbSimPin;
		private System.Windows.Forms.ComboBox combRoming;
		private System.Windows.Forms.TextBox tbAPN;
		private System.Windows.Forms.TextBox tbGPRSUserName;
		private System.Windows.Forms.TextBox tbGPRSPassWord;
		private System.Windows.Forms.GroupBox gbGPRSDailer1;
		private System.Windows.Forms.RadioButton rbDailer1Active;
		private System.Windows.Forms.RadioButton rbDailer1Notactive;
		private System.Windows.Forms.MaskedTextBox mtbDailer1IP;
		private System.Windows.Forms.NumericUpDown numRemPortDailer1;
		private System.Windows.Forms.NumericUpDown numLocalPortDailer1;
		private System.Windows.Forms.MaskedTextBox mtbAccountNbrDailer1;
		private System.Windows.Forms.NumericUpDown numPollingDailer1;
		private System.Windows.Forms.NumericUpDown numDailer1TestReport;
		private System.Windows.Forms.TextBox tbDailer1_SiaTestRep;
		private System.Windows.Forms.TextBox tbDailer1SiaDailerRest;
		private System.Windows.Forms.NumericUpDown numDailer1FailDelay;
		private System.Windows.Forms.TextBox tbDailer1SiaDailerFail;
		private System.Windows.Forms.GroupBox gbGPRSDailer2;
		private System.Windows.Forms.RadioButton rbDailer2Active;
		private System.Windows.Forms.RadioButton rbDailer2Dubbel;
		private System.Windows.Forms.RadioButton rbDailer2Notactive;
		private System.Windows.Forms.MaskedTextBox mtbDailer2IP;
		private System.Windows.Forms.NumericUpDown numRemPortDailer2;
		private System.Windows.Forms.NumericUpDown numLocalPortDailer2;
		private System.Windows.Forms.MaskedTextBox mtbAccountNbrDailer2;
		private System.Windows.Forms.NumericUpDown numPollingDailer2;
		private System.Windows.Forms.NumericUpDown numDailer2TestReport;
		private System.Windows.Forms.TextBox tbDailer2_SiaTestRep;
		private System.Windows.Forms.TextBox tbDailer2SiaDailerRest;
		private System.Windows.Forms.NumericUpDown numDailer2FailDelay;
		private System.Windows.Forms.TextBox tbDailer2SiaDailerFail;

		private System.Windows.Forms.DataGridView dgvLog;

		/// <summary>
		/// Opened by the start for a DLM600 client: the settings, the global string table, this
		/// part's own table (DLM600.DLM600Res) and the client. No connection is chosen yet.
		/// </summary>
		public DLM600Dlg(Misc.Settings thisCfg, ResourceManager thisRm, ResourceManager thisLocalRm, ClientVals thisSelectedClient)
		{
			cfg = thisCfg;
			rm = thisRm;
			localRm = thisLocalRm;
			selectedClient = thisSelectedClient;
			InitializeComponent();
			uchRawProgBuffer = new byte[8200];
			uchEditProgBuffer = new byte[8200];
			uchRxData = new byte[1500];
			connectCfg = new Misc.ConnectCfg();
			myDelegateSerialData = new SetSerialDataDelegate(SetSerialData);
			statusBarL1.Text = rm.GetString("info6");
		}

		private void DisposeManaged()
		{
			if (components != null)
				components.Dispose();
		}

		void Misc.IPanelLink.disconnect_from_panel() { closeConnection(); }

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.serialPort = new System.IO.Ports.SerialPort(this.components);
			this.tmrSerComm = new System.Windows.Forms.Timer(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printPreviewDlg = new System.Windows.Forms.PrintPreviewDialog();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.bestandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nieuwToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.opslaanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.instellingenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.afsluitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.verbindingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.verbindenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.verbrekenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ophalenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.verzendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sIACIDCodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.infoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.nieuwToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnConnect = new System.Windows.Forms.ToolStripButton();
			this.toolStripBttnDisconnect = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnDownl = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnUpload = new System.Windows.Forms.ToolStripButton();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusBarL1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLbClientnaam = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripLbVersion = new System.Windows.Forms.ToolStripStatusLabel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.tabPageStatus = new System.Windows.Forms.TabPage();
			this.tabPageZones = new System.Windows.Forms.TabPage();
			this.tabPageOutputs = new System.Windows.Forms.TabPage();
			this.tabPageDailer = new System.Windows.Forms.TabPage();
			this.tabPageSpeech = new System.Windows.Forms.TabPage();
			this.tabPageGPRS = new System.Windows.Forms.TabPage();
			this.tabPageLog = new System.Windows.Forms.TabPage();
			this.mTBInstallerCode = new System.Windows.Forms.MaskedTextBox();
			this.mtbDownloadCode = new System.Windows.Forms.MaskedTextBox();
			this.comboBLanguage = new System.Windows.Forms.ComboBox();
			this.combAccu = new System.Windows.Forms.ComboBox();
			this.cbEnaMonPower = new System.Windows.Forms.CheckBox();
			this.lbMainsFailTimeOut = new System.Windows.Forms.Label();
			this.numMainsFail = new System.Windows.Forms.NumericUpDown();
			this.lbUnitsMainsFail = new System.Windows.Forms.Label();
			this.combDailerMode = new System.Windows.Forms.ComboBox();
			this.combRS485Bus = new System.Windows.Forms.ComboBox();
			this.combRS485Acceptance = new System.Windows.Forms.ComboBox();
			this.lbStatusInput1 = new System.Windows.Forms.Label();
			this.lbStatusInput2 = new System.Windows.Forms.Label();
			this.lbStatusInput3 = new System.Windows.Forms.Label();
			this.lbStatusInput4 = new System.Windows.Forms.Label();
			this.lb230Vstatus = new System.Windows.Forms.Label();
			this.lb230VVoltage = new System.Windows.Forms.Label();
			this.lbAccuStatus = new System.Windows.Forms.Label();
			this.lbAccuVoltage = new System.Windows.Forms.Label();
			this.lbSabSw = new System.Windows.Forms.Label();
			this.lbPstnLineStatus = new System.Windows.Forms.Label();
			this.lbCMKdet = new System.Windows.Forms.Label();
			this.lbGSMStatus = new System.Windows.Forms.Label();
			this.lbGSMOperator = new System.Windows.Forms.Label();
			this.lbGSMCSQ = new System.Windows.Forms.Label();
			this.lbOutput1Status = new System.Windows.Forms.Label();
			this.lbOutput2Status = new System.Windows.Forms.Label();
			this.lbOutput3Status = new System.Windows.Forms.Label();
			this.lbOutput4Status = new System.Windows.Forms.Label();
			this.lbPrimaryGPRSStatus = new System.Windows.Forms.Label();
			this.lbBackupGPRSStatus = new System.Windows.Forms.Label();
			this.lbGPRSBufferStatus = new System.Windows.Forms.Label();
			this.lbPSTNBufferStatus = new System.Windows.Forms.Label();
			this.dataGridViewZones = new System.Windows.Forms.NetDataGridView();
			this.dataGvInput_Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dataGvInput_Acceptance = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.combUitgang1 = new System.Windows.Forms.ComboBox();
			this.combUitgang2 = new System.Windows.Forms.ComboBox();
			this.combUitgang3 = new System.Windows.Forms.ComboBox();
			this.combUitgang4 = new System.Windows.Forms.ComboBox();
			this.combOutpTypeOC1 = new System.Windows.Forms.ComboBox();
			this.combOutpTypeOC2 = new System.Windows.Forms.ComboBox();
			this.combOutpTypeOC3 = new System.Windows.Forms.ComboBox();
			this.combOutpTypeOC4 = new System.Windows.Forms.ComboBox();
			this.numOC1Timer = new System.Windows.Forms.NumericUpDown();
			this.numOC2Timer = new System.Windows.Forms.NumericUpDown();
			this.numOC3Timer = new System.Windows.Forms.NumericUpDown();
			this.numOC4Timer = new System.Windows.Forms.NumericUpDown();
			this.dataGridViewDailer = new System.Windows.Forms.NetDataGridView();
			this.telDataView_Protocoll = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.telDataView_Atempts = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.telDataView_Test = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.numTestInterval = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.combAnswerData = new System.Windows.Forms.ComboBox();
			this.gboxDailerName = new System.Windows.Forms.GroupBox();
			this.tbDailerName = new System.Windows.Forms.TextBox();
			this.btnRecDailerID = new System.Windows.Forms.Button();
			this.gbPrefix = new System.Windows.Forms.GroupBox();
			this.mtbPrefix1 = new System.Windows.Forms.MaskedTextBox();
			this.lbAnswerSpeech = new System.Windows.Forms.Label();
			this.combAnswerSpeech = new System.Windows.Forms.ComboBox();
			this.cbSpeechInstalled = new System.Windows.Forms.CheckBox();
			this.dvgSpeech = new System.Windows.Forms.DataGridView();
			this.dgv_speech_Text_Alarm = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dgv_speech_Text_Restore = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.mtbSimPin = new System.Windows.Forms.MaskedTextBox();
			this.combRoming = new System.Windows.Forms.ComboBox();
			this.tbAPN = new System.Windows.Forms.TextBox();
			this.tbGPRSUserName = new System.Windows.Forms.TextBox();
			this.tbGPRSPassWord = new System.Windows.Forms.TextBox();
			this.gbGPRSDailer1 = new System.Windows.Forms.GroupBox();
			this.rbDailer1Active = new System.Windows.Forms.RadioButton();
			this.rbDailer1Notactive = new System.Windows.Forms.RadioButton();
			this.mtbDailer1IP = new System.Windows.Forms.MaskedTextBox();
			this.numRemPortDailer1 = new System.Windows.Forms.NumericUpDown();
			this.numLocalPortDailer1 = new System.Windows.Forms.NumericUpDown();
			this.mtbAccountNbrDailer1 = new System.Windows.Forms.MaskedTextBox();
			this.numPollingDailer1 = new System.Windows.Forms.NumericUpDown();
			this.numDailer1TestReport = new System.Windows.Forms.NumericUpDown();
			this.tbDailer1_SiaTestRep = new System.Windows.Forms.TextBox();
			this.tbDailer1SiaDailerRest = new System.Windows.Forms.TextBox();
			this.numDailer1FailDelay = new System.Windows.Forms.NumericUpDown();
			this.tbDailer1SiaDailerFail = new System.Windows.Forms.TextBox();
			this.gbGPRSDailer2 = new System.Windows.Forms.GroupBox();
			this.rbDailer2Active = new System.Windows.Forms.RadioButton();
			this.rbDailer2Dubbel = new System.Windows.Forms.RadioButton();
			this.rbDailer2Notactive = new System.Windows.Forms.RadioButton();
			this.mtbDailer2IP = new System.Windows.Forms.MaskedTextBox();
			this.numRemPortDailer2 = new System.Windows.Forms.NumericUpDown();
			this.numLocalPortDailer2 = new System.Windows.Forms.NumericUpDown();
			this.mtbAccountNbrDailer2 = new System.Windows.Forms.MaskedTextBox();
			this.numPollingDailer2 = new System.Windows.Forms.NumericUpDown();
			this.numDailer2TestReport = new System.Windows.Forms.NumericUpDown();
			this.tbDailer2_SiaTestRep = new System.Windows.Forms.TextBox();
			this.tbDailer2SiaDailerRest = new System.Windows.Forms.TextBox();
			this.numDailer2FailDelay = new System.Windows.Forms.NumericUpDown();
			this.tbDailer2SiaDailerFail = new System.Windows.Forms.TextBox();
			this.dgvLog = new System.Windows.Forms.DataGridView();
			this.SuspendLayout();
			// 
			// serialPort
			// 
			this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
			// 
			// tmrSerComm
			// 
			this.tmrSerComm.Interval = 50;
			this.tmrSerComm.Tick += new System.EventHandler(this.tmrSerComm_Tick);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "DLM600 (*.dlm)|*.dlm|*.*|*.*";
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.bestandToolStripMenuItem, this.verbindingToolStripMenuItem, this.helpToolStripMenuItem});
			this.menuStrip.Name = "menuStrip";
			this.bestandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.nieuwToolStripMenuItem, this.opslaanToolStripMenuItem, this.printToolStripMenuItem,
				this.instellingenToolStripMenuItem, this.afsluitenToolStripMenuItem});
			this.bestandToolStripMenuItem.Text = "&File";
			this.nieuwToolStripMenuItem.Text = "&New";
			this.nieuwToolStripMenuItem.Click += new System.EventHandler(this.nieuwToolStripMenuItem_Click);
			this.opslaanToolStripMenuItem.Text = "&Save";
			this.opslaanToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripButton_Click);
			this.printToolStripMenuItem.Text = "&Print";
			this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripButton_Click);
			this.instellingenToolStripMenuItem.Text = "S&ettings";
			this.instellingenToolStripMenuItem.Click += new System.EventHandler(this.instellingenToolStripMenuItem_Click);
			this.afsluitenToolStripMenuItem.Text = "E&xit";
			this.afsluitenToolStripMenuItem.Click += new System.EventHandler(this.afsluitenToolStripMenuItem_Click);
			this.verbindingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.verbindenToolStripMenuItem, this.verbrekenToolStripMenuItem, this.ophalenToolStripMenuItem, this.verzendenToolStripMenuItem});
			this.verbindingToolStripMenuItem.Text = "&Connection";
			this.verbindenToolStripMenuItem.Text = "&Connect";
			this.verbindenToolStripMenuItem.Click += new System.EventHandler(this.toolStripBtnConnect_Click);
			this.verbrekenToolStripMenuItem.Enabled = false;
			this.verbrekenToolStripMenuItem.Text = "&Disconnect";
			this.verbrekenToolStripMenuItem.Click += new System.EventHandler(this.toolStripBttnDisconnect_Click);
			this.ophalenToolStripMenuItem.Enabled = false;
			this.ophalenToolStripMenuItem.Text = "Do&wnload";
			this.ophalenToolStripMenuItem.Click += new System.EventHandler(this.toolStripBtnDownl_Click);
			this.verzendenToolStripMenuItem.Enabled = false;
			this.verzendenToolStripMenuItem.Text = "&Upload";
			this.verzendenToolStripMenuItem.Click += new System.EventHandler(this.toolStripBtnUpload_Click);
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.sIACIDCodesToolStripMenuItem, this.toolStripMenuItem5, this.infoToolStripMenuItem1});
			this.helpToolStripMenuItem.Text = "&Help";
			this.sIACIDCodesToolStripMenuItem.Text = "&SIA codes";
			this.sIACIDCodesToolStripMenuItem.Click += new System.EventHandler(this.sIACIDCodesToolStripMenuItem_Click);
			this.toolStripMenuItem5.Text = "&Contact ID codes";
			this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			this.infoToolStripMenuItem1.Text = "&About";
			this.infoToolStripMenuItem1.Click += new System.EventHandler(this.infoToolStripMenuItem1_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.nieuwToolStripButton, this.saveToolStripButton, this.printToolStripButton, this.toolStripBtnConnect,
				this.toolStripBttnDisconnect, this.toolStripBtnDownl, this.toolStripBtnUpload});
			this.toolStrip.Name = "toolStrip";
			this.nieuwToolStripButton.Text = "New";
			this.nieuwToolStripButton.Click += new System.EventHandler(this.nieuwToolStripMenuItem_Click);
			this.saveToolStripButton.Text = "Save";
			this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
			this.printToolStripButton.Text = "Print";
			this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
			this.toolStripBtnConnect.Text = "Connect";
			this.toolStripBtnConnect.Click += new System.EventHandler(this.toolStripBtnConnect_Click);
			this.toolStripBttnDisconnect.Enabled = false;
			this.toolStripBttnDisconnect.Text = "Disconnect";
			this.toolStripBttnDisconnect.Click += new System.EventHandler(this.toolStripBttnDisconnect_Click);
			this.toolStripBtnDownl.Enabled = false;
			this.toolStripBtnDownl.Text = "Download";
			this.toolStripBtnDownl.Click += new System.EventHandler(this.toolStripBtnDownl_Click);
			this.toolStripBtnUpload.Enabled = false;
			this.toolStripBtnUpload.Text = "Upload";
			this.toolStripBtnUpload.Click += new System.EventHandler(this.toolStripBtnUpload_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.statusBarL1, this.toolStripStatusLbClientnaam, this.toolStripLbVersion});
			this.statusStrip.Name = "statusStrip";
			this.statusBarL1.AutoSize = false;
			this.statusBarL1.Size = new System.Drawing.Size(200, 17);
			this.toolStripStatusLbClientnaam.AutoSize = false;
			this.toolStripStatusLbClientnaam.Size = new System.Drawing.Size(300, 17);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageGeneral);
			this.tabControl.Controls.Add(this.tabPageStatus);
			this.tabControl.Controls.Add(this.tabPageZones);
			this.tabControl.Controls.Add(this.tabPageOutputs);
			this.tabControl.Controls.Add(this.tabPageDailer);
			this.tabControl.Controls.Add(this.tabPageSpeech);
			this.tabControl.Controls.Add(this.tabPageGPRS);
			this.tabControl.Controls.Add(this.tabPageLog);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Name = "tabControl";
			this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
			this.tabPageGeneral.Text = "General";
			this.tabPageStatus.Text = "Status";
			this.tabPageZones.Text = "Zones";
			this.tabPageOutputs.Text = "Outputs";
			this.tabPageDailer.Text = "Dialler";
			this.tabPageSpeech.Text = "Speech";
			this.tabPageGPRS.Text = "GPRS";
			this.tabPageLog.Text = "Log";
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.mTBInstallerCode, this.mtbDownloadCode, this.comboBLanguage, this.combAccu, this.cbEnaMonPower,
				this.lbMainsFailTimeOut, this.numMainsFail, this.lbUnitsMainsFail, this.combDailerMode,
				this.combRS485Bus, this.combRS485Acceptance});
			this.mTBInstallerCode.Location = new System.Drawing.Point(16, 16);
			this.mTBInstallerCode.Mask = "0000";
			this.mTBInstallerCode.Size = new System.Drawing.Size(60, 20);
			this.mTBInstallerCode.TextChanged += new System.EventHandler(this.input_TextChanged);
			this.mTBInstallerCode.Validating += new System.ComponentModel.CancelEventHandler(this.mTBInstallerCode_Validating);
			this.mtbDownloadCode.Location = new System.Drawing.Point(96, 16);
			this.mtbDownloadCode.Mask = "0000";
			this.mtbDownloadCode.Size = new System.Drawing.Size(60, 20);
			this.mtbDownloadCode.TextChanged += new System.EventHandler(this.input_TextChanged);
			this.mtbDownloadCode.Validating += new System.ComponentModel.CancelEventHandler(this.mtbDownloadCode_Validating);
			this.comboBLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBLanguage.Items.AddRange(new object[] { "English", "Nederlands", "Svenska" });
			this.comboBLanguage.Location = new System.Drawing.Point(16, 50);
			this.comboBLanguage.Size = new System.Drawing.Size(200, 21);
			this.comboBLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBLanguage_SelectedIndexChanged);
			this.combAccu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combAccu.Items.AddRange(new object[] { "0 Ah", "18 Ah" });
			this.combAccu.Location = new System.Drawing.Point(16, 84);
			this.combAccu.Size = new System.Drawing.Size(200, 21);
			this.combAccu.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			this.cbEnaMonPower.Location = new System.Drawing.Point(16, 118);
			this.cbEnaMonPower.Size = new System.Drawing.Size(250, 20);
			this.cbEnaMonPower.Text = "Monitor the mains power";
			this.cbEnaMonPower.CheckedChanged += new System.EventHandler(this.cbEnaMonPower_CheckedChanged);
			this.lbMainsFailTimeOut.Enabled = false;
			this.lbMainsFailTimeOut.Location = new System.Drawing.Point(32, 148);
			this.lbMainsFailTimeOut.Size = new System.Drawing.Size(120, 20);
			this.lbMainsFailTimeOut.Text = "Mains fail delay";
			this.numMainsFail.Enabled = false;
			this.numMainsFail.Location = new System.Drawing.Point(156, 146);
			this.numMainsFail.Maximum = new decimal(255);
			this.numMainsFail.Size = new System.Drawing.Size(60, 20);
			this.numMainsFail.ValueChanged += new System.EventHandler(this.input_TextChanged);
			this.lbUnitsMainsFail.Enabled = false;
			this.lbUnitsMainsFail.Location = new System.Drawing.Point(222, 148);
			this.lbUnitsMainsFail.Size = new System.Drawing.Size(40, 20);
			this.lbUnitsMainsFail.Text = "min";
			this.combDailerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combDailerMode.Items.AddRange(new object[] { "PSTN", "GSM", "PSTN and GSM", "GPRS", "GPRS and PSTN" });
			this.combDailerMode.Location = new System.Drawing.Point(16, 182);
			this.combDailerMode.Size = new System.Drawing.Size(200, 21);
			this.combDailerMode.SelectedIndexChanged += new System.EventHandler(this.combDailerMode_SelectedIndexChanged);
			this.combDailerMode.Enter += new System.EventHandler(this.combDailerMode_Enter);
			this.combRS485Bus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combRS485Bus.Items.AddRange(new object[] { "RS485 bus off", "RS485 bus on" });
			this.combRS485Bus.Location = new System.Drawing.Point(16, 216);
			this.combRS485Bus.Size = new System.Drawing.Size(200, 21);
			this.combRS485Bus.SelectedIndexChanged += new System.EventHandler(this.combRS485Bus_SelectedIndexChanged);
			this.combRS485Acceptance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combRS485Acceptance.Items.AddRange(new object[] { "Bus acceptance off", "Bus acceptance on" });
			this.combRS485Acceptance.Location = new System.Drawing.Point(16, 250);
			this.combRS485Acceptance.Size = new System.Drawing.Size(200, 21);
			this.combRS485Acceptance.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// 
			// tabPageStatus: each value shows its caption until the first status arrives
			// 
			this.tabPageStatus.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lbStatusInput1, this.lbStatusInput2, this.lbStatusInput3, this.lbStatusInput4, this.lb230Vstatus,
				this.lb230VVoltage, this.lbAccuStatus, this.lbAccuVoltage, this.lbSabSw, this.lbPstnLineStatus, this.lbCMKdet,
				this.lbGSMStatus, this.lbGSMOperator, this.lbGSMCSQ, this.lbOutput1Status, this.lbOutput2Status,
				this.lbOutput3Status, this.lbOutput4Status, this.lbPrimaryGPRSStatus, this.lbBackupGPRSStatus,
				this.lbGPRSBufferStatus, this.lbPSTNBufferStatus});
			this.lbStatusInput1.Text = "Input 1";
			this.lbStatusInput2.Text = "Input 2";
			this.lbStatusInput3.Text = "Input 3";
			this.lbStatusInput4.Text = "Input 4";
			this.lb230Vstatus.Text = "Mains";
			this.lb230VVoltage.Text = "Mains voltage";
			this.lbAccuStatus.Text = "Battery";
			this.lbAccuVoltage.Text = "Battery voltage";
			this.lbSabSw.Text = "Tamper switch";
			this.lbPstnLineStatus.Text = "Telephone line";
			this.lbCMKdet.Text = "CMK";
			this.lbGSMStatus.Text = "GSM";
			this.lbGSMOperator.Text = "GSM operator";
			this.lbGSMCSQ.Text = "GSM signal";
			this.lbOutput1Status.Text = "Output 1";
			this.lbOutput2Status.Text = "Output 2";
			this.lbOutput3Status.Text = "Output 3";
			this.lbOutput4Status.Text = "Output 4";
			this.lbPrimaryGPRSStatus.Text = "GPRS dialler 1";
			this.lbBackupGPRSStatus.Text = "GPRS dialler 2";
			this.lbGPRSBufferStatus.Text = "GPRS buffer";
			this.lbPSTNBufferStatus.Text = "PSTN buffer";
			for (int i = 0; i < this.tabPageStatus.Controls.Count; i++)
			{
				this.tabPageStatus.Controls[i].BackColor = System.Drawing.SystemColors.Window;
				this.tabPageStatus.Controls[i].Location = new System.Drawing.Point(16 + (i / 11) * 300, 16 + (i % 11) * 28);
				this.tabPageStatus.Controls[i].Size = new System.Drawing.Size(280, 22);
			}
			// 
			// tabPageZones
			// 
			this.tabPageZones.Controls.Add(this.dataGridViewZones);
			this.dataGvInput_Type.HeaderText = "Type";
			this.dataGvInput_Type.Width = 110;
			this.dataGvInput_Acceptance.HeaderText = "Action";
			this.dataGvInput_Acceptance.Items.AddRange(new object[] { "Alarm", "Silent alarm", "Report only" });
			this.dataGvInput_Acceptance.Width = 100;
			this.dataGridViewZones.AllowUserToAddRows = false;
			this.dataGridViewZones.AllowUserToDeleteRows = false;
			this.dataGridViewZones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Zone", ReadOnly = true, Width = 40 },
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Name", MaxInputLength = 16, Width = 130 },
				this.dataGvInput_Type,
				new System.Windows.Forms.DataGridViewCheckBoxColumn { HeaderText = "24 h", Width = 40 },
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Entry", MaxInputLength = 2, Width = 45 },
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Entry output", MaxInputLength = 3, Width = 55 },
				new System.Windows.Forms.DataGridViewCheckBoxColumn { HeaderText = "Abort", Width = 45 },
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Exit", MaxInputLength = 2, Width = 45 },
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Exit output", MaxInputLength = 3, Width = 55 },
				new System.Windows.Forms.DataGridViewCheckBoxColumn { HeaderText = "A", Width = 24 },
				new System.Windows.Forms.DataGridViewCheckBoxColumn { HeaderText = "B", Width = 24 },
				new System.Windows.Forms.DataGridViewCheckBoxColumn { HeaderText = "C", Width = 24 },
				new System.Windows.Forms.DataGridViewCheckBoxColumn { HeaderText = "D", Width = 24 },
				new System.Windows.Forms.DataGridViewCheckBoxColumn { HeaderText = "E", Width = 24 },
				new System.Windows.Forms.DataGridViewCheckBoxColumn { HeaderText = "F", Width = 24 },
				new System.Windows.Forms.DataGridViewCheckBoxColumn { HeaderText = "G", Width = 24 },
				new System.Windows.Forms.DataGridViewCheckBoxColumn { HeaderText = "H", Width = 24 },
				this.dataGvInput_Acceptance});
			this.dataGridViewZones.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewZones.RowHeadersVisible = false;
			this.dataGridViewZones.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewZones_CellValidating);
			this.dataGridViewZones.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
			// 
			// tabPageOutputs: function, type and time of each output, one row an output
			// 
			this.tabPageOutputs.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.combUitgang1, this.combOutpTypeOC1, this.numOC1Timer, this.combUitgang2, this.combOutpTypeOC2, this.numOC2Timer,
				this.combUitgang3, this.combOutpTypeOC3, this.numOC3Timer, this.combUitgang4, this.combOutpTypeOC4, this.numOC4Timer});
			for (int i = 0; i < this.tabPageOutputs.Controls.Count; i++)
			{
				this.tabPageOutputs.Controls[i].Location = new System.Drawing.Point(new int[] { 16, 220, 390 }[i % 3], 16 + (i / 3) * 34);
				this.tabPageOutputs.Controls[i].Size = new System.Drawing.Size(new int[] { 190, 160, 80 }[i % 3], 21);
				if (this.tabPageOutputs.Controls[i] is System.Windows.Forms.ComboBox)
				{
					((System.Windows.Forms.ComboBox)this.tabPageOutputs.Controls[i]).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
					((System.Windows.Forms.ComboBox)this.tabPageOutputs.Controls[i]).Items.AddRange(i % 3 == 0
						? new object[] { "Not used", "Alarm", "Remote switched", "Line fault", "Mains fault", "Battery fault" }
						: new object[] { "Normally open", "Normally closed", "Pulse" });
				}
				else
					((System.Windows.Forms.NumericUpDown)this.tabPageOutputs.Controls[i]).Maximum = new decimal(65535);
			}
			this.combUitgang1.SelectedIndexChanged += new System.EventHandler(this.combUitgang1_SelectedIndexChanged);
			this.combUitgang2.SelectedIndexChanged += new System.EventHandler(this.combUitgang2_SelectedIndexChanged);
			this.combUitgang3.SelectedIndexChanged += new System.EventHandler(this.combUitgang3_SelectedIndexChanged);
			this.combUitgang4.SelectedIndexChanged += new System.EventHandler(this.combUitgang4_SelectedIndexChanged);
			// 
			// tabPageDailer
			// 
			this.tabPageDailer.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.dataGridViewDailer, this.groupBox1, this.groupBox2, this.gboxDailerName, this.gbPrefix,
				this.lbAnswerSpeech, this.combAnswerSpeech});
			this.telDataView_Protocoll.HeaderText = "Protocol";
			this.telDataView_Protocoll.Items.AddRange(new object[] { "Speech", "Contact ID", "SIA", "SMS" });
			this.telDataView_Protocoll.Width = 110;
			this.telDataView_Atempts.HeaderText = "Attempts";
			this.telDataView_Atempts.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" });
			this.telDataView_Atempts.Width = 70;
			this.telDataView_Test.HeaderText = "Test report";
			this.telDataView_Test.Items.AddRange(new object[] { "No", "Yes" });
			this.telDataView_Test.Width = 80;
			this.dataGridViewDailer.AllowUserToAddRows = false;
			this.dataGridViewDailer.AllowUserToDeleteRows = false;
			this.dataGridViewDailer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Nr", ReadOnly = true, Width = 40 },
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Telephone number", MaxInputLength = 16, Width = 160 },
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Account", MaxInputLength = 4, Width = 80 },
				this.telDataView_Protocoll, this.telDataView_Atempts, this.telDataView_Test});
			this.dataGridViewDailer.Location = new System.Drawing.Point(8, 8);
			this.dataGridViewDailer.RowHeadersVisible = false;
			this.dataGridViewDailer.Size = new System.Drawing.Size(600, 230);
			this.dataGridViewDailer.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewDailer_CellValidating);
			this.dataGridViewDailer.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
			this.groupBox1.Controls.Add(this.numTestInterval);
			this.groupBox1.Location = new System.Drawing.Point(8, 250);
			this.groupBox1.Size = new System.Drawing.Size(190, 55);
			this.groupBox1.Text = "Line test interval (min)";
			this.numTestInterval.Location = new System.Drawing.Point(12, 22);
			this.numTestInterval.Maximum = new decimal(255);
			this.numTestInterval.Size = new System.Drawing.Size(80, 20);
			this.numTestInterval.ValueChanged += new System.EventHandler(this.input_TextChanged);
			this.groupBox2.Controls.Add(this.combAnswerData);
			this.groupBox2.Location = new System.Drawing.Point(210, 250);
			this.groupBox2.Size = new System.Drawing.Size(190, 55);
			this.groupBox2.Text = "Answer data calls";
			this.combAnswerData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combAnswerData.Items.AddRange(new object[] { "No", "Yes" });
			this.combAnswerData.Location = new System.Drawing.Point(12, 22);
			this.combAnswerData.Size = new System.Drawing.Size(160, 21);
			this.combAnswerData.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			this.gboxDailerName.Controls.Add(this.tbDailerName);
			this.gboxDailerName.Controls.Add(this.btnRecDailerID);
			this.gboxDailerName.Location = new System.Drawing.Point(8, 315);
			this.gboxDailerName.Size = new System.Drawing.Size(392, 55);
			this.gboxDailerName.Text = "Dialler name";
			this.tbDailerName.Location = new System.Drawing.Point(12, 22);
			this.tbDailerName.MaxLength = 16;
			this.tbDailerName.Size = new System.Drawing.Size(160, 20);
			this.tbDailerName.TextChanged += new System.EventHandler(this.input_TextChanged);
			this.btnRecDailerID.Location = new System.Drawing.Point(190, 20);
			this.btnRecDailerID.Size = new System.Drawing.Size(180, 24);
			this.btnRecDailerID.Text = "Record the dialler name";
			this.btnRecDailerID.Click += new System.EventHandler(this.btnRecDailerID_Click);
			this.gbPrefix.Controls.Add(this.mtbPrefix1);
			this.gbPrefix.Location = new System.Drawing.Point(412, 250);
			this.gbPrefix.Size = new System.Drawing.Size(196, 55);
			this.gbPrefix.Text = "Prefix";
			this.mtbPrefix1.Location = new System.Drawing.Point(12, 22);
			this.mtbPrefix1.Size = new System.Drawing.Size(60, 20);
			this.mtbPrefix1.TextChanged += new System.EventHandler(this.input_TextChanged);
			this.lbAnswerSpeech.Location = new System.Drawing.Point(412, 318);
			this.lbAnswerSpeech.Size = new System.Drawing.Size(196, 18);
			this.lbAnswerSpeech.Text = "Answer with speech";
			this.combAnswerSpeech.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combAnswerSpeech.Items.AddRange(new object[] { "No", "Yes" });
			this.combAnswerSpeech.Location = new System.Drawing.Point(412, 340);
			this.combAnswerSpeech.Size = new System.Drawing.Size(196, 21);
			this.combAnswerSpeech.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// 
			// tabPageSpeech
			// 
			this.tabPageSpeech.Controls.Add(this.dvgSpeech);
			this.tabPageSpeech.Controls.Add(this.cbSpeechInstalled);
			this.cbSpeechInstalled.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbSpeechInstalled.Text = "Speech module installed";
			this.cbSpeechInstalled.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			this.dgv_speech_Text_Alarm.HeaderText = "Alarm message";
			this.dgv_speech_Text_Alarm.Width = 190;
			this.dgv_speech_Text_Restore.HeaderText = "Restore message";
			this.dgv_speech_Text_Restore.Width = 190;
			this.dvgSpeech.AllowUserToAddRows = false;
			this.dvgSpeech.AllowUserToDeleteRows = false;
			this.dvgSpeech.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Zone", ReadOnly = true, Width = 40 },
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Name", ReadOnly = true, Width = 130 },
				this.dgv_speech_Text_Alarm,
				new System.Windows.Forms.DataGridViewButtonColumn { HeaderText = "", Width = 80 },
				this.dgv_speech_Text_Restore,
				new System.Windows.Forms.DataGridViewButtonColumn { HeaderText = "", Width = 80 }});
			this.dvgSpeech.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dvgSpeech.RowHeadersVisible = false;
			this.dvgSpeech.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvgSpeech_CellClick);
			this.dvgSpeech.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
			// 
			// tabPageGPRS
			// 
			this.tabPageGPRS.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.mtbSimPin, this.combRoming, this.tbAPN, this.tbGPRSUserName, this.tbGPRSPassWord, this.gbGPRSDailer1, this.gbGPRSDailer2});
			this.mtbSimPin.Location = new System.Drawing.Point(16, 16);
			this.mtbSimPin.Mask = "9999";
			this.mtbSimPin.Size = new System.Drawing.Size(60, 20);
			this.mtbSimPin.TextChanged += new System.EventHandler(this.input_TextChanged);
			this.combRoming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combRoming.Items.AddRange(new object[] { "No roaming", "Roaming allowed" });
			this.combRoming.Location = new System.Drawing.Point(96, 16);
			this.combRoming.Size = new System.Drawing.Size(150, 21);
			this.combRoming.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			this.tbAPN.Enabled = false;
			this.tbAPN.Location = new System.Drawing.Point(266, 16);
			this.tbAPN.MaxLength = 32;
			this.tbAPN.Size = new System.Drawing.Size(220, 20);
			this.tbAPN.TextChanged += new System.EventHandler(this.input_TextChanged);
			this.tbGPRSUserName.Enabled = false;
			this.tbGPRSUserName.Location = new System.Drawing.Point(506, 16);
			this.tbGPRSUserName.MaxLength = 16;
			this.tbGPRSUserName.Size = new System.Drawing.Size(130, 20);
			this.tbGPRSUserName.TextChanged += new System.EventHandler(this.input_TextChanged);
			this.tbGPRSPassWord.Enabled = false;
			this.tbGPRSPassWord.Location = new System.Drawing.Point(656, 16);
			this.tbGPRSPassWord.MaxLength = 16;
			this.tbGPRSPassWord.Size = new System.Drawing.Size(130, 20);
			this.tbGPRSPassWord.TextChanged += new System.EventHandler(this.input_TextChanged);
			this.gbGPRSDailer1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.rbDailer1Active, this.rbDailer1Notactive, this.mtbDailer1IP, this.numRemPortDailer1, this.numLocalPortDailer1,
				this.mtbAccountNbrDailer1, this.numPollingDailer1, this.numDailer1TestReport, this.tbDailer1_SiaTestRep,
				this.tbDailer1SiaDailerRest, this.numDailer1FailDelay, this.tbDailer1SiaDailerFail});
			this.gbGPRSDailer1.Enabled = false;
			this.gbGPRSDailer1.Location = new System.Drawing.Point(16, 52);
			this.gbGPRSDailer1.Size = new System.Drawing.Size(380, 330);
			this.gbGPRSDailer1.Text = "GPRS dialler 1";
			this.rbDailer1Active.Text = "Active";
			this.rbDailer1Notactive.Text = "Not active";
			this.gbGPRSDailer2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.rbDailer2Active, this.rbDailer2Dubbel, this.rbDailer2Notactive, this.mtbDailer2IP, this.numRemPortDailer2,
				this.numLocalPortDailer2, this.mtbAccountNbrDailer2, this.numPollingDailer2, this.numDailer2TestReport,
				this.tbDailer2_SiaTestRep, this.tbDailer2SiaDailerRest, this.numDailer2FailDelay, this.tbDailer2SiaDailerFail});
			this.gbGPRSDailer2.Enabled = false;
			this.gbGPRSDailer2.Location = new System.Drawing.Point(410, 52);
			this.gbGPRSDailer2.Size = new System.Drawing.Size(380, 330);
			this.gbGPRSDailer2.Text = "GPRS dialler 2";
			this.rbDailer2Active.Text = "Active";
			this.rbDailer2Dubbel.Text = "Double";
			this.rbDailer2Notactive.Text = "Not active";
			this.mtbDailer1IP.Mask = "000.000.000.000";
			this.mtbDailer2IP.Mask = "000.000.000.000";
			this.mtbAccountNbrDailer1.Mask = "AAAA";
			this.mtbAccountNbrDailer2.Mask = "AAAA";
			this.tbDailer1_SiaTestRep.MaxLength = 2;
			this.tbDailer1SiaDailerRest.MaxLength = 2;
			this.tbDailer1SiaDailerFail.MaxLength = 2;
			this.tbDailer2_SiaTestRep.MaxLength = 2;
			this.tbDailer2SiaDailerRest.MaxLength = 2;
			this.tbDailer2SiaDailerFail.MaxLength = 2;
			foreach (System.Windows.Forms.GroupBox gb in new System.Windows.Forms.GroupBox[] { this.gbGPRSDailer1, this.gbGPRSDailer2 })
			{
				for (int i = 0; i < gb.Controls.Count; i++)
				{
					gb.Controls[i].Location = new System.Drawing.Point(12 + (gb.Controls[i] is System.Windows.Forms.RadioButton ? i * 110 : 0),
						gb.Controls[i] is System.Windows.Forms.RadioButton ? 22 : 52 + (i - gb.Controls.Count + 10) * 27);
					gb.Controls[i].Size = new System.Drawing.Size(gb.Controls[i] is System.Windows.Forms.RadioButton ? 100 : 150, 20);
					if (gb.Controls[i] is System.Windows.Forms.NumericUpDown)
						((System.Windows.Forms.NumericUpDown)gb.Controls[i]).Maximum = new decimal(65535);
					if (gb.Controls[i] is System.Windows.Forms.RadioButton)
						((System.Windows.Forms.RadioButton)gb.Controls[i]).CheckedChanged += new System.EventHandler(this.input_TextChanged);
					else
						gb.Controls[i].TextChanged += new System.EventHandler(this.input_TextChanged);
				}
			}
			// 
			// tabPageLog
			// 
			this.tabPageLog.Controls.Add(this.dgvLog);
			this.dgvLog.AllowUserToAddRows = false;
			this.dgvLog.AllowUserToDeleteRows = false;
			this.dgvLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Nr", Width = 50 },
				new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Event", Width = 500 }});
			this.dgvLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvLog.ReadOnly = true;
			this.dgvLog.RowHeadersVisible = false;
			// 
			// DLM600Dlg
			// 
			this.ClientSize = new System.Drawing.Size(820, 520);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "DLM600Dlg";
			this.Text = "DLM600";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DLM600Dlg_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
