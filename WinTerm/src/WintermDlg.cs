/*
 * Runs a serial terminal window. Bytes from the port are handed from the port's event thread to
 * the UI thread, then either drawn into a 27-row, 80-column character grid with a small set of ESC
 * [ cursor controls, or, once a four-byte ID string is seen, fed into an XModem transfer that
 * saves or restores a programming file. Key presses are turned into bytes or escape sequences and
 * written straight to the port. uchReceiveState routes every incoming byte, uchXModemState tracks
 * the step within a block, and iDataPntr indexes uchProgBuf in both directions. A transfer is
 * started through startTransfer, which picks the file, zeroes the pointer and arms the timer that
 * retries or gives up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Resources;
using System.IO.Ports;
using System.Threading;

namespace WinTerm
{
    public partial class WintermDlg : Form
    {
        /// <summary>
        /// Marshals each batch of received bytes from the serial port's event thread onto the UI
        /// thread, where SetSerialData may touch controls and the shared buffers.
        /// </summary>
        private delegate void SetSerialDataDelegate(byte[] data, int len);
        private SetSerialDataDelegate myDelegateSerialData;
        private ResourceManager rm;

        /// <summary>
        /// Sliding window of the last four bytes seen in terminal mode, compared against the two
        /// transfer ID strings.
        /// </summary>
        private byte[] uchRcvIDstring = new byte[4];
        private bool bScreenFreeze = false;
        private int iCharCntr = 0;
        private int iXCharCntr = 0;
        private int iYLineCntr = 0;
        /// <summary>
        /// Character grid of 27 rows by 86 columns, filled with spaces; only columns 0 to 79 are
        /// drawn, and the ESC J/K clearing treats it as one flat run of 27*86 cells.
        /// </summary>
        private byte[,] uchScreenBuf = new byte[27, 86];
        /// <summary>
        /// Collects one ESC sequence: index 0 holds ESC, index 1 must be '[', and the parameters
        /// and the final byte follow, 16 bytes at most.
        /// </summary>
        private byte[] uchParmBuf = new byte[16];
        /// <summary>
        /// Holds a whole programming file for XModem; the read from disk stops at 9000 bytes, and the
        /// buffer runs on to the end of that last 128-byte block (71 blocks), which bounds the
        /// received data.
        /// </summary>
        private byte[] uchProgBuf = new byte[71 * 128];
        private byte[] uchTmpFileBuf = new byte[16];
        /// <summary>
        /// Routes each incoming byte: 0 terminal, 1 file dialog open (bytes dropped), 5 receiving a
        /// file over XModem, 6 sending one.
        /// </summary>
        private byte uchReceiveState = 0;
        private String strFileName;
        /// <summary>
        /// Zero when no ESC sequence is in progress; otherwise the next free slot in uchParmBuf.
        /// </summary>
        private int iParmBufIndex = 0;
        /// <summary>
        /// Read/write position in uchProgBuf shared by both transfer directions; it advances 128
        /// per block and steps back 128 on a NAK.
        /// </summary>
        private int iDataPntr = 0;
        /// <summary>
        /// Number of bytes read from the restore file; sending stops once iDataPntr reaches it.
        /// </summary>
        private int iProgrammingSize;
        /// <summary>
        /// Step within the current XModem block, separate from uchReceiveState; the receive side
        /// uses 0 to 4, the send side 0 and 5.
        /// </summary>
        private byte uchXModemState = 0;
        /// <summary>
        /// Running 8-bit sum of a block's 128 data bytes; byte arithmetic wraps, so 0x80 + 0x90
        /// leaves 0x10.
        /// </summary>
        private byte uchCheckSum = 0;
        private byte uchByteCount = 0;
        private byte uchBlock = 0;

        private Settings cfg;

        // läser av serieporten och skickar till screen
        private void serialPort_DataReceived(
                    object sender,
                    SerialDataReceivedEventArgs e)
        {
            // A new buffer per event is needed because BeginInvoke returns before the UI thread
            // reads it, so a reused buffer could be overwritten by the next event; anything beyond
            // 1500 bytes stays in the port's input buffer.
            byte[] buf = new byte[1500];
            int iLen;

            iLen = serialPort.BytesToRead;
            if (iLen > 1500) iLen = 1500;

            // läs data
            try
            {
                iLen = serialPort.Read(buf, 0, iLen);
            }
            catch (Exception)
            {
                // handle data not being available yet
            }
            // tell parent thread to inform form that data is available
            this.BeginInvoke(myDelegateSerialData, buf,iLen);
        }

        private static readonly byte[] uchSaveID = { 0x02, 0x02, 0x02, 0x13 };
        private static readonly byte[] uchRestoreID = { 0x02, 0x02, 0x02, 0x12 };

        /// <summary>
        /// Takes the received bytes on the UI thread: they feed a running XModem transfer, or else
        /// go to the screen. The panel announces a transfer with an ID string: STX STX STX DC3
        /// before it sends its programming (saved to a file), STX STX STX DC2 before it receives
        /// one (restored from a file).
        /// </summary>
        private void SetSerialData(byte[] data, int len)
        {
            for (int i = 0; i < len; i++)
            {
                if (uchReceiveState == 5)
                {
                    // A return of 1 means the transfer finished, so later bytes go back to the
                    // screen.
                    if (receiveXmodemData(data[i]) == 1) uchReceiveState = 0;
                }
                else if (uchReceiveState == 6)
                {
                    if (sendXmodemData(data[i]) == 1) uchReceiveState = 0;
                }
                else if (uchReceiveState == 0)
                {
                    // Shift the window left and append the new byte; for STX STX STX DC3 the match
                    // happens on the fourth byte, after the three STX bytes have already gone to
                    // the screen as spaces.
                    Array.Copy(uchRcvIDstring, 1, uchRcvIDstring, 0, 3);
                    uchRcvIDstring[3] = data[i];
                    if (isID(uchSaveID)) startTransfer(5);
                    else if (isID(uchRestoreID)) startTransfer(6);
                    else putScreenByte(data[i]);
                }
            }

            // The whole 27-line text is rebuilt once per batch rather than per byte.
            if (!bScreenFreeze)
            {
                StringBuilder sb = new StringBuilder(27 * 81);
                for (int y = 0; y < 27; y++)
                {
                    for (int x = 0; x < 80; x++) sb.Append((char)uchScreenBuf[y, x]);
                    sb.Append('\n');
                }
                rtbTerminalWin.Text = sb.ToString();
                // Each drawn row is 80 characters plus '\n', so the caret index is row*81+column;
                // row 2, column 5 gives 167.
                rtbTerminalWin.SelectionStart = iYLineCntr * 81 + iXCharCntr;
            }
        }

        private bool isID(byte[] uchID)
        {
            // Compares the whole four-byte window, so uchID must hold at least four bytes.
            for (int i = 0; i < 4; i++)
            {
                if (uchRcvIDstring[i] != uchID[i]) return false;
            }
            return true;
        }

        private void startTransfer(byte uchState)
        {
            // While the file dialog is open the bytes that arrive are dropped (state 1).
            uchReceiveState = 1;
            // Clearing the window stops the same ID bytes from matching again once the terminal
            // resumes.
            Array.Clear(uchRcvIDstring, 0, 4);
            // Both init methods show a modal file dialog whose message loop can run queued
            // SetSerialData calls, which is why those bytes arrive in state 1; a cancelled dialog
            // or unreadable file returns 0 and leaves the terminal in state 0.
            int iRes = uchState == 5 ? initSaveProgramming() : initRestoreProgramming();
            uchReceiveState = 0;
            if (iRes == 1)
            {
                iDataPntr = 0;
                // The timer's retry and give-up limits count ticks from zero, so the counter is
                // reset before the timer is armed.
                Module1.iXModemTickCntr = 0;
                uchReceiveState = uchState;
                timerXModem.Enabled = true;
            }
        }

        /// <summary>
        /// One byte to the screen buffer at the cursor: CR, LF, BS and ESC [ sequences (A to D move
        /// the cursor, H places it, J clears the screen and K the rest of the line) steer it.
        /// </summary>
        private void putScreenByte(byte uchRx)
        {
            // While a sequence is pending, each byte is stored instead of drawn.
            if (iParmBufIndex > 0)
            {
                uchParmBuf[iParmBufIndex++] = uchRx;
                // A byte other than '[' right after ESC abandons the sequence, and that byte is
                // swallowed, not drawn.
                if (iParmBufIndex == 2 && uchRx != 0x5b) iParmBufIndex = 0;
                else if (iParmBufIndex > 2 && uchRx >= 0x40)
                {
                    // The first byte at or above 0x40 after 'ESC [' ends it, and the text between
                    // is split on ';': ESC [ 5 ; 1 0 H gives "5;10", so n1 is 5 and n2 is 10.
                    doEscSequence(uchRx, Encoding.ASCII.GetString(uchParmBuf, 2, iParmBufIndex - 3).Split(';'));
                    iParmBufIndex = 0;
                }
                else if (iParmBufIndex == uchParmBuf.Length) iParmBufIndex = 0;
                return;
            }

            switch (uchRx)
            {
                case 0x1b:
                    uchParmBuf[0] = uchRx;
                    iParmBufIndex = 1;
                    break;
                case 0x0d:
                    iXCharCntr = 0;
                    break;
                case 0x0a:
                    nextLine();
                    break;
                case 0x08:
                    if (iXCharCntr > 0) iXCharCntr--;
                    break;
                default:
                    // Printable bytes go through convertTxtDKchar one at a time; control bytes not
                    // handled above land as spaces.
                    uchScreenBuf[iYLineCntr, iXCharCntr] = convertTxtDKchar(new byte[] { uchRx }, 1)[0];
                    iCharCntr++;
                    // Column 80 wraps to the start of the next line, scrolling if the cursor is
                    // already on the last row.
                    if (++iXCharCntr == 80)
                    {
                        iXCharCntr = 0;
                        nextLine();
                    }
                    break;
            }
        }

        private void nextLine()
        {
            // Above row 26 the cursor moves down; on row 26 the grid scrolls instead and the
            // cursor stays on that row.
            if (iYLineCntr < 26)
            {
                iYLineCntr++;
                return;
            }
            // scroll up one line
            for (int y = 0; y < 26; y++)
            {
                for (int x = 0; x < 86; x++) uchScreenBuf[y, x] = uchScreenBuf[y + 1, x];
            }
            // The new bottom row is blanked to spaces, not zeros, so it draws as empty.
            for (int x = 0; x < 86; x++) uchScreenBuf[26, x] = 0x20;
        }

        private void doEscSequence(byte uchCmd, string[] strParms)
        {
            // Missing or empty parameters default to 1, as in ESC [ H, whose split yields one
            // empty string.
            int n1 = strParms[0] == "" ? 1 : Convert.ToInt32(strParms[0]);
            int n2 = strParms.Length < 2 || strParms[1] == "" ? 1 : Convert.ToInt32(strParms[1]);
            // Left at 86..86 the clearing loop below runs zero times, so only J and K blank any
            // cells.
            int iFrom = 86, iTo = 86;

            switch ((char)uchCmd)
            {
                case 'A': iYLineCntr = Math.Max(0, iYLineCntr - n1); break;
                case 'B': iYLineCntr = Math.Min(26, iYLineCntr + n1); break;
                case 'C': iXCharCntr = Math.Min(79, iXCharCntr + n1); break;
                case 'D': iXCharCntr = Math.Max(0, iXCharCntr - n1); break;
                case 'H':
                case 'f':
                    // Parameters are 1-based; they are made 0-based and clamped to the grid, so
                    // ESC [ 5 ; 10 H puts the cursor on row 4, column 9, and 0 is treated as 1.
                    iYLineCntr = Math.Min(26, Math.Max(1, n1) - 1);
                    iXCharCntr = Math.Min(79, Math.Max(1, n2) - 1);
                    break;
                case 'J':
                    // ESC [ 2 J clears from cell 0; any other J clears from the cursor to the end,
                    // e.g. row 1 column 3 starts at 1*86+3 = 89.
                    iFrom = n1 == 2 ? 0 : iYLineCntr * 86 + iXCharCntr;
                    iTo = 27 * 86;
                    break;
                case 'K':
                    // K clears from the cursor to the end of its 86-wide row.
                    iFrom = iYLineCntr * 86 + iXCharCntr;
                    iTo = iYLineCntr * 86 + 86;
                    break;
            }
            // Flat index i maps back to row i/86 and column i%86.
            for (int i = iFrom; i < iTo; i++) uchScreenBuf[i / 86, i % 86] = 0x20;
        }

        private void openComm()
        {
            // The status shows txtWT1 until the port opens, and stays there if opening fails.
            toolStripLBConnection.Text = rm.GetString("txtWT1");
            try
            {
                // Closing first lets a new selection replace an already open port.
                serialPort.Close();
                serialPort.PortName = toolStripCombComPort.SelectedItem.ToString();
                serialPort.Open();
                toolStripLBConnection.Text = rm.GetString("txtWT2");

                // save new comport
                cfg.strComPort = toolStripCombComPort.SelectedItem.ToString();
                Module1.saveSettings(cfg, rm);
            }
            catch (Exception)
            {
                
                // Any failure, including no selected item, ends here; the saved port name is only
                // updated after a successful open.
                MessageBox.Show(rm.GetString("WarningWT1"), rm.GetString("AppNameWT"),
                        MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }
 

        /// <summary>
        /// Writes synchronously on the calling thread, which for key handling, XModem replies and
        /// timer retries is the UI thread; failures are shown with the exception text and not
        /// rethrown.
        /// </summary>
        private void sendComData(byte[] uchBuffer,int iLen)
        {
            try
            {
                serialPort.Write(uchBuffer, 0, iLen);
            }
            catch (Exception e)
            {
                MessageBox.Show(rm.GetString("WarningWT1") + e.ToString(), rm.GetString("AppNameWT"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        public WintermDlg(int iLanguange)
        {
            // The UI culture must be set before the ResourceManager lookups and
            // InitializeComponent, whose ApplyResources calls pick localized text and layout by
            // it; 1 to 4 choose Swedish, Danish, Polish and Italian, any other value English.
            if (iLanguange == 1)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("sv-SE");

            }
            else if (iLanguange == 2)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("da");
            }
            else if (iLanguange == 3)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl");
            }
            else if (iLanguange == 4)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("it");
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");

            }
            rm = new ResourceManager("WinTerm.WintermRes",
               System.Reflection.Assembly.GetExecutingAssembly());

            InitializeComponent();

            cfg = new Settings();

            // läs setup filen
            Module1.readSettings(cfg, rm);

            // set font 
            if (cfg.strFontName != null && cfg.strFontStyle != null)
            {
                // The font is restored only when both name and style were saved; the size comes
                // from dbFontSize.
                rtbTerminalWin.Font = new Font(cfg.strFontName, (float) cfg.dbFontSize);
            }



            // Ports found on this machine fill the sorted list, and the saved name is then shown
            // as the selection.
            toolStripCombComPort.Items.AddRange(SerialPort.GetPortNames());
            toolStripCombComPort.Text = cfg.strComPort;

            // Must exist before the port opens in the Load handler, since DataReceived hands every
            // batch to it.
            myDelegateSerialData = new SetSerialDataDelegate(SetSerialData);

            bScreenFreeze = false;
            iCharCntr = 0;
            iXCharCntr = 0;
            iYLineCntr = 0;
            uchReceiveState = 0;

            // Spaces rather than zeros, so the first redraw shows a blank screen.
            for (int i = 0; i < 27; i++)
            {
                for (int j = 0; j < 86; j++)
                {
                    uchScreenBuf[i, j] = 0x20;
                }
            }

            iParmBufIndex = 0;

            toolStripLBConnection.Text = rm.GetString("txtWT1");
        }

        private void MainDlg_Load(object sender, EventArgs e)
        {
            // Opens the port selected in the list; with no selection the open fails and the
            // warning is shown.
            openComm();
        }


        private void toolStripCombComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            openComm();
            rtbTerminalWin.Focus();
        }


        /// <summary>
        /// Maps each byte for display: a few high byte values are replaced by fixed others, bytes
        /// above 0x20 pass unchanged, and 0x20 and below become a space. The display casts each
        /// output byte straight to char, so the results act as Unicode code points 0 to 255;
        /// uchLen, a byte, caps one call at 255 bytes.
        /// </summary>
        public byte[] convertTxtDKchar(byte[] uchBuf,byte uchLen)
        {
            byte[]  outBuf = new byte[uchLen];
            
            for (byte i = 0; i < uchLen; i++)
            {
                   
                switch (uchBuf[i])
                {
                    case 134:
                        outBuf[i] = 0xe5;
                        break;

                    case 143:
                        outBuf[i] = 0xc5;
                        break;

                    case 145:
                        outBuf[i] = 0xe6;
                        break;

                    case 146:
                        outBuf[i] = 0xc6;
                        break;

                    case 155:
                        outBuf[i] = 0xf8;
                        break;

                    case 157:
                        outBuf[i] = 0xd8;
                        break;
         
                    default :
                        if (uchBuf[i] > 0x20) 
                        {
                            outBuf[i] = uchBuf[i];
                        }
                        else
                        {
                            outBuf[i] = 0x20;
                        }

                        break;
                }
 
            }

            return outBuf;
        }

        /// <summary>
        /// Keeps only the low 8 bits of each UTF-16 char, so 'A' gives 0x41 and a char above U+00FF
        /// loses its high byte, e.g. U+20AC gives 0xAC.
        /// </summary>
        public byte[] convertToUnsighedChararray(string str)
        {
            byte[] chBuf = new byte[str.Length];
            char[] chArr = str.ToCharArray();

            for (int i = 0; i < chBuf.Length; i++)
            {
                chBuf[i] = (byte)chArr[i];
            }

            return chBuf;
        }

        /// <summary>
        /// Only picks the target file and resets the receive side; nothing is written until EOT
        /// arrives. Returns 1 when a file was chosen, 0 when the dialog was cancelled.
        /// </summary>
        public int initSaveProgramming()
        {
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                strFileName = saveFileDlg.FileName;
                Array.Clear(uchProgBuf, 0, uchProgBuf.Length);
                uchXModemState = 0;

                return 1;

            }

            return 0;

        }


        /// <summary>
        /// Receiver side of XModem, fed one byte at a time: it waits for SOH, reads the block
        /// number, passes the next header byte, gathers 128 data bytes into uchProgBuf, checks the
        /// checksum byte, then expects SOH or EOT. Returns 1 only after EOT, once the file has been
        /// written.
        /// </summary>
        public int receiveXmodemData(byte uchRx)
        {
            byte[] by = new byte[4];


            switch (uchXModemState)
            {
                case 0x00:
                    if (uchRx == 0x01)
                    {
                        uchCheckSum = 0;
                        uchByteCount = 0;
                        uchXModemState = 1;
                        // The first SOH ends the timer's NAK prompting, so no further retries or
                        // timeout apply to this transfer.
                        timerXModem.Enabled = false; 
                    }

                    break;

                case 0x01:
                    uchBlock = uchRx;
                    uchXModemState = 2;
                    break;

                case 0x02:
                    // The complement of the block number is read past without being checked.
                    uchXModemState = 3;
                    break;

                case 0x03:
                    if (uchByteCount < 128)
                    {
                        // iDataPntr is not reset here, so it must be zeroed before a transfer
                        // starts to keep within the buffer.
                        uchProgBuf[iDataPntr] = uchRx;
                        iDataPntr++;
                        uchCheckSum += uchRx;
                        uchByteCount++;
                    }
                    else
                    {

                        // ACK (0x06) on a matching checksum, NAK (0x15) otherwise; a NAK'd block's
                        // data is dropped by rewinding iDataPntr, so its retransmission takes its place.
                        if (uchCheckSum == uchRx)
                        {
                            by[0] = 0x06;
                            sendComData(by, 1);
                            toolStripLbUpDownloading.Text = rm.GetString("txtWT3") + Convert.ToString(uchBlock);
                        }
                        else
                        {
                            by[0] = 0x15;
                            sendComData(by, 1);
                            iDataPntr -= 128;
                        }

                        // Either way the next byte must be SOH, for the following or resent block,
                        // or EOT.
                        uchXModemState = 4;
                    }
                    break;

                case 0x04:
                    // check if next SOH 
                    if (uchRx == 0x01)
                    {
                        uchCheckSum = 0;
                        uchByteCount = 0;
                        // This value is replaced in state 1 by the block number actually received.
                        uchBlock = 1;
                        uchXModemState = 1;
                    }
                    else if (uchRx == 0x04)
                    {
                        // EOT ends the transfer: two ACKs go out, and exactly iDataPntr bytes,
                        // whole 128-byte blocks including any sender padding, are written to the
                        // file.
                        uchXModemState = 0;
                        by[0] = 0x06;
                        by[1] = 0x06;
                        sendComData(by, 2);
                        saveProgramming(uchProgBuf, iDataPntr);
                        toolStripLbUpDownloading.Text = "";
                        return 1;
                    }

                    break;

                default:
                    // An unknown state falls back to waiting for SOH.
                    uchXModemState = 0;
                    break;
            }

            return 0;
        }

        public void saveProgramming(byte[] uchBuf,int iLen)
        {
            try
            {
                // FileMode.Create replaces an existing file of the same name.
                BinaryWriter bw = new BinaryWriter(File.Open(strFileName, FileMode.Create));
                bw.Write(uchBuf, 0, iLen);
                bw.Close();
               
            }
            catch (Exception exc)
            {
                // A missing path gets warningWT3, any other write failure warningWT4; either way
                // the transfer has already been acknowledged.
                if (exc is FileNotFoundException)
                {
                    MessageBox.Show(rm.GetString("warningWT3"), rm.GetString("AppNameWT"),
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(rm.GetString("warningWT4"), rm.GetString("AppNameWT"),
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }

        /// <summary>
        /// Reads the chosen file into uchProgBuf and sets iProgrammingSize; returns 1 when ready to
        /// send, 0 when cancelled or the read failed.
        /// </summary>
        public int initRestoreProgramming()
        {
            int z;
            BinaryReader br = null;
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                strFileName = openFileDlg.FileName;
                try
                {
                    Array.Clear(uchProgBuf, 0, uchProgBuf.Length);
                    br = new BinaryReader(File.Open(strFileName, FileMode.Open));
                    z = 0;
                    // At most 9000 bytes are loaded; the loop stops after the byte that reaches
                    // end of stream, so a 5-byte file leaves z at 5.
                    while (z < 9000)
                    {
                        uchProgBuf[z] = br.ReadByte();
                        if (br.BaseStream.Position == br.BaseStream.Length) { z++; break; }
                        z++;
                    }
                    iProgrammingSize = z;
                    br.Close();
                    uchXModemState = 0;
                }
                catch (Exception exc)
                {
                    if (br != null) br.Close();
                    // Only a missing file gets a message; other failures, such as an empty file
                    // whose first ReadByte throws, return 0 silently.
                    if (exc is FileNotFoundException)
                    {
                        MessageBox.Show(rm.GetString("warningWT3"), rm.GetString("AppNameWT"),
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    return 0;
                }

                return 1;

            }

            return 0;
        }

        /// <summary>
        /// Sender side of XModem: the receiver's first NAK triggers block 1, then each reply
        /// decides whether the last block is resent (NAK) or the next one goes out (any other
        /// byte). Each block is SOH, number, 0xFF minus number, 128 data bytes and the checksum,
        /// 132 bytes in all. Returns 1 after EOT is sent.
        /// </summary>
        public int sendXmodemData(byte uchRx)
        {
            byte[] sendBuf = new byte[134];
            int j;

            switch (uchXModemState)
            {
                case 0x00:
                    if (uchRx == 0x15)
                    {
                        uchCheckSum = 0;
                        uchBlock = 0;
                        // State 5 waits for the reply to each block; the timer is stopped because
                        // the receiver has answered.
                        uchXModemState = 5;
                        timerXModem.Enabled = false; 

                        uchBlock++;
                        sendBuf[0] = 0x01;
                        sendBuf[1] = uchBlock;
                        sendBuf[2] = (byte)(0xff - uchBlock);
                        uchCheckSum = 0;

                        for (j = 0; j < 128; j++)
                        {
                            uchCheckSum += uchProgBuf[iDataPntr];
                            sendBuf[j + 3] = uchProgBuf[iDataPntr];
                            iDataPntr++;

                        }
                        sendBuf[131] = uchCheckSum;

                        sendComData(sendBuf, 132);
                    }
                    break;

                case 0x05:
                    if (uchRx == 0x15)
                    {
                        // On NAK the block number and pointer step back one block so the same data
                        // is sent again; the checks keep both from going below 0.
                        if (uchBlock > 0)
                        {
                            uchBlock--;
                        }
                        if (iDataPntr >= 128)
                        {
                            iDataPntr -= 128;
                        }
                        else
                        {
                            iDataPntr = 0;
                        }
                    }


                    // Sending continues while a block starts below the file size, and the last
                    // block is padded with the zeros left by Array.Clear. A 300-byte file goes out
                    // as blocks 1 to 3, the third carrying 84 zero bytes, and after its ACK
                    // iDataPntr is 384, so EOT follows.
                    if (iDataPntr < iProgrammingSize)
                    {
                        uchBlock++;
                        sendBuf[0] = 0x01;
                        sendBuf[1] = uchBlock;
                        sendBuf[2] = (byte)(0xff - uchBlock);
                        uchCheckSum = 0;

                        for (j = 0; j < 128; j++)
                        {
                            uchCheckSum += uchProgBuf[iDataPntr];
                            sendBuf[j + 3] = uchProgBuf[iDataPntr];
                            iDataPntr++;
                        }
                        sendBuf[131] = uchCheckSum;

                        sendComData(sendBuf, 132);
                        toolStripLbUpDownloading.Text = rm.GetString("txtWT4") + Convert.ToString(uchBlock);

                    }
                    else
                    {
                        sendBuf[0] = 0x04;
                        sendComData(sendBuf, 1);
                        toolStripLbUpDownloading.Text = "";
                        // The receiver's answer to EOT arrives in terminal mode and is drawn on
                        // the screen.
                        return 1;
                    }
                    break;

                default:
                    uchXModemState = 0;
                    break;
            }

            return 0;
        }

        private void MainDlg_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key is turned into bytes here because KeyPreview is set; the buffer holds the
            // longest output, a three-byte escape sequence.
            byte[] uchBytesToSend = new byte[4];

   
            rtbTerminalWin.Focus();

            if (e.KeyCode == Keys.NumPad0)  
            {
                uchBytesToSend[0] = 0x30;
                sendComData(uchBytesToSend, 1);
 				
            }
            else if (e.KeyCode == Keys.NumPad1) 
            {
                uchBytesToSend[0] = 0x31;
                sendComData(uchBytesToSend, 1);
                 
            }
            else if (e.KeyCode == Keys.NumPad2) 
            {
                uchBytesToSend[0] = 0x32;
                sendComData(uchBytesToSend, 1);
           
            }
			 else if (e.KeyCode == Keys.NumPad3)
            {
                uchBytesToSend[0] = 0x33;
                sendComData(uchBytesToSend, 1);
         
            }
            else if (e.KeyCode == Keys.NumPad4) 
            {
                uchBytesToSend[0] = 0x34;
                sendComData(uchBytesToSend, 1);
  
            }
            else if (e.KeyCode == Keys.NumPad5) 
            {
                uchBytesToSend[0] = 0x35;
                sendComData(uchBytesToSend, 1);
                 
            }
            else if (e.KeyCode == Keys.NumPad6) 
            {
                uchBytesToSend[0] = 0x36;
                sendComData(uchBytesToSend, 1);
              
            }
			 else if (e.KeyCode == Keys.NumPad7)
            {
                uchBytesToSend[0] = 0x37;
                sendComData(uchBytesToSend, 1);
 
            }
            else if (e.KeyCode == Keys.NumPad8) 
            {
                uchBytesToSend[0] = 0x38;
                sendComData(uchBytesToSend, 1);
            } 
            else if (e.KeyCode == Keys.NumPad9) 
            {
                uchBytesToSend[0] = 0x39;
                sendComData(uchBytesToSend, 1);
 
            }
			else if (e.KeyCode == Keys.Enter)
            {
                uchBytesToSend[0] = 0x0d;
                sendComData(uchBytesToSend, 1);
       
            }
            else if (e.KeyCode == Keys.Prior) // 33
            {
                // Page Up and Page Down send '<' and '>'.
                uchBytesToSend[0] = 0x3c;
                sendComData(uchBytesToSend, 1);
            }
            else if (e.KeyCode == Keys.Next) // 34
            {
                uchBytesToSend[0] = 0x3e;
                sendComData(uchBytesToSend, 1);
            }
			else if (e.KeyCode == Keys.Home)
            {
                // Home, End and the arrows send the same ESC [ H, K and A to D sequences that
                // putScreenByte understands.
                uchBytesToSend[0] = 0x1b;
                uchBytesToSend[1] = 0x5b;
                uchBytesToSend[2] = 0x48;
                sendComData(uchBytesToSend, 3);
                
            }
            else if (e.KeyCode == Keys.End)
            {
                uchBytesToSend[0] = 0x1b;
                uchBytesToSend[1] = 0x5b;
                uchBytesToSend[2] = 0x4b;
                sendComData(uchBytesToSend, 3);
            }
            else if (e.KeyCode == Keys.Down)
            {
                uchBytesToSend[0] = 0x1b;
                uchBytesToSend[1] = 0x5b;
                uchBytesToSend[2] = 0x42;
                sendComData(uchBytesToSend, 3);
            }
			else if (e.KeyCode == Keys.Up)
            {
                uchBytesToSend[0] = 0x1b;
                uchBytesToSend[1] = 0x5b;
                uchBytesToSend[2] = 0x41;
                sendComData(uchBytesToSend, 3);
            }
			else if (e.KeyCode == Keys.Right)
            {
                uchBytesToSend[0] = 0x1b;
                uchBytesToSend[1] = 0x5b;
                uchBytesToSend[2] = 0x43;
                sendComData(uchBytesToSend, 3);
            }
            else if (e.KeyCode == Keys.Left)
            {
                uchBytesToSend[0] = 0x1b;
                uchBytesToSend[1] = 0x5b;
                uchBytesToSend[2] = 0x44;
                sendComData(uchBytesToSend, 3);
            }
			else if (e.KeyCode == Keys.Back)
            {
                // back , space, back
                uchBytesToSend[0] = 0x1b;
                uchBytesToSend[1] = 0x5b;
                uchBytesToSend[2] = 0x44;
                sendComData(uchBytesToSend, 3);
                // Each 50 ms pause runs on the UI thread, so the window does not respond during
                // the 100 ms of this sequence.
                System.Threading.Thread.Sleep(50);
                uchBytesToSend[0] = 0x20;
                sendComData(uchBytesToSend, 1);
                System.Threading.Thread.Sleep(50);
                uchBytesToSend[0] = 0x1b;
                uchBytesToSend[1] = 0x5b;
                uchBytesToSend[2] = 0x44;
                sendComData(uchBytesToSend, 3);
            }
			else if ((int)e.KeyCode >= 32 && (int)e.KeyCode <= 192)
            {
                // Key codes 32 to 192 not handled above are sent as their key-code value:
                // unshifted letters add 0x20, so Keys.A (65) sends 97, 'a'; shifted letters,
                // digits and space send the code as is, and keys such as Keys.OemPeriod (190) send
                // that raw number.
                if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z && e.Shift == false)
                {
                    uchBytesToSend[0] = (byte)(Convert.ToChar(e.KeyCode) + 0x20);
                    sendComData(uchBytesToSend, 1);
                }
                else
                {
                    uchBytesToSend[0] = (byte)Convert.ToChar(e.KeyCode);
                    sendComData(uchBytesToSend, 1);
                }
 
            }

            // Setting both stops every key, including ones that send nothing, from reaching the
            // read-only text box or raising KeyPress.
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void rtbTerminalWin_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks keys as handled in the text box itself; sending is done only by the form-level
            // handler.
            e.Handled = true;
        }

        private void rtbTerminalWin_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking could move the caret, so it is put back on the terminal cursor using the
            // row*81+column index of the drawn text.
            rtbTerminalWin.SelectionStart = iYLineCntr * 81 + iXCharCntr;
            rtbTerminalWin.Focus();
        }
  
        private void timerXModem_Tick(object sender, EventArgs e)
        {
            byte[] by = new byte[1];

            // The shared tick counter, zeroed by startTransfer, drives both limits below.
            Module1.iXModemTickCntr++;
            switch (uchReceiveState)
            {
                case 5:
                    // While receiving, a NAK goes out on every tick to prompt the sender until the
                    // first SOH stops the timer; on the 50th tick without one the transfer is
                    // abandoned.
                    if (Module1.iXModemTickCntr < 50)
                    {
                        by[0] = 0x15;
                        sendComData(by, 1);
                    }
                    else
                    {
                        Module1.iXModemTickCntr = 0;
                        timerXModem.Enabled = false;
                        uchReceiveState = 0;
                        MessageBox.Show(rm.GetString("warningWT2"), rm.GetString("AppNameWT"),
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    break;

                case 6:
                    // While sending, the timer only times out: 100 ticks without the receiver's
                    // first NAK abandon the transfer.
                    if (Module1.iXModemTickCntr >= 100)
                    {
                        Module1.iXModemTickCntr = 0;
                        timerXModem.Enabled = false;
                        uchReceiveState = 0;
                        MessageBox.Show(rm.GetString("warningWT2"), rm.GetString("AppNameWT"),
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    break;

            }
        }


        private void Lettertype_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current font and lists only fixed-pitch fonts up to size 12.
            fontDlg.Font = rtbTerminalWin.Font;

            // Any result other than Cancel applies the font and saves its name, style and size.
            if (fontDlg.ShowDialog() != DialogResult.Cancel)
            {
                rtbTerminalWin.Font = fontDlg.Font;
                cfg.strFontName = fontDlg.Font.Name;
                cfg.strFontStyle = fontDlg.Font.Style.ToString();

                cfg.dbFontSize = fontDlg.Font.Size;
                Module1.saveSettings(cfg, rm);

            }

           
        }

 

        private void WintermDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Close(); 
            }
        }
    }
}
