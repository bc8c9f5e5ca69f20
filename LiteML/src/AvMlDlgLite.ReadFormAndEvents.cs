/*
 * Copies the editor's grids and controls into the byte buffer uchEditProgBuffer at fixed offsets,
 * and handles the form's validation, change-tracking, closing, printing, LED and timer events.
 * read_prog_formSchreen does the copy and uses fill_Str_Space to pad every text field to a fixed
 * width. check_phoneNbr_valid backs the phone textbox validators. Editing events set iProgChanged,
 * which FormClosing checks before it disconnects. Several handlers reset the iConectTO countdown
 * that timer1Sec_Tick decrements on every tick while connected; when it runs out, the form
 * disconnects and clears the LEDs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using Misc;
using Clients;
using IPDiscovery;

namespace LiteML
{
    public partial class AvMlDlgLite : Form
    {
        #region convert from progRAM<->progEdit
        #region read and convert programmingbuffer
        /// <summary>
        /// Builds the programming buffer in one pass, in this order: the user grid, the private
        /// numbers, the combo settings, the app settings, the e-mail addresses, and then the seven
        /// rows of the dgvTSM table. A byte offset that nothing here writes keeps whatever
        /// uchEditProgBuffer already held. Each combo's SelectedIndex is cast to byte, so a combo
        /// with nothing selected (-1) stores 0xFF.
        /// </summary>
        public void read_prog_formSchreen() 
        {
            const bool blTrue = true;
            int nameAddr;
            // Grid row 0 is skipped, so grid row i fills slot i-1 of the name and call-code tables
            // and index i in the byte tables below.
            int i = 1; // start on second row
            int idx = 0; // sub array index             
            string disp_str;
            int b, propsVal;
            int appPort;

            dataGridViewUsers.EndEdit(); // prepare data for use

            // fill userTable save in mem
            nameAddr = 16 * 169; // user name table
            // The loop runs for nameAddr = 2704 to 4128 in steps of 16, which is 90 passes
            // covering rows 1 to 90. Rows past RowCount are skipped, but the three counters still
            // advance.
            do
            {
                if (i < dataGridViewUsers.RowCount)
                {
                    disp_str = dataGridViewUsers.Rows[i].Cells[1].Value.ToString();
                    // Pads or cuts the name to exactly 16 characters, so each name slot is 16
                    // bytes wide.
                    disp_str = fill_Str_Space(disp_str, disp_str.Length, 16);
                    Array.Copy(Module1.convertToUnsighedChararray(disp_str), 0, uchEditProgBuffer, nameAddr, 16);
                    // convert call code
                    disp_str = dataGridViewUsers.Rows[i].Cells[2].Value.ToString();
                    // A 4-digit code such as "1234" becomes "123400", and a 5-character code
                    // becomes "xxxxx0". A 4- or 6-digit code, the only lengths CellValidating
                    // accepts, therefore fills all 6 bytes of its slot, starting at (i-1)*6.
                    if (disp_str.Length <= 4)
                        disp_str += "00";
                    else if (disp_str.Length <= 5)
                        disp_str += "0";
                    Array.Copy(System.Text.Encoding.UTF8.GetBytes(disp_str), 0, uchEditProgBuffer, idx, 6);

                    // convert push buttons bit 7=KNOP8 ...bit0=KNOP1
                    b = 0;
                    propsVal = 0;
                    // Checkbox columns 3 to 10 become bits 0 to 7. For example, with columns 3 and
                    // 5 ticked the byte is 0x05. The byte is stored at i+611.
                    do
                    {
                        if (blTrue == (bool)dataGridViewUsers.Rows[i].Cells[b + 3].Value)
                        {
                            propsVal |= (1 << b);
                        }
                        b++;
                    } while (b < 8);
                    uchEditProgBuffer[i + 710 - 99] = (byte)propsVal;

                    // convert out props
                    propsVal = ((System.Windows.Forms.DataGridViewComboBoxCell)this.dataGridViewUsers.Rows[i].Cells[11]).Items.IndexOf(this.dataGridViewUsers.Rows[i].Cells[11].Value);
                    // Takes the position of the chosen entry in column 11's combo list. Positions
                    // 0 to 5 are stored as they are, and position 6 is written as 7.
                    if (6 == propsVal)
                        propsVal = 7;
                    uchEditProgBuffer[i + 710] = (byte)propsVal;

                    // convert calltry set
                    propsVal = 0;
                    b = 0;
                    // Checkbox columns 12 to 18 become bits 0 to 6, stored at i+4449.
                    do
                    {
                        if (blTrue == (bool)dataGridViewUsers.Rows[i].Cells[b + 12].Value)
                        {
                            propsVal |= 1 << b;
                        }
                        b++;
                    } while (b < 7);
                    uchEditProgBuffer[i + 710 + 3739] = (byte)propsVal;
                }
                // All three counters move together, keeping the name slot (16 bytes), the code
                // slot (6 bytes) and the row index aligned.
                i++;
                nameAddr += 16;
                idx += 6;
            } while (nameAddr <= 4128);

            // private telephone numbers
            // private 1
            tbPrive1Tel.Text = tbPrive1Tel.Text.TrimStart(new char[] { });
            // TrimStart with an empty character set removes leading white space, and the trimmed
            // text is written back into the textbox. The four numbers then fill consecutive
            // 16-byte slots at 0x330, 0x340, 0x350 and 0x360. Only the first 16 UTF-8 bytes are
            // copied.
            disp_str = fill_Str_Space(tbPrive1Tel.Text, tbPrive1Tel.Text.Length, 16);
            Array.Copy(System.Text.Encoding.UTF8.GetBytes(disp_str), 0, uchEditProgBuffer, 0x330, 16);
            tbPrive2Tel.Text = tbPrive2Tel.Text.TrimStart(new char[] { });
            disp_str = fill_Str_Space(tbPrive2Tel.Text, tbPrive2Tel.Text.Length, 16);
            Array.Copy(System.Text.Encoding.UTF8.GetBytes(disp_str), 0, uchEditProgBuffer, 0x340, 16);
            tbPrive3Tel.Text = tbPrive3Tel.Text.TrimStart(new char[] { });
            disp_str = fill_Str_Space(tbPrive3Tel.Text, tbPrive3Tel.Text.Length, 16);
            Array.Copy(System.Text.Encoding.UTF8.GetBytes(disp_str), 0, uchEditProgBuffer, 0x350, 16); // private 3
            tbPrive4Tel.Text = tbPrive4Tel.Text.TrimStart(new char[] { });
            disp_str = fill_Str_Space(tbPrive4Tel.Text, tbPrive4Tel.Text.Length, 16);
            Array.Copy(System.Text.Encoding.UTF8.GetBytes(disp_str), 0, uchEditProgBuffer, 0x360, 16);

            //proxac out protocols
            uchEditProgBuffer[0x430] = (byte)combPrive1Protocol.SelectedIndex;
            uchEditProgBuffer[0x431] = (byte)combPrive2Protocol.SelectedIndex;
            uchEditProgBuffer[0x432] = (byte)combPrive3Protocol.SelectedIndex;
            uchEditProgBuffer[0x433] = (byte)combPrive4Protocol.SelectedIndex;

            //meldingen
            uchEditProgBuffer[0x440] = (byte)combPrive1CallTry.SelectedIndex;
            uchEditProgBuffer[0x441] = (byte)combPrive2CallTry.SelectedIndex;
            uchEditProgBuffer[0x442] = (byte)combPrive3CallTry.SelectedIndex;
            uchEditProgBuffer[0x443] = (byte)combPrive4CallTry.SelectedIndex;

            // meldingen call library
            uchEditProgBuffer[0x4D1] = (byte)combPrive1Meldingen.SelectedIndex;
            // The first message selection is written twice: at 0x4D1 and again as the first entry
            // of the 0x10DC to 0x10DF block.
            uchEditProgBuffer[0x10DC] = (byte)combPrive1Meldingen.SelectedIndex;
            uchEditProgBuffer[0x10DD] = (byte)combPrive2Meldingen.SelectedIndex;
            uchEditProgBuffer[0x10DE] = (byte)combPrive3Meldingen.SelectedIndex;
            uchEditProgBuffer[0x10DF] = (byte)combPrive4Meldingen.SelectedIndex;

            //global settings
            uchEditProgBuffer[0x4D2] = (byte)combVolume.SelectedIndex;
            uchEditProgBuffer[0x4D3] = (byte)combSpraak.SelectedIndex;
            uchEditProgBuffer[0x4D4] = (byte)combDeurbel.SelectedIndex;
            uchEditProgBuffer[0xA73] = (byte)combPriveAccep.SelectedIndex;
            uchEditProgBuffer[0x10DA] = (byte)CombZomerWinter.SelectedIndex;
            //advanced settings
            uchEditProgBuffer[0x32B] = (byte)combInstallerAccess.SelectedIndex;
            uchEditProgBuffer[0x478] = (byte)combNTPActive.SelectedIndex;
            uchEditProgBuffer[0x1DB7] = (byte)combCloudOnOff.SelectedIndex;

            // app settings
            if (blTrue == rbAppAan.Checked)
                uchEditProgBuffer[0x11E8] = 1;
            else
                uchEditProgBuffer[0x11E8] = 0;
            disp_str = fill_Str_Space(tbAppKey.Text, tbAppKey.Text.Length, 16);
            Array.Copy(Module1.convertToUnsighedChararray(disp_str), 0, uchEditProgBuffer, 0x4B0, 16);
            // Convert.ToUInt16 throws an OverflowException outside 0 to 65535. The port is stored
            // low byte first. For example, 8080 (0x1F90) puts 0x90 at 0x11DB and 0x1F at 0x11DC.
            appPort = Convert.ToUInt16(numAppPort.Value);
            uchEditProgBuffer[0x11DB] = (byte)appPort;
            uchEditProgBuffer[0x11DC] = (byte)(appPort >> 8);

            // email adresses
            disp_str = fill_Str_Space(tbEmailAddr1.Text, tbEmailAddr1.Text.Length, 32);
            // The four addresses fill back-to-back 32-byte slots from 0x12D0 to 0x134F.
            Array.Copy(Module1.convertToUnsighedChararray(disp_str), 0, uchEditProgBuffer, 0x12D0, 32);
            disp_str = fill_Str_Space(tbEmailAddr2.Text, tbEmailAddr2.Text.Length, 32);
            Array.Copy(Module1.convertToUnsighedChararray(disp_str), 0, uchEditProgBuffer, 0x12F0, 32);
            disp_str = fill_Str_Space(tbEmailAddr3.Text, tbEmailAddr3.Text.Length, 32);
            Array.Copy(Module1.convertToUnsighedChararray(disp_str), 0, uchEditProgBuffer, 0x1310, 32);
            disp_str = fill_Str_Space(tbEmailAddr4.Text, tbEmailAddr4.Text.Length, 32);
            Array.Copy(Module1.convertToUnsighedChararray(disp_str), 0, uchEditProgBuffer, 0x1330, 32);

            // fill TSM(temp seasonal mode) part of progbuffer
            dgvTSM.EndEdit();  // make sure work buffer is filled in
            i = 0;
            // Each dgvTSM row fills an 8-byte record ending at idx. Bytes idx-7 to idx-2 hold
            // three hour/minute pairs, idx-1 holds the day bits and idx holds the on/off flag.
            // Starting at 0x1297 and stopping before 0x12CF gives seven records, 0x1290 to 0x12C7,
            // so the grid needs at least seven rows.
            idx = 0x1297;
            do
            {
                // An empty flag cell leaves that byte unchanged instead of writing 0.
                if (null != dgvTSM.Rows[i].Cells[1].Value)
                {
                    if (blTrue == (bool)dgvTSM.Rows[i].Cells[1].Value)
                        uchEditProgBuffer[idx] = 1;
                    else
                        uchEditProgBuffer[idx] = 0;
                }
                String[] strHourMinute;
                // Each time cell must contain a ':'. Without one, strHourMinute[1] throws an
                // IndexOutOfRangeException.
                strHourMinute = dgvTSM.Rows[i].Cells[2].Value.ToString().Split(':');
                // Only the first byte returned by convertStringToBCD is stored for each hour or
                // minute part.
                uchEditProgBuffer[idx - 7] = (Module1.convertStringToBCD(strHourMinute[0])[0]);
                uchEditProgBuffer[idx - 6] = (Module1.convertStringToBCD(strHourMinute[1])[0]);

                strHourMinute = dgvTSM.Rows[i].Cells[3].Value.ToString().Split(':');
                uchEditProgBuffer[idx - 5] = (Module1.convertStringToBCD(strHourMinute[0])[0]);
                uchEditProgBuffer[idx - 4] = (Module1.convertStringToBCD(strHourMinute[1])[0]);

                strHourMinute = dgvTSM.Rows[i].Cells[4].Value.ToString().Split(':');
                uchEditProgBuffer[idx - 3] = (Module1.convertStringToBCD(strHourMinute[0])[0]);
                uchEditProgBuffer[idx - 2] = (Module1.convertStringToBCD(strHourMinute[1])[0]);

                // day bits
                propsVal = 0;
                b = 0;
                // Checkbox columns 5 to 12 become bits 0 to 7 of the day byte.
                do
                {
                    if (blTrue == (bool)dgvTSM.Rows[i].Cells[b + 5].Value)
                    {
                        propsVal = (1 << b) | propsVal;
                    }
                    b++;
                } while (b < 8);
                uchEditProgBuffer[idx - 1] = (byte)propsVal;

                i++;
                idx += 8;
            } while (idx < 0x12CF);
        }
        #endregion
        #region convert TBs
        /// <summary>
        /// Returns a string of exactly iTotalLen characters. It copies at most the smaller of ilen,
        /// str.Length and iTotalLen characters. Unfilled slots stay '\0', and they, along with any
        /// control character, space or character at 0xFE or above, become a space. Example: ("AB",
        /// 2, 5) gives "AB" followed by three spaces; a total length of 0 gives an empty string.
        /// </summary>
        public string fill_Str_Space(string str, int ilen, int iTotalLen) 
        {
            int i;
            char[] discarray = new char[iTotalLen];

            if (ilen > str.Length)
                ilen = str.Length;
            if (ilen > iTotalLen)
                ilen = iTotalLen;

            Array.Copy(str.ToCharArray(), discarray, ilen);

            i = 0;
            if (0 < iTotalLen)
            {
                do
                {
                    if ((discarray[i] <= 0x20) || (discarray[i] >= 0xfe))
                    {
                        discarray[i] = ' ';
                    }
                    i++;
                } while (i < iTotalLen);
            }
            return (new string(discarray));
        }

        /// <summary>
        /// Returns 1 at the first character that is not a digit, '-', '*', '#' or an uppercase 'W',
        /// and 0 otherwise; an empty string also returns 0. The bound ':' is the character after
        /// '9', so the range test admits '0' to '9' only. A lowercase 'w' is rejected, which is why
        /// the textbox validators uppercase the text first.
        /// </summary>
        public int check_phoneNbr_valid(string str) // 0..9 - * # W
        {
            char isch;
            int i, length;
            char[] disparray = str.ToCharArray();

            i = 0;
            length = disparray.Length;
            if (0 < length)
            {
                do
                {
                    isch = disparray[i];
                    if ((isch >= '0') && (isch < ':'))
                    {
                    }
                    else
                    {
                        switch (isch)
                        {
                            case '-':
                            case '*':
                            case '#':
                            case 'W':
                                break;
                            default:
                                return 1;
                        }
                    }
                    i++;
                } while (i < length);
            }
            return 0;
        }

        /// <summary>
        /// Returns 1 at the first character outside '0'-'9', 'A'-'F' and 'a'-'f', and 0 otherwise,
        /// including for an empty string. The exclusive bounds ':', 'G' and 'g' sit just past each
        /// range.
        /// </summary>
        public int check_HEX_valid(string str) // 0..9 A..F a..f
        {
            char isch;
            int i, length;
            char[] disparray = str.ToCharArray();

            i = 0;
            length = disparray.Length;
            if (0 < length)
            {
                do
                {
                    isch = disparray[i];
                    if ((isch >= '0') && (isch < ':'))
                    {
                    }
                    else if ((isch >= 'A') && (isch < 'G'))
                    {

                    }
                    else if ((isch >= 'a') && (isch < 'g'))
                    {

                    }
                    else
                    {
                        return 1;
                    }
                    i++;
                } while (i < length);
            }
            return 0;
        }
        #endregion
        #endregion
        #region events
     
        #region dataGridViewEvents

        /// <summary>
        /// Any cell validation resets iConectTO to 600 ticks of timer1Sec_Tick, so grid work keeps
        /// the connection from timing out. Only the call-code column is checked, and row 0 is
        /// exempt.
        /// </summary>
        private void dataGridViewUsers_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            const bool blTrue = true;
            string disp_str = null;

            iConectTO = 600;
            if ((2 == e.ColumnIndex) && (0 != e.RowIndex)) // only call code, skip first line
            {
                dataGridViewUsers.EndEdit(); // prepare data for use
                // not accepted or empty, set valid default data
                try
                {
                    disp_str = dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }
                catch (Exception) { }
                // If the stored value was null (ToString threw and was caught), the cell gets
                // "000000" so later ToString calls on it succeed.
                if (null == disp_str)
                {
                    disp_str = "000000";
                    dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = disp_str;
                }

                // make positive 4 or 6 digit nbr
                int codeVal;
                // The typed text must parse as a non-negative int and be exactly 4 or 6 characters
                // long. So "0123" passes, "123" fails on length, "12a4" fails parsing, and "-123"
                // has length 4 but fails the sign test.
                if ((false == int.TryParse(e.FormattedValue.ToString(), out codeVal)) || (0 > codeVal) ||
                    (6 != e.FormattedValue.ToString().Length) && (4 != e.FormattedValue.ToString().Length))
                {
                    MessageBox.Show(this, rm.GetString("warning11"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                }
                // The duplicate test gets the row index and the cell's stored Value rather than
                // e.FormattedValue. It runs even after the format test failed, so both warnings
                // can appear.
                if (blTrue == CheckCodeExists(e.RowIndex, dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                {
                    MessageBox.Show(this, rm.GetString("warning186"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                }
            }
        }

        // private telephone numbers
        private void tbPrive1Tel_Validating(object sender, CancelEventArgs e)
        {
            // The text is uppercased and written back before the check, so a typed 'w' passes as
            // 'W'. Cancelling keeps focus in the box until the number is valid.
            tbPrive1Tel.Text = tbPrive1Tel.Text.ToUpper();
            if (1 == check_phoneNbr_valid(tbPrive1Tel.Text))
            {
                MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }
        private void tbPrive2Tel_Validating(object sender, CancelEventArgs e)
        {
            tbPrive2Tel.Text = tbPrive2Tel.Text.ToUpper();
            if (1 == check_phoneNbr_valid(tbPrive2Tel.Text))
            {
                MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }
        private void tbPrive3Tel_Validating(object sender, CancelEventArgs e)
        {
            tbPrive3Tel.Text = tbPrive3Tel.Text.ToUpper();
            if (1 == check_phoneNbr_valid(tbPrive3Tel.Text))
            {
                MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }
        private void tbPrive4Tel_Validating(object sender, CancelEventArgs e)
        {
            tbPrive4Tel.Text = tbPrive4Tel.Text.ToUpper();
            if (1 == check_phoneNbr_valid(tbPrive4Tel.Text))
            {
                MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }

        #endregion

        // enable upload when prog was changed
        private void input_TextChanged(object sender, EventArgs e)
        {
            // Any edit enables upload and sets iProgChanged, which AvMlDlgLite_FormClosing checks
            // before it lets the form close.
            toolStripBtnUpload.Enabled = true;
            iProgChanged = 1;
        }
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            toolStripBtnUpload.Enabled = true;
            iProgChanged = 1;
        }
        private void AvMlDlgLite_FormClosing(object sender, FormClosingEventArgs e) // evt user presse EXIT
        {
            // Commits a pending grid edit first, so its change can reach iProgChanged before the
            // flag is tested. If the user answers No, closing is cancelled and the panel stays
            // connected; otherwise it disconnects.
            dataGridViewUsers.EndEdit();
            // changed and could upload
            if (0 != iProgChanged)
            {
                DialogResult discanswer = MessageBox.Show(this, rm.GetString("warning123"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (discanswer == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            disconnect_from_panel();
        }
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Switching tabs counts as activity and resets both iAlliveCnt and the connection
            // countdown. Tab changes are blocked until a program has been loaded.
            iAlliveCnt = 0;
            iConectTO = 600;
            if (false == bProgLoaded)
            {
                e.Cancel = true;
            }
        }

        private void btnMute_Click(System.Object sender, System.EventArgs e)
        {
            // Toggles the mute flag, swaps the button image to match, and saves the setting
            // through cfg.saveSettings.
            if (cfg.bMute == false)
            {
                cfg.bMute = true;
                btnMute.Image = rm.GetObject("speakerMute") as Image;
            }
            else
            {
                cfg.bMute = false;
                btnMute.Image = rm.GetObject("speaker") as Image;
            }
            cfg.saveSettings(rm, cfg);
        }
        #region printevents
        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            const bool blTrue = true;
            // Printing needs a loaded program. The selection dialog fills printSel, and the
            // document is printed only if at least one of the log, program or users printouts is
            // chosen and the print dialog returns OK. Pages are drawn by pd_PrintLog, and
            // printCount and printPageCount are reset to 0 and 1 before each job.
            if (blTrue == bProgLoaded)
            {
                selectPrintDlg sltPrint = new selectPrintDlg(printSel); // dialog to option printouts
                if (DialogResult.OK == sltPrint.ShowDialog())
                {
                    PrintDocument pd = new PrintDocument();
                    pd.PrintPage += this.pd_PrintLog;
                    pd.DefaultPageSettings.Landscape = false;
                    if ((true == printSel.bLogPrint) || (true == printSel.bProgPrint) || (true == printSel.bUsersPrint))
                    {
                        printPreviewDlg.Name = "AlphaTool Lite";
                        printPreviewDlg.WindowState = FormWindowState.Maximized;
                        printPreviewDlg.Document = pd;
                        printCount = 0;
                        printPageCount = 1;
                        printPreviewDlg.PrintPreviewControl.Zoom = 1;
                        pd.DocumentName = "AlphaTool Lite";
                        printDialog.Document = pd;
                        if (DialogResult.OK == printDialog.ShowDialog())
                        {
                            pd.Print();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(this, rm.GetString("print24"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #endregion
        #region LEDs
        /// <summary>
        /// Each of the 22 LEDs has a 4-bit state in uchLedData, two per byte: even indices use the
        /// low nibble and odd indices the high nibble. For example, LED 5 reads the high nibble of
        /// byte 2. State 0 hides the logo, 1 or 2 flips its visibility on each call, and 8 shows
        /// it; any other value leaves it as it is. LEDs without a logo are skipped.
        /// </summary>
        private void ML_HandleLeds()
        {
            int i;
            i = 0;
            do
            {
                byte lsv;
                if ((i & 1) != 0)
                {
                    lsv = (byte)(uchLedData[i >> 1] >> 4);
                }
                else
                {
                    lsv = (byte)(uchLedData[i >> 1] & 0xf);
                }

                if (null != keyBoardLogos[i])
                {
                    if (0 == lsv) // off
                    {
                        keyBoardLogos[i].Visible = false;
                    }
                    else if ((1 == lsv) || (2 == lsv))	// slow / fast blinking
                    {
                        if (false == keyBoardLogos[i].Visible)
                            keyBoardLogos[i].Visible = true;
                        else
                            keyBoardLogos[i].Visible = false;
                    }
                    if (8 == lsv)
                    {
                        keyBoardLogos[i].Visible = true; // on
                    }
                }
                i++;
            } while (i < 22);
        }
        #endregion
        #region timer
        /// <summary>
        /// While connected, each tick refreshes the LEDs, which also drives their blinking, and
        /// counts iConectTO down. When the count reaches 0, the form disconnects, zeroes uchLedData
        /// and calls ML_HandleLeds once more so that every logo is hidden, then shows the timeout
        /// message.
        /// </summary>
        private void timer1Sec_Tick(object sender, EventArgs e)
        {
            const bool blTrue = true;
            if (blTrue == ptrIpCom.bConnected)
            {
                ML_HandleLeds(); // evt change update for leds
            }
            if (blTrue == ptrIpCom.bConnected)
            {
                if (0 < iConectTO)
                {
                    iConectTO--;
                }
                else
                {
                    disconnect_from_panel();
                    Array.Clear(uchLedData, 0, uchLedData.Length);
                    ML_HandleLeds();
                    MessageBox.Show(rm.GetString("warning208"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        #endregion
        #region tmrIpComm functions
        /// <summary>
        /// Stores the new state and replaces tmrIpComm with a fresh 100 ms timer that calls
        /// tmrIpComm_Tick. The old timer is disposed first, so an earlier instance no longer fires
        /// as well. The new timer is added to components, so it is disposed along with the form.
        /// </summary>
        public void SetIpCommState(byte uchSetState)
        {
            uchIPCommState = uchSetState;
            if(tmrIpComm != null)
                tmrIpComm.Dispose();
            
            tmrIpComm = new System.Windows.Forms.Timer(components);
            tmrIpComm.Tick += new EventHandler(tmrIpComm_Tick);
            tmrIpComm.Interval = 100;
            tmrIpComm.Enabled = true;            
        }
        #endregion
    }
}
