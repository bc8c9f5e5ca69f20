namespace AvMLDlg5
{
    /// <summary>
    /// State of one keypad LED as the panel sends it, one nibble per LED in GlobalVars.uchLedData
    /// (the values of the lite programmer's ML_HandleLeds).
    /// </summary>
    public enum LedState
    {
        LED_OFF = 0,
        LED_FLASHING_S = 1,
        LED_FLASHING_F = 2,
        LED_ON = 8
    }

    public class AtCfgEnums
    {
        /// <summary>
        /// The values of GlobalVars.uchConnectionType (connectDlg): 0 serial, 3 IP to panel, 4 IP listen.
        /// </summary>
        public enum ConType
        {
            CONN_TYPE_SERIAL = 0,
            CONN_TYPE_IP_DIRECT = 3,
            CONN_TYPE_IP_SERVER = 4
        }
    }

    /// <summary>
    /// The two IP link types of GlobalVars.uchConnectionType.
    /// </summary>
    public enum ConnectionTypes
    {
        CON_UDP = 3,
        CON_TCP = 4
    }

    /// <summary>
    /// Second byte of a command (0x05) packet to the panel.
    /// </summary>
    public enum AtCommandIndex
    {
        VCA_REMOTE_KEYPAD = 0x20
    }

    /// <summary>
    /// States of HandleIpCommML (uchIPCommState); 17 is connected and idle.
    /// </summary>
    public enum IpCommStates
    {
        STATE_CONNECTED = 17,
        STATE_DOWNLOAD = 20,
        STATE_UPLOAD = 30,
        STATE_FIRMWARE_UPDATE = 40,
        STATE_CANCEL_DOWNLOAD = 46,
        STATE_RT_DEBUDER_WRDATA = 50,
        STATE_RT_DEBUDER_RDUPDATE = 17,
        STATE_RT_LCD_INIT = 60,
        STATE_WALK_TEST_START = 70,
        STATE_WALK_TEST_VIEW = 72,
        STATE_WALK_TEST_STOP = 74
    }

    /// <summary>
    /// TabIndex of the main tab pages (tabControl1).
    /// </summary>
    public enum TabIndices
    {
        tabPageSpeech = 9,
        tabPageData = 10,
        tabPageHardwareConfig = 11,
        tabPageHistogram = 12,
        tabPageConnection = 13
    }

    /// <summary>
    /// Index of the pages of the diagnostics tab control (tabCDiag).
    /// </summary>
    public enum SubTabIndices
    {
        tabPageDiag = 0,
        tabPageWalk = 1
    }

    /// <summary>
    /// Items of combIPDlrProtocol, the IP dialler's protocol.
    /// </summary>
    public enum TransmissionProtocol
    {
        SECIP = 0,
        DC09 = 1,
        SIAIP6 = 2,
        NOT_USED = 3
    }

    /// <summary>
    /// One zone of the walk test: its name, its section bit mask and its last state (0x0F = no zone).
    /// </summary>
    public class WalkTestCfg
    {
        public string strZoneName;
        public uint ulSection;
        public byte uchState;
        public bool bStateChanged;
    }

    /// <summary>
    /// One kind of wireless device setting (Module1.GenerateData): its name, how it is edited
    /// (iParamType, see ReadBackPowerGZoneConfig), its range and its choices.
    /// </summary>
    public class POWER_G_DEV_CFG_STR
    {
        public string strName;
        public int iParamType;
        public ushort usMinVal;
        public ushort usMaxVal;
        public string[] strItems;
    }
}
