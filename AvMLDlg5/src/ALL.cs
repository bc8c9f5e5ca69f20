using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.IO.Ports;
using Microsoft.VisualC;
using IPDiscovery;
using AvMLDlg5;
using Misc;
using Clients;

namespace AvMLDlg5
{
    public partial class IPCom
    {
        /// <summary>
        /// One UDP socket per session; ipConnect and startListen each replace it, and IPCommClose
        /// closes whichever was created last.
        /// </summary>
        private Socket ipCommUdp;
        private IPEndPoint remoteEndPoint;
        /// <summary>
        /// Message counter, reset to 0 each time a session is opened or a listen is started.
        /// </summary>
        private ushort usMsgNbr;
        private SockStateMLLite sState;
        public object parrentFormML;
        /// <summary>
        /// Set to 1 by createSessionKey once a session key exists.
        /// </summary>
        public byte uchEncryptionState;
        /// <summary>
        /// Kept apart from sessionKey, which is rebuilt for each session from the exchanged random
        /// data.
        /// </summary>
        public uint[] privateKey;
        public uint[] sessionKey;

        /// <summary>
        /// The owner may be null; when it is set it must be an AvMlDlg, because the
        /// connection-state updates cast it to that type.
        /// </summary>
        public IPCom(object e)
        {
            parrentFormML = e;
        }

        /// <summary>
        /// Opens a UDP session to strAdr:iRemotePort and starts the first receive. Returns 0 on
        /// success and 1, after warning the user, if the socket cannot be created or strAdr
        /// cannot be resolved; the caller then closes the socket.
        /// </summary>
        public int ipConnect(string strAdr, int iRemotePort)
        {
            string iadr1 = null;
            byte[] n1 = null;

            try
            {
                ipCommUdp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            }
            catch
            {
                MessageBox.Show(GlobalVars.rm.GetString("warning47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
                try
                {
                    n1 = new byte[4];
                    string[] iscs = strAdr.Split('.');
                    for (int i1 = 0; i1 < 4; i1++)
                    {

                        n1[i1] = byte.Parse(iscs[i1], NumberStyles.Integer);
                    }
                    iadr1 = String.Format("{00:d}", n1[0]);
                    iadr1 = iadr1 + String.Format(".{00:d}", n1[1]);
                    iadr1 = iadr1 + String.Format(".{00:d}", n1[2]);
                    iadr1 = iadr1 + String.Format(".{00:d}", n1[3]);
                    strAdr = iadr1;
                }
                catch { }
         

            // The receive state and the encryption state are prepared before Connect and
            // BeginReceive, so the receive callback never runs against an uninitialised session.
            // EndPoint stays null here because a connected socket receives only from its peer.
            sState = new SockStateMLLite();
            sState.sok = ipCommUdp;
            sState.ipComm = this;
            sState.EndPoint = null;
            init_Encryption();
            try
            {
                ipCommUdp.Connect(strAdr, iRemotePort);
            }
            catch
            {
                MessageBox.Show(GlobalVars.rm.GetString("warning47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }

            // The receive buffer is static on SockStateMLLite, so it is shared by every IPCom instance.
            ipCommUdp.BeginReceive(SockStateMLLite.rcvBuf, 0, SockStateMLLite.rcvBuf.Length, 0, new AsyncCallback(Module1.ReceiveCallback), sState);

            usMsgNbr = 0;

            if (parrentFormML != null)
                (parrentFormML as AvMlDlg).SetIpCommState(1);

            return 0;
        }

        /// <summary>
        /// Sends a 16-bit command big-endian, for example 0x1234 goes out as {0x12, 0x34}.
        /// </summary>
        public int sendIPCommand(ushort nCmd)
        {
            byte[] data = new byte[2];

            data[0] = (byte)(nCmd >> 8);
            data[1] = (byte)nCmd;

            return IPCommSendData(data, (ushort)2);
        }


        /// <summary>
        /// Errors are swallowed so that this can be called after a failed connect, or on a socket
        /// that was already closed.
        /// </summary>
        public void IPCommClose()
        {
            try
            {
                ipCommUdp.Close();
                ((IDisposable)ipCommUdp).Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds each byte, then rotates the 32-bit total left by two bits. The top bit moves to bit
        /// 0 instead of being lost. Example: {1} gives 1 then 4, and {1, 1} gives 4+1 = 5, then 20.
        /// Only the first usLen bytes are read, and usLen 0 returns 0.
        /// </summary>
        public int calcChecksum(byte[] uchPntrData, short usLen)
        {
            int unRetVal = 0;

            for (short usCnt = 0; usCnt < usLen; usCnt++)
            {
                unRetVal += (uchPntrData[usCnt]);

                for (short usBit = 0; usBit < 2; usBit++)
                {
                    short usMSbit = 0;
                    // The total is an int, so bit 31 is the sign bit. It is tested before the
                    // shift because the multiply drops it, and the result is then put back as bit
                    // 0.
                    if ((unRetVal & 0x80000000) != 0)
                        usMSbit = 1;
                    unRetVal = unRetVal * 2;
                    if (usMSbit != 0)
                        unRetVal |= 1;
                }
            }

            return unRetVal;
        }

        /// <summary>
        /// Waits for a panel to call in on local UDP port iLport, on all interfaces. Returns 0 when
        /// listening and 1, after warning the user, if the socket cannot be created or bound (the
        /// port already in use); the caller then closes the socket.
        /// </summary>
        public int startListen(int iLport)
        {
            try
            {
                ipCommUdp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            }
            catch
            {
                MessageBox.Show(GlobalVars.rm.GetString("warning47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            try
            {
                IPEndPoint ipEndpoint = new IPEndPoint(IPAddress.Any, iLport);
                ipCommUdp.Bind(ipEndpoint);
            }
            catch
            {
                MessageBox.Show(GlobalVars.rm.GetString("warning47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }

            sState = new SockStateMLLite();
            sState.sok = ipCommUdp;
            sState.ipComm = this;
            init_Encryption();
            // Any source is accepted. BeginReceiveFrom stores the caller's address in
            // sState.EndPoint, which is the only place replies can be addressed to, since the
            // socket is never connected.
            EndPoint senderEp = new IPEndPoint(IPAddress.Any, iLport);
            sState.EndPoint = senderEp;
            ipCommUdp.BeginReceiveFrom(SockStateMLLite.rcvBuf, 0, SockStateMLLite.rcvBuf.Length, 0, ref senderEp, new AsyncCallback(Module1.ReceiveFromCallback), sState);

            usMsgNbr = 0;

            if (parrentFormML != null)
                (parrentFormML as AvMlDlg).SetIpCommState(4);

            return 0;
        }

        public int generateRandA(byte[] pntrRnd)
        {
            LiteML.Module1.gen_RndA(pntrRnd);
            return 0;
        }

        /// <summary>
        /// Builds a 132-word key schedule from the combined random data. The encryption state is
        /// raised only after the schedule is complete.
        /// </summary>
        public int createSessionKey(byte[] uchRandAB)
        {
            sessionKey = new uint[132];
            LiteML.Module1.makeKey(uchRandAB, sessionKey);
            uchEncryptionState = 1;
            return 0;
        }

        /// <summary>
        /// Returns 0 when the received bytes match our own, and 1 on the first difference. Only the
        /// received length is compared, so uchOwnRandA must be at least that long, and an empty
        /// received array counts as a match.
        /// </summary>
        public int checkRandA(byte[] uchOwnRandA, byte[] uchRcvRandA)
        {
            for (int iCnt = 0, iPntrEnd = uchRcvRandA.Length; iCnt < iPntrEnd; iCnt++)
            {
                if (uchOwnRandA[iCnt] != uchRcvRandA[iCnt])
                {
                    return 1;
                }
            }
            return 0;
        }
    }
}

namespace AvMLDlg5
{
    public class GlobalVars
    {
        public GlobalVars()
        {
        }

        public static Object parent = null;
        public static Object parentML = null;
        public static string strVersion = "4.0.6";
        public static int iDaysTrail = 30;
        public static int iProgrammingDialog;
        public static int iLanguange;
        public static ResourceManager rm;
        public static ushort usSwVersion;
        public static ushort usMLSWVersion = 505;
        public static bool bMute;
        public static byte[] uchLedData = new byte[11];
        public static byte[] uchDataComm = new byte[300];
        public static byte[] uchSerBuffer = new byte[1500];
        public static string strCurrentPhoneNumber = "";
        public static string strCurrentComPort = "";
        public static string strCurrentIPAddress = "";
        public static string strModemInit = "";
        public static string strProgMastercode = "";
        public static string strRemIPAdr = "";
        public static string strInstallercode = "";
        public static string strDownloadcode = "";
        public static string strFileName = "";
        public static byte[] uchProgBuffer = new byte[32776];
        public static byte[] uchEditProgBuffer = new byte[32776];
        public static string[][] usersArr = new string[90][];
        public static string[] otherCodesArr = new string[4];
        public static string[][] keyfobArr = new string[8][];
        public static int[][] zonesArr = new int[32][];
        public static string strSMSserviceNbr = "";
        public static string[][] meldbankNbrArr = new string[2][];
        public static int[][] meldBankSettingsArr = new int[2][];
        public static string[] priveNbrArr = new string[4];
        public static int[][] priveSettingsArr = new int[4][];
        public static string strTijdTestMeldinge = "";
        public static int[] uitgangen = new int[4];
        public static string strHuisID = "";
        public static string strVrijeTXT1 = "";
        public static string strVrijeTXT2 = "";
        public static string strVrijeTXT3 = "";
        public static string strVrijeTXT4 = "";
        public static int iFoundRemoteIPport;
        public static IPCom pntrIPcomm;
        public static Clients.ClientVals selectedClient;
        public static Misc.ProgressDlg dlgProgress;
        public static SerialPort currentSerialport;

        public static TextBox PNTR_tbLcd;
        public static ToolStripStatusLabel PNTR_statusBarL1;
        public static PictureBox PNTR_PictureB1;
        public static PictureBox PNTR_PictureInfo;
        public static PictureBox PNTR_PictureMains;
        public static PictureBox PNTR_PicturePhone;
        public static PictureBox PNTR_PictureLock;
        public static ToolStripStatusLabel PNTR_statusBarLbVersion;
        public static Timer PNTR_timer1secTick;
        public static Timer PNTR_timer10sec;
        public static Timer PNTR_timerWachtTijdBellen;
        public static Timer PNTR_timer1secInitConn;
        public static Timer PNTR_timer1SecInitSer;
        public static Timer PNTR_timer1SecCloseSer;

        public static byte uchSerialProtocollState;
        public static bool bConnected;
        public static bool bPortOpen;
        /// <summary>
        /// 0 = direct serial, 3 = IP to panel, 4 = IP listen, matching connection list entries 0, 1
        /// and 2. In connectDlg, 99 means fall back to the selected client's call method.
        /// </summary>
        public static byte uchConnectionType;
        public static byte uchConnectedDevType;
        public static int iCurrentRemotePort;
        public static int iSendTry;
        public static Timer PNTR_timer_Protocol;
        public static bool bReadSer;
        public static bool bCloseSerport;

        public static int iAlliveCnt;
        public static Timer PNTR_timer2mConnectionAllive;

        public static int iUpDownloading;

        public static bool bDialCaneld;
        public static int iChecksumErrorCnt;

        public static int iProgrammingSize;
        public static int iBaudRateLocal;

        public static int iProgChanged; // user gaan wijzigen
        public static bool bProgLoaded;

        public static byte uchDeveiceType;
        public static byte uchEncryptionKey;

        public static int iTestMelding;
        public static int iMeldingenMeldkamer;
        public static int iMeldingenPrive;
        public static int iAcceptatiePrive;
        public static int iBeantwoorden;
        public static int iAlarmSirene;
        public static int iBuzzerInUit;
        public static int iBuzzerStoring;
        public static int iVersnInschak;
        public static int iBypass;
        public static int iAutoReset;
        public static int iPAalarm;
        public static int iDwangCode;
        public static int iPrive2Weg;
        public static int iMeldk2Weg;
        public static int iAuxKnop;
        public static int iLCDverl;
        public static int iInschkinHist;
        public static int iTelBewaking;
        public static int iUitbreiding;
        public static int iJamming;
        public static int iVolume;
        public static int iSpraak;
        public static int iDeurbel;
        public static int iKeyboards;
        public static int iIOmodules;
        public static int iAlarmHerstel;
        public static int iInactiviteit;
        public static int iSupervisie;
        public static int iInlooptijd1;
        public static int iInlooptijd2;
        public static int iUitlooptijd;
        public static int iSirenetijd;
        public static int iSireneVertraging;
        public static int iTijdUitgang1;
        public static int iTijdUitgang2;
        public static int iTijdUitgang3;
        public static int iTijdRelaisUitgang;
        public static string[] strEventId;
        public static string[][] logBoek = new string[250][];
        public static string[] strLog;
    }
}
namespace AvMLDlg5
{
    /// <summary>
    /// Collects the connection method and the codes. On OK it stores them in GlobalVars and opens
    /// the link. The dialog result is OK only if opening the link returned 0.
    /// </summary>
    public class connectDlg : System.Windows.Forms.Form
    {
        #region variabeles
        private IPCom pntrIpComm;
        private Clients.ClientVals selectedClient;
        private int iCodeLen;
        private int iMaxCodeLen;
        private Misc.Settings cfg;
        #endregion 
        #region inistatilisatie van componenten

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox combConnection;
        private System.Windows.Forms.Label lbVerbinding;
        private System.Windows.Forms.Label lbComPort;
        private System.Windows.Forms.ComboBox combComport;
        private System.Windows.Forms.Label lbInstallerCode;
        private System.Windows.Forms.Label lbDownloadcode;
        private System.Windows.Forms.MaskedTextBox mbInstallerCode;
        private System.Windows.Forms.MaskedTextBox mbDownloadCode;
        private System.Windows.Forms.Label lbMastercode;
        private System.Windows.Forms.MaskedTextBox mtbMasterCode;
        private System.Windows.Forms.Label label1;
        private Button btnIPSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numRemotePort;
        private System.Windows.Forms.TextBox tbIPaddress;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;



        /// <summary>
        /// iNbrMaxDigits 4 gives four-digit masks; any other value gives six. Each field is filled
        /// from the current session values first, then from the client, then from the settings.
        /// </summary>
        public connectDlg(Misc.Settings myCfg, int iNbrMinDigits, int iNbrMaxDigits, IPCom IpComm, Clients.ClientVals thisSelectedClient)
        {
            //
            // Required for Windows Form Designer support
            //
            try
            {
                InitializeComponent();
                iCodeLen = iNbrMinDigits;
                iMaxCodeLen = iNbrMaxDigits;

                pntrIpComm = IpComm;
                cfg = myCfg;
                selectedClient = thisSelectedClient;
                if (iNbrMaxDigits == 4)
                {
                    mbDownloadCode.Mask = "0000";
                    mbInstallerCode.Mask = "0000";
                    mtbMasterCode.Mask = "0000";
                }
                else
                {
                    mbDownloadCode.Mask = "000000";
                    mbInstallerCode.Mask = "000000";
                    mtbMasterCode.Mask = "000000";
                }
                if (GlobalVars.iProgrammingDialog == 2)
                {
                    tbIPaddress.Enabled = true;
                    btnIPSearch.Enabled = true;
                    numRemotePort.Enabled = true;
                }
                if (GlobalVars.iProgrammingDialog == 3)		// via dls server
                {
                    mtbMasterCode.Enabled = false;
                }

                combComport.Items.AddRange(SerialPort.GetPortNames());

                if (GlobalVars.uchConnectionType != 99)	// onder voorbehoud anuleren
                {
                    // direct
                    if (GlobalVars.uchConnectionType == 0)
                        combConnection.SelectedIndex = 0;

                    // IP server
                    if (GlobalVars.uchConnectionType == 3)
                        combConnection.SelectedIndex = 1;

                    // ip listen
                    if (GlobalVars.uchConnectionType == 4)
                        combConnection.SelectedIndex = 2;

                }
                else
                {
                    // direct
                    if (selectedClient.iClientCallMethod == 0)
                        combConnection.SelectedIndex = 0;

                    // IP server
                    if (selectedClient.iClientCallMethod == 3)
                        combConnection.SelectedIndex = 1;

                    // IP listen
                    if (selectedClient.iClientCallMethod == 4)
                        combConnection.SelectedIndex = 2;
                }
                mtbMasterCode.Text = selectedClient.strClientMastercode;
                mtbMasterCode.UseSystemPasswordChar = true;
                if (GlobalVars.strCurrentComPort != "")
                    combComport.Text = GlobalVars.strCurrentComPort;
                else
                    if (selectedClient.iClientCallMethod == 0)
                        combComport.Text = cfg.strDefaultDirectComPort;
                    else
                        combComport.Text = cfg.strDefaultModemComPort;


                if (GlobalVars.strInstallercode != "")
                    mbInstallerCode.Text = GlobalVars.strInstallercode;
                else
                    if (selectedClient.strClientInstallercode != "")
                        mbInstallerCode.Text = selectedClient.strClientInstallercode;
                    else
                        mbInstallerCode.Text = cfg.strDefaultInstllCode;
                if (GlobalVars.strDownloadcode != "")
                    mbDownloadCode.Text = GlobalVars.strDownloadcode;
                else
                    if (selectedClient.strClientDownloadcode != "")
                        mbDownloadCode.Text = selectedClient.strClientDownloadcode;
                    else
                        mbDownloadCode.Text = cfg.strDefaultDownlCode;
                if (GlobalVars.strCurrentIPAddress != "")
                    tbIPaddress.Text = GlobalVars.strCurrentIPAddress;
                else
                    if (selectedClient.strClientIPAddress != "")
                        tbIPaddress.Text = selectedClient.strClientIPAddress;
                decimal decTmp;
                // NumericUpDown throws outside 1..65535, so stored ports are clamped to 6900
                // before they are assigned. A port that does not parse stays 0 and also becomes
                // 6900.
                if (GlobalVars.iCurrentRemotePort != 0)
                {
                    decTmp = (decimal)GlobalVars.iCurrentRemotePort;
                    numRemotePort.Value = decTmp;
                }
                else
                    if (selectedClient.strClientRemPort != "")
                    {
                        int iTempPort = 0;
                        try
                        {
                            iTempPort = Convert.ToInt32(selectedClient.strClientRemPort);
                        }
                        catch { }
                        if (iTempPort <= 0 || iTempPort > 65535)
                            iTempPort = 6900;
                        decTmp = (decimal)iTempPort;
                        numRemotePort.Value = decTmp;
                    }
                    else
                        if (cfg.strLocalIPportIn != "")
                        {
                            int iTempPort = 0;
                            try
                            {
                                iTempPort = Convert.ToInt32(cfg.strLocalIPportIn);
                            }
                            catch { }
                            if (iTempPort <= 0 || iTempPort > 65535)
                                iTempPort = 6900;
                            decTmp = (decimal)iTempPort;
                            numRemotePort.Value = decTmp;
                        }

            }
            catch
            {
                // A half-built form is disposed before the error is passed on to the caller.
                Dispose();
                throw;
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(connectDlg));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.combConnection = new System.Windows.Forms.ComboBox();
            this.lbVerbinding = new System.Windows.Forms.Label();
            this.lbComPort = new System.Windows.Forms.Label();
            this.combComport = new System.Windows.Forms.ComboBox();
            this.lbInstallerCode = new System.Windows.Forms.Label();
            this.lbDownloadcode = new System.Windows.Forms.Label();
            this.mbInstallerCode = new System.Windows.Forms.MaskedTextBox();
            this.mbDownloadCode = new System.Windows.Forms.MaskedTextBox();
            this.lbMastercode = new System.Windows.Forms.Label();
            this.mtbMasterCode = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnIPSearch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numRemotePort = new System.Windows.Forms.NumericUpDown();
            this.tbIPaddress = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numRemotePort)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // combConnection
            // 
            this.combConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combConnection.FormattingEnabled = true;
            this.combConnection.Items.AddRange(new object[] {
            resources.GetString("combConnection.Items"),
            resources.GetString("combConnection.Items1"),
            resources.GetString("combConnection.Items2")});
            resources.ApplyResources(this.combConnection, "combConnection");
            this.combConnection.Name = "combConnection";
            this.combConnection.SelectedIndexChanged += new System.EventHandler(this.combConnection_SelectedIndexChanged);
            // 
            // lbVerbinding
            // 
            resources.ApplyResources(this.lbVerbinding, "lbVerbinding");
            this.lbVerbinding.Name = "lbVerbinding";
            // 
            // lbComPort
            // 
            resources.ApplyResources(this.lbComPort, "lbComPort");
            this.lbComPort.Name = "lbComPort";
            // 
            // combComport
            // 
            this.combComport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combComport.FormattingEnabled = true;
            resources.ApplyResources(this.combComport, "combComport");
            this.combComport.Name = "combComport";
            this.combComport.Sorted = true;
            // 
            // lbInstallerCode
            // 
            resources.ApplyResources(this.lbInstallerCode, "lbInstallerCode");
            this.lbInstallerCode.Name = "lbInstallerCode";
            // 
            // lbDownloadcode
            // 
            resources.ApplyResources(this.lbDownloadcode, "lbDownloadcode");
            this.lbDownloadcode.Name = "lbDownloadcode";
            // 
            // mbInstallerCode
            // 
            resources.ApplyResources(this.mbInstallerCode, "mbInstallerCode");
            this.mbInstallerCode.Name = "mbInstallerCode";
            this.mbInstallerCode.UseSystemPasswordChar = true;
            this.mbInstallerCode.Leave += new System.EventHandler(this.mbInstallerCode_Leave);
            this.mbInstallerCode.Enter += new System.EventHandler(this.mbInstallerCode_Enter);
            // 
            // mbDownloadCode
            // 
            resources.ApplyResources(this.mbDownloadCode, "mbDownloadCode");
            this.mbDownloadCode.Name = "mbDownloadCode";
            this.mbDownloadCode.UseSystemPasswordChar = true;
            this.mbDownloadCode.Leave += new System.EventHandler(this.mbDownloadCode_Leave);
            this.mbDownloadCode.Enter += new System.EventHandler(this.mbDownloadCode_Enter);
            // 
            // lbMastercode
            // 
            resources.ApplyResources(this.lbMastercode, "lbMastercode");
            this.lbMastercode.Name = "lbMastercode";
            // 
            // mtbMasterCode
            // 
            resources.ApplyResources(this.mtbMasterCode, "mtbMasterCode");
            this.mtbMasterCode.Name = "mtbMasterCode";
            this.mtbMasterCode.UseSystemPasswordChar = true;
            this.mtbMasterCode.Leave += new System.EventHandler(this.mtbMasterCode_Leave);
            this.mtbMasterCode.Enter += new System.EventHandler(this.mtbMasterCode_Enter);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnIPSearch
            // 
            resources.ApplyResources(this.btnIPSearch, "btnIPSearch");
            this.btnIPSearch.Name = "btnIPSearch";
            this.btnIPSearch.UseVisualStyleBackColor = true;
            this.btnIPSearch.Click += new System.EventHandler(this.btnIPSearch_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numRemotePort
            // 
            resources.ApplyResources(this.numRemotePort, "numRemotePort");
            this.numRemotePort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numRemotePort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRemotePort.Name = "numRemotePort";
            this.numRemotePort.Value = new decimal(new int[] {
            6900,
            0,
            0,
            0});
            // 
            // tbIPaddress
            // 
            resources.ApplyResources(this.tbIPaddress, "tbIPaddress");
            this.tbIPaddress.Name = "tbIPaddress";
            // 
            // connectDlg
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tbIPaddress);
            this.Controls.Add(this.numRemotePort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnIPSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mtbMasterCode);
            this.Controls.Add(this.lbMastercode);
            this.Controls.Add(this.mbDownloadCode);
            this.Controls.Add(this.mbInstallerCode);
            this.Controls.Add(this.lbDownloadcode);
            this.Controls.Add(this.lbInstallerCode);
            this.Controls.Add(this.combComport);
            this.Controls.Add(this.lbComPort);
            this.Controls.Add(this.lbVerbinding);
            this.Controls.Add(this.combConnection);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "connectDlg";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.connectDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numRemotePort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        private void connectDlg_Load(object sender, System.EventArgs e)
        {

        }
        #endregion 
        #region Btn events

        /// <summary>
        /// Both codes must have at least iCodeLen characters; warning52 is used for the six-digit
        /// case and warning11 otherwise. On six-digit panels, short codes are padded on the right:
        /// "1234" becomes "123400" and "12345" becomes "123450".
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            int iRes = 0;
            int iCodeCharTest = iCodeLen;

            if (mbInstallerCode.Text.Trim().Length < iCodeCharTest)
            {
                if (iCodeCharTest == 6)
                    MessageBox.Show(this, GlobalVars.rm.GetString("warning52"), "AlphaTool",   MessageBoxButtons.OK , MessageBoxIcon.Hand);
                else
                    MessageBox.Show(this, GlobalVars.rm.GetString("warning11"), "AlphaTool",   MessageBoxButtons.OK , MessageBoxIcon.Hand);
                return;
            }

            GlobalVars.strInstallercode = mbInstallerCode.Text.Trim();
            if (iMaxCodeLen == 6)
            {
                if (GlobalVars.strInstallercode.Length <= 4)
                    GlobalVars.strInstallercode = GlobalVars.strInstallercode + "00";
                // Not an else: a code padded to five characters by the line above receives the
                // extra "0" here too.
                if(GlobalVars.strInstallercode.Length <= 5)
                    GlobalVars.strInstallercode = GlobalVars.strInstallercode + "0";
            }

            iCodeCharTest = iCodeLen;
            if (mbDownloadCode.Text.Trim().Length < iCodeCharTest)
            {
                if (iCodeCharTest == 6)
                    MessageBox.Show(this, GlobalVars.rm.GetString("warning52"), "AlphaTool",   MessageBoxButtons.OK , MessageBoxIcon.Hand);
                else
                    MessageBox.Show(this, GlobalVars.rm.GetString("warning11"), "AlphaTool",   MessageBoxButtons.OK , MessageBoxIcon.Hand);
                return;
            }
            GlobalVars.strDownloadcode = mbDownloadCode.Text.Trim();
            if (iMaxCodeLen == 6)
            {
                if (GlobalVars.strDownloadcode.Length <= 4)
                    GlobalVars.strDownloadcode = GlobalVars.strDownloadcode + "00";
                if (GlobalVars.strDownloadcode.Length <= 5)
                    GlobalVars.strDownloadcode = GlobalVars.strDownloadcode + "0";
            }
            GlobalVars.bDialCaneld = false;
            // Default baud rate. Direct mode replaces it below with the local rate.
            GlobalVars.currentSerialport.BaudRate = 4800;
            if (combConnection.SelectedIndex == 0)			// direct type A
            {
                try
                {
                    // Only checks that a port is chosen. With no selection, SelectedItem is null
                    // and ToString throws, which leads to warning37.
                    combComport.SelectedItem.ToString();
                }
                catch
                {
                    MessageBox.Show(this, GlobalVars.rm.GetString("warning37"), "AlphaTool",   MessageBoxButtons.OK , MessageBoxIcon.Hand);
                    return;
                }
                GlobalVars.strCurrentComPort = combComport.SelectedItem.ToString();
                GlobalVars.uchConnectionType = 0;
                GlobalVars.currentSerialport.BaudRate = GlobalVars.iBaudRateLocal;
                iRes = Module1.CallModem(combConnection.SelectedIndex, combComport.SelectedItem.ToString(), "", GlobalVars.currentSerialport);
            }
            else if (combConnection.SelectedIndex == 1)		// ip server type B
            {

                GlobalVars.strCurrentIPAddress = tbIPaddress.Text;
                GlobalVars.iCurrentRemotePort = Convert.ToInt32( numRemotePort.Value);
                GlobalVars.uchConnectionType = 3;
                decimal decRemPort = numRemotePort.Value;
                iRes = pntrIpComm.ipConnect(tbIPaddress.Text, Convert.ToInt32(decRemPort));
                if (iRes != 0)
                    pntrIpComm.IPCommClose();
            }
            else if (combConnection.SelectedIndex == 2)		// ip listen
            {
                GlobalVars.uchConnectionType = 4;
                int iLport;
                if (int.TryParse(cfg.strLocalIPportIn, out iLport))
                    iRes = pntrIpComm.startListen(iLport);
                else
                {
                    MessageBox.Show(this, GlobalVars.rm.GetString("warning47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    iRes = 1;
                }
                if (iRes != 0)
                   pntrIpComm.IPCommClose();
            }

            // Saved whatever the result, so a failed connect still keeps the entered master code.
            selectedClient.strClientMastercode = mtbMasterCode.Text;
            GlobalVars.uchSerialProtocollState = 1;
            // DialogResult is set before Close, so the caller sees OK only when the link opened.
            if (iRes == 0)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;
            Close();
        }       // btn ok click


        /// <summary>
        /// Enables only the inputs the chosen method uses. Choosing direct also resets the COM port
        /// to the configured default.
        /// </summary>
        private void combConnection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (combConnection.SelectedIndex == 0)// direct type A
            {
                combComport.Text = cfg.strDefaultDirectComPort;
                combComport.Enabled = true;
                tbIPaddress.Enabled = false;
                numRemotePort.Enabled = false;
            }
            else if (combConnection.SelectedIndex == 1)// IP server type B
            {
                combComport.Enabled = false;
                tbIPaddress.Enabled = true;
                numRemotePort.Enabled = true;
            }
            else if (combConnection.SelectedIndex == 2)// IP listen
            {
                combComport.Enabled = false;
                tbIPaddress.Enabled = false;
                numRemotePort.Enabled = false;
            }
        }




        private void btnIPSearch_Click(object sender, System.EventArgs e)
        {
            // Setting the index fires SelectedIndexChanged, which enables the address and port
            // fields before they are filled in.
            combConnection.SelectedIndex = 1;	// IP searched only works for ip method
            IPDiscResult myIPResult = new IPDiscResult();

            Form ipSearchDlg = new IPDiscoveryDlg((int)BroadcastPort.AvFind, myIPResult, cfg.iLanguange, SearchType.ML);
            if (ipSearchDlg.ShowDialog() == DialogResult.OK)
            {
                tbIPaddress.Text = myIPResult.strRemIPAdr;
                int iTemp = myIPResult.iFoundRemoteIPport;
                // A port of 0 from discovery means none was found, so the current value is kept.
                if (iTemp != 0)
                {
                    Decimal Nummer = (decimal)iTemp;
                    numRemotePort.Value = Nummer;
                }
            }
            ipSearchDlg.Dispose();
        }
        #endregion 
        #region MaskedText Events
        /// <summary>
        /// The code is shown in clear text only while the field has focus, and masked again on
        /// Leave.
        /// </summary>
        private void mbInstallerCode_Enter(object sender, System.EventArgs e)
        {
            mbInstallerCode.UseSystemPasswordChar = false;
        }

        private void mbInstallerCode_Leave(object sender, System.EventArgs e)
        {
            mbInstallerCode.UseSystemPasswordChar = true;
        }

        private void mbDownloadCode_Enter(object sender, System.EventArgs e)
        {
            mbDownloadCode.UseSystemPasswordChar = false;
        }
        private void mbDownloadCode_Leave(object sender, System.EventArgs e)
        {
            mbDownloadCode.UseSystemPasswordChar = true;
        }

        private void mtbMasterCode_Enter(object sender, System.EventArgs e)
        {
            mtbMasterCode.UseSystemPasswordChar = false;
        }

        private void mtbMasterCode_Leave(object sender, System.EventArgs e)
        {
            mtbMasterCode.UseSystemPasswordChar = true;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal. The base class always
            // runs, even if that disposal throws.
            if (disposing)
            {
                try
                {
                    if (components != null) components.Dispose();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }
    }
}
