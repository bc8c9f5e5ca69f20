// Stand-in for an ML panel on a direct serial line (the ML programmer's connection type 0), at the far
// end of a socat pty pair whose near end is linked as /dev/ttyUSB30..39. Not a panel: it answers the
// frames of the programmer's Module1 (0x02, command, length, data, XOR of command, length and data,
// 0x03): 'I' the installer and download codes (answered 'I' with the software version, or 'N'),
// 'D' keep alive, 'K' a keypad key (answered 'L' with the two display lines and 11 LED bytes),
// 'R' read block n and 'W' write block n of 128 bytes of its programming, which it keeps in IMAGE (a
// programming file). Keypad and display are those of the MLUdp mode.
// Usage: Panels.exe MLSerial DEVICE IMAGE [download code] [installer code] [software version]
using System;
using System.IO;
using System.Text;

namespace Panels
{
    public static class MLSerialMode
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Panels.exe MLSerial DEVICE IMAGE [download code] [installer code] [version]");
                return 2;
            }
            byte[] uchImage = MLUdpMode.loadImage(args[1]);
            string strDownloadCode = args.Length > 2 ? args[2] : "000000";
            string strInstallerCode = args.Length > 3 ? args[3] : "123456";
            ushort usVersion = args.Length > 4 ? ushort.Parse(args[4]) : (ushort)505;
            // raw on this end too: no XON/XOFF or other byte taken out of the programming blocks
            System.Diagnostics.Process.Start("stty", "-F " + args[0] + " raw -echo").WaitForExit();
            // one stream each way: Mono's FileStream writes back what it read ahead when it writes
            using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (FileStream portOut = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("MLSerial: on " + args[0]);
                byte[] uchFrame;
                while ((uchFrame = readFrame(port)) != null)
                {
                    int iLen = uchFrame[2];
                    int iBlock = iLen >= 2 ? (uchFrame[3] << 8) | uchFrame[4] : -1;
                    Console.WriteLine("MLSerial: command " + (char)uchFrame[1] + " length " + iLen + (iBlock >= 0 ? " block " + iBlock : ""));
                    byte[] uchReply = null;
                    switch ((char)uchFrame[1])
                    {
                        case 'I':
                            string strCodes = Encoding.ASCII.GetString(uchFrame, 3, Math.Min(12, iLen));
                            if (strCodes == strInstallerCode + strDownloadCode)
                                uchReply = new byte[] { (byte)'I', (byte)(usVersion >> 8), (byte)usVersion };
                            else
                                uchReply = new byte[] { (byte)'N' };
                            break;
                        case 'D':
                            uchReply = new byte[] { (byte)'D' };
                            break;
                        case 'K':
                            MLUdpMode.key((char)uchFrame[3]);
                            byte[] uchLcd = MLUdpMode.lcd();
                            uchReply = new byte[44];
                            uchReply[0] = (byte)'L';
                            Array.Copy(uchLcd, 2, uchReply, 1, 32);
                            Array.Copy(uchLcd, 35, uchReply, 33, 11);
                            break;
                        case 'R':
                            if (iBlock < 0 || (iBlock + 1) * 128 > uchImage.Length)
                                break;
                            uchReply = new byte[131];
                            uchReply[0] = (byte)'R';
                            Array.Copy(uchFrame, 3, uchReply, 1, 2);
                            Array.Copy(uchImage, iBlock * 128, uchReply, 3, 128);
                            break;
                        case 'W':
                            if (iLen != 130 || (iBlock + 1) * 128 > uchImage.Length)
                                break;
                            Array.Copy(uchFrame, 5, uchImage, iBlock * 128, 128);
                            if ((iBlock + 1) * 128 == uchImage.Length)
                                MLUdpMode.saveImage();
                            uchReply = new byte[] { (byte)'W', uchFrame[3], uchFrame[4] };
                            break;
                    }
                    if (uchReply == null)
                        continue;
                    byte[] uchOut = new byte[uchReply.Length + 4];
                    uchOut[0] = 0x02;
                    uchOut[1] = uchReply[0];
                    uchOut[2] = (byte)(uchReply.Length - 1);
                    Array.Copy(uchReply, 1, uchOut, 3, uchReply.Length - 1);
                    uchOut[uchOut.Length - 2] = check(uchOut, uchReply.Length + 2);
                    uchOut[uchOut.Length - 1] = 0x03;
                    portOut.Write(uchOut, 0, uchOut.Length);
                    portOut.Flush();
                }
            }
            return 0;
        }

        /// <summary>XOR of the bytes from the command up to (not with) iEnd.</summary>
        private static byte check(byte[] uchFrame, int iEnd)
        {
            byte uchChk = 0;
            for (int i = 1; i < iEnd; i++)
                uchChk ^= uchFrame[i];
            return uchChk;
        }

        /// <summary>The next frame whose check byte and end byte are right; null at the end of the line.</summary>
        private static byte[] readFrame(FileStream port)
        {
            while (true)
            {
                int iByte;
                while ((iByte = port.ReadByte()) != 0x02)
                    if (iByte < 0)
                        return null;
                int iCmd = port.ReadByte(), iLen = port.ReadByte();
                if (iCmd < 0 || iLen < 0)
                    return null;
                byte[] uchFrame = new byte[iLen + 5];
                uchFrame[0] = 0x02;
                uchFrame[1] = (byte)iCmd;
                uchFrame[2] = (byte)iLen;
                for (int i = 3; i < uchFrame.Length; i++)
                {
                    if ((iByte = port.ReadByte()) < 0)
                        return null;
                    uchFrame[i] = (byte)iByte;
                }
                if (uchFrame[iLen + 4] == 0x03 && check(uchFrame, iLen + 3) == uchFrame[iLen + 3])
                    return uchFrame;
            }
        }
    }
}
