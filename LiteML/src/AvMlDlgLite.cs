/*
 * Builds the main window for working with one panel over IP. The constructor takes the shared
 * settings, two resource managers and an optional selected client, and copies the client's
 * address, download code and port into a new CurrentConnection. It then loads every status image
 * from the program resources, hides each one, and gathers the same controls into keyBoardLogos so
 * they can be reached by index. Fixed-size buffers for LED data and the editable programming image
 * are allocated, and an IPComMLLite object is created with a reference back to this form.
 * Construction either completes or disposes the form before the exception leaves, and
 * DisposeComponents releases the designer's component container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Security.Cryptography;
using Misc;
using Clients;


namespace LiteML
{
    public partial class AvMlDlgLite : System.Windows.Forms.Form, Misc.IPanelLink
    {

        #region private Membervariablen
        private bool bShiftKey;
        /// <summary>
        /// Program resources. The constructor loads every button and status image from it by name
        /// and hands it on to ProgressDlg and IPComMLLite, so it must be set before any of those
        /// steps run.
        /// </summary>
        private ResourceManager rm;
        /// <summary>
        /// Second resource manager supplied by the caller; the constructor only stores it and reads
        /// nothing from it.
        /// </summary>
        private ResourceManager eventRm;

        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem bestandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem1;
        /// <summary>
        /// Communication object built once in the constructor, with this form and rm as arguments.
        /// </summary>
        private IPComMLLite ptrIpCom;
        private ConnectingDlg dlgConnecting;
        private byte uchIPCommState;
        private int m_nTotalPackages;
        private uint uiProgCounter;
        private int iPackageCounter;
        private byte uchAliveTimer;
        private byte uchIPRetryCnt;
        private byte[] uchRandABarr;

        /// <summary>
        /// Connection values for this form. It starts with CurrentConnection defaults and takes the
        /// selected client's IP address, download code and remote port only when those are
        /// non-empty.
        /// </summary>
        private CurrentConnection currentConCfg;
        private int iAlliveCnt;
        private bool bProgLoaded;
        private int iProgChanged;
        private int iUpDownloading;
        /// <summary>
        /// Set to 12800 in the constructor, which is the data length of uchEditProgBuffer.
        /// </summary>
        private int iProgrammingSize;
        /// <summary>
        /// Shared settings object passed in by the caller; the constructor reads bMute from it at
        /// once.
        /// </summary>
        private Misc.Settings cfg;
        /// <summary>
        /// Progress window created once in the constructor with rm.
        /// </summary>
        private ProgressDlg dlgProgress;
        /// <summary>
        /// Allocated in the constructor as 11 zeroed bytes.
        /// </summary>
        private byte[] uchLedData;
        private PrintSelect printSel;
        private int printCount;
        private int printPageCount;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusbarLabelStatus;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem instellingenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem afsluitenToolStripMenuItem;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripButton toolStripBtnConnect;
        private System.Windows.Forms.ToolStripButton toolStripBttnDisconnect;
        private System.Windows.Forms.ToolStripStatusLabel statusBarL1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripBtnUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Filled once in the constructor with references to the same PictureBox controls that sit
        /// on the form. Setting Visible through the array or through the named field changes the
        /// same icon.
        /// </summary>
        private PictureBox[] keyBoardLogos;
        /// <summary>
        /// Allocated once in the constructor as 12808 zeroed bytes.
        /// </summary>
        private byte[] uchEditProgBuffer;
        private string strIpComVersion;
        private int iClickedUserCode;
        private Misc.InfoDlg waitForTagMsg;


        // Delegates
        private SetSerRfidDataDelegate myDelegateSerRfidData;

        #endregion Membervariablen
        private ToolStripStatusLabel toolStripStatusLbClient;
        private ToolStripStatusLabel toolLbLictxt;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStriplbLicTo;
        private PrintDialog printDialog;
        private ToolStripButton printToolStripButton;
        private ToolStripSeparator toolStripSeparator6;
        private PrintPreviewDialog printPreviewDlg;
        private TabPage tabPage8;
        private GroupBox groupBox16;
        private DataGridView dataGridViewLogBoek;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripStatusLabel toolStripStatusLabelSWversionTxt;
        private ToolStripStatusLabel toolStripStatusVersionML;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.Timer timer1Sec;
        private System.Windows.Forms.Timer tmrIpComm;
        private DataGridViewTextBoxColumn dGV_log_Nr;
        private DataGridViewTextBoxColumn dGV_log_Date;
        private DataGridViewTextBoxColumn dGV_log_Time;
        private DataGridViewTextBoxColumn dGV_log_Event;
        /// <summary>
        /// Set to 1 in the constructor after InitializeComponent; as a ushort it holds values from
        /// 0 to 65535.
        /// </summary>
        ushort usProxReaderMsgCntr;
        private TabPage tabPage2;
        private GroupBox groupBox7;
        private DataGridView dataGridViewUsers;
        /// <summary>
        /// Never null once the constructor has run: it holds either the caller's client or a new
        /// empty ClientVals.
        /// </summary>
        private Clients.ClientVals selectedClient;
        public Boolean bPrintClientDetails;
        private TabPage tabPage4;
        private GroupBox groupBox2;
        private ComboBox combPrive4CallTry;
        private ComboBox combPrive2CallTry;
        private TextBox tbPrive3Tel;
        private TextBox tbPrive1Tel;
        private ComboBox combPrive4Protocol;
        private ComboBox combPrive2Protocol;
        private ComboBox combPrive3Protocol;
        private ComboBox combPrive1Protocol;
        private TextBox tbPrive4Tel;
        private TextBox tbPrive2Tel;
        private ComboBox combPrive3CallTry;
        private TextBox tbEmailAddr4;
        private TextBox tbEmailAddr3;
        private TextBox tbEmailAddr2;
        private TextBox tbEmailAddr1;
        private Label lbMailAddress;
        private Label lbPriveNr4;
        private Label lbPriveNr3;
        private Label lbPriveNr2;
        private Label lbPriveNr1;
        private Label lbPriveCaltry;
        private Label lbPriveTel;
        private Label lbPriveProtocol;
        private ComboBox combPrive1CallTry;
        private TabPage tabPage1;
        public PictureBox pictureBoxInfo;
        public PictureBox pictureBoxMains;
        public PictureBox pictureBoxOk;
        public PictureBox pictureBoxPhone;
        public PictureBox pictureBoxAntenna;
        public PictureBox pictureBoxAtRed;
        public PictureBox pictureBoxAtGreen;
        public PictureBox pictureBoxLockOpen;
        public PictureBox pictureBoxHome;
        public PictureBox pictureBoxLockClose;
        public PictureBox pictureBoxSection8;
        public PictureBox pictureBoxSection7;
        public PictureBox pictureBoxSection6;
        public PictureBox pictureBoxSection5;
        public PictureBox pictureBoxSection4;
        public PictureBox pictureBoxSection3;
        public PictureBox pictureBoxSection2;
        public PictureBox pictureBoxSection1;
        private Button btnMute;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private PictureBox pictureB1;
        private Button btnOk;
        private Button btnInfo;
        private Button btnPart;
        private Button btnDisarm;
        private Button btnArm;
        private GroupBox keyPad;
        private Button button7;
        private Button kbuttonSter;
        private Button kbButton1;
        private Button kbButton0;
        private Button kbButton2;
        private Button kbuttonHekje;
        private Button kbButton9;
        private Button kbButton3;
        private Button kbButton8;
        private Button kbButton4;
        private Button kbButton7;
        private Button kbButton5;
        private Button kbButton6;
        private TextBox tbLcd;
        private TabControl tabControl;
        private GroupBox groupBox14;
        private ComboBox combDeurbel;
        private ComboBox combSpraak;
        private ComboBox combVolume;
        private Label lbDeurbel;
        private Label lbSpraak;
        private Label lbVolume;
        private ComboBox CombZomerWinter;
        private Label lbDaylightSavings;
        private Label lbInstallerAccess;
        private ComboBox combInstallerAccess;
        private GroupBox gbApp;
        private Label lbAppPort;
        private RadioButton rbAppAan;
        private RadioButton rbAppOff;
        private NumericUpDown numAppPort;
        private TextBox tbAppKey;
        private Label lbAppKey;
        private Label lbAppOnOff;
        private Label lbNTPServerActive;
        private ComboBox combNTPActive;
        private System.IO.Ports.SerialPort serReaderPort;
        private Label lbPriveMeldingen;
        private ComboBox combPrive4Meldingen;
        private ComboBox combPrive3Meldingen;
        private ComboBox combPrive2Meldingen;
        private ComboBox combPrive1Meldingen;
        private ComboBox combCloudOnOff;
        private Label lbCloudOnOff;
        private GroupBox gbTSM;
        private DataGridView dgvTSM;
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
        private DataGridViewTextBoxColumn dgvColumTSMDay;
        private DataGridViewCheckBoxColumn dgvColumTSMActive;
        private JThomas.Controls.DataGridViewMaskedTextColumn dgvColumTSMDisarm;
        private JThomas.Controls.DataGridViewMaskedTextColumn dgvColumTSMPreAlarm;
        private JThomas.Controls.DataGridViewMaskedTextColumn dgvColumTSMArm;
        private DataGridViewCheckBoxColumn dgvColumTSMSection1;
        private DataGridViewCheckBoxColumn dgvColumTSMSection2;
        private DataGridViewCheckBoxColumn dgvColumTSMSection3;
        private DataGridViewCheckBoxColumn dgvColumTSMSection4;
        private DataGridViewCheckBoxColumn dgvColumTSMSection5;
        private DataGridViewCheckBoxColumn dgvColumTSMSection6;
        private DataGridViewCheckBoxColumn dgvColumTSMSection7;
        private DataGridViewCheckBoxColumn dgvColumTSMSection8;
        private ComboBox combPriveAccep;
        private Label lbAcceptatie;
        private ToolStripButton toolStripButtonClient;
        private ToolStripSeparator toolStripSeparator1;
        private int iConectTO;
        private ushort usSwVersion;

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
		/// <param name="thisCfg">Configuration information</param>
		/// <param name="thisRm">ResourceManager with Program resources</param>
        public AvMlDlgLite(Settings thisCfg, ResourceManager thisRm, ResourceManager thiseventRm, ClientVals thisSelectedClient)
        {
            // Set true only as the last step of the try block, so any exception during
            // construction leaves it false and the finally block releases the form before the
            // exception goes on to the caller.
            bool bReady = false;

            try
            {
                // The arguments are stored as given. A null thisCfg shows up later at cfg.bMute as
                // a NullReferenceException, and the finally block then disposes the form.
                cfg = thisCfg;
                // A null thisRm fails the same way, at the first rm.GetObject call below.
                rm = thisRm;
                // rm and cfg are assigned first because everything below this call reads them
                // together with the designer-created controls.
                InitializeComponent();
                // The proximity reader message counter starts at 1.
                usProxReaderMsgCntr = 1;
                // Stored after InitializeComponent, unlike rm and cfg; no later step in this
                // constructor reads it.
                eventRm = thiseventRm;
                // Double buffering cuts flicker while the user grid is redrawn.
                DoubleBuffered(this.dataGridViewUsers, true);
                // Both objects are created before the null check, so they exist even when no
                // client is passed.
                currentConCfg = new CurrentConnection();
                selectedClient = new ClientVals();
                // A null client leaves selectedClient as an empty ClientVals and currentConCfg at
                // its defaults, so later code can read both without null checks.
                if (thisSelectedClient != null)
                {
                    selectedClient = thisSelectedClient;

                    //Match with selected item when im touch version of programming
                    if (thisSelectedClient.strClientIPAddress != null && thisSelectedClient.strClientIPAddress.Length != 0)
                    {
                        // Each client value is copied only when it is non-null and non-empty. An
                        // empty value therefore keeps the CurrentConnection default instead of
                        // replacing it with an empty string.
                        currentConCfg.strIPAddr = thisSelectedClient.strClientIPAddress;
                    }
                    if (thisSelectedClient.strClientDownloadcode != null && thisSelectedClient.strClientDownloadcode.Length != 0)
                    {
                        // connectDlg puts any non-null strDownloadCode into its field ahead of the
                        // saved code, so copying an empty string here would hide the saved code.
                        currentConCfg.strDownloadCode = thisSelectedClient.strClientDownloadcode;
                    }
                    // The client record holds the port as text, so it is converted to an integer
                    // here.
                    if (thisSelectedClient.strClientRemPort != null && thisSelectedClient.strClientRemPort.Length != 0)
                    {
                        // Example: "6900" gives 6900. "abc" throws FormatException and
                        // "99999999999" throws OverflowException; both are caught below.
                        try
                        {
                            // A port that is not a valid integer, or is out of Int32 range, falls
                            // back to 0 instead of stopping the dialog from opening.
                            currentConCfg.iRemport = Convert.ToInt32(thisSelectedClient.strClientRemPort);

                        }
                        catch (Exception)
                        {
                            // connectDlg treats 0 as unset and falls back to the saved remote
                            // port.
                            currentConCfg.iRemport = 0;
                        }
                    }
                }
                // Buffer for the LED state received from the panel.
                uchLedData = new byte[11];
                // Created once here; printCount and printPageCount are not assigned and keep the
                // int default of 0.
                printSel = new PrintSelect();
                // Edit buffer holds the 12800-byte programming image set in iProgrammingSize plus
                // 8 extra bytes; keep both sizes in step if the image size changes.
                uchEditProgBuffer = new byte[12808];

                // The mute button image follows the saved mute setting when the form opens.
                if (cfg.bMute == true)
                {
                    // ResourceManager.GetObject returns null for a name it does not hold, and the
                    // as cast gives null for a non-Image object. Either case leaves the button
                    // without an image instead of throwing.
                    btnMute.Image = rm.GetObject("speakerMute") as Image;
                }
                else
                {
                    btnMute.Image = rm.GetObject("speaker") as Image;
                }
                // Every status icon starts hidden and is shown only once panel data arrives, so no
                // stale state appears before a connection exists.
                pictureBoxLockClose.Image = rm.GetObject("lock_Red_ML") as Image;
                pictureBoxLockClose.Visible = false;
                pictureBoxHome.Image = rm.GetObject("Home_Red_ML") as Image;
                pictureBoxHome.Visible = false;
                pictureBoxLockOpen.Image = rm.GetObject("LockOpen_Green_ML") as Image;
                pictureBoxLockOpen.Visible = false;
                pictureBoxAtGreen.Image = rm.GetObject("AT_Green_ML") as Image;
                pictureBoxAtGreen.Visible = false;
                pictureBoxAtRed.Image = rm.GetObject("AT_Red_ML") as Image;
                pictureBoxAtRed.Visible = false;
                // Antenna, phone, OK and mains load green images, while home, lock-close, AT-red,
                // info and the eight sections load red ones. Each control keeps one fixed image;
                // nothing in this constructor switches colours.
                pictureBoxAntenna.Image = rm.GetObject("Antenna_Green_ML") as Image;
                pictureBoxAntenna.Visible = false;
                pictureBoxPhone.Image = rm.GetObject("Phone_Green_ML") as Image;
                pictureBoxPhone.Visible = false;
                pictureBoxOk.Image = rm.GetObject("OK_Green_ML") as Image;
                pictureBoxOk.Visible = false;
                pictureBoxMains.Image = rm.GetObject("Mains_Green_ML") as Image;
                pictureBoxMains.Visible = false;
                pictureBoxInfo.Image = rm.GetObject("Info_Red_ML") as Image;
                pictureBoxInfo.Visible = false;
                pictureBoxSection1.Image = rm.GetObject("1_Red_ML") as Image;
                pictureBoxSection1.Visible = false;
                pictureBoxSection2.Image = rm.GetObject("2_Red_ML") as Image;
                pictureBoxSection2.Visible = false;
                pictureBoxSection3.Image = rm.GetObject("3_Red_ML") as Image;
                pictureBoxSection3.Visible = false;
                pictureBoxSection4.Image = rm.GetObject("4_Red_ML") as Image;
                pictureBoxSection4.Visible = false;
                pictureBoxSection5.Image = rm.GetObject("5_Red_ML") as Image;
                pictureBoxSection5.Visible = false;
                pictureBoxSection6.Image = rm.GetObject("6_Red_ML") as Image;
                pictureBoxSection6.Visible = false;
                pictureBoxSection7.Image = rm.GetObject("7_Red_ML") as Image;
                pictureBoxSection7.Visible = false;
                pictureBoxSection8.Image = rm.GetObject("8_Red_ML") as Image;
                pictureBoxSection8.Visible = false;

                // Slot index is the panel's status bit position, so order matters: pairs are
                // swapped (index 6 is section 2, index 7 is section 1) and slots 2, 4, 5 and 20
                // stay null because no icon is drawn for those bits; code that walks this array
                // must skip null entries.
                keyBoardLogos = new PictureBox[22];
                keyBoardLogos[0] = pictureBoxHome;
                keyBoardLogos[1] = pictureBoxLockClose;
                keyBoardLogos[2] = null;
                keyBoardLogos[3] = pictureBoxLockOpen;
                keyBoardLogos[4] = null;
                keyBoardLogos[5] = null;
                keyBoardLogos[6] = pictureBoxSection2;
                keyBoardLogos[7] = pictureBoxSection1;
                keyBoardLogos[8] = pictureBoxSection4;
                keyBoardLogos[9] = pictureBoxSection3;
                keyBoardLogos[10] = pictureBoxSection6;
                keyBoardLogos[11] = pictureBoxSection5;
                keyBoardLogos[12] = pictureBoxSection8;
                keyBoardLogos[13] = pictureBoxSection7;
                keyBoardLogos[14] = pictureBoxAtRed;
                keyBoardLogos[15] = pictureBoxAtGreen;
                keyBoardLogos[16] = pictureBoxPhone;
                keyBoardLogos[17] = pictureBoxAntenna;
                keyBoardLogos[18] = pictureBoxMains;
                keyBoardLogos[19] = pictureBoxOk;
                keyBoardLogos[20] = null;
                // With a length of 22 the highest valid index is 21; any index from 22 upward
                // throws IndexOutOfRangeException.
                keyBoardLogos[21] = pictureBoxInfo;

                // Unlike the status icons, this logo's Visible value is left as the designer set
                // it.
                pictureB1.Image = rm.GetObject("avml") as Image;
                // Zero until a connected panel reports its software version.
                usSwVersion = 0x0000;

                // Allocate and initialize Progress Dialog
                dlgProgress = new ProgressDlg(rm);
                // Reset to 0 here; bProgLoaded and iUpDownloading are not assigned and keep their
                // default values of false and 0.
                iProgChanged = 0;
                // The IP communication object gets this form so it can report back to it.
                ptrIpCom = new IPComMLLite(this, rm);
                // Must match the data part of uchEditProgBuffer (12808 - 8 = 12800 bytes).
                iProgrammingSize = 12800;
                // Only Connect is enabled at first; Disconnect and Upload become usable once a
                // connection exists.
                toolStripBttnDisconnect.Enabled = false;
                // Both buttons are disabled whether or not a client address was copied above.
                toolStripBtnUpload.Enabled = false;

                // Allocate Delegate
                this.myDelegateSerRfidData = new SetSerRfidDataDelegate(this.SetSerRfidData);

                bReady = true;
            }
            finally
            {
                // On failure the form is disposed here, so a caller never receives a half-built
                // window; the exception is not caught and still reaches the caller.
                if (!bReady)
                {
                    // Calling through base goes straight to the Form implementation of
                    // Dispose(bool), not to any override declared in this class.
                    base.Dispose(true);
                }
            }

        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void DisposeComponents()
        {
            // components is null when the designer added no container-owned components, so the
            // check avoids a NullReferenceException.
            if (components != null)
            {
                // Container.Dispose disposes each component added to the container and then
                // empties it.
                components.Dispose();
            }
        }
        #endregion

    }
}
