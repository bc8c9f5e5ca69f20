namespace Misc
{
    /// <summary>
    /// The connection and print choices of one programmer window. The strings stay null until a
    /// dialog sets them; connection type 99 means none chosen.
    /// </summary>
    public class ConnectCfg
    {
        public bool bLogPrint;
        public bool bProgPrint;
        public bool bClientPrint;
        public bool bCodesPrint;
        public bool bKNXPrint;
        public int iUserPrintStart;
        public int iUserPrintEnd;
        public int iInputPrintStart;
        public int iInputPrintEnd;
        public int iLogPrintStart;
        public int iLogPrintEnd;
        public int iKNXOutputPrintStart;
        public int iKNXOutputPrintEnd;

        public bool bPrintLog;
        public bool bPrintClient;
        public bool bPrintPSTNDailers;
        public bool bPrintIPDailers;
        public bool bPrintInputs;
        public bool bPrintOutputs;
        public bool bPrintSystem;

        public string strPhoneNbr;
        public string strComPort;
        public string strInstallerCode;
        public string strDownloadCode;
        public int iConnectionType = 99;
        public int iBaudRate;
    }
}
