// Stand-in for the DLM600 dialer on its serial line (not a device): Panels.exe DLM600 direct|modem IMAGEFILE.
// It talks on stdin/stdout, run by socat behind a pty linked as /dev/ttyUSBn (see README), and speaks the
// frames 02 CMD LEN payload CHK 03 (CHK = XOR of CMD, LEN and payload) as the DLM600 programmer does.
// Its programming (8192 bytes) is kept in IMAGEFILE, an 8200-byte file as the programmer saves one (key byte,
// 'G', six spare bytes, the programming XOR the key): codes checked at login come from it, reads serve it,
// writes replace it. Direct: it sends I S at once. Modem: it answers AT lines (OK, ATDT with CONNECT) first.
using System;
using System.IO;
using System.Text;

namespace Panels
{
    public static class Dlm600Mode
    {
        private const int ImageSize = 8192;
        private static Stream output;
        private static byte[] image;
        private static byte[] writeImage = new byte[ImageSize];
        private static byte uchReadKey, uchWriteKey;
        private static bool bLoggedIn, bDataMode;
        private static readonly Random rnd = new Random();

        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Panels.exe DLM600 direct|modem IMAGEFILE");
                return 2;
            }
            string strImage = args[1];
            image = FactoryImage();
            if (File.Exists(strImage))
            {
                byte[] file = File.ReadAllBytes(strImage);
                for (int i = 0; i < ImageSize && i + 8 < file.Length; i++)
                    image[i] = (byte)(file[i + 8] ^ file[0]);
            }
            Stream input = Console.OpenStandardInput();
            output = Console.OpenStandardOutput();
            bDataMode = args[0] != "modem";
            if (bDataMode)
                Send('I', new byte[] { (byte)'S' });

            byte[] frame = new byte[300];
            int iLen = 0;
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (!bDataMode)
                {
                    if (b != '\r')
                    {
                        if (b != '\n') line.Append((char)b);
                        continue;
                    }
                    string cmd = line.ToString().Trim().ToUpperInvariant();
                    line.Length = 0;
                    if (cmd.StartsWith("ATD"))
                    {
                        SendText("\r\nCONNECT 57600\r\n");
                        bDataMode = true;
                    }
                    else if (cmd.StartsWith("AT"))
                        SendText("\r\nOK\r\n");
                    continue;
                }
                if (iLen == 0 && b != 2)
                    continue;
                frame[iLen++] = (byte)b;
                if (iLen >= 3 && iLen == frame[2] + 5)
                {
                    if (b == 3 && Chk(frame, frame[2]) == frame[iLen - 2])
                    {
                        byte[] payload = new byte[frame[2]];
                        Array.Copy(frame, 3, payload, 0, payload.Length);
                        Handle((char)frame[1], payload, strImage, args[0] == "modem");
                    }
                    iLen = 0;
                }
            }
            return 0;
        }

        private static byte[] FactoryImage()
        {
            byte[] img = new byte[ImageSize];
            Encoding.ASCII.GetBytes("1234", 0, 4, img, 1251);
            Encoding.ASCII.GetBytes("0000", 0, 4, img, 1258);
            img[1455] = 0xA1;
            return img;
        }

        private static void Handle(char cmd, byte[] p, string strImage, bool bModem)
        {
            if (cmd == 'I' && p.Length == 5 && p[0] == 'M')
                Send('I', new byte[] { CodeIs(p, 1258) ? (byte)'C' : (byte)'N' });
            else if (cmd == 'I' && p.Length == 5 && p[0] == 'R')
            {
                bLoggedIn = CodeIs(p, 1251);
                if (bLoggedIn)
                    Send('I', Encoding.ASCII.GetBytes("OGDLM600 stand-in 1.0".PadRight(19).Substring(0, 19)));
                else
                    Send('I', new byte[] { (byte)'N' });
            }
            else if (!bLoggedIn)
                return;
            else if (cmd == 'G')
                Send('g', Status());
            else if (cmd == 'R' && p.Length == 1 && p[0] == 'R')
            {
                uchReadKey = (byte)rnd.Next(256);
                Send('R', new byte[] { (byte)'A', ImageSize / 128, uchReadKey });
            }
            else if (cmd == 'R' && p.Length == 2 && p[0] == 'P' && p[1] >= 1 && p[1] <= ImageSize / 128)
            {
                byte[] r = new byte[130];
                r[0] = (byte)'S';
                r[1] = p[1];
                for (int i = 0; i < 128; i++)
                    r[i + 2] = (byte)(image[(p[1] - 1) * 128 + i] ^ uchReadKey);
                Send('R', r);
            }
            else if (cmd == 'W' && p.Length == 3 && p[0] == 'R')
            {
                uchWriteKey = p[2];
                Send('W', new byte[] { p[1] == ImageSize / 128 ? (byte)'A' : (byte)'N' });
            }
            else if (cmd == 'W' && p.Length == 130 && p[0] == 'S' && p[1] >= 1 && p[1] <= ImageSize / 128)
            {
                for (int i = 0; i < 128; i++)
                    writeImage[(p[1] - 1) * 128 + i] = (byte)(p[i + 2] ^ uchWriteKey);
                if (p[1] == ImageSize / 128)
                {
                    Array.Copy(writeImage, image, ImageSize);
                    byte[] file = new byte[ImageSize + 8];
                    file[1] = (byte)'G';
                    Array.Copy(image, 0, file, 8, ImageSize);
                    File.WriteAllBytes(strImage, file);
                }
                Send('W', new byte[] { (byte)'O', p[1] });
            }
            else if (cmd == 'S')
            {
                bLoggedIn = false;
                bDataMode = !bModem;
            }
        }

        private static bool CodeIs(byte[] p, int iOffset)
        {
            for (int i = 0; i < 4; i++)
                if (p[i + 1] != image[iOffset + i])
                    return false;
            return true;
        }

        /// <summary>
        /// The 65 status bytes: inputs closed, mains 230 V and battery 13.2 V good, line good; the GSM part
        /// and the GPRS diallers follow the programmed dialler mode and dialler activation, the outputs
        /// their programmed function.
        /// </summary>
        private static byte[] Status()
        {
            byte[] s = new byte[65];
            int iMains = (int)(230 / 0.016210739614994935), iBattery = (int)(13.2 / 0.017424242424242425);
            s[13] = (byte)(iMains >> 8);
            s[14] = (byte)iMains;
            s[16] = (byte)(iBattery >> 8);
            s[17] = (byte)iBattery;
            if (image[1288] > 0)
            {
                s[21] = 60;
                s[22] = 20;
                Encoding.ASCII.GetBytes("LOOPBACK".PadRight(32), 0, 32, s, 23);
                s[56] = (byte)(image[1361] != 0 ? 1 : 0);
            }
            for (int i = 0; i < 4; i++)
                s[57 + i] = (byte)(image[1104 + i * 4] != 0 ? 1 : 0);
            s[61] = (byte)((image[1400] & 3) != 0 && image[1288] >= 3 ? 8 : 0);
            s[62] = (byte)((image[1436] & 3) != 0 && image[1288] >= 3 ? 8 : 0);
            return s;
        }

        private static byte Chk(byte[] frame, int iLen)
        {
            byte c = 0;
            for (int i = 1; i < iLen + 3; i++)
                c ^= frame[i];
            return c;
        }

        private static void Send(char cmd, byte[] payload)
        {
            byte[] f = new byte[payload.Length + 5];
            f[0] = 2;
            f[1] = (byte)cmd;
            f[2] = (byte)payload.Length;
            Array.Copy(payload, 0, f, 3, payload.Length);
            f[f.Length - 2] = Chk(f, payload.Length);
            f[f.Length - 1] = 3;
            output.Write(f, 0, f.Length);
            output.Flush();
        }

        private static void SendText(string str)
        {
            byte[] b = Encoding.ASCII.GetBytes(str);
            output.Write(b, 0, b.Length);
            output.Flush();
        }
    }
}
