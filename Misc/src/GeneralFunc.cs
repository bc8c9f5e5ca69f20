using System;
using System.Text;

namespace Misc
{
    /// <summary>Conversions between the bytes of a frame and text.</summary>
    public class GeneralFunc
    {
        /// <summary>The ASCII text of iLength bytes from iStart, e.g. a frame's four hex digits.</summary>
        public static string fromByteToStr(byte[] uchBuffer, int iStart, int iLength)
        {
            return Encoding.ASCII.GetString(uchBuffer, iStart, iLength);
        }

        /// <summary>A decimal number in text ("07") as a byte ({ 7 }).</summary>
        public static byte[] fromStrToByte(string strValue)
        {
            return new byte[] { Convert.ToByte(strValue.Trim(), 10) };
        }
    }
}
