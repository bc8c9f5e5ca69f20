// Stand-in for the proximity-card reader of the lite programmer's user grid, at the far end of a socat
// pty pair whose near end is linked as /dev/ttyUSB20..29. Not a reader: a card with the given tag
// (six hex characters) lies on it. Type 1 sends the tag frame on its own every second (STX 'T' ...
// checksum ETX); types 2 to 4 answer each '@' request with a '%' frame carrying the tag, with the
// CRC of Misc.CRC16 as the programmer checks it.
// Usage: Panels.exe CardReader DEVICE TYPE TAG
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace Panels
{
    public static class CardReaderMode
    {
        public static int Run(string[] args)
        {
            if (args.Length < 3 || args[2].Length != 6)
            {
                Console.Error.WriteLine("usage: Panels.exe CardReader DEVICE TYPE TAG(6 hex)");
                return 2;
            }
            int iType = int.Parse(args[1]);
            string strTag = args[2].ToUpper();
            using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("CardReader: type " + iType + " on " + args[0]);
                while (true)
                {
                    byte[] uchFrame;
                    if (iType == 1)
                    {
                        Thread.Sleep(1000);
                        uchFrame = Encoding.ASCII.GetBytes("\u0002T00000" + strTag + "0    \u0003");
                        int iSum = 0;
                        for (int i = 0; i < 14; i++)
                            iSum += uchFrame[i];
                        Encoding.ASCII.GetBytes(iSum.ToString("X4")).CopyTo(uchFrame, 14);
                    }
                    else
                    {
                        string strRequest = readRequest(port);
                        if (strRequest.Length != 22 || strRequest[0] != '@' || !crcOk(strRequest, 18))
                            continue;
                        string strReply = "%" + strRequest.Substring(1, 14) + "0010000" + strTag;
                        uchFrame = Encoding.ASCII.GetBytes(strReply + crc(strReply) + "\r");
                    }
                    port.Write(uchFrame, 0, uchFrame.Length);
                    port.Flush();
                }
            }
        }

        private static string readRequest(FileStream port)
        {
            StringBuilder sb = new StringBuilder();
            int iByte;
            while ((iByte = port.ReadByte()) >= 0 && iByte != '\r')
                sb.Append((char)iByte);
            return sb.ToString();
        }

        private static string crc(string str)
        {
            byte[] uchBytes = Encoding.ASCII.GetBytes(str);
            return Misc.CRC16.computeCRCImpro(uchBytes, (ushort)uchBytes.Length).ToString("X4");
        }

        private static bool crcOk(string str, int iLen)
        {
            return crc(str.Substring(0, iLen)) == str.Substring(iLen, 4);
        }
    }
}
