using System;

namespace Misc
{
    /// <summary>
    /// The 16-bit checks of the programmers: computeCRCImpro guards the proximity card reader's
    /// frames (sent and read back as four hex digits), calculateSecIPCrc16 the receiver's account,
    /// user and password. Both are the standard CRC-16/CCITT (polynomial 0x1021, MSB first):
    /// the reader's with start value 0x0000, the receiver's with 0xFFFF.
    /// </summary>
    public class CRC16
    {
        public static UInt16 computeCRCImpro(byte[] uchBuffer, UInt16 usLength)
        {
            UInt16 usCrc = 0x0000;
            for (int i = 0; i < usLength; i++)
                usCrc = addByte(usCrc, uchBuffer[i]);
            return usCrc;
        }

        public static UInt16 calculateSecIPCrc16(char[] chBuffer, UInt16 usLength)
        {
            UInt16 usCrc = 0xFFFF;
            for (int i = 0; i < usLength; i++)
                usCrc = addByte(usCrc, (byte)chBuffer[i]);
            return usCrc;
        }

        private static UInt16 addByte(UInt16 usCrc, byte uchByte)
        {
            usCrc ^= (UInt16)(uchByte << 8);
            for (int iBit = 0; iBit < 8; iBit++)
                usCrc = (usCrc & 0x8000) != 0 ? (UInt16)((usCrc << 1) ^ 0x1021) : (UInt16)(usCrc << 1);
            return usCrc;
        }
    }
}
