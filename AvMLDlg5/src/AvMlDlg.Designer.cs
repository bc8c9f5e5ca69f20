using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace AvMLDlg5
{
	public partial class AvMlDlg : Form, Misc.IPanelLink
	{
		private IContainer components;

		/// <summary>Cancel in the connecting dialog: the link of any type ends as Disconnect ends it, and Connect is free again.</summary>
		void Misc.IPanelLink.disconnect_from_panel()
		{
			disconnect_from_panel();
			if (GlobalVars.uchConnectionType != 3)
				Module1.CloseConnection();
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.mainMenuStrip = new MenuStrip();
			this.bestandToolStripMenuItem = new ToolStripMenuItem();
			this.nieuwToolStripMenuItem = new ToolStripMenuItem();
			this.afsluitenToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripMenuItem();
			this.instellingenToolStripMenuItem = new ToolStripMenuItem();
			this.infoToolStripMenuItem = new ToolStripMenuItem();
			this.cIDCodesToolStripMenuItem = new ToolStripMenuItem();
			this.sIACodesToolStripMenuItem = new ToolStripMenuItem();
			this.tsmShortKeys = new ToolStripMenuItem();
			this.infoToolStripMenuItem1 = new ToolStripMenuItem();
			this.toolStrip = new ToolStrip();
			this.saveToolStripButton = new ToolStripButton();
			this.printToolStripButton = new ToolStripButton();
			this.tsbImport = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripBtnConnect = new ToolStripButton();
			this.toolStripBttnDisconnect = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripBtnDownl = new ToolStripButton();
			this.toolStripBtnUpload = new ToolStripButton();
			this.statusStrip = new StatusStrip();
			this.toolStripStatusLbClientnaam = new ToolStripStatusLabel();
			this.statusBarL1 = new ToolStripStatusLabel();
			this.toolStripStatusVersionML = new ToolStripStatusLabel();
			this.toolStriplbLicTo = new ToolStripStatusLabel();
			this.tabControl = new TabControl();
			this.tpSystem = new TabPage();
			this.tpUsers = new TabPage();
			this.tpZones = new TabPage();
			this.tpSections = new TabPage();
			this.tpOutputs = new TabPage();
			this.tpDiallers = new TabPage();
			this.tpNetwork = new TabPage();
			this.tpIPDialler = new TabPage();
			this.tpSchedules = new TabPage();
			this.tpSpeech = new TabPage();
			this.tpData = new TabPage();
			this.tpFirmware = new TabPage();
			this.tpSystemView = new TabPage();
			this.tpDiag = new TabPage();
			this.tpExtentions = new TabPage();
			this.combVolume = new ComboBox();
			this.combSpraak = new ComboBox();
			this.combDeurbel = new ComboBox();
			this.CombZomerWinter = new ComboBox();
			this.combNTPActive = new ComboBox();
			this.combInstallerAccess = new ComboBox();
			this.combCloudOnOff = new ComboBox();
			this.combAlarmSirene = new ComboBox();
			this.combStoringBuzzer = new ComboBox();
			this.combVerInschak = new ComboBox();
			this.combBypass = new ComboBox();
			this.combAutoreset = new ComboBox();
			this.combPA = new ComboBox();
			this.combDwangCode = new ComboBox();
			this.combAuxKnop = new ComboBox();
			this.combLCDverl = new ComboBox();
			this.combInschkHist = new ComboBox();
			this.combJamming = new ComboBox();
			this.combTelBewaking = new ComboBox();
			this.combAlarmSuperV = new ComboBox();
			this.combLSWalkTest = new ComboBox();
			this.combLSDoorbel = new ComboBox();
			this.combWirelesSirene = new ComboBox();
			this.combInleerOptions = new ComboBox();
			this.combNbrDigitsCode = new ComboBox();
			this.combExitEntryType = new ComboBox();
			this.combEOLRes = new ComboBox();
			this.combUseHomeAway = new ComboBox();
			this.comboProxreader = new ComboBox();
			this.combDoorBellCBD = new ComboBox();
			this.combKeySwOpenZone = new ComboBox();
			this.combAccuDetection = new ComboBox();
			this.tbHuisID = new TextBox();
			this.btnRecHomeID = new Button();
			this.numAlarmHerst = new NumericUpDown();
			this.numInactiviteit = new NumericUpDown();
			this.numSuperVisie = new NumericUpDown();
			this.numSireneTijd = new NumericUpDown();
			this.numSireneVertraging = new NumericUpDown();
			this.numMainsFailDelay = new NumericUpDown();
			this.numInloopTijd1 = new NumericUpDown();
			this.numInloopTijd2 = new NumericUpDown();
			this.numInloopTijd3 = new NumericUpDown();
			this.numInloopTijd4 = new NumericUpDown();
			this.numInloopTijd5 = new NumericUpDown();
			this.numUitloopTijd1 = new NumericUpDown();
			this.numUitloopTijd2 = new NumericUpDown();
			this.numUitloopTijd3 = new NumericUpDown();
			this.numUitloopTijd4 = new NumericUpDown();
			this.numUitloopTijd5 = new NumericUpDown();
			this.mTBInstallerCode = new MaskedTextBox();
			this.mtbDownloadCode = new MaskedTextBox();
			this.dataGridViewUsers = new NetDataGridView();
			this.dataGridView_Keyfob = new NetDataGridView();
			this.tabInputs = new TabControl();
			this.tpInputZones = new TabPage();
			this.tpInputPowerG = new TabPage();
			this.dataGridViewZones = new NetDataGridView();
			this.dgvPowerGZones = new DataGridView();
			this.dvgPowerGZoneCfg = new DataGridView();
			this.dgvSectionNames = new DataGridView();
			this.dgvKeyboardCfg = new DataGridView();
			this.cbPartInSection1 = new CheckBox();
			this.cbPartInSection2 = new CheckBox();
			this.cbPartInSection3 = new CheckBox();
			this.cbPartInSection4 = new CheckBox();
			this.cbPartInSection5 = new CheckBox();
			this.cbPartInSection6 = new CheckBox();
			this.cbPartInSection7 = new CheckBox();
			this.cbPartInSection8 = new CheckBox();
			this.cbTotalInSection1 = new CheckBox();
			this.cbTotalInSection2 = new CheckBox();
			this.cbTotalInSection3 = new CheckBox();
			this.cbTotalInSection4 = new CheckBox();
			this.cbTotalInSection5 = new CheckBox();
			this.cbTotalInSection6 = new CheckBox();
			this.cbTotalInSection7 = new CheckBox();
			this.cbTotalInSection8 = new CheckBox();
			this.cbLedASection1 = new CheckBox();
			this.cbLedASection2 = new CheckBox();
			this.cbLedASection3 = new CheckBox();
			this.cbLedASection4 = new CheckBox();
			this.cbLedASection5 = new CheckBox();
			this.cbLedASection6 = new CheckBox();
			this.cbLedASection7 = new CheckBox();
			this.cbLedASection8 = new CheckBox();
			this.cbLedBSection1 = new CheckBox();
			this.cbLedBSection2 = new CheckBox();
			this.cbLedBSection3 = new CheckBox();
			this.cbLedBSection4 = new CheckBox();
			this.cbLedBSection5 = new CheckBox();
			this.cbLedBSection6 = new CheckBox();
			this.cbLedBSection7 = new CheckBox();
			this.cbLedBSection8 = new CheckBox();
			this.combUitgangNw1 = new ComboBox();
			this.numTijdUitgang1 = new NumericUpDown();
			this.cbmySCOutput1 = new CheckBox();
			this.combUitgangNw2 = new ComboBox();
			this.numTijdUitgang2 = new NumericUpDown();
			this.cbmySCOutput2 = new CheckBox();
			this.combUitgangNw3 = new ComboBox();
			this.numTijdUitgang3 = new NumericUpDown();
			this.cbmySCOutput3 = new CheckBox();
			this.combUitgangNw4 = new ComboBox();
			this.numTijdUitgang4 = new NumericUpDown();
			this.cbmySCOutput4 = new CheckBox();
			this.combUitgangNw5 = new ComboBox();
			this.numTijdUitgang5 = new NumericUpDown();
			this.cbmySCOutput5 = new CheckBox();
			this.combUitgangNw6 = new ComboBox();
			this.numTijdUitgang6 = new NumericUpDown();
			this.cbmySCOutput6 = new CheckBox();
			this.combUitgangNw7 = new ComboBox();
			this.numTijdUitgang7 = new NumericUpDown();
			this.cbmySCOutput7 = new CheckBox();
			this.combUitgangNw8 = new ComboBox();
			this.numTijdUitgang8 = new NumericUpDown();
			this.cbmySCOutput8 = new CheckBox();
			this.combKnxMod = new ComboBox();
			this.dgvKNXOutputs = new DataGridView();
			this.tbMB1Tel = new TextBox();
			this.mtbMB1AccountNbr = new MaskedTextBox();
			this.combMB1Protocol = new ComboBox();
			this.combMB1CallTry = new ComboBox();
			this.tbMB2Tel = new TextBox();
			this.mtbMB2AccountNbr = new MaskedTextBox();
			this.combMB2Protocol = new ComboBox();
			this.combMB2CallTry = new ComboBox();
			this.combMB1Meldingen = new ComboBox();
			this.tbPrive1Tel = new TextBox();
			this.combPrive1Protocol = new ComboBox();
			this.combPrive1CallTry = new ComboBox();
			this.combPrive1Meldingen = new ComboBox();
			this.tbPrive2Tel = new TextBox();
			this.combPrive2Protocol = new ComboBox();
			this.combPrive2CallTry = new ComboBox();
			this.combPrive2Meldingen = new ComboBox();
			this.tbPrive3Tel = new TextBox();
			this.combPrive3Protocol = new ComboBox();
			this.combPrive3CallTry = new ComboBox();
			this.combPrive3Meldingen = new ComboBox();
			this.tbPrive4Tel = new TextBox();
			this.combPrive4Protocol = new ComboBox();
			this.combPrive4CallTry = new ComboBox();
			this.combPrive4Meldingen = new ComboBox();
			this.tbEmailAddr1 = new TextBox();
			this.tbEmailAddr2 = new TextBox();
			this.tbEmailAddr3 = new TextBox();
			this.tbEmailAddr4 = new TextBox();
			this.combPriveAccep = new ComboBox();
			this.tbSMSNbr = new TextBox();
			this.combOpnemen = new ComboBox();
			this.combTstMelding = new ComboBox();
			this.mbTijdTestmelding = new MaskedTextBox();
			this.combGSMMODE = new ComboBox();
			this.mtbMacAddress = new MaskedTextBox();
			this.mtbOwnIPaddress = new MaskedTextBox();
			this.mtbOwnSubNetMask = new MaskedTextBox();
			this.mtbOwnDefaultGateway = new MaskedTextBox();
			this.mtbDNS1 = new MaskedTextBox();
			this.mtbDNS2 = new MaskedTextBox();
			this.pnlDHCP = new Panel();
			this.rbtnIPDHCP = new RadioButton();
			this.rbtnIPFixed = new RadioButton();
			this.pnlApp = new Panel();
			this.rbAppAan = new RadioButton();
			this.rbAppOff = new RadioButton();
			this.tbAppKey = new TextBox();
			this.numAppPort = new NumericUpDown();
			this.combGI = new ComboBox();
			this.combGITCPUDP = new ComboBox();
			this.tbGIEncryptionKey = new TextBox();
			this.numGILocalPort = new NumericUpDown();
			this.numGIUpdateTime = new NumericUpDown();
			this.pnlRemServ = new Panel();
			this.rbRemoteServAan = new RadioButton();
			this.rbRemoteServUit = new RadioButton();
			this.mtbRemoteServiceIP = new MaskedTextBox();
			this.numRemoteServPort = new NumericUpDown();
			this.tbNTPSrv1 = new TextBox();
			this.tbNTPSrv2 = new TextBox();
			this.tbSmtpServer1 = new TextBox();
			this.numSmtpServer1 = new NumericUpDown();
			this.tbEmailSender = new TextBox();
			this.cbSMPTAuth = new CheckBox();
			this.tbSMTP1UserName = new TextBox();
			this.tbSMTP1Password = new TextBox();
			this.tbEmailIdentity = new TextBox();
			this.combDynDnsActive = new ComboBox();
			this.tbDynDNSHostName = new TextBox();
			this.tbDynDNSUserName = new TextBox();
			this.tbDynDNSPassword = new TextBox();
			this.combAVIPGRPS = new ComboBox();
			this.numIPLocalPortDailer = new NumericUpDown();
			this.combIPdailMeldingen = new ComboBox();
			this.combIPDlrProtocol = new ComboBox();
			this.combIPDailerUDPTCP = new ComboBox();
			this.pnlSiaSpeed = new Panel();
			this.rbIpDailerProtSiaHS = new RadioButton();
			this.rbIpDailerProtSiaLS = new RadioButton();
			this.gbSecIpSettings = new GroupBox();
			this.tbSecIpUserN = new TextBox();
			this.tbSecIpPassW = new TextBox();
			this.combSecIPRepType = new ComboBox();
			this.mtbCommisioningData = new MaskedTextBox();
			this.tbSecIPCrc = new TextBox();
			this.btnDeComm = new Button();
			this.gbSIADC09cfg = new GroupBox();
			this.tbDC09Key = new TextBox();
			this.pnlLanAct = new Panel();
			this.rbLanDailerActive = new RadioButton();
			this.rbLanDailerNotActive = new RadioButton();
			this.pnlLanMed = new Panel();
			this.rbIPStandaardMedLan = new RadioButton();
			this.rbIPStandMedGPRS = new RadioButton();
			this.mtbLanDailerIP = new MaskedTextBox();
			this.numRemPortLanDailer = new NumericUpDown();
			this.mtbAccountNbrLanDailer = new MaskedTextBox();
			this.numPollingLanDailer = new NumericUpDown();
			this.numLanDailerTestReport = new NumericUpDown();
			this.pnlGprsAct = new Panel();
			this.rbGPRSDailerBackup = new RadioButton();
			this.rbGPRSDailerNotactive = new RadioButton();
			this.pnlGprsMed = new Panel();
			this.rbIPBackupMedLan = new RadioButton();
			this.rbIPBackupMedGPRS = new RadioButton();
			this.mtbGPRSDailerIP = new MaskedTextBox();
			this.numRemPortGPRSDailer = new NumericUpDown();
			this.mtbAccountNbrGPRSDailer = new MaskedTextBox();
			this.numPollingGPRSDailer = new NumericUpDown();
			this.numGPRSDailerTestReport = new NumericUpDown();
			this.pnlGprsAlways = new Panel();
			this.rbGPRSAlwaysActiveYes = new RadioButton();
			this.rbGPRSAlwaysActiveNo = new RadioButton();
			this.pnlRoaming = new Panel();
			this.rbRoamingYes = new RadioButton();
			this.rbRoamingNo = new RadioButton();
			this.mtbSimPin = new MaskedTextBox();
			this.tbAPN = new TextBox();
			this.tbUserNameGRPS = new TextBox();
			this.tbPassGPRS = new TextBox();
			this.dgvTSM = new DataGridView();
			this.dvgSpeech = new DataGridView();
			this.tabCDiag = new TabControl();
			this.tpRTD = new TabPage();
			this.tpWalk = new TabPage();
			this.cbRTDAll = new CheckBox();
			this.cbRTDLog = new CheckBox();
			this.cbRTDPSTN = new CheckBox();
			this.cbRTDIPDailer = new CheckBox();
			this.cbRTDGSM = new CheckBox();
			this.cbRTDZone = new CheckBox();
			this.cbRTDOautputs = new CheckBox();
			this.cbRTDApp = new CheckBox();
			this.cbRTDWireless = new CheckBox();
			this.cbRTDPower = new CheckBox();
			this.cbRTDRS485 = new CheckBox();
			this.cbRTDKNX = new CheckBox();
			this.cbRTDIPstack = new CheckBox();
			this.lbRTDState = new Label();
			this.btnDiagStart = new Button();
			this.btnDiagStop = new Button();
			this.btnDiagReset = new Button();
			this.btnDiagPrint = new Button();
			this.rtbDiagLog = new RichTextBox();
			this.dgvWalkTest = new DataGridView();
			this.dgvSectionsWalkTest = new DataGridView();
			this.btnStartWalkTest = new Button();
			this.btnStopWalktest = new Button();
			this.btnResetWalkTest = new Button();
			this.btnWalktestPrnt = new Button();
			this.tbFirmwarePath = new TextBox();
			this.btnFirmwareBrowse = new Button();
			this.btnFirmwareUpdate = new Button();
			this.btnIOUWIupdate = new Button();
			this.btnUWIupdate = new Button();
			this.btnUpdateIOs = new Button();
			this.btnCancel = new Button();
			this.tbCurrentFirmwareVer = new TextBox();
			this.dgvSysViewIO = new DataGridView();
			this.dgvSysViewOther = new DataGridView();
			this.tbLcd = new TextBox();
			this.kbButton0 = new Button();
			this.kbButton1 = new Button();
			this.kbButton2 = new Button();
			this.kbButton3 = new Button();
			this.kbButton4 = new Button();
			this.kbButton5 = new Button();
			this.kbButton6 = new Button();
			this.kbButton7 = new Button();
			this.kbButton8 = new Button();
			this.kbButton9 = new Button();
			this.kbuttonSter = new Button();
			this.kbuttonHekje = new Button();
			this.btnArm = new Button();
			this.btnDisarm = new Button();
			this.btnPart = new Button();
			this.btnInfo = new Button();
			this.btnOk = new Button();
			this.btnMute = new Button();
			this.btnRKStart = new Button();
			this.btnRKStop = new Button();
			this.pictureB1 = new PictureBox();
			this.pictureBoxHome = new PictureBox();
			this.pictureBoxLockClose = new PictureBox();
			this.pictureBoxLockOpen = new PictureBox();
			this.pictureBoxAtRed = new PictureBox();
			this.pictureBoxAtGreen = new PictureBox();
			this.pictureBoxPhone = new PictureBox();
			this.pictureBoxAntenna = new PictureBox();
			this.pictureBoxMains = new PictureBox();
			this.pictureBoxOk = new PictureBox();
			this.pictureBoxInfo = new PictureBox();
			this.pictureBoxSection1 = new PictureBox();
			this.pictureBoxSection2 = new PictureBox();
			this.pictureBoxSection3 = new PictureBox();
			this.pictureBoxSection4 = new PictureBox();
			this.pictureBoxSection5 = new PictureBox();
			this.pictureBoxSection6 = new PictureBox();
			this.pictureBoxSection7 = new PictureBox();
			this.pictureBoxSection8 = new PictureBox();
			this.dgv_IOModules = new DataGridView();
			this.combUWIModule = new ComboBox();
			this.dataGv_Nr = new DataGridViewTextBoxColumn();
			this.dataGv_Name = new DataGridViewTextBoxColumn();
			this.dataGv_Code = new DataGridViewTextBoxColumn();
			this.SelBoxColSectieA = new DataGridViewCheckBoxColumn();
			this.SelBoxColSectieB = new DataGridViewCheckBoxColumn();
			this.SelBoxColSectieC = new DataGridViewCheckBoxColumn();
			this.SelBoxColSectieD = new DataGridViewCheckBoxColumn();
			this.SelBoxColSectie5 = new DataGridViewCheckBoxColumn();
			this.SelBoxColSectie6 = new DataGridViewCheckBoxColumn();
			this.SelBoxColSectie7 = new DataGridViewCheckBoxColumn();
			this.SelBoxColSectie8 = new DataGridViewCheckBoxColumn();
			this.comboBoxColNivo = new DataGridViewComboBoxColumn();
			this.SelBoxColZo = new DataGridViewCheckBoxColumn();
			this.SelBoxColMa = new DataGridViewCheckBoxColumn();
			this.SelBoxColDi = new DataGridViewCheckBoxColumn();
			this.SelBoxColWoe = new DataGridViewCheckBoxColumn();
			this.SelBoxColDo = new DataGridViewCheckBoxColumn();
			this.SelBoxColVrij = new DataGridViewCheckBoxColumn();
			this.SelBoxColZat = new DataGridViewCheckBoxColumn();
			this.dgvKeyfobNr = new DataGridViewTextBoxColumn();
			this.dgvKeyfobName = new DataGridViewTextBoxColumn();
			this.dgvKeyfobID = new DataGridViewTextBoxColumn();
			this.dataGvZone_Nr = new DataGridViewTextBoxColumn();
			this.dataGvZone_Text = new DataGridViewComboBoxColumn();
			this.dataGvZone_Type = new DataGridViewComboBoxColumn();
			this.dataGvZone_Sectie1 = new DataGridViewCheckBoxColumn();
			this.dataGvZone_Sectie2 = new DataGridViewCheckBoxColumn();
			this.dataGvZone_Sectie3 = new DataGridViewCheckBoxColumn();
			this.dataGvZone_Sectie4 = new DataGridViewCheckBoxColumn();
			this.dataGvZone_Sectie5 = new DataGridViewCheckBoxColumn();
			this.dataGvZone_Sectie6 = new DataGridViewCheckBoxColumn();
			this.dataGvZone_Sectie7 = new DataGridViewCheckBoxColumn();
			this.dataGvZone_Sectie8 = new DataGridViewCheckBoxColumn();
			this.dataGvZone_DoorBel = new DataGridViewComboBoxColumn();
			this.dataGvZone_Bypass = new DataGridViewComboBoxColumn();
			this.dataGvZone_Inactivity = new DataGridViewComboBoxColumn();
			this.dataGvZone_Kenmerk = new DataGridViewComboBoxColumn();
			this.dataGvZone_WirelessID = new DataGridViewTextBoxColumn();
			this.dgvPGZone = new DataGridViewTextBoxColumn();
			this.dgvPGName = new DataGridViewTextBoxColumn();
			this.dgvPGType = new DataGridViewTextBoxColumn();
			this.dgvPGSerial = new DataGridViewTextBoxColumn();
			this.dgvPGRecord = new DataGridViewTextBoxColumn();
			this.dgvPGCfgParam = new DataGridViewTextBoxColumn();
			this.dgvPGCfgValue = new DataGridViewTextBoxColumn();
			this.dgvSectNr = new DataGridViewTextBoxColumn();
			this.dgvSectName = new DataGridViewTextBoxColumn();
			this.dgvKbNr = new DataGridViewTextBoxColumn();
			this.dgvKbInstalled = new DataGridViewCheckBoxColumn();
			this.dgvKbSection1 = new DataGridViewCheckBoxColumn();
			this.dgvKbSection2 = new DataGridViewCheckBoxColumn();
			this.dgvKbSection3 = new DataGridViewCheckBoxColumn();
			this.dgvKbSection4 = new DataGridViewCheckBoxColumn();
			this.dgvKbSection5 = new DataGridViewCheckBoxColumn();
			this.dgvKbSection6 = new DataGridViewCheckBoxColumn();
			this.dgvKbSection7 = new DataGridViewCheckBoxColumn();
			this.dgvKbSection8 = new DataGridViewCheckBoxColumn();
			this.dgvKeyBoardCfgType = new DataGridViewComboBoxColumn();
			this.dgvKeyBordCfgBuzzer = new DataGridViewComboBoxColumn();
			this.dgvColumTSMDay = new DataGridViewTextBoxColumn();
			this.dgvColumTSMActive = new DataGridViewCheckBoxColumn();
			this.dgvColumTSMDisarm = new DataGridViewTextBoxColumn();
			this.dgvColumTSMPreAlarm = new DataGridViewTextBoxColumn();
			this.dgvColumTSMArm = new DataGridViewTextBoxColumn();
			this.dgvColumTSMSection1 = new DataGridViewCheckBoxColumn();
			this.dgvColumTSMSection2 = new DataGridViewCheckBoxColumn();
			this.dgvColumTSMSection3 = new DataGridViewCheckBoxColumn();
			this.dgvColumTSMSection4 = new DataGridViewCheckBoxColumn();
			this.dgvColumTSMSection5 = new DataGridViewCheckBoxColumn();
			this.dgvColumTSMSection6 = new DataGridViewCheckBoxColumn();
			this.dgvColumTSMSection7 = new DataGridViewCheckBoxColumn();
			this.dgvColumTSMSection8 = new DataGridViewCheckBoxColumn();
			this.dgvKNXColNr = new DataGridViewTextBoxColumn();
			this.dgvKNXColName = new DataGridViewTextBoxColumn();
			this.dgvKNXColType = new DataGridViewComboBoxColumn();
			this.dgvKNXColValue = new DataGridViewTextBoxColumn();
			this.dgvKNXColActive = new DataGridViewCheckBoxColumn();
			this.dgvKNXColTrigger = new DataGridViewComboBoxColumn();
			this.dgvKNXColApp = new DataGridViewCheckBoxColumn();
			this.dgvC_IO_Nr = new DataGridViewTextBoxColumn();
			this.dgvC_IO_Installed = new DataGridViewCheckBoxColumn();
			this.dgvC_IO_Tamper = new DataGridViewCheckBoxColumn();
			this.dgvC_IO_Supply = new DataGridViewCheckBoxColumn();
			this.dgvC_IO_Exp1 = new DataGridViewComboBoxColumn();
			this.dgvC_IO_Exp2 = new DataGridViewComboBoxColumn();
			this.dgvC_IO_Exp3 = new DataGridViewComboBoxColumn();
			this.dgvSysIONr = new DataGridViewTextBoxColumn();
			this.dgvSysIODevice = new DataGridViewTextBoxColumn();
			this.dgvSysIOAddress = new DataGridViewTextBoxColumn();
			this.dgvSysIOInstalled = new DataGridViewTextBoxColumn();
			this.dgvSysIOSection = new DataGridViewTextBoxColumn();
			this.dgvSysIOTerminal = new DataGridViewTextBoxColumn();
			this.dgvSysOtherNr = new DataGridViewTextBoxColumn();
			this.dgvSysOtherDevice = new DataGridViewTextBoxColumn();
			this.dgvSysOtherAddress = new DataGridViewTextBoxColumn();
			this.dgvSysOtherInstalled = new DataGridViewTextBoxColumn();
			this.dgvSpeechNr = new DataGridViewTextBoxColumn();
			this.dgvSpeechName = new DataGridViewTextBoxColumn();
			this.dgvSpeechRecord = new DataGridViewButtonColumn();
			this.dgvWalkNr = new DataGridViewTextBoxColumn();
			this.dgvWalkName = new DataGridViewTextBoxColumn();
			this.dgvWalkSectNr = new DataGridViewTextBoxColumn();
			this.dgvWalkSectName = new DataGridViewTextBoxColumn();
			this.dgvWalkSectTest = new DataGridViewCheckBoxColumn();
			this.dgvWalkSectState = new DataGridViewTextBoxColumn();
			this.timer1Sec = new Timer(this.components);
			this.timer10sec = new Timer(this.components);
			this.timer20sec = new Timer(this.components);
			this.timer1Sec_initConnection = new Timer(this.components);
			this.timerConnection_2m = new Timer(this.components);
			this.timerInitSerial = new Timer(this.components);
			this.timerSerialClose = new Timer(this.components);
			this.timer_Protocol = new Timer(this.components);
			this.tmrIpComm = new Timer(this.components);
			this.serialPort = new SerialPort(this.components);
			this.serReaderPort = new SerialPort(this.components);
			this.openFileDialogFirmware = new OpenFileDialog();
			this.saveFileDialog1 = new SaveFileDialog();
			this.printDialog = new PrintDialog();
			this.printPreviewDlg = new PrintPreviewDialog();
			this.mainMenuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tpSystem.SuspendLayout();
			this.tpUsers.SuspendLayout();
			this.tpZones.SuspendLayout();
			this.tpSections.SuspendLayout();
			this.tpOutputs.SuspendLayout();
			this.tpDiallers.SuspendLayout();
			this.tpNetwork.SuspendLayout();
			this.tpIPDialler.SuspendLayout();
			this.tpSchedules.SuspendLayout();
			this.tpSpeech.SuspendLayout();
			this.tpData.SuspendLayout();
			this.tpFirmware.SuspendLayout();
			this.tpSystemView.SuspendLayout();
			this.tpDiag.SuspendLayout();
			this.tpExtentions.SuspendLayout();
			this.tabInputs.SuspendLayout();
			this.tpInputZones.SuspendLayout();
			this.tpInputPowerG.SuspendLayout();
			this.pnlDHCP.SuspendLayout();
			this.pnlApp.SuspendLayout();
			this.pnlRemServ.SuspendLayout();
			this.pnlSiaSpeed.SuspendLayout();
			this.gbSecIpSettings.SuspendLayout();
			this.gbSIADC09cfg.SuspendLayout();
			this.pnlLanAct.SuspendLayout();
			this.pnlLanMed.SuspendLayout();
			this.pnlGprsAct.SuspendLayout();
			this.pnlGprsMed.SuspendLayout();
			this.pnlGprsAlways.SuspendLayout();
			this.pnlRoaming.SuspendLayout();
			this.tabCDiag.SuspendLayout();
			this.tpRTD.SuspendLayout();
			this.tpWalk.SuspendLayout();
			((ISupportInitialize)(this.dataGridViewUsers)).BeginInit();
			((ISupportInitialize)(this.dataGridView_Keyfob)).BeginInit();
			((ISupportInitialize)(this.dataGridViewZones)).BeginInit();
			((ISupportInitialize)(this.dgvPowerGZones)).BeginInit();
			((ISupportInitialize)(this.dvgPowerGZoneCfg)).BeginInit();
			((ISupportInitialize)(this.dgvSectionNames)).BeginInit();
			((ISupportInitialize)(this.dgvKeyboardCfg)).BeginInit();
			((ISupportInitialize)(this.dgvKNXOutputs)).BeginInit();
			((ISupportInitialize)(this.dgvTSM)).BeginInit();
			((ISupportInitialize)(this.dvgSpeech)).BeginInit();
			((ISupportInitialize)(this.dgvWalkTest)).BeginInit();
			((ISupportInitialize)(this.dgvSectionsWalkTest)).BeginInit();
			((ISupportInitialize)(this.dgvSysViewIO)).BeginInit();
			((ISupportInitialize)(this.dgvSysViewOther)).BeginInit();
			((ISupportInitialize)(this.dgv_IOModules)).BeginInit();
			this.SuspendLayout();
			// mainMenuStrip
			this.mainMenuStrip.Items.AddRange(new ToolStripItem[] { this.bestandToolStripMenuItem, this.toolStripMenuItem1, this.infoToolStripMenuItem });
			this.mainMenuStrip.Location = new Point(0, 0);
			this.mainMenuStrip.Name = "mainMenuStrip";
			this.mainMenuStrip.Size = new Size(1090, 24);
			// bestandToolStripMenuItem
			this.bestandToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.nieuwToolStripMenuItem, this.afsluitenToolStripMenuItem });
			this.bestandToolStripMenuItem.Name = "bestandToolStripMenuItem";
			this.bestandToolStripMenuItem.Text = "&File";
			// nieuwToolStripMenuItem
			this.nieuwToolStripMenuItem.Name = "nieuwToolStripMenuItem";
			this.nieuwToolStripMenuItem.Text = "&New";
			this.nieuwToolStripMenuItem.Click += new System.EventHandler(this.nieuwToolStripMenuItem_Click);
			// afsluitenToolStripMenuItem
			this.afsluitenToolStripMenuItem.Name = "afsluitenToolStripMenuItem";
			this.afsluitenToolStripMenuItem.Text = "E&xit";
			this.afsluitenToolStripMenuItem.Click += new System.EventHandler(this.afsluitenToolStripMenuItem_Click);
			// toolStripMenuItem1
			this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.instellingenToolStripMenuItem });
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Text = "&Tools";
			// instellingenToolStripMenuItem
			this.instellingenToolStripMenuItem.Name = "instellingenToolStripMenuItem";
			this.instellingenToolStripMenuItem.Text = "&Settings";
			this.instellingenToolStripMenuItem.Click += new System.EventHandler(this.instellingenToolStripMenuItem_Click);
			// infoToolStripMenuItem
			this.infoToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.cIDCodesToolStripMenuItem, this.sIACodesToolStripMenuItem, this.tsmShortKeys, this.infoToolStripMenuItem1 });
			this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
			this.infoToolStripMenuItem.Text = "&Help";
			// cIDCodesToolStripMenuItem
			this.cIDCodesToolStripMenuItem.Name = "cIDCodesToolStripMenuItem";
			this.cIDCodesToolStripMenuItem.Text = "Contact ID codes";
			this.cIDCodesToolStripMenuItem.Click += new System.EventHandler(this.cIDCodesToolStripMenuItem_Click);
			// sIACodesToolStripMenuItem
			this.sIACodesToolStripMenuItem.Name = "sIACodesToolStripMenuItem";
			this.sIACodesToolStripMenuItem.Text = "SIA codes";
			this.sIACodesToolStripMenuItem.Click += new System.EventHandler(this.sIACodesToolStripMenuItem_Click);
			// tsmShortKeys
			this.tsmShortKeys.Name = "tsmShortKeys";
			this.tsmShortKeys.Text = "Short keys";
			this.tsmShortKeys.Click += new System.EventHandler(this.tsmShortKeys_Click);
			// infoToolStripMenuItem1
			this.infoToolStripMenuItem1.Name = "infoToolStripMenuItem1";
			this.infoToolStripMenuItem1.Text = "&About";
			this.infoToolStripMenuItem1.Click += new System.EventHandler(this.infoToolStripMenuItem1_Click);
			// toolStrip
			this.toolStrip.Items.AddRange(new ToolStripItem[] { this.saveToolStripButton, this.printToolStripButton, this.tsbImport, this.toolStripSeparator1, this.toolStripBtnConnect, this.toolStripBttnDisconnect, this.toolStripSeparator2, this.toolStripBtnDownl, this.toolStripBtnUpload });
			this.toolStrip.Location = new Point(0, 24);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new Size(1090, 25);
			// saveToolStripButton
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.saveToolStripButton.Text = "Save";
			this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
			// printToolStripButton
			this.printToolStripButton.Name = "printToolStripButton";
			this.printToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.printToolStripButton.Text = "Print";
			this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
			// tsbImport
			this.tsbImport.Name = "tsbImport";
			this.tsbImport.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbImport.Text = "Import zones";
			this.tsbImport.Click += new System.EventHandler(this.tsbImport_Click);
			// toolStripSeparator1
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// toolStripBtnConnect
			this.toolStripBtnConnect.Name = "toolStripBtnConnect";
			this.toolStripBtnConnect.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripBtnConnect.Text = "Connect";
			this.toolStripBtnConnect.Click += new System.EventHandler(this.toolStripBtnConnect_Click);
			// toolStripBttnDisconnect
			this.toolStripBttnDisconnect.Name = "toolStripBttnDisconnect";
			this.toolStripBttnDisconnect.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripBttnDisconnect.Text = "Disconnect";
			this.toolStripBttnDisconnect.Click += new System.EventHandler(this.toolStripBttnDisconnect_Click);
			// toolStripSeparator2
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// toolStripBtnDownl
			this.toolStripBtnDownl.Name = "toolStripBtnDownl";
			this.toolStripBtnDownl.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripBtnDownl.Text = "Download";
			this.toolStripBtnDownl.Click += new System.EventHandler(this.toolStripBtnDownl_Click);
			// toolStripBtnUpload
			this.toolStripBtnUpload.Name = "toolStripBtnUpload";
			this.toolStripBtnUpload.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripBtnUpload.Text = "Upload";
			this.toolStripBtnUpload.Click += new System.EventHandler(this.toolStripBtnUpload_Click);
			// statusStrip
			this.statusStrip.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLbClientnaam, this.statusBarL1, this.toolStripStatusVersionML, this.toolStriplbLicTo });
			this.statusStrip.Location = new Point(0, 698);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new Size(1090, 22);
			// toolStripStatusLbClientnaam
			this.toolStripStatusLbClientnaam.Name = "toolStripStatusLbClientnaam";
			this.toolStripStatusLbClientnaam.Size = new Size(200, 17);
			this.toolStripStatusLbClientnaam.Text = "";
			// statusBarL1
			this.statusBarL1.Name = "statusBarL1";
			this.statusBarL1.Size = new Size(200, 17);
			this.statusBarL1.Text = "";
			// toolStripStatusVersionML
			this.toolStripStatusVersionML.Name = "toolStripStatusVersionML";
			this.toolStripStatusVersionML.Size = new Size(200, 17);
			this.toolStripStatusVersionML.Text = "";
			// toolStriplbLicTo
			this.toolStriplbLicTo.Name = "toolStriplbLicTo";
			this.toolStriplbLicTo.Size = new Size(200, 17);
			this.toolStriplbLicTo.Text = "";
			// tabControl
			this.tabControl.Controls.AddRange(new Control[] { this.tpSystem, this.tpUsers, this.tpZones, this.tpSections, this.tpOutputs, this.tpDiallers, this.tpNetwork, this.tpIPDialler, this.tpSchedules, this.tpSpeech, this.tpData, this.tpFirmware, this.tpSystemView, this.tpDiag, this.tpExtentions });
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Selecting += new TabControlCancelEventHandler(this.tabControl_Selecting);
			// tpSystem
			this.tpSystem.Controls.AddRange(new Control[] { this.combVolume, this.combSpraak, this.combDeurbel, this.CombZomerWinter, this.combNTPActive, this.combInstallerAccess, this.combCloudOnOff, this.combAlarmSirene, this.combStoringBuzzer, this.combVerInschak, this.combBypass, this.combAutoreset, this.combPA, this.combDwangCode, this.combAuxKnop, this.combLCDverl, this.combInschkHist, this.combJamming, this.combTelBewaking, this.combAlarmSuperV, this.combLSWalkTest, this.combLSDoorbel, this.combWirelesSirene, this.combInleerOptions, this.combNbrDigitsCode, this.combExitEntryType, this.combEOLRes, this.combUseHomeAway, this.comboProxreader, this.combDoorBellCBD, this.combKeySwOpenZone, this.combAccuDetection, this.tbHuisID, this.btnRecHomeID, this.numAlarmHerst, this.numInactiviteit, this.numSuperVisie, this.numSireneTijd, this.numSireneVertraging, this.numMainsFailDelay, this.numInloopTijd1, this.numInloopTijd2, this.numInloopTijd3, this.numInloopTijd4, this.numInloopTijd5, this.numUitloopTijd1, this.numUitloopTijd2, this.numUitloopTijd3, this.numUitloopTijd4, this.numUitloopTijd5, this.mTBInstallerCode, this.mtbDownloadCode });
			this.tpSystem.Name = "tpSystem";
			this.tpSystem.TabIndex = 0;
			this.tpSystem.Text = "System";
			this.tpSystem.AutoScroll = true;
			// tpUsers
			this.tpUsers.Controls.AddRange(new Control[] { this.dataGridViewUsers, this.dataGridView_Keyfob });
			this.tpUsers.Name = "tpUsers";
			this.tpUsers.TabIndex = 1;
			this.tpUsers.Text = "Users";
			// tpZones
			this.tpZones.Controls.AddRange(new Control[] { this.tabInputs });
			this.tpZones.Name = "tpZones";
			this.tpZones.TabIndex = 2;
			this.tpZones.Text = "Zones";
			// tpSections
			this.tpSections.Controls.AddRange(new Control[] { this.dgvSectionNames, this.dgvKeyboardCfg, this.cbPartInSection1, this.cbPartInSection2, this.cbPartInSection3, this.cbPartInSection4, this.cbPartInSection5, this.cbPartInSection6, this.cbPartInSection7, this.cbPartInSection8, this.cbTotalInSection1, this.cbTotalInSection2, this.cbTotalInSection3, this.cbTotalInSection4, this.cbTotalInSection5, this.cbTotalInSection6, this.cbTotalInSection7, this.cbTotalInSection8, this.cbLedASection1, this.cbLedASection2, this.cbLedASection3, this.cbLedASection4, this.cbLedASection5, this.cbLedASection6, this.cbLedASection7, this.cbLedASection8, this.cbLedBSection1, this.cbLedBSection2, this.cbLedBSection3, this.cbLedBSection4, this.cbLedBSection5, this.cbLedBSection6, this.cbLedBSection7, this.cbLedBSection8 });
			this.tpSections.Name = "tpSections";
			this.tpSections.TabIndex = 3;
			this.tpSections.Text = "Sections and keypads";
			this.tpSections.AutoScroll = true;
			// tpOutputs
			this.tpOutputs.Controls.AddRange(new Control[] { this.combUitgangNw1, this.numTijdUitgang1, this.cbmySCOutput1, this.combUitgangNw2, this.numTijdUitgang2, this.cbmySCOutput2, this.combUitgangNw3, this.numTijdUitgang3, this.cbmySCOutput3, this.combUitgangNw4, this.numTijdUitgang4, this.cbmySCOutput4, this.combUitgangNw5, this.numTijdUitgang5, this.cbmySCOutput5, this.combUitgangNw6, this.numTijdUitgang6, this.cbmySCOutput6, this.combUitgangNw7, this.numTijdUitgang7, this.cbmySCOutput7, this.combUitgangNw8, this.numTijdUitgang8, this.cbmySCOutput8, this.combKnxMod, this.dgvKNXOutputs });
			this.tpOutputs.Name = "tpOutputs";
			this.tpOutputs.TabIndex = 4;
			this.tpOutputs.Text = "Outputs";
			this.tpOutputs.AutoScroll = true;
			// tpDiallers
			this.tpDiallers.Controls.AddRange(new Control[] { this.tbMB1Tel, this.mtbMB1AccountNbr, this.combMB1Protocol, this.combMB1CallTry, this.tbMB2Tel, this.mtbMB2AccountNbr, this.combMB2Protocol, this.combMB2CallTry, this.combMB1Meldingen, this.tbPrive1Tel, this.combPrive1Protocol, this.combPrive1CallTry, this.combPrive1Meldingen, this.tbPrive2Tel, this.combPrive2Protocol, this.combPrive2CallTry, this.combPrive2Meldingen, this.tbPrive3Tel, this.combPrive3Protocol, this.combPrive3CallTry, this.combPrive3Meldingen, this.tbPrive4Tel, this.combPrive4Protocol, this.combPrive4CallTry, this.combPrive4Meldingen, this.tbEmailAddr1, this.tbEmailAddr2, this.tbEmailAddr3, this.tbEmailAddr4, this.combPriveAccep, this.tbSMSNbr, this.combOpnemen, this.combTstMelding, this.mbTijdTestmelding, this.combGSMMODE });
			this.tpDiallers.Name = "tpDiallers";
			this.tpDiallers.TabIndex = 5;
			this.tpDiallers.Text = "Diallers";
			this.tpDiallers.AutoScroll = true;
			// tpNetwork
			this.tpNetwork.Controls.AddRange(new Control[] { this.mtbMacAddress, this.mtbOwnIPaddress, this.mtbOwnSubNetMask, this.mtbOwnDefaultGateway, this.mtbDNS1, this.mtbDNS2, this.pnlDHCP, this.pnlApp, this.tbAppKey, this.numAppPort, this.combGI, this.combGITCPUDP, this.tbGIEncryptionKey, this.numGILocalPort, this.numGIUpdateTime, this.pnlRemServ, this.mtbRemoteServiceIP, this.numRemoteServPort, this.tbNTPSrv1, this.tbNTPSrv2, this.tbSmtpServer1, this.numSmtpServer1, this.tbEmailSender, this.cbSMPTAuth, this.tbSMTP1UserName, this.tbSMTP1Password, this.tbEmailIdentity, this.combDynDnsActive, this.tbDynDNSHostName, this.tbDynDNSUserName, this.tbDynDNSPassword, this.combAVIPGRPS });
			this.tpNetwork.Name = "tpNetwork";
			this.tpNetwork.TabIndex = 6;
			this.tpNetwork.Text = "Network";
			this.tpNetwork.AutoScroll = true;
			// tpIPDialler
			this.tpIPDialler.Controls.AddRange(new Control[] { this.numIPLocalPortDailer, this.combIPdailMeldingen, this.combIPDlrProtocol, this.combIPDailerUDPTCP, this.pnlSiaSpeed, this.gbSecIpSettings, this.gbSIADC09cfg, this.pnlLanAct, this.pnlLanMed, this.mtbLanDailerIP, this.numRemPortLanDailer, this.mtbAccountNbrLanDailer, this.numPollingLanDailer, this.numLanDailerTestReport, this.pnlGprsAct, this.pnlGprsMed, this.mtbGPRSDailerIP, this.numRemPortGPRSDailer, this.mtbAccountNbrGPRSDailer, this.numPollingGPRSDailer, this.numGPRSDailerTestReport, this.pnlGprsAlways, this.pnlRoaming, this.mtbSimPin, this.tbAPN, this.tbUserNameGRPS, this.tbPassGPRS });
			this.tpIPDialler.Name = "tpIPDialler";
			this.tpIPDialler.TabIndex = 7;
			this.tpIPDialler.Text = "IP dialler";
			this.tpIPDialler.AutoScroll = true;
			// tpSchedules
			this.tpSchedules.Controls.AddRange(new Control[] { this.dgvTSM });
			this.tpSchedules.Name = "tpSchedules";
			this.tpSchedules.TabIndex = 8;
			this.tpSchedules.Text = "Schedules";
			// tpSpeech
			this.tpSpeech.Controls.AddRange(new Control[] { this.dvgSpeech });
			this.tpSpeech.Name = "tpSpeech";
			this.tpSpeech.TabIndex = 9;
			this.tpSpeech.Text = "Speech";
			// tpData
			this.tpData.Controls.AddRange(new Control[] { this.tabCDiag });
			this.tpData.Name = "tpData";
			this.tpData.TabIndex = 10;
			this.tpData.Text = "Diagnostics";
			// tpFirmware
			this.tpFirmware.Controls.AddRange(new Control[] { this.tbFirmwarePath, this.btnFirmwareBrowse, this.btnFirmwareUpdate, this.btnIOUWIupdate, this.btnUWIupdate, this.btnUpdateIOs, this.btnCancel, this.tbCurrentFirmwareVer });
			this.tpFirmware.Name = "tpFirmware";
			this.tpFirmware.TabIndex = 11;
			this.tpFirmware.Text = "Firmware";
			// tpSystemView
			this.tpSystemView.Controls.AddRange(new Control[] { this.dgvSysViewIO, this.dgvSysViewOther });
			this.tpSystemView.Name = "tpSystemView";
			this.tpSystemView.TabIndex = 12;
			this.tpSystemView.Text = "System view";
			// tpDiag
			this.tpDiag.Controls.AddRange(new Control[] { this.tbLcd, this.kbButton0, this.kbButton1, this.kbButton2, this.kbButton3, this.kbButton4, this.kbButton5, this.kbButton6, this.kbButton7, this.kbButton8, this.kbButton9, this.kbuttonSter, this.kbuttonHekje, this.btnArm, this.btnDisarm, this.btnPart, this.btnInfo, this.btnOk, this.btnMute, this.btnRKStart, this.btnRKStop, this.pictureB1, this.pictureBoxHome, this.pictureBoxLockClose, this.pictureBoxLockOpen, this.pictureBoxAtRed, this.pictureBoxAtGreen, this.pictureBoxPhone, this.pictureBoxAntenna, this.pictureBoxMains, this.pictureBoxOk, this.pictureBoxInfo, this.pictureBoxSection1, this.pictureBoxSection2, this.pictureBoxSection3, this.pictureBoxSection4, this.pictureBoxSection5, this.pictureBoxSection6, this.pictureBoxSection7, this.pictureBoxSection8 });
			this.tpDiag.Name = "tpDiag";
			this.tpDiag.TabIndex = 13;
			this.tpDiag.Text = "Remote keypad";
			// tpExtentions
			this.tpExtentions.Controls.AddRange(new Control[] { this.dgv_IOModules, this.combUWIModule });
			this.tpExtentions.Name = "tpExtentions";
			this.tpExtentions.TabIndex = 14;
			this.tpExtentions.Text = "Extensions";
			// combVolume
			this.combVolume.Location = new Point(8, 8);
			this.combVolume.Size = new Size(210, 24);
			this.combVolume.Name = "combVolume";
			this.combVolume.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combVolume.Items.AddRange(new object[] { "Low", "Medium", "High" });
			this.combVolume.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combSpraak
			this.combSpraak.Location = new Point(8, 36);
			this.combSpraak.Size = new Size(210, 24);
			this.combSpraak.Name = "combSpraak";
			this.combSpraak.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combSpraak.Items.AddRange(new object[] { "Off", "On" });
			this.combSpraak.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combDeurbel
			this.combDeurbel.Location = new Point(8, 64);
			this.combDeurbel.Size = new Size(210, 24);
			this.combDeurbel.Name = "combDeurbel";
			this.combDeurbel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combDeurbel.Items.AddRange(new object[] { "Off", "On" });
			this.combDeurbel.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// CombZomerWinter
			this.CombZomerWinter.Location = new Point(8, 92);
			this.CombZomerWinter.Size = new Size(210, 24);
			this.CombZomerWinter.Name = "CombZomerWinter";
			this.CombZomerWinter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CombZomerWinter.Items.AddRange(new object[] { "Daylight saving off", "Daylight saving on" });
			this.CombZomerWinter.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combNTPActive
			this.combNTPActive.Location = new Point(8, 120);
			this.combNTPActive.Size = new Size(210, 24);
			this.combNTPActive.Name = "combNTPActive";
			this.combNTPActive.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combNTPActive.Items.AddRange(new object[] { "NTP off", "NTP on" });
			this.combNTPActive.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combInstallerAccess
			this.combInstallerAccess.Location = new Point(8, 148);
			this.combInstallerAccess.Size = new Size(210, 24);
			this.combInstallerAccess.Name = "combInstallerAccess";
			this.combInstallerAccess.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combInstallerAccess.Items.AddRange(new object[] { "Installer access always", "Installer access after user" });
			this.combInstallerAccess.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combCloudOnOff
			this.combCloudOnOff.Location = new Point(8, 176);
			this.combCloudOnOff.Size = new Size(210, 24);
			this.combCloudOnOff.Name = "combCloudOnOff";
			this.combCloudOnOff.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combCloudOnOff.Items.AddRange(new object[] { "Cloud off", "Cloud on" });
			this.combCloudOnOff.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combAlarmSirene
			this.combAlarmSirene.Location = new Point(8, 204);
			this.combAlarmSirene.Size = new Size(210, 24);
			this.combAlarmSirene.Name = "combAlarmSirene";
			this.combAlarmSirene.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combAlarmSirene.Items.AddRange(new object[] { "Siren on alarm", "Siren off" });
			this.combAlarmSirene.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combStoringBuzzer
			this.combStoringBuzzer.Location = new Point(8, 232);
			this.combStoringBuzzer.Size = new Size(210, 24);
			this.combStoringBuzzer.Name = "combStoringBuzzer";
			this.combStoringBuzzer.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combStoringBuzzer.Items.AddRange(new object[] { "Fault buzzer on", "Fault buzzer off" });
			this.combStoringBuzzer.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combVerInschak
			this.combVerInschak.Location = new Point(8, 260);
			this.combVerInschak.Size = new Size(210, 24);
			this.combVerInschak.Name = "combVerInschak";
			this.combVerInschak.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combVerInschak.Items.AddRange(new object[] { "Quick arm on", "Quick arm off" });
			this.combVerInschak.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combBypass
			this.combBypass.Location = new Point(8, 288);
			this.combBypass.Size = new Size(210, 24);
			this.combBypass.Name = "combBypass";
			this.combBypass.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combBypass.Items.AddRange(new object[] { "Bypass allowed", "Bypass not allowed" });
			this.combBypass.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combAutoreset
			this.combAutoreset.Location = new Point(8, 316);
			this.combAutoreset.Size = new Size(210, 24);
			this.combAutoreset.Name = "combAutoreset";
			this.combAutoreset.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combAutoreset.Items.AddRange(new object[] { "Auto reset on", "Auto reset off" });
			this.combAutoreset.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combPA
			this.combPA.Location = new Point(8, 344);
			this.combPA.Size = new Size(210, 24);
			this.combPA.Name = "combPA";
			this.combPA.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPA.Items.AddRange(new object[] { "Panic audible", "Panic silent", "Panic off" });
			this.combPA.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combDwangCode
			this.combDwangCode.Location = new Point(8, 372);
			this.combDwangCode.Size = new Size(210, 24);
			this.combDwangCode.Name = "combDwangCode";
			this.combDwangCode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combDwangCode.Items.AddRange(new object[] { "Duress code off", "Duress code on" });
			this.combDwangCode.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combAuxKnop
			this.combAuxKnop.Location = new Point(8, 400);
			this.combAuxKnop.Size = new Size(210, 24);
			this.combAuxKnop.Name = "combAuxKnop";
			this.combAuxKnop.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combAuxKnop.Items.AddRange(new object[] { "Aux key off", "Aux key on" });
			this.combAuxKnop.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combLCDverl
			this.combLCDverl.Location = new Point(8, 428);
			this.combLCDverl.Size = new Size(210, 24);
			this.combLCDverl.Name = "combLCDverl";
			this.combLCDverl.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combLCDverl.Items.AddRange(new object[] { "Backlight always", "Backlight on key" });
			this.combLCDverl.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combInschkHist
			this.combInschkHist.Location = new Point(8, 456);
			this.combInschkHist.Size = new Size(210, 24);
			this.combInschkHist.Name = "combInschkHist";
			this.combInschkHist.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combInschkHist.Items.AddRange(new object[] { "Arming not logged", "Arming logged" });
			this.combInschkHist.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combJamming
			this.combJamming.Location = new Point(8, 484);
			this.combJamming.Size = new Size(210, 24);
			this.combJamming.Name = "combJamming";
			this.combJamming.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combJamming.Items.AddRange(new object[] { "Jamming off", "Jamming on" });
			this.combJamming.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combTelBewaking
			this.combTelBewaking.Location = new Point(8, 512);
			this.combTelBewaking.Size = new Size(210, 24);
			this.combTelBewaking.Name = "combTelBewaking";
			this.combTelBewaking.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combTelBewaking.Items.AddRange(new object[] { "Line check off", "Line check on" });
			this.combTelBewaking.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combAlarmSuperV
			this.combAlarmSuperV.Location = new Point(8, 540);
			this.combAlarmSuperV.Size = new Size(210, 24);
			this.combAlarmSuperV.Name = "combAlarmSuperV";
			this.combAlarmSuperV.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combAlarmSuperV.Items.AddRange(new object[] { "Supervision alarm off", "Supervision alarm on" });
			this.combAlarmSuperV.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combLSWalkTest
			this.combLSWalkTest.Location = new Point(238, 8);
			this.combLSWalkTest.Size = new Size(210, 24);
			this.combLSWalkTest.Name = "combLSWalkTest";
			this.combLSWalkTest.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combLSWalkTest.Items.AddRange(new object[] { "Walk test sound off", "Walk test sound on" });
			this.combLSWalkTest.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combLSDoorbel
			this.combLSDoorbel.Location = new Point(238, 36);
			this.combLSDoorbel.Size = new Size(210, 24);
			this.combLSDoorbel.Name = "combLSDoorbel";
			this.combLSDoorbel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combLSDoorbel.Items.AddRange(new object[] { "Doorbell sound off", "Doorbell sound on" });
			this.combLSDoorbel.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combWirelesSirene
			this.combWirelesSirene.Location = new Point(238, 64);
			this.combWirelesSirene.Size = new Size(210, 24);
			this.combWirelesSirene.Name = "combWirelesSirene";
			this.combWirelesSirene.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combWirelesSirene.Items.AddRange(new object[] { "Wireless siren off", "Wireless siren on" });
			this.combWirelesSirene.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combInleerOptions
			this.combInleerOptions.Location = new Point(238, 92);
			this.combInleerOptions.Size = new Size(210, 24);
			this.combInleerOptions.Name = "combInleerOptions";
			this.combInleerOptions.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combInleerOptions.Items.AddRange(new object[] { "Learn mode normal", "Learn mode extended" });
			this.combInleerOptions.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combNbrDigitsCode
			this.combNbrDigitsCode.Location = new Point(238, 120);
			this.combNbrDigitsCode.Size = new Size(210, 24);
			this.combNbrDigitsCode.Name = "combNbrDigitsCode";
			this.combNbrDigitsCode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combNbrDigitsCode.Items.AddRange(new object[] { "6 digit codes", "4 digit codes" });
			this.combNbrDigitsCode.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combExitEntryType
			this.combExitEntryType.Location = new Point(238, 148);
			this.combExitEntryType.Size = new Size(210, 24);
			this.combExitEntryType.Name = "combExitEntryType";
			this.combExitEntryType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combExitEntryType.Items.AddRange(new object[] { "Exit time", "Exit on door close" });
			this.combExitEntryType.SelectedIndexChanged += new System.EventHandler(this.combExitEntryType_SelectedIndexChanged);
			// combEOLRes
			this.combEOLRes.Location = new Point(238, 176);
			this.combEOLRes.Size = new Size(210, 24);
			this.combEOLRes.Name = "combEOLRes";
			this.combEOLRes.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combEOLRes.Items.AddRange(new object[] { "EOL 2k2", "EOL 4k7", "EOL 5k6", "EOL 10k" });
			this.combEOLRes.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combUseHomeAway
			this.combUseHomeAway.Location = new Point(238, 204);
			this.combUseHomeAway.Size = new Size(210, 24);
			this.combUseHomeAway.Name = "combUseHomeAway";
			this.combUseHomeAway.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combUseHomeAway.Items.AddRange(new object[] { "Home/away off", "Home/away on" });
			this.combUseHomeAway.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// comboProxreader
			this.comboProxreader.Location = new Point(238, 232);
			this.comboProxreader.Size = new Size(210, 24);
			this.comboProxreader.Name = "comboProxreader";
			this.comboProxreader.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboProxreader.Items.AddRange(new object[] { "No proximity reader", "Proximity reader" });
			this.comboProxreader.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combDoorBellCBD
			this.combDoorBellCBD.Location = new Point(238, 260);
			this.combDoorBellCBD.Size = new Size(210, 24);
			this.combDoorBellCBD.Name = "combDoorBellCBD";
			this.combDoorBellCBD.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combDoorBellCBD.Items.AddRange(new object[] { "Doorbell input off", "Doorbell input on" });
			this.combDoorBellCBD.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combKeySwOpenZone
			this.combKeySwOpenZone.Location = new Point(238, 288);
			this.combKeySwOpenZone.Size = new Size(210, 24);
			this.combKeySwOpenZone.Name = "combKeySwOpenZone";
			this.combKeySwOpenZone.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combKeySwOpenZone.Items.AddRange(new object[] { "Key switch off", "Key switch on" });
			this.combKeySwOpenZone.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combAccuDetection
			this.combAccuDetection.Location = new Point(238, 316);
			this.combAccuDetection.Size = new Size(210, 24);
			this.combAccuDetection.Name = "combAccuDetection";
			this.combAccuDetection.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combAccuDetection.Items.AddRange(new object[] { "Battery check on", "Battery check off" });
			this.combAccuDetection.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// tbHuisID
			this.tbHuisID.Location = new Point(238, 344);
			this.tbHuisID.Size = new Size(210, 24);
			this.tbHuisID.Name = "tbHuisID";
			this.tbHuisID.MaxLength = 16;
			this.tbHuisID.TextChanged += new System.EventHandler(this.input_TextChanged);
			// btnRecHomeID
			this.btnRecHomeID.Location = new Point(238, 372);
			this.btnRecHomeID.Size = new Size(210, 24);
			this.btnRecHomeID.Name = "btnRecHomeID";
			this.btnRecHomeID.Text = "Record house ID";
			this.btnRecHomeID.Click += new System.EventHandler(this.btnRecHomeID_Click);
			// numAlarmHerst
			this.numAlarmHerst.Location = new Point(238, 400);
			this.numAlarmHerst.Size = new Size(210, 24);
			this.numAlarmHerst.Name = "numAlarmHerst";
			this.numAlarmHerst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numAlarmHerst.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numInactiviteit
			this.numInactiviteit.Location = new Point(238, 428);
			this.numInactiviteit.Size = new Size(210, 24);
			this.numInactiviteit.Name = "numInactiviteit";
			this.numInactiviteit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numInactiviteit.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numSuperVisie
			this.numSuperVisie.Location = new Point(238, 456);
			this.numSuperVisie.Size = new Size(210, 24);
			this.numSuperVisie.Name = "numSuperVisie";
			this.numSuperVisie.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numSuperVisie.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numSireneTijd
			this.numSireneTijd.Location = new Point(238, 484);
			this.numSireneTijd.Size = new Size(210, 24);
			this.numSireneTijd.Name = "numSireneTijd";
			this.numSireneTijd.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numSireneTijd.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numSireneVertraging
			this.numSireneVertraging.Location = new Point(238, 512);
			this.numSireneVertraging.Size = new Size(210, 24);
			this.numSireneVertraging.Name = "numSireneVertraging";
			this.numSireneVertraging.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numSireneVertraging.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numMainsFailDelay
			this.numMainsFailDelay.Location = new Point(238, 540);
			this.numMainsFailDelay.Size = new Size(210, 24);
			this.numMainsFailDelay.Name = "numMainsFailDelay";
			this.numMainsFailDelay.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numMainsFailDelay.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numInloopTijd1
			this.numInloopTijd1.Location = new Point(468, 8);
			this.numInloopTijd1.Size = new Size(210, 24);
			this.numInloopTijd1.Name = "numInloopTijd1";
			this.numInloopTijd1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numInloopTijd1.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numInloopTijd2
			this.numInloopTijd2.Location = new Point(468, 36);
			this.numInloopTijd2.Size = new Size(210, 24);
			this.numInloopTijd2.Name = "numInloopTijd2";
			this.numInloopTijd2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numInloopTijd2.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numInloopTijd3
			this.numInloopTijd3.Location = new Point(468, 64);
			this.numInloopTijd3.Size = new Size(210, 24);
			this.numInloopTijd3.Name = "numInloopTijd3";
			this.numInloopTijd3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numInloopTijd3.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numInloopTijd4
			this.numInloopTijd4.Location = new Point(468, 92);
			this.numInloopTijd4.Size = new Size(210, 24);
			this.numInloopTijd4.Name = "numInloopTijd4";
			this.numInloopTijd4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numInloopTijd4.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numInloopTijd5
			this.numInloopTijd5.Location = new Point(468, 120);
			this.numInloopTijd5.Size = new Size(210, 24);
			this.numInloopTijd5.Name = "numInloopTijd5";
			this.numInloopTijd5.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numInloopTijd5.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numUitloopTijd1
			this.numUitloopTijd1.Location = new Point(468, 148);
			this.numUitloopTijd1.Size = new Size(210, 24);
			this.numUitloopTijd1.Name = "numUitloopTijd1";
			this.numUitloopTijd1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numUitloopTijd1.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numUitloopTijd2
			this.numUitloopTijd2.Location = new Point(468, 176);
			this.numUitloopTijd2.Size = new Size(210, 24);
			this.numUitloopTijd2.Name = "numUitloopTijd2";
			this.numUitloopTijd2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numUitloopTijd2.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numUitloopTijd3
			this.numUitloopTijd3.Location = new Point(468, 204);
			this.numUitloopTijd3.Size = new Size(210, 24);
			this.numUitloopTijd3.Name = "numUitloopTijd3";
			this.numUitloopTijd3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numUitloopTijd3.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numUitloopTijd4
			this.numUitloopTijd4.Location = new Point(468, 232);
			this.numUitloopTijd4.Size = new Size(210, 24);
			this.numUitloopTijd4.Name = "numUitloopTijd4";
			this.numUitloopTijd4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numUitloopTijd4.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numUitloopTijd5
			this.numUitloopTijd5.Location = new Point(468, 260);
			this.numUitloopTijd5.Size = new Size(210, 24);
			this.numUitloopTijd5.Name = "numUitloopTijd5";
			this.numUitloopTijd5.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numUitloopTijd5.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// mTBInstallerCode
			this.mTBInstallerCode.Location = new Point(468, 288);
			this.mTBInstallerCode.Size = new Size(210, 24);
			this.mTBInstallerCode.Name = "mTBInstallerCode";
			this.mTBInstallerCode.Mask = "000000";
			this.mTBInstallerCode.PromptChar = ' ';
			this.mTBInstallerCode.Enter += new System.EventHandler(this.mtbInstallerCode_Enter);
			this.mTBInstallerCode.Leave += new System.EventHandler(this.mtbInstallerCode_Leave);
			this.mTBInstallerCode.Validating += new CancelEventHandler(this.mTBInstallerCode_Validating_1);
			this.mTBInstallerCode.TextChanged += new System.EventHandler(this.input_TextChanged);
			// mtbDownloadCode
			this.mtbDownloadCode.Location = new Point(468, 316);
			this.mtbDownloadCode.Size = new Size(210, 24);
			this.mtbDownloadCode.Name = "mtbDownloadCode";
			this.mtbDownloadCode.Mask = "000000";
			this.mtbDownloadCode.PromptChar = ' ';
			this.mtbDownloadCode.Enter += new System.EventHandler(this.mtbDownloadCode_Enter);
			this.mtbDownloadCode.Leave += new System.EventHandler(this.mtbDownloadCode_Leave);
			this.mtbDownloadCode.Validating += new CancelEventHandler(this.mtbDownloadCode_Validating_1);
			this.mtbDownloadCode.TextChanged += new System.EventHandler(this.input_TextChanged);
			// dataGridViewUsers
			this.dataGridViewUsers.AllowUserToAddRows = false;
			this.dataGridViewUsers.AllowUserToDeleteRows = false;
			this.dataGridViewUsers.RowHeadersVisible = false;
			this.dataGridViewUsers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewUsers.Columns.AddRange(new DataGridViewColumn[] { this.dataGv_Nr, this.dataGv_Name, this.dataGv_Code, this.SelBoxColSectieA, this.SelBoxColSectieB, this.SelBoxColSectieC, this.SelBoxColSectieD, this.SelBoxColSectie5, this.SelBoxColSectie6, this.SelBoxColSectie7, this.SelBoxColSectie8, this.comboBoxColNivo, this.SelBoxColZo, this.SelBoxColMa, this.SelBoxColDi, this.SelBoxColWoe, this.SelBoxColDo, this.SelBoxColVrij, this.SelBoxColZat });
			this.dataGridViewUsers.Location = new Point(8, 8);
			this.dataGridViewUsers.Size = new Size(1060, 420);
			this.dataGridViewUsers.Name = "dataGridViewUsers";
			this.dataGridViewUsers.AllowUserToResizeRows = false;
			this.dataGridViewUsers.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dataGridViewUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewUsers.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewUsers_CellDoubleClick);
			this.dataGridViewUsers.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridViewUsers_CellFormatting);
			this.dataGridViewUsers.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridViewUsers_CellValidating);
			this.dataGridViewUsers.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewUsers_CellValueChanged);
			this.dataGridViewUsers.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewUsers_CurrentCellDirtyStateChanged);
			this.dataGridViewUsers.KeyDown += new KeyEventHandler(this.dataGridViewUsers_KeyDown);
			// dataGridView_Keyfob
			this.dataGridView_Keyfob.AllowUserToAddRows = false;
			this.dataGridView_Keyfob.AllowUserToDeleteRows = false;
			this.dataGridView_Keyfob.RowHeadersVisible = false;
			this.dataGridView_Keyfob.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_Keyfob.Columns.AddRange(new DataGridViewColumn[] { this.dgvKeyfobNr, this.dgvKeyfobName, this.dgvKeyfobID });
			this.dataGridView_Keyfob.Location = new Point(8, 436);
			this.dataGridView_Keyfob.Size = new Size(500, 200);
			this.dataGridView_Keyfob.Name = "dataGridView_Keyfob";
			this.dataGridView_Keyfob.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridView_KeyfobWirelessID_CellValidating);
			this.dataGridView_Keyfob.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
			// tabInputs
			this.tabInputs.Controls.AddRange(new Control[] { this.tpInputZones, this.tpInputPowerG });
			this.tabInputs.Dock = DockStyle.Fill;
			this.tabInputs.Name = "tabInputs";
			this.tabInputs.Selecting += new TabControlCancelEventHandler(this.tabInputs_Selecting);
			// tpInputZones
			this.tpInputZones.Controls.AddRange(new Control[] { this.dataGridViewZones });
			this.tpInputZones.TabIndex = 0;
			this.tpInputZones.Text = "Zones";
			this.tpInputZones.Name = "tpInputZones";
			// tpInputPowerG
			this.tpInputPowerG.Controls.AddRange(new Control[] { this.dgvPowerGZones, this.dvgPowerGZoneCfg });
			this.tpInputPowerG.TabIndex = 1;
			this.tpInputPowerG.Text = "Wireless devices";
			this.tpInputPowerG.Name = "tpInputPowerG";
			// dataGridViewZones
			this.dataGridViewZones.AllowUserToAddRows = false;
			this.dataGridViewZones.AllowUserToDeleteRows = false;
			this.dataGridViewZones.RowHeadersVisible = false;
			this.dataGridViewZones.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewZones.Columns.AddRange(new DataGridViewColumn[] { this.dataGvZone_Nr, this.dataGvZone_Text, this.dataGvZone_Type, this.dataGvZone_Sectie1, this.dataGvZone_Sectie2, this.dataGvZone_Sectie3, this.dataGvZone_Sectie4, this.dataGvZone_Sectie5, this.dataGvZone_Sectie6, this.dataGvZone_Sectie7, this.dataGvZone_Sectie8, this.dataGvZone_DoorBel, this.dataGvZone_Bypass, this.dataGvZone_Inactivity, this.dataGvZone_Kenmerk, this.dataGvZone_WirelessID });
			this.dataGridViewZones.Dock = DockStyle.Fill;
			this.dataGridViewZones.Name = "dataGridViewZones";
			this.dataGridViewZones.CellEnter += new DataGridViewCellEventHandler(this.dataGridViewZones_CellEnter);
			this.dataGridViewZones.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridViewZones_CellValidating);
			this.dataGridViewZones.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewZones_CellValueChanged);
			this.dataGridViewZones.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewZones_CurrentCellDirtyStateChanged);
			this.dataGridViewZones.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewZones_DataError);
			this.dataGridViewZones.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridViewZones_EditingControlShowing);
			this.dataGridViewZones.KeyDown += new KeyEventHandler(this.dataGridViewZones_KeyDown);
			// dgvPowerGZones
			this.dgvPowerGZones.AllowUserToAddRows = false;
			this.dgvPowerGZones.AllowUserToDeleteRows = false;
			this.dgvPowerGZones.RowHeadersVisible = false;
			this.dgvPowerGZones.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPowerGZones.Columns.AddRange(new DataGridViewColumn[] { this.dgvPGZone, this.dgvPGName, this.dgvPGType, this.dgvPGSerial, this.dgvPGRecord });
			this.dgvPowerGZones.Dock = DockStyle.Fill;
			this.dgvPowerGZones.Name = "dgvPowerGZones";
			// dvgPowerGZoneCfg
			this.dvgPowerGZoneCfg.AllowUserToAddRows = false;
			this.dvgPowerGZoneCfg.AllowUserToDeleteRows = false;
			this.dvgPowerGZoneCfg.RowHeadersVisible = false;
			this.dvgPowerGZoneCfg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dvgPowerGZoneCfg.Columns.AddRange(new DataGridViewColumn[] { this.dgvPGCfgParam, this.dgvPGCfgValue });
			this.dvgPowerGZoneCfg.Dock = DockStyle.Fill;
			this.dvgPowerGZoneCfg.Name = "dvgPowerGZoneCfg";
			this.dvgPowerGZoneCfg.CellEndEdit += new DataGridViewCellEventHandler(this.dvgPowerGZoneCfg_CellEndEdit);
			this.dvgPowerGZoneCfg.CellLeave += new DataGridViewCellEventHandler(this.dvgPowerGZoneCfg_CellLeave);
			this.dvgPowerGZoneCfg.CellValidating += new DataGridViewCellValidatingEventHandler(this.dvgPowerGZoneCfg_CellValidating);
			this.dvgPowerGZoneCfg.CellValueChanged += new DataGridViewCellEventHandler(this.dvgPowerGZoneCfg_CellValueChanged);
			this.dvgPowerGZoneCfg.CurrentCellDirtyStateChanged += new System.EventHandler(this.dvgPowerGZoneCfg_CurrentCellDirtyStateChanged);
			// dgvSectionNames
			this.dgvSectionNames.AllowUserToAddRows = false;
			this.dgvSectionNames.AllowUserToDeleteRows = false;
			this.dgvSectionNames.RowHeadersVisible = false;
			this.dgvSectionNames.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSectionNames.Columns.AddRange(new DataGridViewColumn[] { this.dgvSectNr, this.dgvSectName });
			this.dgvSectionNames.Location = new Point(8, 8);
			this.dgvSectionNames.Size = new Size(260, 240);
			this.dgvSectionNames.Name = "dgvSectionNames";
			this.dgvSectionNames.CellValueChanged += new DataGridViewCellEventHandler(this.dgvSectionNames_CellValueChanged);
			// dgvKeyboardCfg
			this.dgvKeyboardCfg.AllowUserToAddRows = false;
			this.dgvKeyboardCfg.AllowUserToDeleteRows = false;
			this.dgvKeyboardCfg.RowHeadersVisible = false;
			this.dgvKeyboardCfg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvKeyboardCfg.Columns.AddRange(new DataGridViewColumn[] { this.dgvKbNr, this.dgvKbInstalled, this.dgvKbSection1, this.dgvKbSection2, this.dgvKbSection3, this.dgvKbSection4, this.dgvKbSection5, this.dgvKbSection6, this.dgvKbSection7, this.dgvKbSection8, this.dgvKeyBoardCfgType, this.dgvKeyBordCfgBuzzer });
			this.dgvKeyboardCfg.Location = new Point(276, 8);
			this.dgvKeyboardCfg.Size = new Size(790, 240);
			this.dgvKeyboardCfg.Name = "dgvKeyboardCfg";
			this.dgvKeyboardCfg.CellClick += new DataGridViewCellEventHandler(this.dgvKeyboardCfg_CellClick);
			this.dgvKeyboardCfg.KeyDown += new KeyEventHandler(this.dgvKeyboardCfg_KeyDown);
			this.dgvKeyboardCfg.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
			// cbPartInSection1
			this.cbPartInSection1.Location = new Point(8, 260);
			this.cbPartInSection1.Size = new Size(190, 24);
			this.cbPartInSection1.Name = "cbPartInSection1";
			this.cbPartInSection1.Text = "Part arm: section 1";
			this.cbPartInSection1.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbPartInSection2
			this.cbPartInSection2.Location = new Point(8, 286);
			this.cbPartInSection2.Size = new Size(190, 24);
			this.cbPartInSection2.Name = "cbPartInSection2";
			this.cbPartInSection2.Text = "Part arm: section 2";
			this.cbPartInSection2.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbPartInSection3
			this.cbPartInSection3.Location = new Point(8, 312);
			this.cbPartInSection3.Size = new Size(190, 24);
			this.cbPartInSection3.Name = "cbPartInSection3";
			this.cbPartInSection3.Text = "Part arm: section 3";
			this.cbPartInSection3.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbPartInSection4
			this.cbPartInSection4.Location = new Point(8, 338);
			this.cbPartInSection4.Size = new Size(190, 24);
			this.cbPartInSection4.Name = "cbPartInSection4";
			this.cbPartInSection4.Text = "Part arm: section 4";
			this.cbPartInSection4.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbPartInSection5
			this.cbPartInSection5.Location = new Point(8, 364);
			this.cbPartInSection5.Size = new Size(190, 24);
			this.cbPartInSection5.Name = "cbPartInSection5";
			this.cbPartInSection5.Text = "Part arm: section 5";
			this.cbPartInSection5.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbPartInSection6
			this.cbPartInSection6.Location = new Point(8, 390);
			this.cbPartInSection6.Size = new Size(190, 24);
			this.cbPartInSection6.Name = "cbPartInSection6";
			this.cbPartInSection6.Text = "Part arm: section 6";
			this.cbPartInSection6.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbPartInSection7
			this.cbPartInSection7.Location = new Point(8, 416);
			this.cbPartInSection7.Size = new Size(190, 24);
			this.cbPartInSection7.Name = "cbPartInSection7";
			this.cbPartInSection7.Text = "Part arm: section 7";
			this.cbPartInSection7.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbPartInSection8
			this.cbPartInSection8.Location = new Point(8, 442);
			this.cbPartInSection8.Size = new Size(190, 24);
			this.cbPartInSection8.Name = "cbPartInSection8";
			this.cbPartInSection8.Text = "Part arm: section 8";
			this.cbPartInSection8.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbTotalInSection1
			this.cbTotalInSection1.Location = new Point(208, 260);
			this.cbTotalInSection1.Size = new Size(190, 24);
			this.cbTotalInSection1.Name = "cbTotalInSection1";
			this.cbTotalInSection1.Text = "Full arm: section 1";
			this.cbTotalInSection1.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbTotalInSection2
			this.cbTotalInSection2.Location = new Point(208, 286);
			this.cbTotalInSection2.Size = new Size(190, 24);
			this.cbTotalInSection2.Name = "cbTotalInSection2";
			this.cbTotalInSection2.Text = "Full arm: section 2";
			this.cbTotalInSection2.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbTotalInSection3
			this.cbTotalInSection3.Location = new Point(208, 312);
			this.cbTotalInSection3.Size = new Size(190, 24);
			this.cbTotalInSection3.Name = "cbTotalInSection3";
			this.cbTotalInSection3.Text = "Full arm: section 3";
			this.cbTotalInSection3.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbTotalInSection4
			this.cbTotalInSection4.Location = new Point(208, 338);
			this.cbTotalInSection4.Size = new Size(190, 24);
			this.cbTotalInSection4.Name = "cbTotalInSection4";
			this.cbTotalInSection4.Text = "Full arm: section 4";
			this.cbTotalInSection4.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbTotalInSection5
			this.cbTotalInSection5.Location = new Point(208, 364);
			this.cbTotalInSection5.Size = new Size(190, 24);
			this.cbTotalInSection5.Name = "cbTotalInSection5";
			this.cbTotalInSection5.Text = "Full arm: section 5";
			this.cbTotalInSection5.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbTotalInSection6
			this.cbTotalInSection6.Location = new Point(208, 390);
			this.cbTotalInSection6.Size = new Size(190, 24);
			this.cbTotalInSection6.Name = "cbTotalInSection6";
			this.cbTotalInSection6.Text = "Full arm: section 6";
			this.cbTotalInSection6.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbTotalInSection7
			this.cbTotalInSection7.Location = new Point(208, 416);
			this.cbTotalInSection7.Size = new Size(190, 24);
			this.cbTotalInSection7.Name = "cbTotalInSection7";
			this.cbTotalInSection7.Text = "Full arm: section 7";
			this.cbTotalInSection7.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbTotalInSection8
			this.cbTotalInSection8.Location = new Point(208, 442);
			this.cbTotalInSection8.Size = new Size(190, 24);
			this.cbTotalInSection8.Name = "cbTotalInSection8";
			this.cbTotalInSection8.Text = "Full arm: section 8";
			this.cbTotalInSection8.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedASection1
			this.cbLedASection1.Location = new Point(408, 260);
			this.cbLedASection1.Size = new Size(190, 24);
			this.cbLedASection1.Name = "cbLedASection1";
			this.cbLedASection1.Text = "LED A: section 1";
			this.cbLedASection1.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedASection2
			this.cbLedASection2.Location = new Point(408, 286);
			this.cbLedASection2.Size = new Size(190, 24);
			this.cbLedASection2.Name = "cbLedASection2";
			this.cbLedASection2.Text = "LED A: section 2";
			this.cbLedASection2.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedASection3
			this.cbLedASection3.Location = new Point(408, 312);
			this.cbLedASection3.Size = new Size(190, 24);
			this.cbLedASection3.Name = "cbLedASection3";
			this.cbLedASection3.Text = "LED A: section 3";
			this.cbLedASection3.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedASection4
			this.cbLedASection4.Location = new Point(408, 338);
			this.cbLedASection4.Size = new Size(190, 24);
			this.cbLedASection4.Name = "cbLedASection4";
			this.cbLedASection4.Text = "LED A: section 4";
			this.cbLedASection4.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedASection5
			this.cbLedASection5.Location = new Point(408, 364);
			this.cbLedASection5.Size = new Size(190, 24);
			this.cbLedASection5.Name = "cbLedASection5";
			this.cbLedASection5.Text = "LED A: section 5";
			this.cbLedASection5.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedASection6
			this.cbLedASection6.Location = new Point(408, 390);
			this.cbLedASection6.Size = new Size(190, 24);
			this.cbLedASection6.Name = "cbLedASection6";
			this.cbLedASection6.Text = "LED A: section 6";
			this.cbLedASection6.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedASection7
			this.cbLedASection7.Location = new Point(408, 416);
			this.cbLedASection7.Size = new Size(190, 24);
			this.cbLedASection7.Name = "cbLedASection7";
			this.cbLedASection7.Text = "LED A: section 7";
			this.cbLedASection7.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedASection8
			this.cbLedASection8.Location = new Point(408, 442);
			this.cbLedASection8.Size = new Size(190, 24);
			this.cbLedASection8.Name = "cbLedASection8";
			this.cbLedASection8.Text = "LED A: section 8";
			this.cbLedASection8.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedBSection1
			this.cbLedBSection1.Location = new Point(608, 260);
			this.cbLedBSection1.Size = new Size(190, 24);
			this.cbLedBSection1.Name = "cbLedBSection1";
			this.cbLedBSection1.Text = "LED B: section 1";
			this.cbLedBSection1.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedBSection2
			this.cbLedBSection2.Location = new Point(608, 286);
			this.cbLedBSection2.Size = new Size(190, 24);
			this.cbLedBSection2.Name = "cbLedBSection2";
			this.cbLedBSection2.Text = "LED B: section 2";
			this.cbLedBSection2.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedBSection3
			this.cbLedBSection3.Location = new Point(608, 312);
			this.cbLedBSection3.Size = new Size(190, 24);
			this.cbLedBSection3.Name = "cbLedBSection3";
			this.cbLedBSection3.Text = "LED B: section 3";
			this.cbLedBSection3.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedBSection4
			this.cbLedBSection4.Location = new Point(608, 338);
			this.cbLedBSection4.Size = new Size(190, 24);
			this.cbLedBSection4.Name = "cbLedBSection4";
			this.cbLedBSection4.Text = "LED B: section 4";
			this.cbLedBSection4.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedBSection5
			this.cbLedBSection5.Location = new Point(608, 364);
			this.cbLedBSection5.Size = new Size(190, 24);
			this.cbLedBSection5.Name = "cbLedBSection5";
			this.cbLedBSection5.Text = "LED B: section 5";
			this.cbLedBSection5.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedBSection6
			this.cbLedBSection6.Location = new Point(608, 390);
			this.cbLedBSection6.Size = new Size(190, 24);
			this.cbLedBSection6.Name = "cbLedBSection6";
			this.cbLedBSection6.Text = "LED B: section 6";
			this.cbLedBSection6.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedBSection7
			this.cbLedBSection7.Location = new Point(608, 416);
			this.cbLedBSection7.Size = new Size(190, 24);
			this.cbLedBSection7.Name = "cbLedBSection7";
			this.cbLedBSection7.Text = "LED B: section 7";
			this.cbLedBSection7.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// cbLedBSection8
			this.cbLedBSection8.Location = new Point(608, 442);
			this.cbLedBSection8.Size = new Size(190, 24);
			this.cbLedBSection8.Name = "cbLedBSection8";
			this.cbLedBSection8.Text = "LED B: section 8";
			this.cbLedBSection8.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// combUitgangNw1
			this.combUitgangNw1.Location = new Point(8, 8);
			this.combUitgangNw1.Size = new Size(260, 24);
			this.combUitgangNw1.Name = "combUitgangNw1";
			this.combUitgangNw1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combUitgangNw1.SelectedIndexChanged += new System.EventHandler(this.combUitgangNw1_SelectedIndexChanged);
			// numTijdUitgang1
			this.numTijdUitgang1.Location = new Point(276, 8);
			this.numTijdUitgang1.Size = new Size(100, 24);
			this.numTijdUitgang1.Name = "numTijdUitgang1";
			this.numTijdUitgang1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numTijdUitgang1.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// cbmySCOutput1
			this.cbmySCOutput1.Location = new Point(384, 8);
			this.cbmySCOutput1.Size = new Size(180, 24);
			this.cbmySCOutput1.Name = "cbmySCOutput1";
			this.cbmySCOutput1.Text = "Output 1 in app";
			this.cbmySCOutput1.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// combUitgangNw2
			this.combUitgangNw2.Location = new Point(8, 36);
			this.combUitgangNw2.Size = new Size(260, 24);
			this.combUitgangNw2.Name = "combUitgangNw2";
			this.combUitgangNw2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combUitgangNw2.SelectedIndexChanged += new System.EventHandler(this.combUitgangNw2_SelectedIndexChanged);
			// numTijdUitgang2
			this.numTijdUitgang2.Location = new Point(276, 36);
			this.numTijdUitgang2.Size = new Size(100, 24);
			this.numTijdUitgang2.Name = "numTijdUitgang2";
			this.numTijdUitgang2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numTijdUitgang2.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// cbmySCOutput2
			this.cbmySCOutput2.Location = new Point(384, 36);
			this.cbmySCOutput2.Size = new Size(180, 24);
			this.cbmySCOutput2.Name = "cbmySCOutput2";
			this.cbmySCOutput2.Text = "Output 2 in app";
			this.cbmySCOutput2.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// combUitgangNw3
			this.combUitgangNw3.Location = new Point(8, 64);
			this.combUitgangNw3.Size = new Size(260, 24);
			this.combUitgangNw3.Name = "combUitgangNw3";
			this.combUitgangNw3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combUitgangNw3.SelectedIndexChanged += new System.EventHandler(this.combUitgangNw3_SelectedIndexChanged);
			// numTijdUitgang3
			this.numTijdUitgang3.Location = new Point(276, 64);
			this.numTijdUitgang3.Size = new Size(100, 24);
			this.numTijdUitgang3.Name = "numTijdUitgang3";
			this.numTijdUitgang3.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numTijdUitgang3.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// cbmySCOutput3
			this.cbmySCOutput3.Location = new Point(384, 64);
			this.cbmySCOutput3.Size = new Size(180, 24);
			this.cbmySCOutput3.Name = "cbmySCOutput3";
			this.cbmySCOutput3.Text = "Output 3 in app";
			this.cbmySCOutput3.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// combUitgangNw4
			this.combUitgangNw4.Location = new Point(8, 92);
			this.combUitgangNw4.Size = new Size(260, 24);
			this.combUitgangNw4.Name = "combUitgangNw4";
			this.combUitgangNw4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combUitgangNw4.SelectedIndexChanged += new System.EventHandler(this.combUitgangNw4_SelectedIndexChanged);
			// numTijdUitgang4
			this.numTijdUitgang4.Location = new Point(276, 92);
			this.numTijdUitgang4.Size = new Size(100, 24);
			this.numTijdUitgang4.Name = "numTijdUitgang4";
			this.numTijdUitgang4.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numTijdUitgang4.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// cbmySCOutput4
			this.cbmySCOutput4.Location = new Point(384, 92);
			this.cbmySCOutput4.Size = new Size(180, 24);
			this.cbmySCOutput4.Name = "cbmySCOutput4";
			this.cbmySCOutput4.Text = "Output 4 in app";
			this.cbmySCOutput4.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// combUitgangNw5
			this.combUitgangNw5.Location = new Point(8, 120);
			this.combUitgangNw5.Size = new Size(260, 24);
			this.combUitgangNw5.Name = "combUitgangNw5";
			this.combUitgangNw5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combUitgangNw5.SelectedIndexChanged += new System.EventHandler(this.combUitgangNw5_SelectedIndexChanged);
			// numTijdUitgang5
			this.numTijdUitgang5.Location = new Point(276, 120);
			this.numTijdUitgang5.Size = new Size(100, 24);
			this.numTijdUitgang5.Name = "numTijdUitgang5";
			this.numTijdUitgang5.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numTijdUitgang5.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// cbmySCOutput5
			this.cbmySCOutput5.Location = new Point(384, 120);
			this.cbmySCOutput5.Size = new Size(180, 24);
			this.cbmySCOutput5.Name = "cbmySCOutput5";
			this.cbmySCOutput5.Text = "Output 5 in app";
			this.cbmySCOutput5.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// combUitgangNw6
			this.combUitgangNw6.Location = new Point(8, 148);
			this.combUitgangNw6.Size = new Size(260, 24);
			this.combUitgangNw6.Name = "combUitgangNw6";
			this.combUitgangNw6.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combUitgangNw6.SelectedIndexChanged += new System.EventHandler(this.combUitgangNw6_SelectedIndexChanged);
			// numTijdUitgang6
			this.numTijdUitgang6.Location = new Point(276, 148);
			this.numTijdUitgang6.Size = new Size(100, 24);
			this.numTijdUitgang6.Name = "numTijdUitgang6";
			this.numTijdUitgang6.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numTijdUitgang6.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// cbmySCOutput6
			this.cbmySCOutput6.Location = new Point(384, 148);
			this.cbmySCOutput6.Size = new Size(180, 24);
			this.cbmySCOutput6.Name = "cbmySCOutput6";
			this.cbmySCOutput6.Text = "Output 6 in app";
			this.cbmySCOutput6.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// combUitgangNw7
			this.combUitgangNw7.Location = new Point(8, 176);
			this.combUitgangNw7.Size = new Size(260, 24);
			this.combUitgangNw7.Name = "combUitgangNw7";
			this.combUitgangNw7.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combUitgangNw7.SelectedIndexChanged += new System.EventHandler(this.combUitgangNw7_SelectedIndexChanged);
			// numTijdUitgang7
			this.numTijdUitgang7.Location = new Point(276, 176);
			this.numTijdUitgang7.Size = new Size(100, 24);
			this.numTijdUitgang7.Name = "numTijdUitgang7";
			this.numTijdUitgang7.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numTijdUitgang7.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// cbmySCOutput7
			this.cbmySCOutput7.Location = new Point(384, 176);
			this.cbmySCOutput7.Size = new Size(180, 24);
			this.cbmySCOutput7.Name = "cbmySCOutput7";
			this.cbmySCOutput7.Text = "Output 7 in app";
			this.cbmySCOutput7.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// combUitgangNw8
			this.combUitgangNw8.Location = new Point(8, 204);
			this.combUitgangNw8.Size = new Size(260, 24);
			this.combUitgangNw8.Name = "combUitgangNw8";
			this.combUitgangNw8.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combUitgangNw8.SelectedIndexChanged += new System.EventHandler(this.combUitgangNw8_SelectedIndexChanged);
			// numTijdUitgang8
			this.numTijdUitgang8.Location = new Point(276, 204);
			this.numTijdUitgang8.Size = new Size(100, 24);
			this.numTijdUitgang8.Name = "numTijdUitgang8";
			this.numTijdUitgang8.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numTijdUitgang8.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// cbmySCOutput8
			this.cbmySCOutput8.Location = new Point(384, 204);
			this.cbmySCOutput8.Size = new Size(180, 24);
			this.cbmySCOutput8.Name = "cbmySCOutput8";
			this.cbmySCOutput8.Text = "Output 8 in app";
			this.cbmySCOutput8.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// combKnxMod
			this.combKnxMod.Location = new Point(8, 240);
			this.combKnxMod.Size = new Size(260, 24);
			this.combKnxMod.Name = "combKnxMod";
			this.combKnxMod.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combKnxMod.Items.AddRange(new object[] { "KNX off", "KNX on" });
			this.combKnxMod.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// dgvKNXOutputs
			this.dgvKNXOutputs.AllowUserToAddRows = false;
			this.dgvKNXOutputs.AllowUserToDeleteRows = false;
			this.dgvKNXOutputs.RowHeadersVisible = false;
			this.dgvKNXOutputs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvKNXOutputs.Columns.AddRange(new DataGridViewColumn[] { this.dgvKNXColNr, this.dgvKNXColName, this.dgvKNXColType, this.dgvKNXColValue, this.dgvKNXColActive, this.dgvKNXColTrigger, this.dgvKNXColApp });
			this.dgvKNXOutputs.Location = new Point(8, 300);
			this.dgvKNXOutputs.Size = new Size(1060, 330);
			this.dgvKNXOutputs.Name = "dgvKNXOutputs";
			this.dgvKNXOutputs.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvKNXOutputs_CellValidating);
			this.dgvKNXOutputs.CellValueChanged += new DataGridViewCellEventHandler(this.dgvKNXOutputs_CellValueChanged);
			this.dgvKNXOutputs.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvKNXOutputs_CurrentCellDirtyStateChanged);
			this.dgvKNXOutputs.KeyDown += new KeyEventHandler(this.dgvKNXOutputs_KeyDown);
			// tbMB1Tel
			this.tbMB1Tel.Location = new Point(8, 8);
			this.tbMB1Tel.Size = new Size(210, 24);
			this.tbMB1Tel.Name = "tbMB1Tel";
			this.tbMB1Tel.MaxLength = 16;
			this.tbMB1Tel.TextChanged += new System.EventHandler(this.tbMB1Tel_TextChanged);
			this.tbMB1Tel.Validating += new CancelEventHandler(this.tbMB1Tel_Validating);
			// mtbMB1AccountNbr
			this.mtbMB1AccountNbr.Location = new Point(8, 36);
			this.mtbMB1AccountNbr.Size = new Size(210, 24);
			this.mtbMB1AccountNbr.Name = "mtbMB1AccountNbr";
			this.mtbMB1AccountNbr.Mask = "AAAAAA";
			this.mtbMB1AccountNbr.TextChanged += new System.EventHandler(this.input_TextChanged);
			// combMB1Protocol
			this.combMB1Protocol.Location = new Point(8, 64);
			this.combMB1Protocol.Size = new Size(210, 24);
			this.combMB1Protocol.Name = "combMB1Protocol";
			this.combMB1Protocol.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combMB1Protocol.Items.AddRange(new object[] { "Contact ID", "SIA", "Scancom", "Robofon" });
			this.combMB1Protocol.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combMB1CallTry
			this.combMB1CallTry.Location = new Point(8, 92);
			this.combMB1CallTry.Size = new Size(210, 24);
			this.combMB1CallTry.Name = "combMB1CallTry";
			this.combMB1CallTry.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combMB1CallTry.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			this.combMB1CallTry.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// tbMB2Tel
			this.tbMB2Tel.Location = new Point(8, 120);
			this.tbMB2Tel.Size = new Size(210, 24);
			this.tbMB2Tel.Name = "tbMB2Tel";
			this.tbMB2Tel.MaxLength = 16;
			this.tbMB2Tel.TextChanged += new System.EventHandler(this.tbMB2Tel_TextChanged);
			this.tbMB2Tel.Validating += new CancelEventHandler(this.tbMB2Tel_Validating);
			// mtbMB2AccountNbr
			this.mtbMB2AccountNbr.Location = new Point(8, 148);
			this.mtbMB2AccountNbr.Size = new Size(210, 24);
			this.mtbMB2AccountNbr.Name = "mtbMB2AccountNbr";
			this.mtbMB2AccountNbr.Mask = "AAAAAA";
			this.mtbMB2AccountNbr.TextChanged += new System.EventHandler(this.input_TextChanged);
			// combMB2Protocol
			this.combMB2Protocol.Location = new Point(8, 176);
			this.combMB2Protocol.Size = new Size(210, 24);
			this.combMB2Protocol.Name = "combMB2Protocol";
			this.combMB2Protocol.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combMB2Protocol.Items.AddRange(new object[] { "Contact ID", "SIA", "Scancom", "Robofon" });
			this.combMB2Protocol.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combMB2CallTry
			this.combMB2CallTry.Location = new Point(8, 204);
			this.combMB2CallTry.Size = new Size(210, 24);
			this.combMB2CallTry.Name = "combMB2CallTry";
			this.combMB2CallTry.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combMB2CallTry.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			this.combMB2CallTry.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combMB1Meldingen
			this.combMB1Meldingen.Location = new Point(8, 232);
			this.combMB1Meldingen.Size = new Size(210, 24);
			this.combMB1Meldingen.Name = "combMB1Meldingen";
			this.combMB1Meldingen.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combMB1Meldingen.Items.AddRange(new object[] { "Receiver 1 and 2", "Receiver 1, 2 backup", "Receiver 1 only" });
			this.combMB1Meldingen.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// tbPrive1Tel
			this.tbPrive1Tel.Location = new Point(8, 260);
			this.tbPrive1Tel.Size = new Size(210, 24);
			this.tbPrive1Tel.Name = "tbPrive1Tel";
			this.tbPrive1Tel.CharacterCasing = CharacterCasing.Upper;
			this.tbPrive1Tel.MaxLength = 16;
			this.tbPrive1Tel.Tag = "";
			this.tbPrive1Tel.TextChanged += new System.EventHandler(this.tbPrive1Tel_TextChanged);
			this.tbPrive1Tel.Validating += new CancelEventHandler(this.tbPrive1Tel_Validating);
			// combPrive1Protocol
			this.combPrive1Protocol.Location = new Point(8, 288);
			this.combPrive1Protocol.Size = new Size(210, 24);
			this.combPrive1Protocol.Name = "combPrive1Protocol";
			this.combPrive1Protocol.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPrive1Protocol.Items.AddRange(new object[] { "Voice", "SMS", "E-mail", "Contact ID" });
			this.combPrive1Protocol.SelectedIndexChanged += new System.EventHandler(this.combPrive1Protocol_SelectedIndexChanged);
			// combPrive1CallTry
			this.combPrive1CallTry.Location = new Point(8, 316);
			this.combPrive1CallTry.Size = new Size(210, 24);
			this.combPrive1CallTry.Name = "combPrive1CallTry";
			this.combPrive1CallTry.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPrive1CallTry.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			this.combPrive1CallTry.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combPrive1Meldingen
			this.combPrive1Meldingen.Location = new Point(8, 344);
			this.combPrive1Meldingen.Size = new Size(210, 24);
			this.combPrive1Meldingen.Name = "combPrive1Meldingen";
			this.combPrive1Meldingen.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPrive1Meldingen.Items.AddRange(new object[] { "All", "Alarms", "Alarms and faults", "Arm/disarm", "Faults", "Tests", "None" });
			this.combPrive1Meldingen.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// tbPrive2Tel
			this.tbPrive2Tel.Location = new Point(8, 372);
			this.tbPrive2Tel.Size = new Size(210, 24);
			this.tbPrive2Tel.Name = "tbPrive2Tel";
			this.tbPrive2Tel.CharacterCasing = CharacterCasing.Upper;
			this.tbPrive2Tel.MaxLength = 16;
			this.tbPrive2Tel.TextChanged += new System.EventHandler(this.tbPrive2Tel_TextChanged);
			this.tbPrive2Tel.Validating += new CancelEventHandler(this.tbPrive2Tel_Validating);
			// combPrive2Protocol
			this.combPrive2Protocol.Location = new Point(8, 400);
			this.combPrive2Protocol.Size = new Size(210, 24);
			this.combPrive2Protocol.Name = "combPrive2Protocol";
			this.combPrive2Protocol.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPrive2Protocol.Items.AddRange(new object[] { "Voice", "SMS", "E-mail", "Contact ID" });
			this.combPrive2Protocol.SelectedIndexChanged += new System.EventHandler(this.combPrive2Protocol_SelectedIndexChanged);
			// combPrive2CallTry
			this.combPrive2CallTry.Location = new Point(8, 428);
			this.combPrive2CallTry.Size = new Size(210, 24);
			this.combPrive2CallTry.Name = "combPrive2CallTry";
			this.combPrive2CallTry.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPrive2CallTry.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			this.combPrive2CallTry.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combPrive2Meldingen
			this.combPrive2Meldingen.Location = new Point(8, 456);
			this.combPrive2Meldingen.Size = new Size(210, 24);
			this.combPrive2Meldingen.Name = "combPrive2Meldingen";
			this.combPrive2Meldingen.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPrive2Meldingen.Items.AddRange(new object[] { "All", "Alarms", "Alarms and faults", "Arm/disarm", "Faults", "Tests", "None" });
			this.combPrive2Meldingen.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// tbPrive3Tel
			this.tbPrive3Tel.Location = new Point(8, 484);
			this.tbPrive3Tel.Size = new Size(210, 24);
			this.tbPrive3Tel.Name = "tbPrive3Tel";
			this.tbPrive3Tel.CharacterCasing = CharacterCasing.Upper;
			this.tbPrive3Tel.MaxLength = 16;
			this.tbPrive3Tel.Tag = "";
			this.tbPrive3Tel.TextChanged += new System.EventHandler(this.tbPrive3Tel_TextChanged);
			this.tbPrive3Tel.Validating += new CancelEventHandler(this.tbPrive3Tel_Validating);
			// combPrive3Protocol
			this.combPrive3Protocol.Location = new Point(8, 512);
			this.combPrive3Protocol.Size = new Size(210, 24);
			this.combPrive3Protocol.Name = "combPrive3Protocol";
			this.combPrive3Protocol.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPrive3Protocol.Items.AddRange(new object[] { "Voice", "SMS", "E-mail", "Contact ID" });
			this.combPrive3Protocol.SelectedIndexChanged += new System.EventHandler(this.combPrive3Protocol_SelectedIndexChanged);
			// combPrive3CallTry
			this.combPrive3CallTry.Location = new Point(8, 540);
			this.combPrive3CallTry.Size = new Size(210, 24);
			this.combPrive3CallTry.Name = "combPrive3CallTry";
			this.combPrive3CallTry.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPrive3CallTry.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			this.combPrive3CallTry.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combPrive3Meldingen
			this.combPrive3Meldingen.Location = new Point(238, 8);
			this.combPrive3Meldingen.Size = new Size(210, 24);
			this.combPrive3Meldingen.Name = "combPrive3Meldingen";
			this.combPrive3Meldingen.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPrive3Meldingen.Items.AddRange(new object[] { "All", "Alarms", "Alarms and faults", "Arm/disarm", "Faults", "Tests", "None" });
			this.combPrive3Meldingen.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// tbPrive4Tel
			this.tbPrive4Tel.Location = new Point(238, 36);
			this.tbPrive4Tel.Size = new Size(210, 24);
			this.tbPrive4Tel.Name = "tbPrive4Tel";
			this.tbPrive4Tel.CharacterCasing = CharacterCasing.Upper;
			this.tbPrive4Tel.MaxLength = 16;
			this.tbPrive4Tel.TextChanged += new System.EventHandler(this.tbPrive4Tel_TextChanged);
			this.tbPrive4Tel.Validating += new CancelEventHandler(this.tbPrive4Tel_Validating);
			// combPrive4Protocol
			this.combPrive4Protocol.Location = new Point(238, 64);
			this.combPrive4Protocol.Size = new Size(210, 24);
			this.combPrive4Protocol.Name = "combPrive4Protocol";
			this.combPrive4Protocol.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPrive4Protocol.Items.AddRange(new object[] { "Voice", "SMS", "E-mail", "Contact ID" });
			this.combPrive4Protocol.SelectedIndexChanged += new System.EventHandler(this.combPrive4Protocol_SelectedIndexChanged);
			// combPrive4CallTry
			this.combPrive4CallTry.Location = new Point(238, 92);
			this.combPrive4CallTry.Size = new Size(210, 24);
			this.combPrive4CallTry.Name = "combPrive4CallTry";
			this.combPrive4CallTry.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPrive4CallTry.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			this.combPrive4CallTry.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combPrive4Meldingen
			this.combPrive4Meldingen.Location = new Point(238, 120);
			this.combPrive4Meldingen.Size = new Size(210, 24);
			this.combPrive4Meldingen.Name = "combPrive4Meldingen";
			this.combPrive4Meldingen.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPrive4Meldingen.Items.AddRange(new object[] { "All", "Alarms", "Alarms and faults", "Arm/disarm", "Faults", "Tests", "None" });
			this.combPrive4Meldingen.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// tbEmailAddr1
			this.tbEmailAddr1.Location = new Point(238, 148);
			this.tbEmailAddr1.Size = new Size(210, 24);
			this.tbEmailAddr1.Name = "tbEmailAddr1";
			this.tbEmailAddr1.MaxLength = 32;
			this.tbEmailAddr1.Validating += new CancelEventHandler(this.tbEmailAddr1_Validating);
			this.tbEmailAddr1.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbEmailAddr2
			this.tbEmailAddr2.Location = new Point(238, 176);
			this.tbEmailAddr2.Size = new Size(210, 24);
			this.tbEmailAddr2.Name = "tbEmailAddr2";
			this.tbEmailAddr2.MaxLength = 32;
			this.tbEmailAddr2.Validating += new CancelEventHandler(this.tbEmailAddr1_Validating);
			this.tbEmailAddr2.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbEmailAddr3
			this.tbEmailAddr3.Location = new Point(238, 204);
			this.tbEmailAddr3.Size = new Size(210, 24);
			this.tbEmailAddr3.Name = "tbEmailAddr3";
			this.tbEmailAddr3.MaxLength = 32;
			this.tbEmailAddr3.Validating += new CancelEventHandler(this.tbEmailAddr1_Validating);
			this.tbEmailAddr3.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbEmailAddr4
			this.tbEmailAddr4.Location = new Point(238, 232);
			this.tbEmailAddr4.Size = new Size(210, 24);
			this.tbEmailAddr4.Name = "tbEmailAddr4";
			this.tbEmailAddr4.MaxLength = 32;
			this.tbEmailAddr4.Validating += new CancelEventHandler(this.tbEmailAddr1_Validating);
			this.tbEmailAddr4.TextChanged += new System.EventHandler(this.input_TextChanged);
			// combPriveAccep
			this.combPriveAccep.Location = new Point(238, 260);
			this.combPriveAccep.Size = new Size(210, 24);
			this.combPriveAccep.Name = "combPriveAccep";
			this.combPriveAccep.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combPriveAccep.Items.AddRange(new object[] { "No acknowledge", "Acknowledge" });
			this.combPriveAccep.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// tbSMSNbr
			this.tbSMSNbr.Location = new Point(238, 288);
			this.tbSMSNbr.Size = new Size(210, 24);
			this.tbSMSNbr.Name = "tbSMSNbr";
			this.tbSMSNbr.MaxLength = 16;
			this.tbSMSNbr.TextChanged += new System.EventHandler(this.tbSMSNbr_TextChanged);
			this.tbSMSNbr.Validating += new CancelEventHandler(this.tbSMSNbr_Validating);
			// combOpnemen
			this.combOpnemen.Location = new Point(238, 316);
			this.combOpnemen.Size = new Size(210, 24);
			this.combOpnemen.Name = "combOpnemen";
			this.combOpnemen.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combOpnemen.Items.AddRange(new object[] { "Answer off", "Answer on" });
			this.combOpnemen.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combTstMelding
			this.combTstMelding.Location = new Point(238, 344);
			this.combTstMelding.Size = new Size(210, 24);
			this.combTstMelding.Name = "combTstMelding";
			this.combTstMelding.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combTstMelding.Items.AddRange(new object[] { "No test report", "Daily", "Weekly", "Monthly" });
			this.combTstMelding.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// mbTijdTestmelding
			this.mbTijdTestmelding.Location = new Point(238, 372);
			this.mbTijdTestmelding.Size = new Size(210, 24);
			this.mbTijdTestmelding.Name = "mbTijdTestmelding";
			this.mbTijdTestmelding.Mask = "00:00";
			this.mbTijdTestmelding.TextChanged += new System.EventHandler(this.input_TextChanged);
			// combGSMMODE
			this.combGSMMODE.Location = new Point(238, 400);
			this.combGSMMODE.Size = new Size(210, 24);
			this.combGSMMODE.Name = "combGSMMODE";
			this.combGSMMODE.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combGSMMODE.Items.AddRange(new object[] { "GSM off", "GSM backup", "GSM only" });
			this.combGSMMODE.SelectedIndexChanged += new System.EventHandler(this.combGSMMODE_SelectedIndexChanged);
			// mtbMacAddress
			this.mtbMacAddress.Location = new Point(8, 8);
			this.mtbMacAddress.Size = new Size(210, 24);
			this.mtbMacAddress.Name = "mtbMacAddress";
			this.mtbMacAddress.Mask = "AA:AA:AA:AA:AA:AA";
			this.mtbMacAddress.TextChanged += new System.EventHandler(this.input_TextChanged);
			// mtbOwnIPaddress
			this.mtbOwnIPaddress.Location = new Point(8, 36);
			this.mtbOwnIPaddress.Size = new Size(210, 24);
			this.mtbOwnIPaddress.Name = "mtbOwnIPaddress";
			this.mtbOwnIPaddress.TextChanged += new System.EventHandler(this.input_TextChanged);
			// mtbOwnSubNetMask
			this.mtbOwnSubNetMask.Location = new Point(8, 64);
			this.mtbOwnSubNetMask.Size = new Size(210, 24);
			this.mtbOwnSubNetMask.Name = "mtbOwnSubNetMask";
			this.mtbOwnSubNetMask.TextChanged += new System.EventHandler(this.input_TextChanged);
			// mtbOwnDefaultGateway
			this.mtbOwnDefaultGateway.Location = new Point(8, 92);
			this.mtbOwnDefaultGateway.Size = new Size(210, 24);
			this.mtbOwnDefaultGateway.Name = "mtbOwnDefaultGateway";
			this.mtbOwnDefaultGateway.TextChanged += new System.EventHandler(this.input_TextChanged);
			// mtbDNS1
			this.mtbDNS1.Location = new Point(8, 120);
			this.mtbDNS1.Size = new Size(210, 24);
			this.mtbDNS1.Name = "mtbDNS1";
			this.mtbDNS1.TextChanged += new System.EventHandler(this.input_TextChanged);
			// mtbDNS2
			this.mtbDNS2.Location = new Point(8, 148);
			this.mtbDNS2.Size = new Size(210, 24);
			this.mtbDNS2.Name = "mtbDNS2";
			this.mtbDNS2.TextChanged += new System.EventHandler(this.input_TextChanged);
			// pnlDHCP
			this.pnlDHCP.Controls.AddRange(new Control[] { this.rbtnIPDHCP, this.rbtnIPFixed });
			this.pnlDHCP.Location = new Point(8, 176);
			this.pnlDHCP.Size = new Size(220, 52);
			this.pnlDHCP.Name = "pnlDHCP";
			// rbtnIPDHCP
			this.rbtnIPDHCP.Location = new Point(0, 0);
			this.rbtnIPDHCP.Size = new Size(210, 24);
			this.rbtnIPDHCP.Name = "rbtnIPDHCP";
			this.rbtnIPDHCP.Text = "DHCP";
			this.rbtnIPDHCP.CheckedChanged += new System.EventHandler(this.rbtnIPDHCP_CheckedChanged);
			// rbtnIPFixed
			this.rbtnIPFixed.Location = new Point(0, 26);
			this.rbtnIPFixed.Size = new Size(210, 24);
			this.rbtnIPFixed.Name = "rbtnIPFixed";
			this.rbtnIPFixed.Text = "Fixed address";
			this.rbtnIPFixed.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// pnlApp
			this.pnlApp.Controls.AddRange(new Control[] { this.rbAppAan, this.rbAppOff });
			this.pnlApp.Location = new Point(8, 230);
			this.pnlApp.Size = new Size(220, 52);
			this.pnlApp.Name = "pnlApp";
			// rbAppAan
			this.rbAppAan.Location = new Point(0, 0);
			this.rbAppAan.Size = new Size(210, 24);
			this.rbAppAan.Name = "rbAppAan";
			this.rbAppAan.Text = "App on";
			this.rbAppAan.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// rbAppOff
			this.rbAppOff.Location = new Point(0, 26);
			this.rbAppOff.Size = new Size(210, 24);
			this.rbAppOff.Name = "rbAppOff";
			this.rbAppOff.Text = "App off";
			this.rbAppOff.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// tbAppKey
			this.tbAppKey.Location = new Point(8, 284);
			this.tbAppKey.Size = new Size(210, 24);
			this.tbAppKey.Name = "tbAppKey";
			this.tbAppKey.MaxLength = 16;
			this.tbAppKey.TextChanged += new System.EventHandler(this.input_TextChanged);
			// numAppPort
			this.numAppPort.Location = new Point(8, 312);
			this.numAppPort.Size = new Size(210, 24);
			this.numAppPort.Name = "numAppPort";
			this.numAppPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0});
			this.numAppPort.Minimum = new decimal(new int[] { 1, 0, 0, 0});
			this.numAppPort.Value = new decimal(new int[] { 1, 0, 0, 0});
			this.numAppPort.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// combGI
			this.combGI.Location = new Point(8, 340);
			this.combGI.Size = new Size(210, 24);
			this.combGI.Name = "combGI";
			this.combGI.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combGI.Items.AddRange(new object[] { "Integration off", "Integration on" });
			this.combGI.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combGITCPUDP
			this.combGITCPUDP.Location = new Point(8, 368);
			this.combGITCPUDP.Size = new Size(210, 24);
			this.combGITCPUDP.Name = "combGITCPUDP";
			this.combGITCPUDP.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combGITCPUDP.Items.AddRange(new object[] { "UDP", "TCP" });
			this.combGITCPUDP.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// tbGIEncryptionKey
			this.tbGIEncryptionKey.Location = new Point(8, 396);
			this.tbGIEncryptionKey.Size = new Size(210, 24);
			this.tbGIEncryptionKey.Name = "tbGIEncryptionKey";
			this.tbGIEncryptionKey.MaxLength = 16;
			this.tbGIEncryptionKey.TextChanged += new System.EventHandler(this.input_TextChanged);
			// numGILocalPort
			this.numGILocalPort.Location = new Point(8, 424);
			this.numGILocalPort.Size = new Size(210, 24);
			this.numGILocalPort.Name = "numGILocalPort";
			this.numGILocalPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numGILocalPort.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numGIUpdateTime
			this.numGIUpdateTime.Location = new Point(8, 452);
			this.numGIUpdateTime.Size = new Size(210, 24);
			this.numGIUpdateTime.Name = "numGIUpdateTime";
			this.numGIUpdateTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numGIUpdateTime.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// pnlRemServ
			this.pnlRemServ.Controls.AddRange(new Control[] { this.rbRemoteServAan, this.rbRemoteServUit });
			this.pnlRemServ.Location = new Point(8, 480);
			this.pnlRemServ.Size = new Size(220, 52);
			this.pnlRemServ.Name = "pnlRemServ";
			// rbRemoteServAan
			this.rbRemoteServAan.Location = new Point(0, 0);
			this.rbRemoteServAan.Size = new Size(210, 24);
			this.rbRemoteServAan.Name = "rbRemoteServAan";
			this.rbRemoteServAan.Text = "Remote service on";
			this.rbRemoteServAan.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// rbRemoteServUit
			this.rbRemoteServUit.Location = new Point(0, 26);
			this.rbRemoteServUit.Size = new Size(210, 24);
			this.rbRemoteServUit.Name = "rbRemoteServUit";
			this.rbRemoteServUit.Text = "Remote service off";
			this.rbRemoteServUit.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// mtbRemoteServiceIP
			this.mtbRemoteServiceIP.Location = new Point(8, 534);
			this.mtbRemoteServiceIP.Size = new Size(210, 24);
			this.mtbRemoteServiceIP.Name = "mtbRemoteServiceIP";
			this.mtbRemoteServiceIP.TextChanged += new System.EventHandler(this.input_TextChanged);
			// numRemoteServPort
			this.numRemoteServPort.Location = new Point(238, 8);
			this.numRemoteServPort.Size = new Size(210, 24);
			this.numRemoteServPort.Name = "numRemoteServPort";
			this.numRemoteServPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numRemoteServPort.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// tbNTPSrv1
			this.tbNTPSrv1.Location = new Point(238, 36);
			this.tbNTPSrv1.Size = new Size(210, 24);
			this.tbNTPSrv1.Name = "tbNTPSrv1";
			this.tbNTPSrv1.MaxLength = 32;
			this.tbNTPSrv1.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbNTPSrv2
			this.tbNTPSrv2.Location = new Point(238, 64);
			this.tbNTPSrv2.Size = new Size(210, 24);
			this.tbNTPSrv2.Name = "tbNTPSrv2";
			this.tbNTPSrv2.MaxLength = 32;
			this.tbNTPSrv2.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbSmtpServer1
			this.tbSmtpServer1.Location = new Point(238, 92);
			this.tbSmtpServer1.Size = new Size(210, 24);
			this.tbSmtpServer1.Name = "tbSmtpServer1";
			this.tbSmtpServer1.MaxLength = 32;
			this.tbSmtpServer1.TextChanged += new System.EventHandler(this.input_TextChanged);
			// numSmtpServer1
			this.numSmtpServer1.Location = new Point(238, 120);
			this.numSmtpServer1.Size = new Size(210, 24);
			this.numSmtpServer1.Name = "numSmtpServer1";
			this.numSmtpServer1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numSmtpServer1.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// tbEmailSender
			this.tbEmailSender.Location = new Point(238, 148);
			this.tbEmailSender.Size = new Size(210, 24);
			this.tbEmailSender.Name = "tbEmailSender";
			this.tbEmailSender.MaxLength = 32;
			this.tbEmailSender.TextChanged += new System.EventHandler(this.input_TextChanged);
			// cbSMPTAuth
			this.cbSMPTAuth.Location = new Point(238, 176);
			this.cbSMPTAuth.Size = new Size(210, 24);
			this.cbSMPTAuth.Name = "cbSMPTAuth";
			this.cbSMPTAuth.Text = "SMTP authentication";
			this.cbSMPTAuth.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// tbSMTP1UserName
			this.tbSMTP1UserName.Location = new Point(238, 204);
			this.tbSMTP1UserName.Size = new Size(210, 24);
			this.tbSMTP1UserName.Name = "tbSMTP1UserName";
			this.tbSMTP1UserName.MaxLength = 32;
			this.tbSMTP1UserName.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbSMTP1Password
			this.tbSMTP1Password.Location = new Point(238, 232);
			this.tbSMTP1Password.Size = new Size(210, 24);
			this.tbSMTP1Password.Name = "tbSMTP1Password";
			this.tbSMTP1Password.MaxLength = 32;
			this.tbSMTP1Password.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbEmailIdentity
			this.tbEmailIdentity.Location = new Point(238, 260);
			this.tbEmailIdentity.Size = new Size(210, 24);
			this.tbEmailIdentity.Name = "tbEmailIdentity";
			this.tbEmailIdentity.MaxLength = 32;
			this.tbEmailIdentity.TextChanged += new System.EventHandler(this.input_TextChanged);
			// combDynDnsActive
			this.combDynDnsActive.Location = new Point(238, 288);
			this.combDynDnsActive.Size = new Size(210, 24);
			this.combDynDnsActive.Name = "combDynDnsActive";
			this.combDynDnsActive.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combDynDnsActive.Items.AddRange(new object[] { "Dynamic DNS off", "Dynamic DNS on" });
			this.combDynDnsActive.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// tbDynDNSHostName
			this.tbDynDNSHostName.Location = new Point(238, 316);
			this.tbDynDNSHostName.Size = new Size(210, 24);
			this.tbDynDNSHostName.Name = "tbDynDNSHostName";
			this.tbDynDNSHostName.MaxLength = 32;
			this.tbDynDNSHostName.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbDynDNSUserName
			this.tbDynDNSUserName.Location = new Point(238, 344);
			this.tbDynDNSUserName.Size = new Size(210, 24);
			this.tbDynDNSUserName.Name = "tbDynDNSUserName";
			this.tbDynDNSUserName.MaxLength = 32;
			this.tbDynDNSUserName.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbDynDNSPassword
			this.tbDynDNSPassword.Location = new Point(238, 372);
			this.tbDynDNSPassword.Size = new Size(210, 24);
			this.tbDynDNSPassword.Name = "tbDynDNSPassword";
			this.tbDynDNSPassword.MaxLength = 32;
			this.tbDynDNSPassword.TextChanged += new System.EventHandler(this.input_TextChanged);
			// combAVIPGRPS
			this.combAVIPGRPS.Location = new Point(238, 400);
			this.combAVIPGRPS.Size = new Size(210, 24);
			this.combAVIPGRPS.Name = "combAVIPGRPS";
			this.combAVIPGRPS.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combAVIPGRPS.Items.AddRange(new object[] { "IP module off", "IP module on" });
			this.combAVIPGRPS.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// numIPLocalPortDailer
			this.numIPLocalPortDailer.Location = new Point(8, 8);
			this.numIPLocalPortDailer.Size = new Size(210, 24);
			this.numIPLocalPortDailer.Name = "numIPLocalPortDailer";
			this.numIPLocalPortDailer.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numIPLocalPortDailer.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// combIPdailMeldingen
			this.combIPdailMeldingen.Location = new Point(8, 36);
			this.combIPdailMeldingen.Size = new Size(210, 24);
			this.combIPdailMeldingen.Name = "combIPdailMeldingen";
			this.combIPdailMeldingen.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combIPdailMeldingen.Items.AddRange(new object[] { "All", "Alarms", "Alarms and faults", "Arm/disarm", "Faults", "Tests", "None" });
			this.combIPdailMeldingen.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// combIPDlrProtocol
			this.combIPDlrProtocol.Location = new Point(8, 64);
			this.combIPDlrProtocol.Size = new Size(210, 24);
			this.combIPDlrProtocol.Name = "combIPDlrProtocol";
			this.combIPDlrProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combIPDlrProtocol.Items.AddRange(new object[] { "SecIP", "SIA DC-09", "SIA IP", "Not used" });
			this.combIPDlrProtocol.SelectedIndexChanged += new System.EventHandler(this.combIPDlrProtocol_SelectedIndexChanged);
			// combIPDailerUDPTCP
			this.combIPDailerUDPTCP.Location = new Point(8, 92);
			this.combIPDailerUDPTCP.Size = new Size(210, 24);
			this.combIPDailerUDPTCP.Name = "combIPDailerUDPTCP";
			this.combIPDailerUDPTCP.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combIPDailerUDPTCP.Items.AddRange(new object[] { "UDP", "TCP" });
			this.combIPDailerUDPTCP.SelectedIndexChanged += new System.EventHandler(this.combIPDailerUDPTCP_SelectedIndexChanged);
			// pnlSiaSpeed
			this.pnlSiaSpeed.Controls.AddRange(new Control[] { this.rbIpDailerProtSiaHS, this.rbIpDailerProtSiaLS });
			this.pnlSiaSpeed.Location = new Point(8, 120);
			this.pnlSiaSpeed.Size = new Size(220, 52);
			this.pnlSiaSpeed.Name = "pnlSiaSpeed";
			// rbIpDailerProtSiaHS
			this.rbIpDailerProtSiaHS.Location = new Point(0, 0);
			this.rbIpDailerProtSiaHS.Size = new Size(210, 24);
			this.rbIpDailerProtSiaHS.Name = "rbIpDailerProtSiaHS";
			this.rbIpDailerProtSiaHS.Text = "SIA high speed";
			this.rbIpDailerProtSiaHS.CheckedChanged += new System.EventHandler(this.rbIpDailerProtSiaHS_CheckedChanged);
			// rbIpDailerProtSiaLS
			this.rbIpDailerProtSiaLS.Location = new Point(0, 26);
			this.rbIpDailerProtSiaLS.Size = new Size(210, 24);
			this.rbIpDailerProtSiaLS.Name = "rbIpDailerProtSiaLS";
			this.rbIpDailerProtSiaLS.Text = "SIA normal speed";
			this.rbIpDailerProtSiaLS.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// gbSecIpSettings
			this.gbSecIpSettings.Controls.AddRange(new Control[] { this.tbSecIpUserN, this.tbSecIpPassW, this.combSecIPRepType, this.mtbCommisioningData, this.tbSecIPCrc, this.btnDeComm });
			this.gbSecIpSettings.Location = new Point(8, 174);
			this.gbSecIpSettings.Size = new Size(220, 192);
			this.gbSecIpSettings.Name = "gbSecIpSettings";
			this.gbSecIpSettings.Text = "SecIP";
			// tbSecIpUserN
			this.tbSecIpUserN.Location = new Point(8, 20);
			this.tbSecIpUserN.Size = new Size(210, 24);
			this.tbSecIpUserN.Name = "tbSecIpUserN";
			this.tbSecIpUserN.MaxLength = 8;
			this.tbSecIpUserN.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbSecIpPassW
			this.tbSecIpPassW.Location = new Point(8, 48);
			this.tbSecIpPassW.Size = new Size(210, 24);
			this.tbSecIpPassW.Name = "tbSecIpPassW";
			this.tbSecIpPassW.MaxLength = 8;
			this.tbSecIpPassW.TextChanged += new System.EventHandler(this.input_TextChanged);
			// combSecIPRepType
			this.combSecIPRepType.Location = new Point(8, 76);
			this.combSecIPRepType.Size = new Size(210, 24);
			this.combSecIPRepType.Name = "combSecIPRepType";
			this.combSecIPRepType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combSecIPRepType.Items.AddRange(new object[] { "LAN, no backup", "LAN, GPRS backup", "LAN early warning", "LAN daily", "LAN shifts" });
			this.combSecIPRepType.SelectedIndexChanged += new System.EventHandler(this.combSecIPRepType_SelectedIndexChanged);
			// mtbCommisioningData
			this.mtbCommisioningData.Location = new Point(8, 104);
			this.mtbCommisioningData.Size = new Size(210, 24);
			this.mtbCommisioningData.Name = "mtbCommisioningData";
			this.mtbCommisioningData.TextChanged += new System.EventHandler(this.mtbCommisioningData_TextChanged);
			// tbSecIPCrc
			this.tbSecIPCrc.Location = new Point(8, 132);
			this.tbSecIPCrc.Size = new Size(210, 24);
			this.tbSecIPCrc.Name = "tbSecIPCrc";
			this.tbSecIPCrc.TextChanged += new System.EventHandler(this.tbSecIPCrc_TextChanged);
			// btnDeComm
			this.btnDeComm.Location = new Point(8, 160);
			this.btnDeComm.Size = new Size(210, 24);
			this.btnDeComm.Name = "btnDeComm";
			this.btnDeComm.Text = "Decommission";
			this.btnDeComm.Click += new System.EventHandler(this.btnDeComm_Click);
			// gbSIADC09cfg
			this.gbSIADC09cfg.Controls.AddRange(new Control[] { this.tbDC09Key });
			this.gbSIADC09cfg.Location = new Point(8, 370);
			this.gbSIADC09cfg.Size = new Size(220, 52);
			this.gbSIADC09cfg.Name = "gbSIADC09cfg";
			this.gbSIADC09cfg.Text = "SIA DC-09";
			// tbDC09Key
			this.tbDC09Key.Location = new Point(8, 20);
			this.tbDC09Key.Size = new Size(210, 24);
			this.tbDC09Key.Name = "tbDC09Key";
			this.tbDC09Key.MaxLength = 32;
			this.tbDC09Key.Validating += new CancelEventHandler(this.tbDC09Key_Validating);
			this.tbDC09Key.TextChanged += new System.EventHandler(this.input_TextChanged);
			// pnlLanAct
			this.pnlLanAct.Controls.AddRange(new Control[] { this.rbLanDailerActive, this.rbLanDailerNotActive });
			this.pnlLanAct.Location = new Point(8, 426);
			this.pnlLanAct.Size = new Size(220, 52);
			this.pnlLanAct.Name = "pnlLanAct";
			// rbLanDailerActive
			this.rbLanDailerActive.Location = new Point(0, 0);
			this.rbLanDailerActive.Size = new Size(210, 24);
			this.rbLanDailerActive.Name = "rbLanDailerActive";
			this.rbLanDailerActive.Text = "LAN dialler active";
			this.rbLanDailerActive.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// rbLanDailerNotActive
			this.rbLanDailerNotActive.Location = new Point(0, 26);
			this.rbLanDailerNotActive.Size = new Size(210, 24);
			this.rbLanDailerNotActive.Name = "rbLanDailerNotActive";
			this.rbLanDailerNotActive.Text = "LAN dialler off";
			this.rbLanDailerNotActive.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// pnlLanMed
			this.pnlLanMed.Controls.AddRange(new Control[] { this.rbIPStandaardMedLan, this.rbIPStandMedGPRS });
			this.pnlLanMed.Location = new Point(8, 480);
			this.pnlLanMed.Size = new Size(220, 52);
			this.pnlLanMed.Name = "pnlLanMed";
			// rbIPStandaardMedLan
			this.rbIPStandaardMedLan.Location = new Point(0, 0);
			this.rbIPStandaardMedLan.Size = new Size(210, 24);
			this.rbIPStandaardMedLan.Name = "rbIPStandaardMedLan";
			this.rbIPStandaardMedLan.Text = "Primary over LAN";
			this.rbIPStandaardMedLan.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// rbIPStandMedGPRS
			this.rbIPStandMedGPRS.Location = new Point(0, 26);
			this.rbIPStandMedGPRS.Size = new Size(210, 24);
			this.rbIPStandMedGPRS.Name = "rbIPStandMedGPRS";
			this.rbIPStandMedGPRS.Text = "Primary over GPRS";
			this.rbIPStandMedGPRS.CheckedChanged += new System.EventHandler(this.rbIPStandMedGPRS_CheckedChanged);
			// mtbLanDailerIP
			this.mtbLanDailerIP.Location = new Point(8, 534);
			this.mtbLanDailerIP.Size = new Size(210, 24);
			this.mtbLanDailerIP.Name = "mtbLanDailerIP";
			this.mtbLanDailerIP.TextChanged += new System.EventHandler(this.input_TextChanged);
			// numRemPortLanDailer
			this.numRemPortLanDailer.Location = new Point(238, 8);
			this.numRemPortLanDailer.Size = new Size(210, 24);
			this.numRemPortLanDailer.Name = "numRemPortLanDailer";
			this.numRemPortLanDailer.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numRemPortLanDailer.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// mtbAccountNbrLanDailer
			this.mtbAccountNbrLanDailer.Location = new Point(238, 36);
			this.mtbAccountNbrLanDailer.Size = new Size(210, 24);
			this.mtbAccountNbrLanDailer.Name = "mtbAccountNbrLanDailer";
			this.mtbAccountNbrLanDailer.Mask = "AAAAAA";
			this.mtbAccountNbrLanDailer.TextChanged += new System.EventHandler(this.input_TextChanged);
			// numPollingLanDailer
			this.numPollingLanDailer.Location = new Point(238, 64);
			this.numPollingLanDailer.Size = new Size(210, 24);
			this.numPollingLanDailer.Name = "numPollingLanDailer";
			this.numPollingLanDailer.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			this.numPollingLanDailer.Validating += new CancelEventHandler(this.numPollingLanDailer_Validating);
			this.numPollingLanDailer.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numLanDailerTestReport
			this.numLanDailerTestReport.Location = new Point(238, 92);
			this.numLanDailerTestReport.Size = new Size(210, 24);
			this.numLanDailerTestReport.Name = "numLanDailerTestReport";
			this.numLanDailerTestReport.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numLanDailerTestReport.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// pnlGprsAct
			this.pnlGprsAct.Controls.AddRange(new Control[] { this.rbGPRSDailerBackup, this.rbGPRSDailerNotactive });
			this.pnlGprsAct.Location = new Point(238, 120);
			this.pnlGprsAct.Size = new Size(220, 52);
			this.pnlGprsAct.Name = "pnlGprsAct";
			// rbGPRSDailerBackup
			this.rbGPRSDailerBackup.Location = new Point(0, 0);
			this.rbGPRSDailerBackup.Size = new Size(210, 24);
			this.rbGPRSDailerBackup.Name = "rbGPRSDailerBackup";
			this.rbGPRSDailerBackup.Text = "GPRS dialler backup";
			this.rbGPRSDailerBackup.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// rbGPRSDailerNotactive
			this.rbGPRSDailerNotactive.Location = new Point(0, 26);
			this.rbGPRSDailerNotactive.Size = new Size(210, 24);
			this.rbGPRSDailerNotactive.Name = "rbGPRSDailerNotactive";
			this.rbGPRSDailerNotactive.Text = "GPRS dialler off";
			this.rbGPRSDailerNotactive.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// pnlGprsMed
			this.pnlGprsMed.Controls.AddRange(new Control[] { this.rbIPBackupMedLan, this.rbIPBackupMedGPRS });
			this.pnlGprsMed.Location = new Point(238, 174);
			this.pnlGprsMed.Size = new Size(220, 52);
			this.pnlGprsMed.Name = "pnlGprsMed";
			// rbIPBackupMedLan
			this.rbIPBackupMedLan.Location = new Point(0, 0);
			this.rbIPBackupMedLan.Size = new Size(210, 24);
			this.rbIPBackupMedLan.Name = "rbIPBackupMedLan";
			this.rbIPBackupMedLan.Text = "Backup over LAN";
			this.rbIPBackupMedLan.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// rbIPBackupMedGPRS
			this.rbIPBackupMedGPRS.Location = new Point(0, 26);
			this.rbIPBackupMedGPRS.Size = new Size(210, 24);
			this.rbIPBackupMedGPRS.Name = "rbIPBackupMedGPRS";
			this.rbIPBackupMedGPRS.Text = "Backup over GPRS";
			this.rbIPBackupMedGPRS.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// mtbGPRSDailerIP
			this.mtbGPRSDailerIP.Location = new Point(238, 228);
			this.mtbGPRSDailerIP.Size = new Size(210, 24);
			this.mtbGPRSDailerIP.Name = "mtbGPRSDailerIP";
			this.mtbGPRSDailerIP.TextChanged += new System.EventHandler(this.input_TextChanged);
			// numRemPortGPRSDailer
			this.numRemPortGPRSDailer.Location = new Point(238, 256);
			this.numRemPortGPRSDailer.Size = new Size(210, 24);
			this.numRemPortGPRSDailer.Name = "numRemPortGPRSDailer";
			this.numRemPortGPRSDailer.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numRemPortGPRSDailer.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// mtbAccountNbrGPRSDailer
			this.mtbAccountNbrGPRSDailer.Location = new Point(238, 284);
			this.mtbAccountNbrGPRSDailer.Size = new Size(210, 24);
			this.mtbAccountNbrGPRSDailer.Name = "mtbAccountNbrGPRSDailer";
			this.mtbAccountNbrGPRSDailer.Mask = "AAAAAA";
			this.mtbAccountNbrGPRSDailer.TextChanged += new System.EventHandler(this.input_TextChanged);
			// numPollingGPRSDailer
			this.numPollingGPRSDailer.Location = new Point(238, 312);
			this.numPollingGPRSDailer.Size = new Size(210, 24);
			this.numPollingGPRSDailer.Name = "numPollingGPRSDailer";
			this.numPollingGPRSDailer.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			this.numPollingGPRSDailer.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// numGPRSDailerTestReport
			this.numGPRSDailerTestReport.Location = new Point(238, 340);
			this.numGPRSDailerTestReport.Size = new Size(210, 24);
			this.numGPRSDailerTestReport.Name = "numGPRSDailerTestReport";
			this.numGPRSDailerTestReport.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numGPRSDailerTestReport.ValueChanged += new System.EventHandler(this.input_TextChanged);
			// pnlGprsAlways
			this.pnlGprsAlways.Controls.AddRange(new Control[] { this.rbGPRSAlwaysActiveYes, this.rbGPRSAlwaysActiveNo });
			this.pnlGprsAlways.Location = new Point(238, 368);
			this.pnlGprsAlways.Size = new Size(220, 52);
			this.pnlGprsAlways.Name = "pnlGprsAlways";
			// rbGPRSAlwaysActiveYes
			this.rbGPRSAlwaysActiveYes.Location = new Point(0, 0);
			this.rbGPRSAlwaysActiveYes.Size = new Size(210, 24);
			this.rbGPRSAlwaysActiveYes.Name = "rbGPRSAlwaysActiveYes";
			this.rbGPRSAlwaysActiveYes.Text = "GPRS always on";
			this.rbGPRSAlwaysActiveYes.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// rbGPRSAlwaysActiveNo
			this.rbGPRSAlwaysActiveNo.Location = new Point(0, 26);
			this.rbGPRSAlwaysActiveNo.Size = new Size(210, 24);
			this.rbGPRSAlwaysActiveNo.Name = "rbGPRSAlwaysActiveNo";
			this.rbGPRSAlwaysActiveNo.Text = "GPRS on demand";
			this.rbGPRSAlwaysActiveNo.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// pnlRoaming
			this.pnlRoaming.Controls.AddRange(new Control[] { this.rbRoamingYes, this.rbRoamingNo });
			this.pnlRoaming.Location = new Point(238, 422);
			this.pnlRoaming.Size = new Size(220, 52);
			this.pnlRoaming.Name = "pnlRoaming";
			// rbRoamingYes
			this.rbRoamingYes.Location = new Point(0, 0);
			this.rbRoamingYes.Size = new Size(210, 24);
			this.rbRoamingYes.Name = "rbRoamingYes";
			this.rbRoamingYes.Text = "Roaming on";
			this.rbRoamingYes.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// rbRoamingNo
			this.rbRoamingNo.Location = new Point(0, 26);
			this.rbRoamingNo.Size = new Size(210, 24);
			this.rbRoamingNo.Name = "rbRoamingNo";
			this.rbRoamingNo.Text = "Roaming off";
			this.rbRoamingNo.CheckedChanged += new System.EventHandler(this.input_TextChanged);
			// mtbSimPin
			this.mtbSimPin.Location = new Point(238, 476);
			this.mtbSimPin.Size = new Size(210, 24);
			this.mtbSimPin.Name = "mtbSimPin";
			this.mtbSimPin.Mask = "0000";
			this.mtbSimPin.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbAPN
			this.tbAPN.Location = new Point(238, 504);
			this.tbAPN.Size = new Size(210, 24);
			this.tbAPN.Name = "tbAPN";
			this.tbAPN.MaxLength = 25;
			this.tbAPN.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbUserNameGRPS
			this.tbUserNameGRPS.Location = new Point(238, 532);
			this.tbUserNameGRPS.Size = new Size(210, 24);
			this.tbUserNameGRPS.Name = "tbUserNameGRPS";
			this.tbUserNameGRPS.MaxLength = 16;
			this.tbUserNameGRPS.TextChanged += new System.EventHandler(this.input_TextChanged);
			// tbPassGPRS
			this.tbPassGPRS.Location = new Point(468, 8);
			this.tbPassGPRS.Size = new Size(210, 24);
			this.tbPassGPRS.Name = "tbPassGPRS";
			this.tbPassGPRS.MaxLength = 16;
			this.tbPassGPRS.TextChanged += new System.EventHandler(this.input_TextChanged);
			// dgvTSM
			this.dgvTSM.AllowUserToAddRows = false;
			this.dgvTSM.AllowUserToDeleteRows = false;
			this.dgvTSM.RowHeadersVisible = false;
			this.dgvTSM.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTSM.Columns.AddRange(new DataGridViewColumn[] { this.dgvColumTSMDay, this.dgvColumTSMActive, this.dgvColumTSMDisarm, this.dgvColumTSMPreAlarm, this.dgvColumTSMArm, this.dgvColumTSMSection1, this.dgvColumTSMSection2, this.dgvColumTSMSection3, this.dgvColumTSMSection4, this.dgvColumTSMSection5, this.dgvColumTSMSection6, this.dgvColumTSMSection7, this.dgvColumTSMSection8 });
			this.dgvTSM.Dock = DockStyle.Fill;
			this.dgvTSM.Name = "dgvTSM";
			this.dgvTSM.AllowUserToResizeColumns = false;
			this.dgvTSM.AllowUserToResizeRows = false;
			this.dgvTSM.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dgvTSM.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvTSM.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvTSM.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvTSM_CellValidating);
			this.dgvTSM.CellValueChanged += new DataGridViewCellEventHandler(this.dgvTSM_CellValueChanged);
			this.dgvTSM.KeyDown += new KeyEventHandler(this.dgvTSM_KeyDown);
			this.dgvTSM.RowValidating += new DataGridViewCellCancelEventHandler(this.dgvTSM_RowValidating);
			// dvgSpeech
			this.dvgSpeech.AllowUserToAddRows = false;
			this.dvgSpeech.AllowUserToDeleteRows = false;
			this.dvgSpeech.RowHeadersVisible = false;
			this.dvgSpeech.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dvgSpeech.Columns.AddRange(new DataGridViewColumn[] { this.dgvSpeechNr, this.dgvSpeechName, this.dgvSpeechRecord });
			this.dvgSpeech.Dock = DockStyle.Fill;
			this.dvgSpeech.Name = "dvgSpeech";
			this.dvgSpeech.CellClick += new DataGridViewCellEventHandler(this.dvgSpeech_CellClick);
			// tabCDiag
			this.tabCDiag.Controls.AddRange(new Control[] { this.tpRTD, this.tpWalk });
			this.tabCDiag.Dock = DockStyle.Fill;
			this.tabCDiag.Name = "tabCDiag";
			this.tabCDiag.Selecting += new TabControlCancelEventHandler(this.tabCDiag_Selecting);
			// tpRTD
			this.tpRTD.Controls.AddRange(new Control[] { this.cbRTDAll, this.cbRTDLog, this.cbRTDPSTN, this.cbRTDIPDailer, this.cbRTDGSM, this.cbRTDZone, this.cbRTDOautputs, this.cbRTDApp, this.cbRTDWireless, this.cbRTDPower, this.cbRTDRS485, this.cbRTDKNX, this.cbRTDIPstack, this.lbRTDState, this.btnDiagStart, this.btnDiagStop, this.btnDiagReset, this.btnDiagPrint, this.rtbDiagLog });
			this.tpRTD.TabIndex = 0;
			this.tpRTD.Text = "Diagnostics";
			this.tpRTD.Name = "tpRTD";
			// tpWalk
			this.tpWalk.Controls.AddRange(new Control[] { this.dgvWalkTest, this.dgvSectionsWalkTest, this.btnStartWalkTest, this.btnStopWalktest, this.btnResetWalkTest, this.btnWalktestPrnt });
			this.tpWalk.TabIndex = 1;
			this.tpWalk.Text = "Walk test";
			this.tpWalk.Name = "tpWalk";
			// cbRTDAll
			this.cbRTDAll.Location = new Point(8, 8);
			this.cbRTDAll.Size = new Size(140, 24);
			this.cbRTDAll.Name = "cbRTDAll";
			this.cbRTDAll.Text = "All";
			this.cbRTDAll.CheckedChanged += new System.EventHandler(this.cbRTDAll_CheckedChanged);
			// cbRTDLog
			this.cbRTDLog.Location = new Point(158, 8);
			this.cbRTDLog.Size = new Size(140, 24);
			this.cbRTDLog.Name = "cbRTDLog";
			this.cbRTDLog.Text = "Log";
			this.cbRTDLog.CheckedChanged += new System.EventHandler(this.cbRTDLog_CheckedChanged);
			// cbRTDPSTN
			this.cbRTDPSTN.Location = new Point(308, 8);
			this.cbRTDPSTN.Size = new Size(140, 24);
			this.cbRTDPSTN.Name = "cbRTDPSTN";
			this.cbRTDPSTN.Text = "PSTN";
			// cbRTDIPDailer
			this.cbRTDIPDailer.Location = new Point(458, 8);
			this.cbRTDIPDailer.Size = new Size(140, 24);
			this.cbRTDIPDailer.Name = "cbRTDIPDailer";
			this.cbRTDIPDailer.Text = "IP dialler";
			// cbRTDGSM
			this.cbRTDGSM.Location = new Point(608, 8);
			this.cbRTDGSM.Size = new Size(140, 24);
			this.cbRTDGSM.Name = "cbRTDGSM";
			this.cbRTDGSM.Text = "GSM";
			// cbRTDZone
			this.cbRTDZone.Location = new Point(758, 8);
			this.cbRTDZone.Size = new Size(140, 24);
			this.cbRTDZone.Name = "cbRTDZone";
			this.cbRTDZone.Text = "Zones";
			// cbRTDOautputs
			this.cbRTDOautputs.Location = new Point(908, 8);
			this.cbRTDOautputs.Size = new Size(140, 24);
			this.cbRTDOautputs.Name = "cbRTDOautputs";
			this.cbRTDOautputs.Text = "Outputs";
			// cbRTDApp
			this.cbRTDApp.Location = new Point(8, 34);
			this.cbRTDApp.Size = new Size(140, 24);
			this.cbRTDApp.Name = "cbRTDApp";
			this.cbRTDApp.Text = "App";
			// cbRTDWireless
			this.cbRTDWireless.Location = new Point(158, 34);
			this.cbRTDWireless.Size = new Size(140, 24);
			this.cbRTDWireless.Name = "cbRTDWireless";
			this.cbRTDWireless.Text = "Wireless";
			// cbRTDPower
			this.cbRTDPower.Location = new Point(308, 34);
			this.cbRTDPower.Size = new Size(140, 24);
			this.cbRTDPower.Name = "cbRTDPower";
			this.cbRTDPower.Text = "Power";
			// cbRTDRS485
			this.cbRTDRS485.Location = new Point(458, 34);
			this.cbRTDRS485.Size = new Size(140, 24);
			this.cbRTDRS485.Name = "cbRTDRS485";
			this.cbRTDRS485.Text = "RS485";
			// cbRTDKNX
			this.cbRTDKNX.Location = new Point(608, 34);
			this.cbRTDKNX.Size = new Size(140, 24);
			this.cbRTDKNX.Name = "cbRTDKNX";
			this.cbRTDKNX.Text = "KNX";
			// cbRTDIPstack
			this.cbRTDIPstack.Location = new Point(758, 34);
			this.cbRTDIPstack.Size = new Size(140, 24);
			this.cbRTDIPstack.Name = "cbRTDIPstack";
			this.cbRTDIPstack.Text = "IP stack";
			// lbRTDState
			this.lbRTDState.Location = new Point(8, 64);
			this.lbRTDState.Size = new Size(300, 20);
			this.lbRTDState.Name = "lbRTDState";
			this.lbRTDState.Text = "";
			// btnDiagStart
			this.btnDiagStart.Location = new Point(320, 60);
			this.btnDiagStart.Size = new Size(84, 28);
			this.btnDiagStart.Name = "btnDiagStart";
			this.btnDiagStart.Text = "Start";
			this.btnDiagStart.Click += new System.EventHandler(this.btnDiagStart_Click);
			// btnDiagStop
			this.btnDiagStop.Location = new Point(410, 60);
			this.btnDiagStop.Size = new Size(84, 28);
			this.btnDiagStop.Name = "btnDiagStop";
			this.btnDiagStop.Text = "Stop";
			this.btnDiagStop.Click += new System.EventHandler(this.btnDiagStop_Click);
			// btnDiagReset
			this.btnDiagReset.Location = new Point(500, 60);
			this.btnDiagReset.Size = new Size(84, 28);
			this.btnDiagReset.Name = "btnDiagReset";
			this.btnDiagReset.Text = "Clear";
			this.btnDiagReset.Click += new System.EventHandler(this.btnDiagReset_Click);
			// btnDiagPrint
			this.btnDiagPrint.Location = new Point(590, 60);
			this.btnDiagPrint.Size = new Size(84, 28);
			this.btnDiagPrint.Name = "btnDiagPrint";
			this.btnDiagPrint.Text = "Print";
			this.btnDiagPrint.Click += new System.EventHandler(this.btnDiagPrint_Click);
			// rtbDiagLog
			this.rtbDiagLog.Location = new Point(8, 96);
			this.rtbDiagLog.Size = new Size(1040, 480);
			this.rtbDiagLog.Name = "rtbDiagLog";
			// dgvWalkTest
			this.dgvWalkTest.AllowUserToAddRows = false;
			this.dgvWalkTest.AllowUserToDeleteRows = false;
			this.dgvWalkTest.RowHeadersVisible = false;
			this.dgvWalkTest.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvWalkTest.Columns.AddRange(new DataGridViewColumn[] { this.dgvWalkNr, this.dgvWalkName });
			this.dgvWalkTest.Location = new Point(8, 44);
			this.dgvWalkTest.Size = new Size(400, 560);
			this.dgvWalkTest.Name = "dgvWalkTest";
			// dgvSectionsWalkTest
			this.dgvSectionsWalkTest.AllowUserToAddRows = false;
			this.dgvSectionsWalkTest.AllowUserToDeleteRows = false;
			this.dgvSectionsWalkTest.RowHeadersVisible = false;
			this.dgvSectionsWalkTest.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSectionsWalkTest.Columns.AddRange(new DataGridViewColumn[] { this.dgvWalkSectNr, this.dgvWalkSectName, this.dgvWalkSectTest, this.dgvWalkSectState });
			this.dgvSectionsWalkTest.Location = new Point(420, 44);
			this.dgvSectionsWalkTest.Size = new Size(560, 260);
			this.dgvSectionsWalkTest.Name = "dgvSectionsWalkTest";
			this.dgvSectionsWalkTest.CellValueChanged += new DataGridViewCellEventHandler(this.dgvSectionsWalkTest_CellValueChanged);
			this.dgvSectionsWalkTest.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvSectionsWalkTest_CurrentCellDirtyStateChanged);
			// btnStartWalkTest
			this.btnStartWalkTest.Location = new Point(8, 8);
			this.btnStartWalkTest.Size = new Size(84, 28);
			this.btnStartWalkTest.Name = "btnStartWalkTest";
			this.btnStartWalkTest.Text = "Start";
			this.btnStartWalkTest.Click += new System.EventHandler(this.btnStartWalkTest_Click);
			// btnStopWalktest
			this.btnStopWalktest.Location = new Point(98, 8);
			this.btnStopWalktest.Size = new Size(84, 28);
			this.btnStopWalktest.Name = "btnStopWalktest";
			this.btnStopWalktest.Text = "Stop";
			this.btnStopWalktest.Click += new System.EventHandler(this.btnStopWalktest_Click);
			// btnResetWalkTest
			this.btnResetWalkTest.Location = new Point(188, 8);
			this.btnResetWalkTest.Size = new Size(84, 28);
			this.btnResetWalkTest.Name = "btnResetWalkTest";
			this.btnResetWalkTest.Text = "Reset";
			this.btnResetWalkTest.Click += new System.EventHandler(this.btnResetWalkTest_Click);
			// btnWalktestPrnt
			this.btnWalktestPrnt.Location = new Point(278, 8);
			this.btnWalktestPrnt.Size = new Size(84, 28);
			this.btnWalktestPrnt.Name = "btnWalktestPrnt";
			this.btnWalktestPrnt.Text = "Print";
			this.btnWalktestPrnt.Click += new System.EventHandler(this.btnWalktestPrnt_Click);
			// tbFirmwarePath
			this.tbFirmwarePath.Location = new Point(8, 8);
			this.tbFirmwarePath.Size = new Size(210, 24);
			this.tbFirmwarePath.Name = "tbFirmwarePath";
			// btnFirmwareBrowse
			this.btnFirmwareBrowse.Location = new Point(8, 36);
			this.btnFirmwareBrowse.Size = new Size(210, 24);
			this.btnFirmwareBrowse.Name = "btnFirmwareBrowse";
			this.btnFirmwareBrowse.Text = "Browse...";
			this.btnFirmwareBrowse.Click += new System.EventHandler(this.btnFirmwareBrowse_Click);
			// btnFirmwareUpdate
			this.btnFirmwareUpdate.Location = new Point(8, 64);
			this.btnFirmwareUpdate.Size = new Size(210, 24);
			this.btnFirmwareUpdate.Name = "btnFirmwareUpdate";
			this.btnFirmwareUpdate.Text = "Update panel";
			this.btnFirmwareUpdate.Click += new System.EventHandler(this.btnFirmwareUpdate_Click);
			// btnIOUWIupdate
			this.btnIOUWIupdate.Location = new Point(8, 92);
			this.btnIOUWIupdate.Size = new Size(210, 24);
			this.btnIOUWIupdate.Name = "btnIOUWIupdate";
			this.btnIOUWIupdate.Text = "Update IO/UWI";
			this.btnIOUWIupdate.Click += new System.EventHandler(this.btnIOUWIupdate_Click);
			// btnUWIupdate
			this.btnUWIupdate.Location = new Point(8, 120);
			this.btnUWIupdate.Size = new Size(210, 24);
			this.btnUWIupdate.Name = "btnUWIupdate";
			this.btnUWIupdate.Text = "Update UWI";
			// btnUpdateIOs
			this.btnUpdateIOs.Location = new Point(8, 148);
			this.btnUpdateIOs.Size = new Size(210, 24);
			this.btnUpdateIOs.Name = "btnUpdateIOs";
			this.btnUpdateIOs.Text = "Update IO modules";
			// btnCancel
			this.btnCancel.Location = new Point(8, 176);
			this.btnCancel.Size = new Size(210, 24);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Enabled = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// tbCurrentFirmwareVer
			this.tbCurrentFirmwareVer.Location = new Point(8, 204);
			this.tbCurrentFirmwareVer.Size = new Size(210, 24);
			this.tbCurrentFirmwareVer.Name = "tbCurrentFirmwareVer";
			this.tbCurrentFirmwareVer.ReadOnly = true;
			// dgvSysViewIO
			this.dgvSysViewIO.AllowUserToAddRows = false;
			this.dgvSysViewIO.AllowUserToDeleteRows = false;
			this.dgvSysViewIO.RowHeadersVisible = false;
			this.dgvSysViewIO.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSysViewIO.Columns.AddRange(new DataGridViewColumn[] { this.dgvSysIONr, this.dgvSysIODevice, this.dgvSysIOAddress, this.dgvSysIOInstalled, this.dgvSysIOSection, this.dgvSysIOTerminal });
			this.dgvSysViewIO.Location = new Point(8, 8);
			this.dgvSysViewIO.Size = new Size(1060, 330);
			this.dgvSysViewIO.Name = "dgvSysViewIO";
			// dgvSysViewOther
			this.dgvSysViewOther.AllowUserToAddRows = false;
			this.dgvSysViewOther.AllowUserToDeleteRows = false;
			this.dgvSysViewOther.RowHeadersVisible = false;
			this.dgvSysViewOther.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSysViewOther.Columns.AddRange(new DataGridViewColumn[] { this.dgvSysOtherNr, this.dgvSysOtherDevice, this.dgvSysOtherAddress, this.dgvSysOtherInstalled });
			this.dgvSysViewOther.Location = new Point(8, 346);
			this.dgvSysViewOther.Size = new Size(1060, 260);
			this.dgvSysViewOther.Name = "dgvSysViewOther";
			// tbLcd
			this.tbLcd.Location = new Point(8, 8);
			this.tbLcd.Size = new Size(360, 50);
			this.tbLcd.Name = "tbLcd";
			this.tbLcd.Multiline = true;
			this.tbLcd.Font = new Font("Courier New", 12F);
			this.tbLcd.AccessibleRole = AccessibleRole.None;
			this.tbLcd.BackColor = Color.DodgerBlue;
			this.tbLcd.Cursor = Cursors.Arrow;
			this.tbLcd.ForeColor = SystemColors.WindowText;
			this.tbLcd.ReadOnly = true;
			// kbButton0
			this.kbButton0.Location = new Point(72, 190);
			this.kbButton0.Size = new Size(56, 34);
			this.kbButton0.Name = "kbButton0";
			this.kbButton0.Text = "0";
			this.kbButton0.BackColor = Color.SkyBlue;
			this.kbButton0.Click += new System.EventHandler(this.kbButton0_Click);
			// kbButton1
			this.kbButton1.Location = new Point(8, 70);
			this.kbButton1.Size = new Size(56, 34);
			this.kbButton1.Name = "kbButton1";
			this.kbButton1.Text = "1";
			this.kbButton1.BackColor = Color.SkyBlue;
			this.kbButton1.Click += new System.EventHandler(this.kbButton1_Click);
			// kbButton2
			this.kbButton2.Location = new Point(72, 70);
			this.kbButton2.Size = new Size(56, 34);
			this.kbButton2.Name = "kbButton2";
			this.kbButton2.Text = "2";
			this.kbButton2.BackColor = Color.SkyBlue;
			this.kbButton2.Click += new System.EventHandler(this.kbButton2_Click);
			// kbButton3
			this.kbButton3.Location = new Point(136, 70);
			this.kbButton3.Size = new Size(56, 34);
			this.kbButton3.Name = "kbButton3";
			this.kbButton3.Text = "3";
			this.kbButton3.BackColor = Color.SkyBlue;
			this.kbButton3.Click += new System.EventHandler(this.kbButton3_Click);
			// kbButton4
			this.kbButton4.Location = new Point(8, 110);
			this.kbButton4.Size = new Size(56, 34);
			this.kbButton4.Name = "kbButton4";
			this.kbButton4.Text = "4";
			this.kbButton4.BackColor = Color.SkyBlue;
			this.kbButton4.Click += new System.EventHandler(this.kbButton4_Click);
			// kbButton5
			this.kbButton5.Location = new Point(72, 110);
			this.kbButton5.Size = new Size(56, 34);
			this.kbButton5.Name = "kbButton5";
			this.kbButton5.Text = "5";
			this.kbButton5.BackColor = Color.SkyBlue;
			this.kbButton5.Click += new System.EventHandler(this.kbButton5_Click);
			// kbButton6
			this.kbButton6.Location = new Point(136, 110);
			this.kbButton6.Size = new Size(56, 34);
			this.kbButton6.Name = "kbButton6";
			this.kbButton6.Text = "6";
			this.kbButton6.BackColor = Color.SkyBlue;
			this.kbButton6.Click += new System.EventHandler(this.kbButton6_Click);
			// kbButton7
			this.kbButton7.Location = new Point(8, 150);
			this.kbButton7.Size = new Size(56, 34);
			this.kbButton7.Name = "kbButton7";
			this.kbButton7.Text = "7";
			this.kbButton7.BackColor = Color.SkyBlue;
			this.kbButton7.Click += new System.EventHandler(this.kbButton7_Click);
			// kbButton8
			this.kbButton8.Location = new Point(72, 150);
			this.kbButton8.Size = new Size(56, 34);
			this.kbButton8.Name = "kbButton8";
			this.kbButton8.Text = "8";
			this.kbButton8.BackColor = Color.SkyBlue;
			this.kbButton8.Click += new System.EventHandler(this.kbButton8_Click);
			// kbButton9
			this.kbButton9.Location = new Point(136, 150);
			this.kbButton9.Size = new Size(56, 34);
			this.kbButton9.Name = "kbButton9";
			this.kbButton9.Text = "9";
			this.kbButton9.BackColor = Color.SkyBlue;
			this.kbButton9.Click += new System.EventHandler(this.kbButton9_Click);
			// kbuttonSter
			this.kbuttonSter.Location = new Point(8, 190);
			this.kbuttonSter.Size = new Size(56, 34);
			this.kbuttonSter.Name = "kbuttonSter";
			this.kbuttonSter.Text = "*";
			this.kbuttonSter.BackColor = Color.SkyBlue;
			this.kbuttonSter.Click += new System.EventHandler(this.kbuttonSter_Click);
			// kbuttonHekje
			this.kbuttonHekje.Location = new Point(136, 190);
			this.kbuttonHekje.Size = new Size(56, 34);
			this.kbuttonHekje.Name = "kbuttonHekje";
			this.kbuttonHekje.Text = "#";
			this.kbuttonHekje.BackColor = Color.SkyBlue;
			this.kbuttonHekje.Click += new System.EventHandler(this.kbuttonHekje_Click);
			// btnArm
			this.btnArm.Location = new Point(210, 70);
			this.btnArm.Size = new Size(76, 34);
			this.btnArm.Name = "btnArm";
			this.btnArm.Text = "Arm";
			this.btnArm.BackColor = Color.SkyBlue;
			this.btnArm.Click += new System.EventHandler(this.btnArm_Click);
			// btnDisarm
			this.btnDisarm.Location = new Point(294, 70);
			this.btnDisarm.Size = new Size(76, 34);
			this.btnDisarm.Name = "btnDisarm";
			this.btnDisarm.Text = "Disarm";
			this.btnDisarm.BackColor = Color.SkyBlue;
			this.btnDisarm.Click += new System.EventHandler(this.btnDisarm_Click);
			// btnPart
			this.btnPart.Location = new Point(210, 110);
			this.btnPart.Size = new Size(76, 34);
			this.btnPart.Name = "btnPart";
			this.btnPart.Text = "Part";
			this.btnPart.BackColor = Color.SkyBlue;
			this.btnPart.Click += new System.EventHandler(this.btnPart_Click);
			// btnInfo
			this.btnInfo.Location = new Point(294, 110);
			this.btnInfo.Size = new Size(76, 34);
			this.btnInfo.Name = "btnInfo";
			this.btnInfo.Text = "Info";
			this.btnInfo.BackColor = Color.SkyBlue;
			this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
			// btnOk
			this.btnOk.Location = new Point(210, 150);
			this.btnOk.Size = new Size(76, 34);
			this.btnOk.Name = "btnOk";
			this.btnOk.Text = "OK";
			this.btnOk.BackColor = Color.SkyBlue;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// btnMute
			this.btnMute.Location = new Point(294, 150);
			this.btnMute.Size = new Size(76, 34);
			this.btnMute.Name = "btnMute";
			this.btnMute.Text = "Mute";
			this.btnMute.Click += new System.EventHandler(this.btnMute_Click);
			// btnRKStart
			this.btnRKStart.Location = new Point(8, 240);
			this.btnRKStart.Size = new Size(120, 28);
			this.btnRKStart.Name = "btnRKStart";
			this.btnRKStart.Text = "Start keypad";
			this.btnRKStart.Click += new System.EventHandler(this.btnRKStart_Click);
			// btnRKStop
			this.btnRKStop.Location = new Point(136, 240);
			this.btnRKStop.Size = new Size(120, 28);
			this.btnRKStop.Name = "btnRKStop";
			this.btnRKStop.Text = "Stop keypad";
			this.btnRKStop.Click += new System.EventHandler(this.btnRKStop_Click);
			// pictureB1
			this.pictureB1.Location = new Point(400, 8);
			this.pictureB1.Size = new Size(32, 32);
			this.pictureB1.Name = "pictureB1";
			this.pictureB1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureB1.TabStop = false;
			// pictureBoxHome
			this.pictureBoxHome.Location = new Point(436, 8);
			this.pictureBoxHome.Size = new Size(32, 32);
			this.pictureBoxHome.Name = "pictureBoxHome";
			this.pictureBoxHome.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxHome.TabStop = false;
			// pictureBoxLockClose
			this.pictureBoxLockClose.Location = new Point(472, 8);
			this.pictureBoxLockClose.Size = new Size(32, 32);
			this.pictureBoxLockClose.Name = "pictureBoxLockClose";
			this.pictureBoxLockClose.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxLockClose.TabStop = false;
			// pictureBoxLockOpen
			this.pictureBoxLockOpen.Location = new Point(508, 8);
			this.pictureBoxLockOpen.Size = new Size(32, 32);
			this.pictureBoxLockOpen.Name = "pictureBoxLockOpen";
			this.pictureBoxLockOpen.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxLockOpen.TabStop = false;
			// pictureBoxAtRed
			this.pictureBoxAtRed.Location = new Point(544, 8);
			this.pictureBoxAtRed.Size = new Size(32, 32);
			this.pictureBoxAtRed.Name = "pictureBoxAtRed";
			this.pictureBoxAtRed.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxAtRed.TabStop = false;
			// pictureBoxAtGreen
			this.pictureBoxAtGreen.Location = new Point(580, 8);
			this.pictureBoxAtGreen.Size = new Size(32, 32);
			this.pictureBoxAtGreen.Name = "pictureBoxAtGreen";
			this.pictureBoxAtGreen.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxAtGreen.TabStop = false;
			// pictureBoxPhone
			this.pictureBoxPhone.Location = new Point(616, 8);
			this.pictureBoxPhone.Size = new Size(32, 32);
			this.pictureBoxPhone.Name = "pictureBoxPhone";
			this.pictureBoxPhone.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxPhone.TabStop = false;
			// pictureBoxAntenna
			this.pictureBoxAntenna.Location = new Point(652, 8);
			this.pictureBoxAntenna.Size = new Size(32, 32);
			this.pictureBoxAntenna.Name = "pictureBoxAntenna";
			this.pictureBoxAntenna.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxAntenna.TabStop = false;
			// pictureBoxMains
			this.pictureBoxMains.Location = new Point(688, 8);
			this.pictureBoxMains.Size = new Size(32, 32);
			this.pictureBoxMains.Name = "pictureBoxMains";
			this.pictureBoxMains.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxMains.TabStop = false;
			// pictureBoxOk
			this.pictureBoxOk.Location = new Point(724, 8);
			this.pictureBoxOk.Size = new Size(32, 32);
			this.pictureBoxOk.Name = "pictureBoxOk";
			this.pictureBoxOk.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxOk.TabStop = false;
			// pictureBoxInfo
			this.pictureBoxInfo.Location = new Point(400, 44);
			this.pictureBoxInfo.Size = new Size(32, 32);
			this.pictureBoxInfo.Name = "pictureBoxInfo";
			this.pictureBoxInfo.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxInfo.TabStop = false;
			// pictureBoxSection1
			this.pictureBoxSection1.Location = new Point(436, 44);
			this.pictureBoxSection1.Size = new Size(32, 32);
			this.pictureBoxSection1.Name = "pictureBoxSection1";
			this.pictureBoxSection1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxSection1.TabStop = false;
			// pictureBoxSection2
			this.pictureBoxSection2.Location = new Point(472, 44);
			this.pictureBoxSection2.Size = new Size(32, 32);
			this.pictureBoxSection2.Name = "pictureBoxSection2";
			this.pictureBoxSection2.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxSection2.TabStop = false;
			// pictureBoxSection3
			this.pictureBoxSection3.Location = new Point(508, 44);
			this.pictureBoxSection3.Size = new Size(32, 32);
			this.pictureBoxSection3.Name = "pictureBoxSection3";
			this.pictureBoxSection3.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxSection3.TabStop = false;
			// pictureBoxSection4
			this.pictureBoxSection4.Location = new Point(544, 44);
			this.pictureBoxSection4.Size = new Size(32, 32);
			this.pictureBoxSection4.Name = "pictureBoxSection4";
			this.pictureBoxSection4.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxSection4.TabStop = false;
			// pictureBoxSection5
			this.pictureBoxSection5.Location = new Point(580, 44);
			this.pictureBoxSection5.Size = new Size(32, 32);
			this.pictureBoxSection5.Name = "pictureBoxSection5";
			this.pictureBoxSection5.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxSection5.TabStop = false;
			// pictureBoxSection6
			this.pictureBoxSection6.Location = new Point(616, 44);
			this.pictureBoxSection6.Size = new Size(32, 32);
			this.pictureBoxSection6.Name = "pictureBoxSection6";
			this.pictureBoxSection6.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxSection6.TabStop = false;
			// pictureBoxSection7
			this.pictureBoxSection7.Location = new Point(652, 44);
			this.pictureBoxSection7.Size = new Size(32, 32);
			this.pictureBoxSection7.Name = "pictureBoxSection7";
			this.pictureBoxSection7.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxSection7.TabStop = false;
			// pictureBoxSection8
			this.pictureBoxSection8.Location = new Point(688, 44);
			this.pictureBoxSection8.Size = new Size(32, 32);
			this.pictureBoxSection8.Name = "pictureBoxSection8";
			this.pictureBoxSection8.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxSection8.TabStop = false;
			// dgv_IOModules
			this.dgv_IOModules.AllowUserToAddRows = false;
			this.dgv_IOModules.AllowUserToDeleteRows = false;
			this.dgv_IOModules.RowHeadersVisible = false;
			this.dgv_IOModules.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_IOModules.Columns.AddRange(new DataGridViewColumn[] { this.dgvC_IO_Nr, this.dgvC_IO_Installed, this.dgvC_IO_Tamper, this.dgvC_IO_Supply, this.dgvC_IO_Exp1, this.dgvC_IO_Exp2, this.dgvC_IO_Exp3 });
			this.dgv_IOModules.Location = new Point(8, 8);
			this.dgv_IOModules.Size = new Size(1060, 320);
			this.dgv_IOModules.Name = "dgv_IOModules";
			this.dgv_IOModules.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
			// combUWIModule
			this.combUWIModule.Location = new Point(8, 8);
			this.combUWIModule.Size = new Size(210, 24);
			this.combUWIModule.Name = "combUWIModule";
			this.combUWIModule.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combUWIModule.Items.AddRange(new object[] { "No UWI module", "UWI module" });
			this.combUWIModule.SelectedIndexChanged += new System.EventHandler(this.input_TextChanged);
			// dataGv_Nr
			this.dataGv_Nr.HeaderText = "Nr";
			this.dataGv_Nr.Name = "dataGv_Nr";
			this.dataGv_Nr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGv_Nr.ReadOnly = true;
			this.dataGv_Nr.MaxInputLength = 4;
			// dataGv_Name
			this.dataGv_Name.HeaderText = "Name";
			this.dataGv_Name.Name = "dataGv_Name";
			this.dataGv_Name.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGv_Name.MaxInputLength = 16;
			// dataGv_Code
			this.dataGv_Code.HeaderText = "Code";
			this.dataGv_Code.Name = "dataGv_Code";
			this.dataGv_Code.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGv_Code.MaxInputLength = 6;
			// SelBoxColSectieA
			this.SelBoxColSectieA.HeaderText = "Section 1";
			this.SelBoxColSectieA.Name = "SelBoxColSectieA";
			this.SelBoxColSectieA.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColSectieB
			this.SelBoxColSectieB.HeaderText = "Section 2";
			this.SelBoxColSectieB.Name = "SelBoxColSectieB";
			this.SelBoxColSectieB.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColSectieC
			this.SelBoxColSectieC.HeaderText = "Section 3";
			this.SelBoxColSectieC.Name = "SelBoxColSectieC";
			this.SelBoxColSectieC.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColSectieD
			this.SelBoxColSectieD.HeaderText = "Section 4";
			this.SelBoxColSectieD.Name = "SelBoxColSectieD";
			this.SelBoxColSectieD.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColSectie5
			this.SelBoxColSectie5.HeaderText = "Section 5";
			this.SelBoxColSectie5.Name = "SelBoxColSectie5";
			this.SelBoxColSectie5.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColSectie6
			this.SelBoxColSectie6.HeaderText = "Section 6";
			this.SelBoxColSectie6.Name = "SelBoxColSectie6";
			this.SelBoxColSectie6.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColSectie7
			this.SelBoxColSectie7.HeaderText = "Section 7";
			this.SelBoxColSectie7.Name = "SelBoxColSectie7";
			this.SelBoxColSectie7.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColSectie8
			this.SelBoxColSectie8.HeaderText = "Section 8";
			this.SelBoxColSectie8.Name = "SelBoxColSectie8";
			this.SelBoxColSectie8.SortMode = DataGridViewColumnSortMode.NotSortable;
			// comboBoxColNivo
			this.comboBoxColNivo.HeaderText = "Level";
			this.comboBoxColNivo.Name = "comboBoxColNivo";
			this.comboBoxColNivo.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.comboBoxColNivo.Items.AddRange(new object[] { "Not active", "1", "2", "3", "4", "5", "7" });
			// SelBoxColZo
			this.SelBoxColZo.HeaderText = "Sun";
			this.SelBoxColZo.Name = "SelBoxColZo";
			this.SelBoxColZo.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColMa
			this.SelBoxColMa.HeaderText = "Mon";
			this.SelBoxColMa.Name = "SelBoxColMa";
			this.SelBoxColMa.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColDi
			this.SelBoxColDi.HeaderText = "Tue";
			this.SelBoxColDi.Name = "SelBoxColDi";
			this.SelBoxColDi.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColWoe
			this.SelBoxColWoe.HeaderText = "Wed";
			this.SelBoxColWoe.Name = "SelBoxColWoe";
			this.SelBoxColWoe.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColDo
			this.SelBoxColDo.HeaderText = "Thu";
			this.SelBoxColDo.Name = "SelBoxColDo";
			this.SelBoxColDo.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColVrij
			this.SelBoxColVrij.HeaderText = "Fri";
			this.SelBoxColVrij.Name = "SelBoxColVrij";
			this.SelBoxColVrij.SortMode = DataGridViewColumnSortMode.NotSortable;
			// SelBoxColZat
			this.SelBoxColZat.HeaderText = "Sat";
			this.SelBoxColZat.Name = "SelBoxColZat";
			this.SelBoxColZat.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvKeyfobNr
			this.dgvKeyfobNr.HeaderText = "Nr";
			this.dgvKeyfobNr.Name = "dgvKeyfobNr";
			this.dgvKeyfobNr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKeyfobNr.ReadOnly = true;
			// dgvKeyfobName
			this.dgvKeyfobName.HeaderText = "Name";
			this.dgvKeyfobName.Name = "dgvKeyfobName";
			this.dgvKeyfobName.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKeyfobName.MaxInputLength = 16;
			// dgvKeyfobID
			this.dgvKeyfobID.HeaderText = "Wireless ID";
			this.dgvKeyfobID.Name = "dgvKeyfobID";
			this.dgvKeyfobID.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKeyfobID.MaxInputLength = 8;
			// dataGvZone_Nr
			this.dataGvZone_Nr.HeaderText = "Nr";
			this.dataGvZone_Nr.Name = "dataGvZone_Nr";
			this.dataGvZone_Nr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_Nr.ReadOnly = true;
			// dataGvZone_Text
			this.dataGvZone_Text.HeaderText = "Name";
			this.dataGvZone_Text.Name = "dataGvZone_Text";
			this.dataGvZone_Text.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_Text.Width = 150;
			// dataGvZone_Type
			this.dataGvZone_Type.HeaderText = "Type";
			this.dataGvZone_Type.Name = "dataGvZone_Type";
			this.dataGvZone_Type.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_Type.Width = 150;
			// dataGvZone_Sectie1
			this.dataGvZone_Sectie1.HeaderText = "S1";
			this.dataGvZone_Sectie1.Name = "dataGvZone_Sectie1";
			this.dataGvZone_Sectie1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_Sectie1.Width = 30;
			// dataGvZone_Sectie2
			this.dataGvZone_Sectie2.HeaderText = "S2";
			this.dataGvZone_Sectie2.Name = "dataGvZone_Sectie2";
			this.dataGvZone_Sectie2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_Sectie2.Width = 30;
			// dataGvZone_Sectie3
			this.dataGvZone_Sectie3.HeaderText = "S3";
			this.dataGvZone_Sectie3.Name = "dataGvZone_Sectie3";
			this.dataGvZone_Sectie3.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_Sectie3.Width = 30;
			// dataGvZone_Sectie4
			this.dataGvZone_Sectie4.HeaderText = "S4";
			this.dataGvZone_Sectie4.Name = "dataGvZone_Sectie4";
			this.dataGvZone_Sectie4.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_Sectie4.Width = 30;
			// dataGvZone_Sectie5
			this.dataGvZone_Sectie5.HeaderText = "S5";
			this.dataGvZone_Sectie5.Name = "dataGvZone_Sectie5";
			this.dataGvZone_Sectie5.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_Sectie5.Width = 30;
			// dataGvZone_Sectie6
			this.dataGvZone_Sectie6.HeaderText = "S6";
			this.dataGvZone_Sectie6.Name = "dataGvZone_Sectie6";
			this.dataGvZone_Sectie6.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_Sectie6.Width = 30;
			// dataGvZone_Sectie7
			this.dataGvZone_Sectie7.HeaderText = "S7";
			this.dataGvZone_Sectie7.Name = "dataGvZone_Sectie7";
			this.dataGvZone_Sectie7.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_Sectie7.Width = 30;
			// dataGvZone_Sectie8
			this.dataGvZone_Sectie8.HeaderText = "S8";
			this.dataGvZone_Sectie8.Name = "dataGvZone_Sectie8";
			this.dataGvZone_Sectie8.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_Sectie8.Width = 30;
			// dataGvZone_DoorBel
			this.dataGvZone_DoorBel.HeaderText = "Doorbell";
			this.dataGvZone_DoorBel.Name = "dataGvZone_DoorBel";
			this.dataGvZone_DoorBel.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dataGvZone_Bypass
			this.dataGvZone_Bypass.HeaderText = "Bypass";
			this.dataGvZone_Bypass.Name = "dataGvZone_Bypass";
			this.dataGvZone_Bypass.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dataGvZone_Inactivity
			this.dataGvZone_Inactivity.HeaderText = "Inactivity";
			this.dataGvZone_Inactivity.Name = "dataGvZone_Inactivity";
			this.dataGvZone_Inactivity.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dataGvZone_Kenmerk
			this.dataGvZone_Kenmerk.HeaderText = "Contact";
			this.dataGvZone_Kenmerk.Name = "dataGvZone_Kenmerk";
			this.dataGvZone_Kenmerk.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_Kenmerk.Width = 120;
			// dataGvZone_WirelessID
			this.dataGvZone_WirelessID.HeaderText = "Wireless ID";
			this.dataGvZone_WirelessID.Name = "dataGvZone_WirelessID";
			this.dataGvZone_WirelessID.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGvZone_WirelessID.MaxInputLength = 6;
			// dgvPGZone
			this.dgvPGZone.HeaderText = "Zone";
			this.dgvPGZone.Name = "dgvPGZone";
			this.dgvPGZone.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvPGZone.ReadOnly = true;
			// dgvPGName
			this.dgvPGName.HeaderText = "Name";
			this.dgvPGName.Name = "dgvPGName";
			this.dgvPGName.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvPGName.ReadOnly = true;
			// dgvPGType
			this.dgvPGType.HeaderText = "Device";
			this.dgvPGType.Name = "dgvPGType";
			this.dgvPGType.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvPGType.ReadOnly = true;
			this.dgvPGType.Width = 150;
			// dgvPGSerial
			this.dgvPGSerial.HeaderText = "Serial number";
			this.dgvPGSerial.Name = "dgvPGSerial";
			this.dgvPGSerial.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvPGSerial.ReadOnly = true;
			// dgvPGRecord
			this.dgvPGRecord.HeaderText = "Record";
			this.dgvPGRecord.Name = "dgvPGRecord";
			this.dgvPGRecord.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvPGRecord.ReadOnly = true;
			this.dgvPGRecord.Visible = false;
			// dgvPGCfgParam
			this.dgvPGCfgParam.HeaderText = "Setting";
			this.dgvPGCfgParam.Name = "dgvPGCfgParam";
			this.dgvPGCfgParam.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvPGCfgParam.ReadOnly = true;
			this.dgvPGCfgParam.Width = 200;
			// dgvPGCfgValue
			this.dgvPGCfgValue.HeaderText = "Value";
			this.dgvPGCfgValue.Name = "dgvPGCfgValue";
			this.dgvPGCfgValue.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvPGCfgValue.Width = 150;
			// dgvSectNr
			this.dgvSectNr.HeaderText = "Section";
			this.dgvSectNr.Name = "dgvSectNr";
			this.dgvSectNr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvSectNr.ReadOnly = true;
			// dgvSectName
			this.dgvSectName.HeaderText = "Name";
			this.dgvSectName.Name = "dgvSectName";
			this.dgvSectName.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvSectName.MaxInputLength = 16;
			this.dgvSectName.Width = 150;
			// dgvKbNr
			this.dgvKbNr.HeaderText = "Keypad";
			this.dgvKbNr.Name = "dgvKbNr";
			this.dgvKbNr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKbNr.ReadOnly = true;
			// dgvKbInstalled
			this.dgvKbInstalled.HeaderText = "Installed";
			this.dgvKbInstalled.Name = "dgvKbInstalled";
			this.dgvKbInstalled.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvKbSection1
			this.dgvKbSection1.HeaderText = "Section 1";
			this.dgvKbSection1.Name = "dgvKbSection1";
			this.dgvKbSection1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKbSection1.Width = 60;
			// dgvKbSection2
			this.dgvKbSection2.HeaderText = "Section 2";
			this.dgvKbSection2.Name = "dgvKbSection2";
			this.dgvKbSection2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKbSection2.Width = 60;
			// dgvKbSection3
			this.dgvKbSection3.HeaderText = "Section 3";
			this.dgvKbSection3.Name = "dgvKbSection3";
			this.dgvKbSection3.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKbSection3.Width = 60;
			// dgvKbSection4
			this.dgvKbSection4.HeaderText = "Section 4";
			this.dgvKbSection4.Name = "dgvKbSection4";
			this.dgvKbSection4.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKbSection4.Width = 60;
			// dgvKbSection5
			this.dgvKbSection5.HeaderText = "Section 5";
			this.dgvKbSection5.Name = "dgvKbSection5";
			this.dgvKbSection5.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKbSection5.Width = 60;
			// dgvKbSection6
			this.dgvKbSection6.HeaderText = "Section 6";
			this.dgvKbSection6.Name = "dgvKbSection6";
			this.dgvKbSection6.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKbSection6.Width = 60;
			// dgvKbSection7
			this.dgvKbSection7.HeaderText = "Section 7";
			this.dgvKbSection7.Name = "dgvKbSection7";
			this.dgvKbSection7.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKbSection7.Width = 60;
			// dgvKbSection8
			this.dgvKbSection8.HeaderText = "Section 8";
			this.dgvKbSection8.Name = "dgvKbSection8";
			this.dgvKbSection8.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKbSection8.Width = 60;
			// dgvKeyBoardCfgType
			this.dgvKeyBoardCfgType.HeaderText = "Type";
			this.dgvKeyBoardCfgType.Name = "dgvKeyBoardCfgType";
			this.dgvKeyBoardCfgType.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKeyBoardCfgType.Width = 120;
			// dgvKeyBordCfgBuzzer
			this.dgvKeyBordCfgBuzzer.HeaderText = "Buzzer";
			this.dgvKeyBordCfgBuzzer.Name = "dgvKeyBordCfgBuzzer";
			this.dgvKeyBordCfgBuzzer.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKeyBordCfgBuzzer.Width = 120;
			// dgvColumTSMDay
			this.dgvColumTSMDay.HeaderText = "Day";
			this.dgvColumTSMDay.Name = "dgvColumTSMDay";
			this.dgvColumTSMDay.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvColumTSMDay.ReadOnly = true;
			// dgvColumTSMActive
			this.dgvColumTSMActive.HeaderText = "Active";
			this.dgvColumTSMActive.Name = "dgvColumTSMActive";
			this.dgvColumTSMActive.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvColumTSMDisarm
			this.dgvColumTSMDisarm.HeaderText = "Disarm";
			this.dgvColumTSMDisarm.Name = "dgvColumTSMDisarm";
			this.dgvColumTSMDisarm.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvColumTSMDisarm.MaxInputLength = 5;
			// dgvColumTSMPreAlarm
			this.dgvColumTSMPreAlarm.HeaderText = "Pre-alarm";
			this.dgvColumTSMPreAlarm.Name = "dgvColumTSMPreAlarm";
			this.dgvColumTSMPreAlarm.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvColumTSMPreAlarm.MaxInputLength = 5;
			// dgvColumTSMArm
			this.dgvColumTSMArm.HeaderText = "Arm";
			this.dgvColumTSMArm.Name = "dgvColumTSMArm";
			this.dgvColumTSMArm.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvColumTSMArm.MaxInputLength = 5;
			// dgvColumTSMSection1
			this.dgvColumTSMSection1.HeaderText = "Section 1";
			this.dgvColumTSMSection1.Name = "dgvColumTSMSection1";
			this.dgvColumTSMSection1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvColumTSMSection1.Width = 60;
			// dgvColumTSMSection2
			this.dgvColumTSMSection2.HeaderText = "Section 2";
			this.dgvColumTSMSection2.Name = "dgvColumTSMSection2";
			this.dgvColumTSMSection2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvColumTSMSection2.Width = 60;
			// dgvColumTSMSection3
			this.dgvColumTSMSection3.HeaderText = "Section 3";
			this.dgvColumTSMSection3.Name = "dgvColumTSMSection3";
			this.dgvColumTSMSection3.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvColumTSMSection3.Width = 60;
			// dgvColumTSMSection4
			this.dgvColumTSMSection4.HeaderText = "Section 4";
			this.dgvColumTSMSection4.Name = "dgvColumTSMSection4";
			this.dgvColumTSMSection4.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvColumTSMSection4.Width = 60;
			// dgvColumTSMSection5
			this.dgvColumTSMSection5.HeaderText = "Section 5";
			this.dgvColumTSMSection5.Name = "dgvColumTSMSection5";
			this.dgvColumTSMSection5.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvColumTSMSection5.Width = 60;
			// dgvColumTSMSection6
			this.dgvColumTSMSection6.HeaderText = "Section 6";
			this.dgvColumTSMSection6.Name = "dgvColumTSMSection6";
			this.dgvColumTSMSection6.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvColumTSMSection6.Width = 60;
			// dgvColumTSMSection7
			this.dgvColumTSMSection7.HeaderText = "Section 7";
			this.dgvColumTSMSection7.Name = "dgvColumTSMSection7";
			this.dgvColumTSMSection7.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvColumTSMSection7.Width = 60;
			// dgvColumTSMSection8
			this.dgvColumTSMSection8.HeaderText = "Section 8";
			this.dgvColumTSMSection8.Name = "dgvColumTSMSection8";
			this.dgvColumTSMSection8.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvColumTSMSection8.Width = 60;
			// dgvKNXColNr
			this.dgvKNXColNr.HeaderText = "Nr";
			this.dgvKNXColNr.Name = "dgvKNXColNr";
			this.dgvKNXColNr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKNXColNr.ReadOnly = true;
			// dgvKNXColName
			this.dgvKNXColName.HeaderText = "Name";
			this.dgvKNXColName.Name = "dgvKNXColName";
			this.dgvKNXColName.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKNXColName.MaxInputLength = 16;
			this.dgvKNXColName.Width = 150;
			// dgvKNXColType
			this.dgvKNXColType.HeaderText = "Type";
			this.dgvKNXColType.Name = "dgvKNXColType";
			this.dgvKNXColType.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKNXColType.Width = 180;
			// dgvKNXColValue
			this.dgvKNXColValue.HeaderText = "Group address";
			this.dgvKNXColValue.Name = "dgvKNXColValue";
			this.dgvKNXColValue.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvKNXColActive
			this.dgvKNXColActive.HeaderText = "Active";
			this.dgvKNXColActive.Name = "dgvKNXColActive";
			this.dgvKNXColActive.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvKNXColTrigger
			this.dgvKNXColTrigger.HeaderText = "Trigger";
			this.dgvKNXColTrigger.Name = "dgvKNXColTrigger";
			this.dgvKNXColTrigger.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvKNXColTrigger.Width = 120;
			// dgvKNXColApp
			this.dgvKNXColApp.HeaderText = "In app";
			this.dgvKNXColApp.Name = "dgvKNXColApp";
			this.dgvKNXColApp.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvC_IO_Nr
			this.dgvC_IO_Nr.HeaderText = "Module";
			this.dgvC_IO_Nr.Name = "dgvC_IO_Nr";
			this.dgvC_IO_Nr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvC_IO_Nr.ReadOnly = true;
			// dgvC_IO_Installed
			this.dgvC_IO_Installed.HeaderText = "Installed";
			this.dgvC_IO_Installed.Name = "dgvC_IO_Installed";
			this.dgvC_IO_Installed.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvC_IO_Tamper
			this.dgvC_IO_Tamper.HeaderText = "Tamper";
			this.dgvC_IO_Tamper.Name = "dgvC_IO_Tamper";
			this.dgvC_IO_Tamper.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvC_IO_Supply
			this.dgvC_IO_Supply.HeaderText = "Supply check";
			this.dgvC_IO_Supply.Name = "dgvC_IO_Supply";
			this.dgvC_IO_Supply.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvC_IO_Exp1
			this.dgvC_IO_Exp1.HeaderText = "Expansion 1";
			this.dgvC_IO_Exp1.Name = "dgvC_IO_Exp1";
			this.dgvC_IO_Exp1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvC_IO_Exp1.Width = 130;
			// dgvC_IO_Exp2
			this.dgvC_IO_Exp2.HeaderText = "Expansion 2";
			this.dgvC_IO_Exp2.Name = "dgvC_IO_Exp2";
			this.dgvC_IO_Exp2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvC_IO_Exp2.Width = 130;
			// dgvC_IO_Exp3
			this.dgvC_IO_Exp3.HeaderText = "Expansion 3";
			this.dgvC_IO_Exp3.Name = "dgvC_IO_Exp3";
			this.dgvC_IO_Exp3.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvC_IO_Exp3.Width = 130;
			// dgvSysIONr
			this.dgvSysIONr.HeaderText = "Nr";
			this.dgvSysIONr.Name = "dgvSysIONr";
			this.dgvSysIONr.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvSysIODevice
			this.dgvSysIODevice.HeaderText = "Device";
			this.dgvSysIODevice.Name = "dgvSysIODevice";
			this.dgvSysIODevice.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvSysIODevice.Width = 150;
			// dgvSysIOAddress
			this.dgvSysIOAddress.HeaderText = "Address";
			this.dgvSysIOAddress.Name = "dgvSysIOAddress";
			this.dgvSysIOAddress.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvSysIOAddress.Width = 130;
			// dgvSysIOInstalled
			this.dgvSysIOInstalled.HeaderText = "Installed";
			this.dgvSysIOInstalled.Name = "dgvSysIOInstalled";
			this.dgvSysIOInstalled.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvSysIOSection
			this.dgvSysIOSection.HeaderText = "Sections";
			this.dgvSysIOSection.Name = "dgvSysIOSection";
			this.dgvSysIOSection.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvSysIOTerminal
			this.dgvSysIOTerminal.HeaderText = "Terminals";
			this.dgvSysIOTerminal.Name = "dgvSysIOTerminal";
			this.dgvSysIOTerminal.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvSysOtherNr
			this.dgvSysOtherNr.HeaderText = "Nr";
			this.dgvSysOtherNr.Name = "dgvSysOtherNr";
			this.dgvSysOtherNr.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvSysOtherDevice
			this.dgvSysOtherDevice.HeaderText = "Device";
			this.dgvSysOtherDevice.Name = "dgvSysOtherDevice";
			this.dgvSysOtherDevice.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvSysOtherDevice.Width = 150;
			// dgvSysOtherAddress
			this.dgvSysOtherAddress.HeaderText = "Address";
			this.dgvSysOtherAddress.Name = "dgvSysOtherAddress";
			this.dgvSysOtherAddress.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvSysOtherInstalled
			this.dgvSysOtherInstalled.HeaderText = "Installed";
			this.dgvSysOtherInstalled.Name = "dgvSysOtherInstalled";
			this.dgvSysOtherInstalled.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvSpeechNr
			this.dgvSpeechNr.HeaderText = "Nr";
			this.dgvSpeechNr.Name = "dgvSpeechNr";
			this.dgvSpeechNr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvSpeechNr.ReadOnly = true;
			// dgvSpeechName
			this.dgvSpeechName.HeaderText = "Zone name";
			this.dgvSpeechName.Name = "dgvSpeechName";
			this.dgvSpeechName.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvSpeechName.ReadOnly = true;
			this.dgvSpeechName.Width = 200;
			// dgvSpeechRecord
			this.dgvSpeechRecord.HeaderText = "Record";
			this.dgvSpeechRecord.Name = "dgvSpeechRecord";
			// dgvWalkNr
			this.dgvWalkNr.HeaderText = "Zone";
			this.dgvWalkNr.Name = "dgvWalkNr";
			this.dgvWalkNr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvWalkNr.ReadOnly = true;
			// dgvWalkName
			this.dgvWalkName.HeaderText = "Name";
			this.dgvWalkName.Name = "dgvWalkName";
			this.dgvWalkName.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvWalkName.ReadOnly = true;
			this.dgvWalkName.Width = 200;
			// dgvWalkSectNr
			this.dgvWalkSectNr.HeaderText = "Nr";
			this.dgvWalkSectNr.Name = "dgvWalkSectNr";
			this.dgvWalkSectNr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvWalkSectNr.ReadOnly = true;
			// dgvWalkSectName
			this.dgvWalkSectName.HeaderText = "Section";
			this.dgvWalkSectName.Name = "dgvWalkSectName";
			this.dgvWalkSectName.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvWalkSectName.ReadOnly = true;
			this.dgvWalkSectName.Width = 150;
			// dgvWalkSectTest
			this.dgvWalkSectTest.HeaderText = "Test";
			this.dgvWalkSectTest.Name = "dgvWalkSectTest";
			this.dgvWalkSectTest.SortMode = DataGridViewColumnSortMode.NotSortable;
			// dgvWalkSectState
			this.dgvWalkSectState.HeaderText = "State";
			this.dgvWalkSectState.Name = "dgvWalkSectState";
			this.dgvWalkSectState.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvWalkSectState.ReadOnly = true;
			// timer1Sec
			this.timer1Sec.Enabled = true;
			this.timer1Sec.Interval = 1000;
			this.timer1Sec.Tick += new System.EventHandler(this.timer1Sec_Tick);
			// timer10sec
			this.timer10sec.Interval = 10000;
			this.timer10sec.Tick += new System.EventHandler(this.timer10sec_Tick);
			// timer20sec
			this.timer20sec.Interval = 20000;
			this.timer20sec.Tick += new System.EventHandler(this.timer20sec_Tick);
			// timer1Sec_initConnection
			this.timer1Sec_initConnection.Interval = 1000;
			this.timer1Sec_initConnection.Tick += new System.EventHandler(this.timer1Sec_initConnection_Tick);
			// timerConnection_2m
			this.timerConnection_2m.Interval = 120000;
			this.timerConnection_2m.Tick += new System.EventHandler(this.timerConnection_2m_Tick);
			// timerInitSerial
			this.timerInitSerial.Interval = 1000;
			this.timerInitSerial.Tick += new System.EventHandler(this.timerInitSerial_Tick);
			// timerSerialClose
			this.timerSerialClose.Interval = 1000;
			this.timerSerialClose.Tick += new System.EventHandler(this.timerSerialClose_Tick);
			// timer_Protocol
			this.timer_Protocol.Interval = 1000;
			this.timer_Protocol.Tick += new System.EventHandler(this.timer_Protocol_Tick);
			// tmrIpComm
			this.tmrIpComm.Interval = 100;
			this.tmrIpComm.Tick += new System.EventHandler(this.tmrIpComm_Tick);
			// serialPort
			this.serialPort.DataReceived += new SerialDataReceivedEventHandler(this.serialPort_DataReceived);
			// serReaderPort
			this.serReaderPort.ReadTimeout = 100;
			this.serReaderPort.DataReceived += new SerialDataReceivedEventHandler(this.serReaderPort_DataReceived);
			// openFileDialogFirmware
			this.openFileDialogFirmware.FileName = "";
			// saveFileDialog1
			this.saveFileDialog1.DefaultExt = "avm";
			this.saveFileDialog1.Filter = "Programming (*.avm)|*.avm|All files (*.*)|*.*";
			// printDialog
			this.printDialog.AllowSomePages = true;
			this.printDialog.UseEXDialog = true;
			// printPreviewDlg
			this.printPreviewDlg.ClientSize = new Size(400, 300);
			this.printPreviewDlg.Enabled = true;
			this.printPreviewDlg.Name = "printPreviewDlg";
			this.printPreviewDlg.Visible = false;
			// AvMlDlg
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1090, 720);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.mainMenuStrip);
			this.KeyPreview = true;
			this.MainMenuStrip = this.mainMenuStrip;
			this.Name = "AvMlDlg";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "ML programmer";
			this.FormClosing += new FormClosingEventHandler(this.AvMlDlg_FormClosing);
			this.KeyDown += new KeyEventHandler(this.AvMlDlg_KeyDown);
			this.KeyPress += new KeyPressEventHandler(this.AvMlDlg_KeyPress);
			this.KeyUp += new KeyEventHandler(this.AvMlDlg_KeyUp);
			this.Load += new System.EventHandler(this.AvMlDlg_Load);
			((ISupportInitialize)(this.dataGridViewUsers)).EndInit();
			((ISupportInitialize)(this.dataGridView_Keyfob)).EndInit();
			((ISupportInitialize)(this.dataGridViewZones)).EndInit();
			((ISupportInitialize)(this.dgvPowerGZones)).EndInit();
			((ISupportInitialize)(this.dvgPowerGZoneCfg)).EndInit();
			((ISupportInitialize)(this.dgvSectionNames)).EndInit();
			((ISupportInitialize)(this.dgvKeyboardCfg)).EndInit();
			((ISupportInitialize)(this.dgvKNXOutputs)).EndInit();
			((ISupportInitialize)(this.dgvTSM)).EndInit();
			((ISupportInitialize)(this.dvgSpeech)).EndInit();
			((ISupportInitialize)(this.dgvWalkTest)).EndInit();
			((ISupportInitialize)(this.dgvSectionsWalkTest)).EndInit();
			((ISupportInitialize)(this.dgvSysViewIO)).EndInit();
			((ISupportInitialize)(this.dgvSysViewOther)).EndInit();
			((ISupportInitialize)(this.dgv_IOModules)).EndInit();
			this.tpWalk.ResumeLayout(false);
			this.tpRTD.ResumeLayout(false);
			this.tabCDiag.ResumeLayout(false);
			this.pnlRoaming.ResumeLayout(false);
			this.pnlGprsAlways.ResumeLayout(false);
			this.pnlGprsMed.ResumeLayout(false);
			this.pnlGprsAct.ResumeLayout(false);
			this.pnlLanMed.ResumeLayout(false);
			this.pnlLanAct.ResumeLayout(false);
			this.gbSIADC09cfg.ResumeLayout(false);
			this.gbSecIpSettings.ResumeLayout(false);
			this.pnlSiaSpeed.ResumeLayout(false);
			this.pnlRemServ.ResumeLayout(false);
			this.pnlApp.ResumeLayout(false);
			this.pnlDHCP.ResumeLayout(false);
			this.tpInputPowerG.ResumeLayout(false);
			this.tpInputZones.ResumeLayout(false);
			this.tabInputs.ResumeLayout(false);
			this.tpExtentions.ResumeLayout(false);
			this.tpDiag.ResumeLayout(false);
			this.tpSystemView.ResumeLayout(false);
			this.tpFirmware.ResumeLayout(false);
			this.tpData.ResumeLayout(false);
			this.tpSpeech.ResumeLayout(false);
			this.tpSchedules.ResumeLayout(false);
			this.tpIPDialler.ResumeLayout(false);
			this.tpNetwork.ResumeLayout(false);
			this.tpDiallers.ResumeLayout(false);
			this.tpOutputs.ResumeLayout(false);
			this.tpSections.ResumeLayout(false);
			this.tpZones.ResumeLayout(false);
			this.tpUsers.ResumeLayout(false);
			this.tpSystem.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.toolStrip.ResumeLayout(false);
			this.mainMenuStrip.ResumeLayout(false);
			this.mainMenuStrip.PerformLayout();
			this.toolStrip.PerformLayout();
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private MenuStrip mainMenuStrip;
		private ToolStripMenuItem bestandToolStripMenuItem;
		private ToolStripMenuItem nieuwToolStripMenuItem;
		private ToolStripMenuItem afsluitenToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem instellingenToolStripMenuItem;
		private ToolStripMenuItem infoToolStripMenuItem;
		private ToolStripMenuItem cIDCodesToolStripMenuItem;
		private ToolStripMenuItem sIACodesToolStripMenuItem;
		private ToolStripMenuItem tsmShortKeys;
		private ToolStripMenuItem infoToolStripMenuItem1;
		private ToolStrip toolStrip;
		private ToolStripButton saveToolStripButton;
		private ToolStripButton printToolStripButton;
		private ToolStripButton tsbImport;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripBtnConnect;
		private ToolStripButton toolStripBttnDisconnect;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolStripBtnDownl;
		private ToolStripButton toolStripBtnUpload;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel toolStripStatusLbClientnaam;
		private ToolStripStatusLabel statusBarL1;
		private ToolStripStatusLabel toolStripStatusVersionML;
		private ToolStripStatusLabel toolStriplbLicTo;
		private TabControl tabControl;
		private TabPage tpSystem;
		private TabPage tpUsers;
		private TabPage tpZones;
		private TabPage tpSections;
		private TabPage tpOutputs;
		private TabPage tpDiallers;
		private TabPage tpNetwork;
		private TabPage tpIPDialler;
		private TabPage tpSchedules;
		private TabPage tpSpeech;
		private TabPage tpData;
		private TabPage tpFirmware;
		private TabPage tpSystemView;
		private TabPage tpDiag;
		private TabPage tpExtentions;
		private ComboBox combVolume;
		private ComboBox combSpraak;
		private ComboBox combDeurbel;
		private ComboBox CombZomerWinter;
		private ComboBox combNTPActive;
		private ComboBox combInstallerAccess;
		private ComboBox combCloudOnOff;
		private ComboBox combAlarmSirene;
		private ComboBox combStoringBuzzer;
		private ComboBox combVerInschak;
		private ComboBox combBypass;
		private ComboBox combAutoreset;
		private ComboBox combPA;
		private ComboBox combDwangCode;
		private ComboBox combAuxKnop;
		private ComboBox combLCDverl;
		private ComboBox combInschkHist;
		private ComboBox combJamming;
		private ComboBox combTelBewaking;
		private ComboBox combAlarmSuperV;
		private ComboBox combLSWalkTest;
		private ComboBox combLSDoorbel;
		private ComboBox combWirelesSirene;
		private ComboBox combInleerOptions;
		private ComboBox combNbrDigitsCode;
		private ComboBox combExitEntryType;
		private ComboBox combEOLRes;
		private ComboBox combUseHomeAway;
		private ComboBox comboProxreader;
		private ComboBox combDoorBellCBD;
		private ComboBox combKeySwOpenZone;
		private ComboBox combAccuDetection;
		private TextBox tbHuisID;
		private Button btnRecHomeID;
		private NumericUpDown numAlarmHerst;
		private NumericUpDown numInactiviteit;
		private NumericUpDown numSuperVisie;
		private NumericUpDown numSireneTijd;
		private NumericUpDown numSireneVertraging;
		private NumericUpDown numMainsFailDelay;
		private NumericUpDown numInloopTijd1;
		private NumericUpDown numInloopTijd2;
		private NumericUpDown numInloopTijd3;
		private NumericUpDown numInloopTijd4;
		private NumericUpDown numInloopTijd5;
		private NumericUpDown numUitloopTijd1;
		private NumericUpDown numUitloopTijd2;
		private NumericUpDown numUitloopTijd3;
		private NumericUpDown numUitloopTijd4;
		private NumericUpDown numUitloopTijd5;
		private MaskedTextBox mTBInstallerCode;
		private MaskedTextBox mtbDownloadCode;
		private DataGridView dataGridViewUsers;
		private DataGridView dataGridView_Keyfob;
		private TabControl tabInputs;
		private TabPage tpInputZones;
		private TabPage tpInputPowerG;
		private DataGridView dataGridViewZones;
		private DataGridView dgvPowerGZones;
		private DataGridView dvgPowerGZoneCfg;
		private DataGridView dgvSectionNames;
		private DataGridView dgvKeyboardCfg;
		private CheckBox cbPartInSection1;
		private CheckBox cbPartInSection2;
		private CheckBox cbPartInSection3;
		private CheckBox cbPartInSection4;
		private CheckBox cbPartInSection5;
		private CheckBox cbPartInSection6;
		private CheckBox cbPartInSection7;
		private CheckBox cbPartInSection8;
		private CheckBox cbTotalInSection1;
		private CheckBox cbTotalInSection2;
		private CheckBox cbTotalInSection3;
		private CheckBox cbTotalInSection4;
		private CheckBox cbTotalInSection5;
		private CheckBox cbTotalInSection6;
		private CheckBox cbTotalInSection7;
		private CheckBox cbTotalInSection8;
		private CheckBox cbLedASection1;
		private CheckBox cbLedASection2;
		private CheckBox cbLedASection3;
		private CheckBox cbLedASection4;
		private CheckBox cbLedASection5;
		private CheckBox cbLedASection6;
		private CheckBox cbLedASection7;
		private CheckBox cbLedASection8;
		private CheckBox cbLedBSection1;
		private CheckBox cbLedBSection2;
		private CheckBox cbLedBSection3;
		private CheckBox cbLedBSection4;
		private CheckBox cbLedBSection5;
		private CheckBox cbLedBSection6;
		private CheckBox cbLedBSection7;
		private CheckBox cbLedBSection8;
		private ComboBox combUitgangNw1;
		private NumericUpDown numTijdUitgang1;
		private CheckBox cbmySCOutput1;
		private ComboBox combUitgangNw2;
		private NumericUpDown numTijdUitgang2;
		private CheckBox cbmySCOutput2;
		private ComboBox combUitgangNw3;
		private NumericUpDown numTijdUitgang3;
		private CheckBox cbmySCOutput3;
		private ComboBox combUitgangNw4;
		private NumericUpDown numTijdUitgang4;
		private CheckBox cbmySCOutput4;
		private ComboBox combUitgangNw5;
		private NumericUpDown numTijdUitgang5;
		private CheckBox cbmySCOutput5;
		private ComboBox combUitgangNw6;
		private NumericUpDown numTijdUitgang6;
		private CheckBox cbmySCOutput6;
		private ComboBox combUitgangNw7;
		private NumericUpDown numTijdUitgang7;
		private CheckBox cbmySCOutput7;
		private ComboBox combUitgangNw8;
		private NumericUpDown numTijdUitgang8;
		private CheckBox cbmySCOutput8;
		private ComboBox combKnxMod;
		private DataGridView dgvKNXOutputs;
		private TextBox tbMB1Tel;
		private MaskedTextBox mtbMB1AccountNbr;
		private ComboBox combMB1Protocol;
		private ComboBox combMB1CallTry;
		private TextBox tbMB2Tel;
		private MaskedTextBox mtbMB2AccountNbr;
		private ComboBox combMB2Protocol;
		private ComboBox combMB2CallTry;
		private ComboBox combMB1Meldingen;
		private TextBox tbPrive1Tel;
		private ComboBox combPrive1Protocol;
		private ComboBox combPrive1CallTry;
		private ComboBox combPrive1Meldingen;
		private TextBox tbPrive2Tel;
		private ComboBox combPrive2Protocol;
		private ComboBox combPrive2CallTry;
		private ComboBox combPrive2Meldingen;
		private TextBox tbPrive3Tel;
		private ComboBox combPrive3Protocol;
		private ComboBox combPrive3CallTry;
		private ComboBox combPrive3Meldingen;
		private TextBox tbPrive4Tel;
		private ComboBox combPrive4Protocol;
		private ComboBox combPrive4CallTry;
		private ComboBox combPrive4Meldingen;
		private TextBox tbEmailAddr1;
		private TextBox tbEmailAddr2;
		private TextBox tbEmailAddr3;
		private TextBox tbEmailAddr4;
		private ComboBox combPriveAccep;
		private TextBox tbSMSNbr;
		private ComboBox combOpnemen;
		private ComboBox combTstMelding;
		private MaskedTextBox mbTijdTestmelding;
		private ComboBox combGSMMODE;
		private MaskedTextBox mtbMacAddress;
		private MaskedTextBox mtbOwnIPaddress;
		private MaskedTextBox mtbOwnSubNetMask;
		private MaskedTextBox mtbOwnDefaultGateway;
		private MaskedTextBox mtbDNS1;
		private MaskedTextBox mtbDNS2;
		private Panel pnlDHCP;
		private RadioButton rbtnIPDHCP;
		private RadioButton rbtnIPFixed;
		private Panel pnlApp;
		private RadioButton rbAppAan;
		private RadioButton rbAppOff;
		private TextBox tbAppKey;
		private NumericUpDown numAppPort;
		private ComboBox combGI;
		private ComboBox combGITCPUDP;
		private TextBox tbGIEncryptionKey;
		private NumericUpDown numGILocalPort;
		private NumericUpDown numGIUpdateTime;
		private Panel pnlRemServ;
		private RadioButton rbRemoteServAan;
		private RadioButton rbRemoteServUit;
		private MaskedTextBox mtbRemoteServiceIP;
		private NumericUpDown numRemoteServPort;
		private TextBox tbNTPSrv1;
		private TextBox tbNTPSrv2;
		private TextBox tbSmtpServer1;
		private NumericUpDown numSmtpServer1;
		private TextBox tbEmailSender;
		private CheckBox cbSMPTAuth;
		private TextBox tbSMTP1UserName;
		private TextBox tbSMTP1Password;
		private TextBox tbEmailIdentity;
		private ComboBox combDynDnsActive;
		private TextBox tbDynDNSHostName;
		private TextBox tbDynDNSUserName;
		private TextBox tbDynDNSPassword;
		private ComboBox combAVIPGRPS;
		private NumericUpDown numIPLocalPortDailer;
		private ComboBox combIPdailMeldingen;
		private ComboBox combIPDlrProtocol;
		private ComboBox combIPDailerUDPTCP;
		private Panel pnlSiaSpeed;
		private RadioButton rbIpDailerProtSiaHS;
		private RadioButton rbIpDailerProtSiaLS;
		private GroupBox gbSecIpSettings;
		private TextBox tbSecIpUserN;
		private TextBox tbSecIpPassW;
		private ComboBox combSecIPRepType;
		private MaskedTextBox mtbCommisioningData;
		private TextBox tbSecIPCrc;
		private Button btnDeComm;
		private GroupBox gbSIADC09cfg;
		private TextBox tbDC09Key;
		private Panel pnlLanAct;
		private RadioButton rbLanDailerActive;
		private RadioButton rbLanDailerNotActive;
		private Panel pnlLanMed;
		private RadioButton rbIPStandaardMedLan;
		private RadioButton rbIPStandMedGPRS;
		private MaskedTextBox mtbLanDailerIP;
		private NumericUpDown numRemPortLanDailer;
		private MaskedTextBox mtbAccountNbrLanDailer;
		private NumericUpDown numPollingLanDailer;
		private NumericUpDown numLanDailerTestReport;
		private Panel pnlGprsAct;
		private RadioButton rbGPRSDailerBackup;
		private RadioButton rbGPRSDailerNotactive;
		private Panel pnlGprsMed;
		private RadioButton rbIPBackupMedLan;
		private RadioButton rbIPBackupMedGPRS;
		private MaskedTextBox mtbGPRSDailerIP;
		private NumericUpDown numRemPortGPRSDailer;
		private MaskedTextBox mtbAccountNbrGPRSDailer;
		private NumericUpDown numPollingGPRSDailer;
		private NumericUpDown numGPRSDailerTestReport;
		private Panel pnlGprsAlways;
		private RadioButton rbGPRSAlwaysActiveYes;
		private RadioButton rbGPRSAlwaysActiveNo;
		private Panel pnlRoaming;
		private RadioButton rbRoamingYes;
		private RadioButton rbRoamingNo;
		private MaskedTextBox mtbSimPin;
		private TextBox tbAPN;
		private TextBox tbUserNameGRPS;
		private TextBox tbPassGPRS;
		private DataGridView dgvTSM;
		private DataGridView dvgSpeech;
		private TabControl tabCDiag;
		private TabPage tpRTD;
		private TabPage tpWalk;
		private CheckBox cbRTDAll;
		private CheckBox cbRTDLog;
		private CheckBox cbRTDPSTN;
		private CheckBox cbRTDIPDailer;
		private CheckBox cbRTDGSM;
		private CheckBox cbRTDZone;
		private CheckBox cbRTDOautputs;
		private CheckBox cbRTDApp;
		private CheckBox cbRTDWireless;
		private CheckBox cbRTDPower;
		private CheckBox cbRTDRS485;
		private CheckBox cbRTDKNX;
		private CheckBox cbRTDIPstack;
		private Label lbRTDState;
		private Button btnDiagStart;
		private Button btnDiagStop;
		private Button btnDiagReset;
		private Button btnDiagPrint;
		private RichTextBox rtbDiagLog;
		private DataGridView dgvWalkTest;
		private DataGridView dgvSectionsWalkTest;
		private Button btnStartWalkTest;
		private Button btnStopWalktest;
		private Button btnResetWalkTest;
		private Button btnWalktestPrnt;
		private TextBox tbFirmwarePath;
		private Button btnFirmwareBrowse;
		private Button btnFirmwareUpdate;
		private Button btnIOUWIupdate;
		private Button btnUWIupdate;
		private Button btnUpdateIOs;
		private Button btnCancel;
		private TextBox tbCurrentFirmwareVer;
		private DataGridView dgvSysViewIO;
		private DataGridView dgvSysViewOther;
		private TextBox tbLcd;
		private Button kbButton0;
		private Button kbButton1;
		private Button kbButton2;
		private Button kbButton3;
		private Button kbButton4;
		private Button kbButton5;
		private Button kbButton6;
		private Button kbButton7;
		private Button kbButton8;
		private Button kbButton9;
		private Button kbuttonSter;
		private Button kbuttonHekje;
		private Button btnArm;
		private Button btnDisarm;
		private Button btnPart;
		private Button btnInfo;
		private Button btnOk;
		private Button btnMute;
		private Button btnRKStart;
		private Button btnRKStop;
		private PictureBox pictureB1;
		private PictureBox pictureBoxHome;
		private PictureBox pictureBoxLockClose;
		private PictureBox pictureBoxLockOpen;
		private PictureBox pictureBoxAtRed;
		private PictureBox pictureBoxAtGreen;
		private PictureBox pictureBoxPhone;
		private PictureBox pictureBoxAntenna;
		private PictureBox pictureBoxMains;
		private PictureBox pictureBoxOk;
		private PictureBox pictureBoxInfo;
		private PictureBox pictureBoxSection1;
		private PictureBox pictureBoxSection2;
		private PictureBox pictureBoxSection3;
		private PictureBox pictureBoxSection4;
		private PictureBox pictureBoxSection5;
		private PictureBox pictureBoxSection6;
		private PictureBox pictureBoxSection7;
		private PictureBox pictureBoxSection8;
		private DataGridView dgv_IOModules;
		private ComboBox combUWIModule;
		private DataGridViewTextBoxColumn dataGv_Nr;
		private DataGridViewTextBoxColumn dataGv_Name;
		private DataGridViewTextBoxColumn dataGv_Code;
		private DataGridViewCheckBoxColumn SelBoxColSectieA;
		private DataGridViewCheckBoxColumn SelBoxColSectieB;
		private DataGridViewCheckBoxColumn SelBoxColSectieC;
		private DataGridViewCheckBoxColumn SelBoxColSectieD;
		private DataGridViewCheckBoxColumn SelBoxColSectie5;
		private DataGridViewCheckBoxColumn SelBoxColSectie6;
		private DataGridViewCheckBoxColumn SelBoxColSectie7;
		private DataGridViewCheckBoxColumn SelBoxColSectie8;
		private DataGridViewComboBoxColumn comboBoxColNivo;
		private DataGridViewCheckBoxColumn SelBoxColZo;
		private DataGridViewCheckBoxColumn SelBoxColMa;
		private DataGridViewCheckBoxColumn SelBoxColDi;
		private DataGridViewCheckBoxColumn SelBoxColWoe;
		private DataGridViewCheckBoxColumn SelBoxColDo;
		private DataGridViewCheckBoxColumn SelBoxColVrij;
		private DataGridViewCheckBoxColumn SelBoxColZat;
		private DataGridViewTextBoxColumn dgvKeyfobNr;
		private DataGridViewTextBoxColumn dgvKeyfobName;
		private DataGridViewTextBoxColumn dgvKeyfobID;
		private DataGridViewTextBoxColumn dataGvZone_Nr;
		private DataGridViewComboBoxColumn dataGvZone_Text;
		private DataGridViewComboBoxColumn dataGvZone_Type;
		private DataGridViewCheckBoxColumn dataGvZone_Sectie1;
		private DataGridViewCheckBoxColumn dataGvZone_Sectie2;
		private DataGridViewCheckBoxColumn dataGvZone_Sectie3;
		private DataGridViewCheckBoxColumn dataGvZone_Sectie4;
		private DataGridViewCheckBoxColumn dataGvZone_Sectie5;
		private DataGridViewCheckBoxColumn dataGvZone_Sectie6;
		private DataGridViewCheckBoxColumn dataGvZone_Sectie7;
		private DataGridViewCheckBoxColumn dataGvZone_Sectie8;
		private DataGridViewComboBoxColumn dataGvZone_DoorBel;
		private DataGridViewComboBoxColumn dataGvZone_Bypass;
		private DataGridViewComboBoxColumn dataGvZone_Inactivity;
		private DataGridViewComboBoxColumn dataGvZone_Kenmerk;
		private DataGridViewTextBoxColumn dataGvZone_WirelessID;
		private DataGridViewTextBoxColumn dgvPGZone;
		private DataGridViewTextBoxColumn dgvPGName;
		private DataGridViewTextBoxColumn dgvPGType;
		private DataGridViewTextBoxColumn dgvPGSerial;
		private DataGridViewTextBoxColumn dgvPGRecord;
		private DataGridViewTextBoxColumn dgvPGCfgParam;
		private DataGridViewTextBoxColumn dgvPGCfgValue;
		private DataGridViewTextBoxColumn dgvSectNr;
		private DataGridViewTextBoxColumn dgvSectName;
		private DataGridViewTextBoxColumn dgvKbNr;
		private DataGridViewCheckBoxColumn dgvKbInstalled;
		private DataGridViewCheckBoxColumn dgvKbSection1;
		private DataGridViewCheckBoxColumn dgvKbSection2;
		private DataGridViewCheckBoxColumn dgvKbSection3;
		private DataGridViewCheckBoxColumn dgvKbSection4;
		private DataGridViewCheckBoxColumn dgvKbSection5;
		private DataGridViewCheckBoxColumn dgvKbSection6;
		private DataGridViewCheckBoxColumn dgvKbSection7;
		private DataGridViewCheckBoxColumn dgvKbSection8;
		private DataGridViewComboBoxColumn dgvKeyBoardCfgType;
		private DataGridViewComboBoxColumn dgvKeyBordCfgBuzzer;
		private DataGridViewTextBoxColumn dgvColumTSMDay;
		private DataGridViewCheckBoxColumn dgvColumTSMActive;
		private DataGridViewTextBoxColumn dgvColumTSMDisarm;
		private DataGridViewTextBoxColumn dgvColumTSMPreAlarm;
		private DataGridViewTextBoxColumn dgvColumTSMArm;
		private DataGridViewCheckBoxColumn dgvColumTSMSection1;
		private DataGridViewCheckBoxColumn dgvColumTSMSection2;
		private DataGridViewCheckBoxColumn dgvColumTSMSection3;
		private DataGridViewCheckBoxColumn dgvColumTSMSection4;
		private DataGridViewCheckBoxColumn dgvColumTSMSection5;
		private DataGridViewCheckBoxColumn dgvColumTSMSection6;
		private DataGridViewCheckBoxColumn dgvColumTSMSection7;
		private DataGridViewCheckBoxColumn dgvColumTSMSection8;
		private DataGridViewTextBoxColumn dgvKNXColNr;
		private DataGridViewTextBoxColumn dgvKNXColName;
		private DataGridViewComboBoxColumn dgvKNXColType;
		private DataGridViewTextBoxColumn dgvKNXColValue;
		private DataGridViewCheckBoxColumn dgvKNXColActive;
		private DataGridViewComboBoxColumn dgvKNXColTrigger;
		private DataGridViewCheckBoxColumn dgvKNXColApp;
		private DataGridViewTextBoxColumn dgvC_IO_Nr;
		private DataGridViewCheckBoxColumn dgvC_IO_Installed;
		private DataGridViewCheckBoxColumn dgvC_IO_Tamper;
		private DataGridViewCheckBoxColumn dgvC_IO_Supply;
		private DataGridViewComboBoxColumn dgvC_IO_Exp1;
		private DataGridViewComboBoxColumn dgvC_IO_Exp2;
		private DataGridViewComboBoxColumn dgvC_IO_Exp3;
		private DataGridViewTextBoxColumn dgvSysIONr;
		private DataGridViewTextBoxColumn dgvSysIODevice;
		private DataGridViewTextBoxColumn dgvSysIOAddress;
		private DataGridViewTextBoxColumn dgvSysIOInstalled;
		private DataGridViewTextBoxColumn dgvSysIOSection;
		private DataGridViewTextBoxColumn dgvSysIOTerminal;
		private DataGridViewTextBoxColumn dgvSysOtherNr;
		private DataGridViewTextBoxColumn dgvSysOtherDevice;
		private DataGridViewTextBoxColumn dgvSysOtherAddress;
		private DataGridViewTextBoxColumn dgvSysOtherInstalled;
		private DataGridViewTextBoxColumn dgvSpeechNr;
		private DataGridViewTextBoxColumn dgvSpeechName;
		private DataGridViewButtonColumn dgvSpeechRecord;
		private DataGridViewTextBoxColumn dgvWalkNr;
		private DataGridViewTextBoxColumn dgvWalkName;
		private DataGridViewTextBoxColumn dgvWalkSectNr;
		private DataGridViewTextBoxColumn dgvWalkSectName;
		private DataGridViewCheckBoxColumn dgvWalkSectTest;
		private DataGridViewTextBoxColumn dgvWalkSectState;
		private Timer timer1Sec;
		private Timer timer10sec;
		private Timer timer20sec;
		private Timer timer1Sec_initConnection;
		private Timer timerConnection_2m;
		private Timer timerInitSerial;
		private Timer timerSerialClose;
		private Timer timer_Protocol;
		private Timer tmrIpComm;
		private SerialPort serialPort;
		private SerialPort serReaderPort;
		private OpenFileDialog openFileDialogFirmware;
		private SaveFileDialog saveFileDialog1;
		private PrintDialog printDialog;
		private PrintPreviewDialog printPreviewDlg;

		private System.Resources.ResourceManager rm;
		private System.Resources.ResourceManager eventRm;
		private Misc.Settings cfg;
		private Clients.ClientVals selectedClient;
		private Misc.ConnectCfg connectCfg;
		private IPCom ptrIpCom;
		private Misc.ConnectingDlg dlgConnecting;
		private Misc.InfoDlg waitForTagMsg;
		private SetSerialDataDelegate myDelegateSerialData;
		private SetSerRfidDataDelegate myDelegateSerRfidData;
		private byte uchReceiveLen;
		private byte uchExpectedLen;
		private byte uchStartReceived;
		private byte uchModemConnected;
		private bool bShiftKey;
		private byte uchIPCommState;
		private bool bRemoteKeyPadOn;
		private ushort usProxReaderMsgCntr;
		private int iClickedUserCode;
		private int iClickedTagCode;
		private Color rowSepColor;
		private PictureBox[] keyBoardLogos;
		private int[] iZoneNameIndex;
		private int[] iZoneNameIndexCopyPaste;
		private int iLastSelectedIndexZoneNames;
		private bool bPrintLog;
		private bool bPrintZones;
		private bool bPrintProg;
		private bool bPrintProg2;
		private bool bPrintDailers;
		private bool bPrintUsers;
		private bool bPrintClientDetails;
		private bool bPrintIpcfg;
		private bool bPrintKNX;
		private bool bPrintSysConfig;
		private bool bPrintPowerG;
		private int printCount;
		private int printPageCount;
		private uint ulDiagMask;
		private bool bDiagCfgLoaded;
		private byte[] uchDiagCfgBuffer;
		private bool bWalkTestActive;
		private bool bWalkTestInitalZoneState;
		private WalkTestCfg[] walkTestZoneCfg;
		private string strPathFwUpdate;
		private ushort usIOToUpdate;
		private ushort usDevToUpdate;
		private byte[] uchIOAddresUsed;
		private byte[] uchTmpInuse;
		private byte[,] uchExpAddresses;
		private DataGridViewComboBoxCell[,] ioExpComboBoxes;
		private bool bIOCellError;
		private int iSelectedPowerGZone;
		private POWER_G_DEV_CFG_STR[] cfgDbPowerG;
	}
}
