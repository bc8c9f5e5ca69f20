namespace Clients
{
    /// <summary>
    /// One client as the client list hands it to a programmer. The strings start empty, since the
    /// callers Trim them unchecked; call method 99 means none chosen.
    /// </summary>
    public class ClientVals
    {
        public string strClientName = "";
        public string strClientContact = "";
        public string strClientAdres = "";
        public string strClientZipcode = "";
        public string strClientCity = "";
        public string strClientPhoneNbr = "";
        public string strClientDeviceNbr = "";
        public string strClientIPAddress = "";
        public string strClientInstallercode = "";
        public string strClientDownloadcode = "";
        public string strClientFilename = "";
        public string strClientRemark = "";
        public string strClientRemPort = "";
        public string strIpKey = "";
        public string strClientMastercode = "";
        public string strCurrentFileName = "";
        public int iClientCallMethod = 99;
        public int iClientDeveiceType;
    }
}
