/*
 * Plain public fields for one zone record: its number, name, section and type bytes, a set of
 * flags, and entry and exit times.
 */
namespace Misc
{
    public class ZoneImport
    {
        public int iNbr;
        public string strName;
        public byte uchSection;
        public byte uchType;
        public bool bDirectZone;
        public bool bDelayedZone;
        public bool b24HourZone;
        public bool bNormalyClosed;
        public bool bEOL;
        public bool bKluisZone;
        public bool bDoorbell;
        public bool bBypassAllowed;
        public int iEntryTime;
        public int iExitTime;
    }
}
