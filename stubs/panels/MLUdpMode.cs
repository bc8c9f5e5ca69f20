// Stand-in for an ML panel reached over UDP by the lite programmer (LiteML.AvMlDlgLite).
// Not a panel: it answers the login, the download and upload of the 100 x 128-byte programming,
// the keep-alive, the keypad keys (with LCD and LEDs from its own arm state) and the disconnect, as
// the lite programmer speaks them. Frames, Serpent counter mode and checksum are the programmer's own
// (LiteML's IPComMLLite and Module1). It keeps the programming it is sent and serves it at the next
// download, and writes arming, disarming and wrong codes into the logbook of the programming.
// Listens on 127.0.0.1 only.
// Usage: Panels.exe MLUdp [port 6900..6949] [download code] [key] [version] [installer code]
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using LiteML;

namespace Panels
{
    public static class MLUdpMode
    {
        private static IPComMLLite frames = new IPComMLLite(null, null);
        private static byte[] uchImage = new byte[12800];
        private static byte[] uchUpload = new byte[12800];
        private static uint[] privateKey = new uint[132];
        private static uint[] sessionKey;
        private static byte[] uchRandB = new byte[8];
        private static string strDownloadCode, strVersion, strInstallerCode;
        private static bool bDownloadOk, bLoggedIn;
        private static int iArmState;
        private static string strEntry = "", strMessage = "";

        public static int Run(string[] args)
        {
            int iPort = args.Length > 0 ? int.Parse(args[0]) : 6900;
            if (iPort < 6900 || iPort > 6949)
            {
                Console.Error.WriteLine("MLUdp: port must be 6900..6949");
                return 2;
            }
            strDownloadCode = args.Length > 1 ? args[1] : "000000";
            byte[] uchKey = new byte[16];
            byte[] uchKeyStr = Encoding.ASCII.GetBytes(args.Length > 2 ? args[2] : "1234567890123456");
            Array.Copy(uchKeyStr, uchKey, Math.Min(16, uchKeyStr.Length));
            Module1.makeKey(uchKey, privateKey);
            strVersion = args.Length > 3 ? args[3] : "1.1";
            strInstallerCode = args.Length > 4 ? args[4] : "123456";
            defaultImage();

            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, iPort));
            Console.WriteLine("MLUdp: listening on 127.0.0.1:" + iPort);
            while (true)
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] uchFrame = udp.Receive(ref remote);
                byte[] uchReply = handle(uchFrame);
                if (uchReply != null)
                    udp.Send(uchReply, uchReply.Length, remote);
            }
        }

        /// <summary>Users 1..90 without code ("000000"), user 1 "Owner" 111111, user 90 (the master code) 123456.</summary>
        private static void defaultImage()
        {
            for (int i = 0; i < 90; i++)
                Array.Copy(Encoding.ASCII.GetBytes("000000"), 0, uchImage, i * 6, 6);
            Array.Copy(Encoding.ASCII.GetBytes("111111"), 0, uchImage, 0, 6);
            Array.Copy(Encoding.ASCII.GetBytes("123456"), 0, uchImage, 534, 6);
            Array.Copy(Encoding.ASCII.GetBytes("Owner"), 0, uchImage, 169 * 16, 5);
            Array.Copy(Encoding.ASCII.GetBytes("Master"), 0, uchImage, 258 * 16, 6);
            uchImage[711] = 1;
            uchImage[800] = 6;
            uchImage[612] = 1;
            uchImage[701] = 0xFF;
        }

        /// <summary>Checks and decrypts one frame and returns the reply frame, or null for none.</summary>
        private static byte[] handle(byte[] uchFrame)
        {
            int iLen = uchFrame.Length;
            if (iLen < 32)
                return null;
            uint uiSum = (uint)((uchFrame[iLen - 4] << 24) | (uchFrame[iLen - 3] << 16) | (uchFrame[iLen - 2] << 8) | uchFrame[iLen - 1]);
            if ((int)uiSum != frames.calcChecksum(uchFrame, (short)(iLen - 4)))
                return null;

            byte[] uchData = decrypt(uchFrame, sessionKey ?? privateKey);
            ushort usCmd = (ushort)((uchData[0] << 8) | uchData[1]);
            if (sessionKey != null && (usCmd & 0xFA00) != 0)
            {
                // not ours under the session key: a new login under the pre-shared key
                sessionKey = null;
                uchData = decrypt(uchFrame, privateKey);
                usCmd = (ushort)((uchData[0] << 8) | uchData[1]);
            }

            Console.WriteLine("MLUdp: command 0x{0:X4}", usCmd);
            uint[] replyKey = sessionKey ?? privateKey;
            byte[] uchReply = null;
            switch (usCmd)
            {
                case 0x0140:
                    sessionKey = null;
                    replyKey = privateKey;
                    bDownloadOk = bLoggedIn = false;
                    uchReply = reply(0x0141, 0);
                    break;
                case 0x0121:
                    Module1.gen_RndA(uchRandB);
                    uchReply = reply(0x0122, 8);
                    Array.Copy(uchRandB, 0, uchReply, 2, 8);
                    break;
                case 0x0123:
                    for (int i = 0; i < 8; i++)
                        if (uchData[10 + i] != uchRandB[i])
                            return null;
                    uchReply = reply(0x0124, 8);
                    Array.Copy(uchData, 2, uchReply, 2, 8);
                    byte[] uchRandAB = new byte[16];
                    Array.Copy(uchData, 2, uchRandAB, 0, 16);
                    sessionKey = new uint[132];
                    Module1.makeKey(uchRandAB, sessionKey);
                    break;
                case 0x0143:
                    bDownloadOk = code(uchData) == strDownloadCode;
                    uchReply = reply(bDownloadOk ? (ushort)0x014A : (ushort)0x0149, 0);
                    break;
                case 0x0142:
                case 0x0145:
                    string strWanted = usCmd == 0x0142 ? strInstallerCode : Encoding.ASCII.GetString(uchImage, 534, 6);
                    bLoggedIn = bDownloadOk && code(uchData) == strWanted;
                    uchReply = bLoggedIn ? reply(0x014B, 4) : reply(0x0149, 0);
                    if (bLoggedIn)
                        Array.Copy(Encoding.ASCII.GetBytes("M505"), 0, uchReply, 2, 4);
                    break;
                case 0x0130:
                    uchReply = reply(0x0131, 0);
                    break;
                case 0x0144:
                    uchReply = reply(0x0144, 0);
                    sessionKey = null;
                    bDownloadOk = bLoggedIn = false;
                    break;
            }
            if (bLoggedIn && (usCmd >> 8) == 0x05)
                uchReply = handleLoggedIn(usCmd, uchData);
            return uchReply == null ? null : frames.makeFrame(uchReply, uchReply.Length, strVersion, replyKey);
        }

        private static byte[] handleLoggedIn(ushort usCmd, byte[] uchData)
        {
            byte[] uchReply = null;
            int iPackage = uchData.Length >= 4 ? (uchData[2] << 8) | uchData[3] : 0;
            switch (usCmd)
            {
                case 0x0510:
                    uchReply = reply(0x0511, 2);
                    uchReply[3] = (byte)(uchImage.Length / 128);
                    break;
                case 0x0512:
                    if (iPackage < 1 || iPackage > uchImage.Length / 128)
                        return null;
                    uchReply = reply(0x0513, 130);
                    Array.Copy(uchData, 2, uchReply, 2, 2);
                    Array.Copy(uchImage, (iPackage - 1) * 128, uchReply, 4, 128);
                    break;
                case 0x0514:
                    uchReply = reply(0x0515, 0);
                    break;
                case 0x0516:
                    if (iPackage < 1 || iPackage > uchUpload.Length / 128 || uchData.Length < 132)
                        return null;
                    Array.Copy(uchData, 4, uchUpload, (iPackage - 1) * 128, 128);
                    if (iPackage == uchUpload.Length / 128)
                        Array.Copy(uchUpload, uchImage, uchImage.Length);
                    uchReply = reply(0x0517, 2);
                    Array.Copy(uchData, 2, uchReply, 2, 2);
                    break;
                case 0x0520:
                    key((char)uchData[2]);
                    uchReply = lcd();
                    break;
            }
            return uchReply;
        }

        private static byte[] decrypt(byte[] uchFrame, uint[] uchKey)
        {
            byte[] counterBlock = new byte[16];
            byte[] uchPlain = new byte[uchFrame.Length - 24];
            Array.Copy(uchFrame, 6, counterBlock, 0, 14);
            Module1.decryptCTR(uchFrame, 20, uchPlain, 0, uchPlain.Length, counterBlock, uchKey);
            byte[] uchData = new byte[uchPlain.Length - 10];
            Array.Copy(uchPlain, 10, uchData, 0, uchData.Length);
            return uchData;
        }

        private static byte[] reply(ushort usCmd, int iDataLen)
        {
            byte[] uchReply = new byte[2 + iDataLen];
            uchReply[0] = (byte)(usCmd >> 8);
            uchReply[1] = (byte)usCmd;
            return uchReply;
        }

        /// <summary>A code as sent: six digits, cut to four when the panel uses 4-digit codes (byte 812).</summary>
        private static string code(byte[] uchData)
        {
            string str = Encoding.ASCII.GetString(uchData, 2, 6);
            return uchImage[812] != 0 ? str.Substring(0, 4) + "00" : str;
        }

        /// <summary>Digits build a code; arm (+), part arm (-) and disarm (o) take it; * and # and OK clear it; i shows the version.</summary>
        private static void key(char chKey)
        {
            strMessage = "";
            if (chKey >= '0' && chKey <= '9')
            {
                if (strEntry.Length < 6)
                    strEntry += chKey;
                return;
            }
            if (chKey == '+' || chKey == '-' || chKey == 'o')
            {
                int iUser = userOfCode(strEntry);
                if (iUser == 0)
                {
                    strMessage = "Wrong code";
                    log(33, 99);
                }
                else
                {
                    iArmState = chKey == '+' ? 1 : chKey == '-' ? 2 : 0;
                    log((byte)iArmState, (byte)iUser);
                }
            }
            else if (chKey == 'i')
                strMessage = "Version 505";
            strEntry = "";
        }

        /// <summary>The user (1..90) whose code was typed (4 or 6 digits), 0 for none.</summary>
        private static int userOfCode(string strCode)
        {
            if (strCode.Length == 4)
                strCode += "00";
            if (strCode.Length != 6 || strCode == "000000")
                return 0;
            for (int i = 0; i < 90; i++)
                if (Encoding.ASCII.GetString(uchImage, i * 6, 6) == strCode && uchImage[711 + i] != 0)
                    return i + 1;
            return 0;
        }

        /// <summary>Writes a record at the log pointer (byte 8176) and moves it on; 250 records of 10 bytes from 8192.</summary>
        private static void log(byte uchEvent, byte uchSource)
        {
            DateTime now = DateTime.Now;
            int iPtr = uchImage[8176] % 250;
            int iAt = 8192 + iPtr * 10;
            byte[] uchRec = new byte[] { bcd(now.Hour), bcd(now.Minute), bcd(now.Day), bcd(now.Month), bcd(now.Year % 100), uchEvent, uchSource, 0xFF, 1, 0 };
            Array.Copy(uchRec, 0, uchImage, iAt, 10);
            uchImage[8176] = (byte)((iPtr + 1) % 250);
        }

        private static byte bcd(int i)
        {
            return (byte)(((i / 10) << 4) | (i % 10));
        }

        /// <summary>0x0521: line 1 the arm state, line 2 the typed code or a message, 11 LED bytes, no sound.</summary>
        private static byte[] lcd()
        {
            byte[] uchReply = reply(0x0521, 46);
            string[] strState = { "Disarmed", "Armed", "Part armed" };
            string strLine2 = strMessage != "" ? strMessage : strEntry.Length > 0 ? "Code: " + new string('*', strEntry.Length) : DateTime.Now.ToString("dd-MM HH:mm");
            Encoding.ASCII.GetBytes(strState[iArmState].PadRight(16)).CopyTo(uchReply, 2);
            Encoding.ASCII.GetBytes(strLine2.PadRight(16).Substring(0, 16)).CopyTo(uchReply, 18);
            led(uchReply, 18, 8);
            led(uchReply, 19, iArmState == 0 ? 8 : 0);
            led(uchReply, 3, iArmState == 0 ? 8 : 0);
            led(uchReply, 1, iArmState == 1 ? 8 : 0);
            led(uchReply, 0, iArmState == 2 ? 8 : 0);
            led(uchReply, 7, iArmState != 0 ? 8 : 0);
            uchReply[46] = 0xFF;
            uchReply[47] = 0xFF;
            return uchReply;
        }

        /// <summary>LED i is the low nibble (even i) or high nibble (odd i) of LED byte i / 2, at frame byte 65.</summary>
        private static void led(byte[] uchReply, int i, int iState)
        {
            int iAt = 35 + (i >> 1);
            uchReply[iAt] |= (byte)((i & 1) != 0 ? iState << 4 : iState);
        }
    }
}
