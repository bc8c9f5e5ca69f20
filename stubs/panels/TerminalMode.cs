// Stand-in for a panel in terminal mode, the far end of the serial terminal (WinTerm): shows a menu,
// echoes the keys it gets, moves its cursor on the ESC [ sequences, and on a command sends its programming
// image by XMODEM (128-byte blocks, 8-bit sum) or receives a new one, as the terminal speaks it.
// Panels.exe Terminal DEVICE [IMAGE] [options]: DEVICE is the far end of a socat pty pair, IMAGE the file
// that keeps the programming image (created with 2048 bytes when missing).
// options: naks=N  start NAKs the receiver sends before it gives up (default 40; 1: block 1 must follow
//                  the first NAK)
//          bad=N   block N goes out once with a wrong sum, as after a line error, and is sent again
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Panels
{
    public static class TerminalMode
    {
        private const byte SOH = 0x01, STX = 0x02, EOT = 0x04, ACK = 0x06, NAK = 0x15, ESC = 0x1b;
        private const int PromptRow = 12;

        private static FileStream fsOut;
        private static readonly Queue<byte> rxQueue = new Queue<byte>();
        private static byte[] uchImage;
        private static string strImageFile;
        private static readonly char[,] screen = new char[24, 80];
        private static int iRow, iCol;
        private static int iMaxNaks = 40, iBadBlock;

        public static int Run(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Panels.exe Terminal DEVICE [IMAGE]");
                return 2;
            }
            strImageFile = args.Length > 1 && !args[1].Contains("=") ? args[1] : "terminal-panel.bin";
            foreach (string strArg in args)
            {
                if (strArg.StartsWith("naks=")) iMaxNaks = int.Parse(strArg.Substring(5));
                if (strArg.StartsWith("bad=")) iBadBlock = int.Parse(strArg.Substring(4));
            }
            if (File.Exists(strImageFile))
                uchImage = File.ReadAllBytes(strImageFile);
            else
            {
                uchImage = new byte[2048];
                for (int i = 0; i < uchImage.Length; i++) uchImage[i] = (byte)(i * 37 + 11);
                File.WriteAllBytes(strImageFile, uchImage);
            }

            FileStream fsIn = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            fsOut = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(() =>
            {
                byte[] buf = new byte[256];
                int n;
                while ((n = fsIn.Read(buf, 0, buf.Length)) > 0)
                {
                    lock (rxQueue)
                    {
                        for (int i = 0; i < n; i++) rxQueue.Enqueue(buf[i]);
                        Monitor.PulseAll(rxQueue);
                    }
                }
            }) { IsBackground = true }.Start();

            Console.WriteLine("terminal panel on " + args[0] + ", image " + strImageFile);
            DrawMenu("");
            while (true)
            {
                int b = Next(-1);
                if (b == ESC)
                    Escape();
                else if (b == '\r')
                    Command(new string(Row(PromptRow)).Substring(2).Trim());
                else if (b >= 0x20)
                {
                    Send((byte)b);
                    screen[iRow, iCol] = (char)b;
                    iCol = Math.Min(79, iCol + 1);
                }
            }
        }

        // ESC [ A-D, H and K from the terminal's keys: the cursor moves (K clears to the line end) and the
        // sequence is echoed, so the terminal's cursor follows.
        private static void Escape()
        {
            int b = Next(1000);
            if (b != '[') return;
            int cmd = Next(1000);
            switch (cmd)
            {
                case 'A': iRow = Math.Max(0, iRow - 1); break;
                case 'B': iRow = Math.Min(23, iRow + 1); break;
                case 'C': iCol = Math.Min(79, iCol + 1); break;
                case 'D': iCol = Math.Max(0, iCol - 1); break;
                case 'H': iRow = 0; iCol = 0; break;
                case 'K': for (int c = iCol; c < 80; c++) screen[iRow, c] = ' '; break;
                default: return;
            }
            Send(ESC, (byte)'[', (byte)cmd);
        }

        private static void Command(string strCmd)
        {
            if (strCmd == "1")
                DrawMenu(SendImage() ? "Programming sent to the PC." : "Sending the programming failed.");
            else if (strCmd == "2")
                DrawMenu(ReceiveImage() ? "Programming received from the PC." : "Receiving the programming failed.");
            else
                DrawMenu(strCmd == "" ? "" : "Unknown command: " + strCmd);
        }

        private static void DrawMenu(string strStatus)
        {
            for (int r = 0; r < 24; r++)
                for (int c = 0; c < 80; c++) screen[r, c] = ' ';
            int iSum = 0;
            foreach (byte b in uchImage) iSum += b;
            string[] lines =
            {
                "PANEL - TERMINAL MODE", "",
                "1 Enter   send the programming to the PC (save)",
                "2 Enter   receive programming from the PC (restore)",
                "Enter     show this menu", "",
                string.Format("Programming: {0} bytes, sum {1:X4}", uchImage.Length, iSum & 0xffff),
                "", strStatus
            };
            StringBuilder sb = new StringBuilder("\x1b[2J\x1b[H");
            for (int r = 0; r < lines.Length; r++)
                sb.Append(lines[r]).Append("\r\n");
            sb.Append("\x1b[" + (PromptRow + 1) + ";1H> ");
            screen[PromptRow, 0] = '>';
            iRow = PromptRow;
            iCol = 2;
            Send(Encoding.ASCII.GetBytes(sb.ToString()));
            Console.WriteLine("menu: " + strStatus);
        }

        // The terminal starts its file dialog on STX STX STX DC3 (the panel sends) or STX STX STX DC2 (the
        // panel receives); those show as blanks on its screen.
        private static void Announce(string strText, byte uchKind)
        {
            Send(Encoding.ASCII.GetBytes("\x1b[" + (PromptRow + 3) + ";1H" + strText + " "));
            Send(STX, STX, STX, uchKind);
        }

        private static bool SendImage()
        {
            Announce("Sending the programming...", 0x13);
            // The receiver asks with NAK; the first one starts block 1, the repeats before it got there go.
            if (!WaitFor(NAK, 60000)) return false;
            Thread.Sleep(50);
            lock (rxQueue) rxQueue.Clear();
            int iBlocks = (uchImage.Length + 127) / 128;
            for (int iBlock = 1; iBlock <= iBlocks; iBlock++)
            {
                byte[] packet = new byte[132];
                packet[0] = SOH;
                packet[1] = (byte)iBlock;
                packet[2] = (byte)(0xff - iBlock);
                for (int i = 0; i < 128; i++)
                {
                    int p = (iBlock - 1) * 128 + i;
                    packet[3 + i] = p < uchImage.Length ? uchImage[p] : (byte)0;
                    packet[131] += packet[3 + i];
                }
                int iTry = 0;
                int answer;
                do
                {
                    if (iBlock == iBadBlock && iTry == 0)
                    {
                        packet[131]++;
                        Send(packet);
                        packet[131]--;
                    }
                    else
                        Send(packet);
                    answer = Next(10000);
                    if (answer == NAK)
                    {
                        // The receiver's start NAKs may still be on the way: an ACK right after them wins.
                        Thread.Sleep(300);
                        lock (rxQueue)
                        {
                            if (rxQueue.Contains(ACK)) answer = ACK;
                            rxQueue.Clear();
                        }
                    }
                } while (answer != ACK && ++iTry < 10);
                if (answer != ACK) return false;
            }
            for (int iTry = 0; iTry < 10; iTry++)
            {
                Send(EOT);
                if (Next(10000) == ACK)
                {
                    Thread.Sleep(100);
                    lock (rxQueue) rxQueue.Clear();
                    Console.WriteLine("sent " + iBlocks + " blocks");
                    return true;
                }
            }
            return false;
        }

        private static bool ReceiveImage()
        {
            Announce("Receiving the programming...", 0x12);
            MemoryStream ms = new MemoryStream();
            int iExpected = 1;
            int iNaks = 0;
            while (true)
            {
                int b = Next(iExpected == 1 ? 3000 : 10000);
                if (b == -1)
                {
                    // Nothing yet: ask (again) with NAK, as an XMODEM receiver does.
                    if (++iNaks > iMaxNaks) return false;
                    Send(NAK);
                    continue;
                }
                if (b == EOT)
                {
                    Send(ACK);
                    break;
                }
                if (b != SOH) continue;
                byte[] packet = new byte[131];
                int i = 0;
                for (; i < 131; i++)
                {
                    int c = Next(1000);
                    if (c < 0) break;
                    packet[i] = (byte)c;
                }
                byte uchSum = 0;
                for (int j = 2; j < 130; j++) uchSum += packet[j];
                if (i < 131 || packet[0] + packet[1] != 0xff || uchSum != packet[130])
                {
                    Send(NAK);
                    continue;
                }
                if (packet[0] == (byte)iExpected)
                {
                    ms.Write(packet, 2, 128);
                    iExpected++;
                }
                Send(ACK);
            }
            Thread.Sleep(100);
            lock (rxQueue) rxQueue.Clear();
            if (ms.Length == 0) return false;
            uchImage = ms.ToArray();
            File.WriteAllBytes(strImageFile, uchImage);
            Console.WriteLine("received " + (iExpected - 1) + " blocks");
            return true;
        }

        private static bool WaitFor(byte uch, int iTimeout)
        {
            int b;
            while ((b = Next(iTimeout)) != -1)
            {
                if (b == uch) return true;
            }
            return false;
        }

        private static char[] Row(int r)
        {
            char[] row = new char[80];
            for (int c = 0; c < 80; c++) row[c] = screen[r, c];
            return row;
        }

        // The next received byte, or -1 after iTimeout ms (-1: wait for ever).
        private static int Next(int iTimeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(iTimeout);
            lock (rxQueue)
            {
                while (rxQueue.Count == 0)
                {
                    int iWait = iTimeout < 0 ? 1000 : (int)(end - DateTime.Now).TotalMilliseconds;
                    if (iWait <= 0) return -1;
                    Monitor.Wait(rxQueue, iWait);
                }
                return rxQueue.Dequeue();
            }
        }

        private static void Send(params byte[] data)
        {
            fsOut.Write(data, 0, data.Length);
            fsOut.Flush();
        }
    }
}
