/*
 * Holds the program's shared state as public static fields, reachable without any instance. This
 * covers the connection flags and type, login codes, programming image buffers, panel settings and
 * references to form controls and timers. The IP link code reads and writes these fields on the UI
 * thread after received packets are marshalled onto it.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.IO.Ports;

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
        /// <summary>
        /// Source of the resource strings for user messages; IPCom takes its warnings from here.
        /// </summary>
        public static ResourceManager rm;
        /// <summary>
        /// Panel software version from the login answer, or 0 if it is not numeric; passed to
        /// Module1.PrepareProgBuffer after a download.
        /// </summary>
        public static ushort usSwVersion;
        public static ushort usMLSWVersion = 505;
        /// <summary>
        /// When set, display packets still update the text and LEDs but play no sound.
        /// </summary>
        public static bool bMute;
        /// <summary>
        /// Keypad LED data: 11 bytes copied from each 0x521 display packet.
        /// </summary>
        public static byte[] uchLedData = new byte[11];
        public static byte[] uchDataComm = new byte[300];
        public static byte[] uchSerBuffer = new byte[1500];
        public static string strCurrentPhoneNumber = "";
        public static string strCurrentComPort = "";
        public static string strCurrentIPAddress = "";
        public static string strModemInit = "";
        public static string strProgMastercode = "";
        public static string strRemIPAdr = "";
        /// <summary>
        /// Sent in the second code step instead of the client's master code when the panel reports
        /// version "1.0".
        /// </summary>
        public static string strInstallercode = "";
        /// <summary>
        /// Sent in the first code step as 6 characters, padded with '0' or cut.
        /// </summary>
        public static string strDownloadcode = "";
        public static string strFileName = "";
        /// <summary>
        /// Programming image to write; the upload sends iProgrammingSize / 128 blocks starting at
        /// Module1.HEADER_SIZE.
        /// </summary>
        public static byte[] uchProgBuffer = new byte[32776];
        /// <summary>
        /// Receives downloaded blocks, block n at offset (n-1)*128, before
        /// Module1.PrepareProgBuffer builds the saved image from it.
        /// </summary>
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
        /// <summary>
        /// Supplies strClientMastercode for the second code step.
        /// </summary>
        public static Clients.ClientVals selectedClient;
        /// <summary>
        /// Progress dialog shared by all transfers; ipStartTransfer shows it, and ipEndTransfer or
        /// a failed transfer hides it.
        /// </summary>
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
        /// <summary>
        /// Set after a successful login. While it is set, unsolicited packets are handled and a
        /// failed wait returns to connected instead of dropping the link.
        /// </summary>
        public static bool bConnected;
        public static bool bPortOpen;
        /// <summary>
        /// Link kind; the values are listed in AtCfgEnums.ConType.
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

        /// <summary>
        /// 0 when idle, 1 while reading the programming, 2 while writing programming or firmware.
        /// </summary>
        public static int iUpDownloading;

        public static bool bDialCaneld;
        public static int iChecksumErrorCnt;

        /// <summary>
        /// Size in bytes of the programming image; it is divided by 128 for the upload block count,
        /// so any remainder is not sent.
        /// </summary>
        public static int iProgrammingSize;
        public static int iBaudRateLocal;

        /// <summary>
        /// Set back to 0 after a complete download.
        /// </summary>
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
