// Stand-in for an ML panel reached over UDP by the lite programmer (LiteML.AvMlDlgLite).
// Not a panel: it answers the login, the download and upload of the 100 x 128-byte programming,
// the keep-alive, the keypad keys (with LCD and LEDs from its own arm state) and the disconnect, as
// the lite programmer speaks them. Frames, Serpent counter mode and checksum are the programmer's own
// (LiteML's IPComMLLite and Module1). It keeps the programming it is sent and serves it at the next
// download, and writes arming, disarming and wrong codes into the logbook of the programming.
// For the ML programmer (AvMLDlg5.AvMlDlg) it also runs the walk test (zone states pushed each second,
// the next zone in use tripping each time), the real-time debug log (lines for the categories of the
// mask it is sent), the remote keypad switch and firmware transfer (each block's S-records or Intel HEX
// records checked before it is acknowledged), and can call the programmer that listens for it.
// Listens on every address of its machine (or network namespace).
// Usage: Panels.exe MLUdp [port 6900..6999] [download code] [key] [version] [installer code] [options]
// options: image=FILE  the programming (a programming file, 8-byte header and 32768 bytes), kept in
//                      FILE at each upload; without it the lite programmer's 12800 bytes
//          sw=N        the software version the login reports (default 505)
//          call=PORT   call the programmer listening on 127.0.0.1:PORT instead of waiting for it
using System;
using System.Collections.Generic;
using System.IO;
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
        private static string strImageFile, strSwVersion = "505";
        private static IPEndPoint tool;
        private static uint ulDiagMask;
        private static bool bWalkTest, bKeypadOn;
        private static int iWalkPushes;
        private static byte[] uchZoneStates = new byte[100];
        private static byte[] uchFirmware;
        private static int iFwBlocks, iFwChecked, iFwRecords;
        private static List<string> debugLines = new List<string>();

        public static int Run(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            List<string> positional = new List<string>();
            foreach (string strArg in args)
                if (strArg.Contains("="))
                    options[strArg.Substring(0, strArg.IndexOf('='))] = strArg.Substring(strArg.IndexOf('=') + 1);
                else
                    positional.Add(strArg);
            args = positional.ToArray();
            int iPort = args.Length > 0 ? int.Parse(args[0]) : 6900;
            if (iPort < 6900 || iPort > 6999)
            {
                Console.Error.WriteLine("MLUdp: port must be 6900..6999");
                return 2;
            }
            strDownloadCode = args.Length > 1 ? args[1] : "000000";
            byte[] uchKey = new byte[16];
            byte[] uchKeyStr = Encoding.ASCII.GetBytes(args.Length > 2 ? args[2] : "1234567890123456");
            Array.Copy(uchKeyStr, uchKey, Math.Min(16, uchKeyStr.Length));
            Module1.makeKey(uchKey, privateKey);
            strVersion = args.Length > 3 ? args[3] : "1.1";
            strInstallerCode = args.Length > 4 ? args[4] : "123456";
            if (options.ContainsKey("sw"))
                strSwVersion = options["sw"];
            if (options.TryGetValue("image", out strImageFile))
                loadImage(strImageFile);
            else
                defaultImage();

            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, iPort));
            udp.Client.ReceiveTimeout = 1000;
            Console.WriteLine("MLUdp: listening on port " + iPort);
            if (options.ContainsKey("call"))
                tool = new IPEndPoint(IPAddress.Loopback, int.Parse(options["call"]));
            bool bCalling = tool != null;
            DateTime nextPush = DateTime.Now;
            while (true)
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] uchFrame = null;
                try
                {
                    uchFrame = udp.Receive(ref remote);
                }
                catch (SocketException)
                {
                }
                if (uchFrame != null)
                {
                    byte[] uchReply = handle(uchFrame);
                    if (uchReply != null)
                    {
                        tool = remote;
                        bCalling = false;
                        udp.Send(uchReply, uchReply.Length, remote);
                    }
                }
                if (DateTime.Now < nextPush || tool == null)
                    continue;
                nextPush = DateTime.Now.AddSeconds(1);
                foreach (byte[] uchPush in push(bCalling))
                {
                    try
                    {
                        udp.Send(uchPush, uchPush.Length, tool);
                    }
                    catch (SocketException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// What the panel sends on its own each second: its call (0x0141 under the pre-shared key) until
        /// the programmer answers, the zone states during the walk test (0x0561, one byte per zone, 0x0F
        /// for no zone), the debug lines of the categories in the mask (0x0542).
        /// </summary>
        private static List<byte[]> push(bool bCalling)
        {
            List<byte[]> pushes = new List<byte[]>();
            if (bCalling)
            {
                pushes.Add(make(reply(0x0141, 0), privateKey));
                return pushes;
            }
            if (!bLoggedIn || sessionKey == null)
                return pushes;
            if (bWalkTest)
            {
                // the first push is the starting state; from then on the next zone in use trips
                for (int i = 0; i < 100 && iWalkPushes > 0; i++)
                    if (uchZoneStates[i] == 0)
                    {
                        uchZoneStates[i] = 1;
                        debug(16, "Zone " + (i + 1) + " open");
                        break;
                    }
                iWalkPushes++;
                byte[] uchStates = reply(0x0561, 100);
                Array.Copy(uchZoneStates, 0, uchStates, 2, 100);
                pushes.Add(make(uchStates, sessionKey));
            }
            if (debugLines.Count > 0)
            {
                byte[] uchLines = Encoding.ASCII.GetBytes("  " + string.Join("\r\n", debugLines.ToArray()) + "\r\n");
                uchLines[0] = 0x05;
                uchLines[1] = 0x42;
                pushes.Add(make(uchLines, sessionKey));
            }
            debugLines.Clear();
            return pushes;
        }

        private static byte[] make(byte[] uchData, uint[] key)
        {
            return frames.makeFrame(uchData, uchData.Length, strVersion, key);
        }

        /// <summary>A debug line, kept for the next push when its category (a bit of the mask) is on.</summary>
        private static void debug(uint ulCategory, string strLine)
        {
            if ((ulDiagMask & ulCategory) != 0)
                debugLines.Add(DateTime.Now.ToString("HH:mm:ss") + " " + strLine);
        }

        /// <summary>Zone kind per zone (0 no zone): zones 1..44 at 2205, 45..100 at 6188.</summary>
        private static void startWalkTest()
        {
            for (int i = 0; i < 100; i++)
            {
                int iKindAt = i < 44 ? 2205 + i : 6188 + i - 44;
                uchZoneStates[i] = (byte)(iKindAt < uchImage.Length && uchImage[iKindAt] != 0 ? 0 : 0x0F);
            }
            bWalkTest = true;
            iWalkPushes = 0;
        }

        /// <summary>The programming of a programming file (8-byte header), kept in it at each upload.</summary>
        internal static byte[] loadImage(string strFile)
        {
            strImageFile = strFile;
            byte[] uchFile = File.ReadAllBytes(strFile);
            uchImage = new byte[uchFile.Length - 8];
            Array.Copy(uchFile, 8, uchImage, 0, uchImage.Length);
            uchUpload = new byte[uchImage.Length];
            return uchImage;
        }

        internal static void saveImage()
        {
            if (strImageFile == null)
                return;
            byte[] uchFile = File.ReadAllBytes(strImageFile);
            Array.Copy(uchImage, 0, uchFile, 8, uchImage.Length);
            File.WriteAllBytes(strImageFile, uchFile);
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
            debug(2048, "IP: command " + usCmd.ToString("X4"));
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
                        Array.Copy(Encoding.ASCII.GetBytes(("M" + strSwVersion).PadRight(4).Substring(0, 4)), 0, uchReply, 2, 4);
                    break;
                case 0x0130:
                    uchReply = reply(0x0131, 0);
                    break;
                case 0x0144:
                    uchReply = reply(0x0144, 0);
                    sessionKey = null;
                    bDownloadOk = bLoggedIn = false;
                    bWalkTest = false;
                    ulDiagMask = 0;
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
                    uchReply[2] = (byte)(uchImage.Length / 128 >> 8);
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
                    {
                        Array.Copy(uchUpload, uchImage, uchImage.Length);
                        saveImage();
                    }
                    uchReply = reply(0x0517, 2);
                    Array.Copy(uchData, 2, uchReply, 2, 2);
                    break;
                case 0x0520:
                    key((char)uchData[2]);
                    debug(64, "Keypad: key " + (char)uchData[2]);
                    uchReply = lcd();
                    break;
                case 0x0550:
                    bKeypadOn = uchData[2] != 0;
                    uchReply = bKeypadOn ? lcd() : null;
                    break;
                case 0x0540:
                    ulDiagMask = (uint)((uchData[2] << 24) | (uchData[3] << 16) | (uchData[4] << 8) | uchData[5]);
                    debugLines.Clear();
                    debug(1, "Log: debug mask " + ulDiagMask.ToString("X8"));
                    uchReply = reply(0x0541, 0);
                    break;
                case 0x0560:
                    if (uchData[2] != 0)
                        startWalkTest();
                    else
                        bWalkTest = false;
                    debug(16, uchData[2] != 0 ? "Walk test started" : "Walk test stopped");
                    break;
                case 0x0530:
                    iFwBlocks = iPackage;
                    uchFirmware = new byte[0];
                    iFwChecked = iFwRecords = 0;
                    uchReply = reply(0x0531, 0);
                    break;
                case 0x0532:
                    if (uchFirmware == null || uchData.Length < 132 || !firmwareBlock(iPackage, uchData))
                        return null;
                    uchReply = reply(0x0533, 2);
                    Array.Copy(uchData, 2, uchReply, 2, 2);
                    break;
                case 0x0546:
                    if (uchFirmware != null)
                        Console.WriteLine("MLUdp: firmware transfer cancelled at block " + uchFirmware.Length / 128);
                    uchFirmware = null;
                    break;
            }
            return uchReply;
        }

        /// <summary>
        /// Block iPackage (from 1) of the firmware file: taken when it is the next one and every record
        /// completed by it checks out (an S-record's sum with its checksum is 0xFF, an Intel HEX
        /// record's sum 0); the file is done at the last block.
        /// </summary>
        private static bool firmwareBlock(int iPackage, byte[] uchData)
        {
            if (iPackage == uchFirmware.Length / 128)
                return true;
            if (iPackage != uchFirmware.Length / 128 + 1)
                return false;
            byte[] uchAll = new byte[uchFirmware.Length + 128];
            Array.Copy(uchFirmware, uchAll, uchFirmware.Length);
            Array.Copy(uchData, 4, uchAll, uchFirmware.Length, 128);
            string strText = Encoding.ASCII.GetString(uchAll).TrimEnd('\0');
            int iEnd = iPackage == iFwBlocks ? strText.Length : strText.LastIndexOf('\n') + 1;
            int iRecords = 0;
            foreach (string strLine in strText.Substring(iFwChecked, Math.Max(0, iEnd - iFwChecked)).Split('\n'))
            {
                string strRec = strLine.Trim();
                if (strRec.Length == 0)
                    continue;
                if (!record(strRec))
                {
                    Console.WriteLine("MLUdp: firmware block " + iPackage + " refused, bad record " + strRec);
                    return false;
                }
                iRecords++;
            }
            uchFirmware = uchAll;
            iFwChecked = Math.Max(iFwChecked, iEnd);
            iFwRecords += iRecords;
            if (iPackage == iFwBlocks)
            {
                Console.WriteLine("MLUdp: firmware for the " + (strText.StartsWith(":") ? "IO/UWI module" : "panel") + " taken, " + iFwRecords + " records");
                debug(1, "Log: firmware update, " + iFwRecords + " records");
                uchFirmware = null;
            }
            return true;
        }

        private static bool record(string strRec)
        {
            try
            {
                int iStart = strRec[0] == 'S' ? 2 : strRec[0] == ':' ? 1 : -1;
                if (iStart < 0 || (strRec.Length - iStart) % 2 != 0)
                    return false;
                int iSum = 0;
                for (int i = iStart; i < strRec.Length; i += 2)
                    iSum += Convert.ToByte(strRec.Substring(i, 2), 16);
                int iCount = Convert.ToByte(strRec.Substring(iStart, 2), 16);
                if (strRec[0] == 'S')
                    return iCount * 2 + 4 == strRec.Length && (iSum & 0xFF) == 0xFF;
                return iCount * 2 + 11 == strRec.Length && (iSum & 0xFF) == 0;
            }
            catch (FormatException)
            {
                return false;
            }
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
        internal static void key(char chKey)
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
                    debug(1, "Log: " + (iArmState == 1 ? "armed" : iArmState == 2 ? "part armed" : "disarmed") + " by user " + iUser);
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
        internal static byte[] lcd()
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
