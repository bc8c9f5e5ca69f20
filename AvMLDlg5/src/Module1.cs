using System;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Misc;

namespace AvMLDlg5
{
    /// <summary>
    /// The ML programmer's shared routines: programming files, text and BCD conversion, the
    /// wireless device tables, and the serial link to the panel (direct or through a modem).
    /// A serial frame is 0x02, command, length, data, check byte, 0x03; the check byte is the
    /// XOR of command, length and data, as the DLM600 frames.
    /// </summary>
    public partial class Module1
    {
        public const byte CMD_INIT = 0x49;          // 'I': installer and download code
        public const byte CMD_ALIVE = 0x44;         // 'D': keep alive (68)
        public const byte CMD_KEY = 0x4B;           // 'K': keypad key
        public const byte CMD_DISPLAY = 0x4C;       // 'L': display text and LEDs from the panel
        public const byte CMD_READ = 0x52;          // 'R': request or answer one block
        public const byte CMD_WRITE = 0x57;         // 'W': write or acknowledge one block
        public const byte CMD_REFUSED = 0x4E;       // 'N': codes refused
        public const int BLOCK_SIZE = 128;
        public const int HEADER_SIZE = 8;

        private static int iBlock;

        public static string ByteArrayToNullTerminatedString(byte[] uchBuf, int iStart, int iLen)
        {
            int iEnd = iStart;
            while (iEnd < iStart + iLen && uchBuf[iEnd] != 0)
                iEnd++;
            return Encoding.Default.GetString(uchBuf, iStart, iEnd - iStart);
        }

        public static byte[] convertToUnsighedChararray(string str)
        {
            byte[] result = new byte[str.Length];
            for (int i = 0; i < result.Length; i++)
                result[i] = (byte)str[i];
            return result;
        }

        /// <summary>"12" gives 0x12.</summary>
        public static byte[] convertStringToBCD(string str)
        {
            byte[] bcd = new byte[str.Length / 2];
            for (int i = 0; i < bcd.Length; i++)
                bcd[i] = (byte)(((str[2 * i] - '0') << 4) | (str[2 * i + 1] & 0x0F));
            return bcd;
        }

        /// <summary>
        /// The file image: 8 header bytes (the software version big-endian in bytes 2 and 3),
        /// then the 32768 programming bytes.
        /// </summary>
        public static void PrepareProgBuffer(byte[] uchEditBuf, ushort usVersion)
        {
            Array.Clear(GlobalVars.uchProgBuffer, 0, HEADER_SIZE);
            GlobalVars.uchProgBuffer[2] = (byte)(usVersion >> 8);
            GlobalVars.uchProgBuffer[3] = (byte)usVersion;
            Array.Copy(uchEditBuf, 0, GlobalVars.uchProgBuffer, HEADER_SIZE, GlobalVars.uchProgBuffer.Length - HEADER_SIZE);
        }

        public static int SaveProgFile(byte[] uchProgBuf)
        {
            try
            {
                File.WriteAllBytes(GlobalVars.strFileName, uchProgBuf);
                return 0;
            }
            catch (Exception)
            {
                MessageBox.Show(GlobalVars.rm.GetString("strProgFileNotWritten"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
        }

        /// <summary>
        /// Loads the programming file GlobalVars.strFileName into uchProgBuf and the edit buffer.
        /// Returns 0 when loaded, 1 (after a warning) when the file is missing or not a
        /// programming file.
        /// </summary>
        public static int LoadProgFile(byte[] uchProgBuf)
        {
            byte[] uchFile;
            try
            {
                uchFile = File.ReadAllBytes(GlobalVars.strFileName);
            }
            catch (Exception)
            {
                MessageBox.Show(GlobalVars.rm.GetString("strProgFileNotRead"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            if (uchFile.Length != uchProgBuf.Length)
            {
                MessageBox.Show(GlobalVars.rm.GetString("strProgFileWrongSize"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            Array.Copy(uchFile, uchProgBuf, uchFile.Length);
            Array.Copy(uchProgBuf, HEADER_SIZE, GlobalVars.uchEditProgBuffer, 0, uchProgBuf.Length - HEADER_SIZE);
            GlobalVars.usSwVersion = (ushort)((uchProgBuf[2] << 8) | uchProgBuf[3]);
            GlobalVars.bProgLoaded = true;
            GlobalVars.iProgChanged = 0;
            return 0;
        }

        /// <summary>
        /// The name of a wireless device type from the event table (strPowerGDev_group_type);
        /// throws when the table has none.
        /// </summary>
        public static string GetPowerGDevType(ResourceManager eventRm, byte bDevGrp, byte bDevType)
        {
            string strName = eventRm.GetString("strPowerGDev_" + bDevGrp + "_" + bDevType);
            if (strName == null)
                throw new ArgumentException("unknown device type");
            return strName;
        }

        /// <summary>
        /// Fills the table of wireless device settings, one per setting type (1-based), from the
        /// event table's strPowerGCfg&lt;n&gt; texts: "name;kind;min;max;choice,choice...". A
        /// setting without a text is a plain number 0..65535.
        /// </summary>
        public static void GenerateData(POWER_G_DEV_CFG_STR[] cfgDb, ResourceManager eventRm)
        {
            for (int i = 0; i < cfgDb.Length; i++)
            {
                POWER_G_DEV_CFG_STR cfg = new POWER_G_DEV_CFG_STR();
                string strDef = eventRm.GetString("strPowerGCfg" + Convert.ToString(i + 1));
                string[] parts = (strDef == null) ? new string[0] : strDef.Split(';');
                cfg.strName = (parts.Length > 0) ? parts[0] : GlobalVars.rm.GetString("strPowerGParam") + " " + Convert.ToString(i + 1);
                cfg.iParamType = (parts.Length > 1) ? Convert.ToInt32(parts[1]) : 2;
                cfg.usMinVal = (parts.Length > 2) ? Convert.ToUInt16(parts[2]) : (ushort)0;
                cfg.usMaxVal = (parts.Length > 3) ? Convert.ToUInt16(parts[3]) : (ushort)65535;
                cfg.strItems = (parts.Length > 4) ? parts[4].Split(',') : new string[0];
                cfgDb[i] = cfg;
            }
        }

        // ---------------------------------------------------------------- serial link

        /// <summary>
        /// Opens the serial port; a modem (connection types other than 0) is initialised and
        /// dials strPhone. Returns 0 when the port is open, 1 otherwise.
        /// </summary>
        public static int CallModem(int iType, string strPort, string strPhone, SerialPort port)
        {
            try
            {
                if (!port.IsOpen)
                {
                    port.PortName = strPort;
                    port.Open();
                }
                GlobalVars.bPortOpen = true;
                GlobalVars.strCurrentComPort = strPort;
                if (iType != 0)
                    port.Write(GlobalVars.strModemInit + "\r" + "ATDT" + strPhone + "\r");
                else
                    handelProtocol(1);
                return 0;
            }
            catch (Exception)
            {
                MessageBox.Show(GlobalVars.rm.GetString("warning37"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
        }

        public static void CloseSerialPort()
        {
            GlobalVars.PNTR_timer1SecCloseSer.Stop();
            try
            {
                if (GlobalVars.currentSerialport.IsOpen)
                    GlobalVars.currentSerialport.Close();
            }
            catch (Exception)
            {
            }
            GlobalVars.bPortOpen = false;
        }

        /// <summary>
        /// Ends a serial session: timers stop, a modem hangs up, the port closes, and the
        /// programmer shows that it is no longer connected. A listening IP link ends too.
        /// </summary>
        public static void CloseConnection()
        {
            // a listening IP link (type 4) ends as type 3's: disconnect command, socket, buttons
            if (GlobalVars.uchConnectionType == 4 && GlobalVars.parentML is AvMlDlg)
                ((AvMlDlg)GlobalVars.parentML).disconnect_from_panel();
            GlobalVars.PNTR_timer1secInitConn.Stop();
            GlobalVars.PNTR_timer_Protocol.Stop();
            GlobalVars.PNTR_timer2mConnectionAllive.Stop();
            GlobalVars.iUpDownloading = 0;
            if (GlobalVars.bPortOpen && GlobalVars.uchConnectionType != 0 && GlobalVars.uchConnectionType != 3 && GlobalVars.uchConnectionType != 4)
            {
                try
                {
                    GlobalVars.currentSerialport.Write("+++");
                    System.Threading.Thread.Sleep(1000);
                    GlobalVars.currentSerialport.Write("ATH\r");
                }
                catch (Exception)
                {
                }
            }
            if (GlobalVars.uchConnectionType != 3 && GlobalVars.uchConnectionType != 4)
                CloseSerialPort();
            GlobalVars.bConnected = false;
            GlobalVars.uchSerialProtocollState = 0;
            GlobalVars.PNTR_statusBarL1.Text = GlobalVars.rm.GetString("info6");
        }

        public static void SendCommand(byte uchCmd, byte uchLen, string strData)
        {
            byte[] data = new byte[uchLen];
            if (strData != null)
                Array.Copy(Encoding.ASCII.GetBytes(strData), data, Math.Min(uchLen, strData.Length));
            SendFrame(uchCmd, data, uchLen);
        }

        public static void SendFrame(byte uchCmd, byte[] data, int iLen)
        {
            byte[] frame = new byte[iLen + 5];
            frame[0] = 0x02;
            frame[1] = uchCmd;
            frame[2] = (byte)iLen;
            Array.Copy(data, 0, frame, 3, iLen);
            frame[iLen + 3] = calcChk(frame, iLen);
            frame[iLen + 4] = 0x03;
            try
            {
                GlobalVars.currentSerialport.Write(frame, 0, frame.Length);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Sends the installer and download codes, 6 digits each.</summary>
        public static void SendINITCommand()
        {
            string strCodes = (GlobalVars.strInstallercode + "000000").Substring(0, 6) + (GlobalVars.strDownloadcode + "000000").Substring(0, 6);
            SendCommand(CMD_INIT, 12, strCodes);
        }

        public static void sendKey(byte uchKey)
        {
            SendFrame(CMD_KEY, new byte[] { uchKey }, 1);
        }

        /// <summary>0 when the frame in uchBuf carries a correct check byte, 1 otherwise.</summary>
        public static int ChecksumError(byte[] uchBuf)
        {
            int iLen = uchBuf[2];
            return (calcChk(uchBuf, iLen) == uchBuf[iLen + 3]) ? 0 : 1;
        }

        private static byte calcChk(byte[] uchFrame, int iLen)
        {
            byte uchChk = 0;
            for (int i = 1; i < iLen + 3; i++)
                uchChk ^= uchFrame[i];
            return uchChk;
        }

        /// <summary>
        /// uchLinkUp 1: the link to the panel is up, the codes go out each second (the timer's
        /// first tick comes after the connecting dialog shows) until the panel answers. 0: a
        /// checked frame is in GlobalVars.uchSerBuffer.
        /// </summary>
        public static void handelProtocol(int uchLinkUp)
        {
            AvMlDlg dlg = GlobalVars.parentML as AvMlDlg;
            if (uchLinkUp == 1)
            {
                GlobalVars.uchSerialProtocollState = 1;
                GlobalVars.PNTR_timer1secInitConn.Start();
                return;
            }
            byte[] buf = GlobalVars.uchSerBuffer;
            int iLen = buf[2];
            GlobalVars.iAlliveCnt = 0;
            switch (buf[1])
            {
                case CMD_INIT:
                    GlobalVars.PNTR_timer1secInitConn.Stop();
                    GlobalVars.bConnected = true;
                    GlobalVars.uchSerialProtocollState = 2;
                    if (iLen >= 2)
                    {
                        GlobalVars.usSwVersion = (ushort)((buf[3] << 8) | buf[4]);
                        GlobalVars.PNTR_statusBarLbVersion.Text = Convert.ToString(GlobalVars.usSwVersion);
                    }
                    GlobalVars.PNTR_statusBarL1.Text = GlobalVars.rm.GetString("info3");
                    GlobalVars.PNTR_timer2mConnectionAllive.Start();
                    if (dlg != null)
                        dlg.closeConnectingDlg();
                    break;
                case CMD_REFUSED:
                    CloseConnection();
                    if (dlg != null)
                        dlg.closeConnectingDlg();
                    MessageBox.Show(GlobalVars.rm.GetString("warning1"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                case CMD_DISPLAY:
                    if (iLen >= 32)
                        GlobalVars.PNTR_tbLcd.Text = Encoding.ASCII.GetString(buf, 3, 16) + "\r\n" + Encoding.ASCII.GetString(buf, 19, 16);
                    if (iLen >= 43)
                        Array.Copy(buf, 35, GlobalVars.uchLedData, 0, 11);
                    break;
                case CMD_READ:
                    if (GlobalVars.iUpDownloading == 1 && iLen == BLOCK_SIZE + 2 && ((buf[3] << 8) | buf[4]) == iBlock)
                    {
                        Array.Copy(buf, 5, GlobalVars.uchEditProgBuffer, iBlock * BLOCK_SIZE, BLOCK_SIZE);
                        BlockDone();
                        if (iBlock * BLOCK_SIZE < GlobalVars.iProgrammingSize)
                            Re_send_ReceiveReq();
                        else
                        {
                            EndTransfer();
                            PrepareProgBuffer(GlobalVars.uchEditProgBuffer, GlobalVars.usSwVersion);
                            SaveProgFile(GlobalVars.uchProgBuffer);
                            if (dlg != null)
                                dlg.display_programming();
                            GlobalVars.iProgChanged = 0;
                            MessageBox.Show(GlobalVars.rm.GetString("info4"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;
                case CMD_WRITE:
                    if (GlobalVars.iUpDownloading == 2 && iLen == 2 && ((buf[3] << 8) | buf[4]) == iBlock)
                    {
                        BlockDone();
                        if (iBlock * BLOCK_SIZE < GlobalVars.iProgrammingSize)
                            Re_send_data_Block();
                        else
                        {
                            EndTransfer();
                            MessageBox.Show(GlobalVars.rm.GetString("info5"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;
            }
        }

        /// <summary>A block went through: the resend count and its timer start again for the next.</summary>
        private static void BlockDone()
        {
            GlobalVars.dlgProgress.stepProgress();
            iBlock++;
            GlobalVars.iSendTry = 0;
            GlobalVars.PNTR_timer_Protocol.Stop();
            GlobalVars.PNTR_timer_Protocol.Start();
        }

        private static void EndTransfer()
        {
            GlobalVars.PNTR_timer_Protocol.Stop();
            GlobalVars.dlgProgress.Hide();
            GlobalVars.iUpDownloading = 0;
        }

        private static void StartTransfer(int iDirection)
        {
            iBlock = 0;
            GlobalVars.iSendTry = 0;
            GlobalVars.iUpDownloading = iDirection;
            GlobalVars.dlgProgress.initProgress(GlobalVars.iProgrammingSize / BLOCK_SIZE, 0, iDirection);
            GlobalVars.dlgProgress.Show();
            GlobalVars.PNTR_timer_Protocol.Start();
        }

        /// <summary>Reads the programming from the panel, block by block, into the edit buffer.</summary>
        public static void downloadRequest()
        {
            StartTransfer(1);
            Re_send_ReceiveReq();
        }

        /// <summary>Writes the file image's programming to the panel, block by block.</summary>
        public static void uploadRequest()
        {
            StartTransfer(2);
            Re_send_data_Block();
        }

        public static void Re_send_ReceiveReq()
        {
            SendFrame(CMD_READ, new byte[] { (byte)(iBlock >> 8), (byte)iBlock }, 2);
        }

        public static void Re_send_data_Block()
        {
            byte[] data = new byte[BLOCK_SIZE + 2];
            data[0] = (byte)(iBlock >> 8);
            data[1] = (byte)iBlock;
            Array.Copy(GlobalVars.uchProgBuffer, HEADER_SIZE + iBlock * BLOCK_SIZE, data, 2, BLOCK_SIZE);
            SendFrame(CMD_WRITE, data, data.Length);
        }
    }
}
