namespace IPDiscovery
{
    /// <summary>
    /// The panel chosen in the discovery dialog: its address and its remote port (0 when unknown).
    /// </summary>
    public class IPDiscResult
    {
        public string strRemIPAdr;
        public int iFoundRemoteIPport;
    }
}
