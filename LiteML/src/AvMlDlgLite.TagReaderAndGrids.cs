/*
 * Reads a six-digit user code from a proximity tag reader on a serial port and supports editing
 * the form's users and schedule grids. StartTagReading opens the reader port, sends a request
 * frame for reader types 2 to 4, and then blocks on a modal wait dialog. SetSerRfidData is given a
 * received frame, checks it, turns its six hex characters into six decimal digits, writes them
 * into the code cell of the chosen users row and closes that dialog, after which StartTagReading
 * closes the port. The field iClickedUserCode links the two: it holds the target row while a read
 * is pending and is set back to 0 once a code is stored. The other handlers check times and e-mail
 * addresses, switch contact fields, handle Ctrl+V and Ctrl+X on both grids, copy a chosen client
 * into the connection settings and dispose the form.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Resources;

namespace LiteML
{
    // =============================================================================
    //  Class   : AvMlDlgLite.cs
    //  Project : Lite Alpha Software
    // =============================================================================
    public partial class AvMlDlgLite : Form
    {
        /// <summary>
        /// Has the same parameters as SetSerRfidData, so that method can be wrapped in this
        /// delegate type.
        /// </summary>
        private delegate void SetSerRfidDataDelegate(Byte[] uchBuffer, Int32 intLength);
        /// <summary>
        /// Delegate shape for a handler that takes a byte buffer and the number of valid bytes in
        /// it.
        /// </summary>
        private delegate void setRcvIPDataDelegate(Byte[] uchPntrData, Int32 iLen);

        // ___________________________________________________________________________
        //  Function : SetSerRfidData
        //  Params   : 1) in: Byte[] uchBuffer - Data to from reader box
        //             2) in: Int32 intLength - Length of data
        //  Return   : void
        // ---------------------------------------------------------------------------  
        private void SetSerRfidData(Byte[] uchBuffer, Int32 intLength)
        {
            // Checks a frame according to cfg.iProxReaderType, copies the six ASCII hex characters
            // of the tag code into uchCode, converts them, and stores the result in column 2 of
            // row iClickedUserCode. A frame that fails any check returns quietly, so the wait
            // dialog stays open until a good frame arrives or the user closes it.
            Int32 i, ix, temp;
            Byte[] uchCode = new Byte[16];

            // A value of 0 means no read is pending, so frames that arrive outside StartTagReading
            // are ignored. Row 0 can therefore never receive a code this way.
            if (iClickedUserCode != 0)
            {
                switch (cfg.iProxReaderType)
                {
                    case 1:

                        // A type 1 frame must be at least 19 bytes long, start with 0x02 0x54 and
                        // have 0x03 at offset 18. The length test comes after the check on byte 0
                        // but before any access to offsets 1 and 18.
                        if (       uchBuffer[0] != 0x02
                                || intLength < 19
                                || uchBuffer[1] != 0x54
                                || uchBuffer[18] != 0x03) return;

                        // Adds up bytes 0 to 13 into a 16-bit sum that wraps past 0xFFFF. For
                        // example, bytes whose sum is 0x03A7 must be followed by the characters
                        // "03A7".
                        UInt16 usCheckSum = 0;
                        i = 0;
                        do
                        {
                            usCheckSum = (UInt16)(uchBuffer[i] + usCheckSum);
                            i++;
                        } while (i < 14);
                                                
                        Byte[] uchCheckCode = new Byte[4];
                        Array.Copy(uchBuffer, 14, uchCheckCode, 0, 4);
                        
                        // Offsets 14 to 17 hold the checksum as four ASCII hex characters. They
                        // are parsed as base 16 and compared with the sum computed above.
                        if (Convert.ToInt16(Encoding.ASCII.GetString(uchCheckCode), 16) != usCheckSum) return;
                       
                        // In a type 1 frame the six code characters sit at offsets 7 to 12.
                        Array.Copy(uchBuffer, 7, uchCode, 0, 6);
        
                        break;
                    case 2:
                    case 3:
                    case 4:

                        // Frames from types 2 to 4 must start with 0x25, which is the reply form
                        // of the 0x40 lead byte that StartTagReading sends.
                        if (uchBuffer[0] != 0x25) return;

                        // The four characters at intLength - 5 are parsed as a hex CRC, and the
                        // CRC is computed over every byte before them. This requires the frame to
                        // end with those four characters followed by one more byte.
                        UInt16 usCrcValue = Convert.ToUInt16(Module1.convertToString(uchBuffer, intLength - 5, 4), 16);
                        UInt16 usCrcCalc = Misc.CRC16.computeCRCImpro(uchBuffer, (UInt16)(intLength - 5));
                        // Bytes 1 to 9 must read "010001017". This is the same prefix that
                        // StartTagReading writes after its lead byte.
                        if (      usCrcValue != usCrcCalc
                               || uchBuffer[1] != 0x30
                               || uchBuffer[2] != 0x31
                               || uchBuffer[3] != 0x30
                               || uchBuffer[4] != 0x30
                               || uchBuffer[5] != 0x30
                               || uchBuffer[6] != 0x31
                               || uchBuffer[7] != 0x30
                               || uchBuffer[8] != 0x31
                               || uchBuffer[9] != 0x37) return;

                        // Byte 10 must echo the type letter that was sent ('E' for types 2 and 4,
                        // 'F' for type 3). Bytes 15 and 16 are read as two digits by subtracting
                        // '0' and packed into one byte, and bits 0x6E of it must be clear. For
                        // example, "10" gives 0x10 and passes, while "12" gives 0x12, and 0x12 &
                        // 0x6E = 0x02, so the frame is rejected.
                        if (     ((cfg.iProxReaderType == 2
                                && uchBuffer[10] != 0x45)
                                || (cfg.iProxReaderType == 4
                                && uchBuffer[10] != 0x45)
                                || (cfg.iProxReaderType == 3
                                && uchBuffer[10] != 0x46))
                            ||  (byte)((((byte)(uchBuffer[15] - 0x30) << 4) | (uchBuffer[16] - 0x30)) & 0x6E) != 0x00) return;

                        // Byte 17 decides the result. '0' and any unlisted value show a message
                        // and close the wait dialog without storing a code. '1' and '9' place the
                        // code at different offsets.
                        switch (uchBuffer[17])
                        {
                            case 0x30:
                                MessageBox.Show(rm.GetString("warning149"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                waitForTagMsg.Close();
                                return;

                            case 0x31:
                                // With status '1' the code characters are at offsets 22 to 27.
                                Array.Copy(uchBuffer, 22, uchCode, 0, 6);
                                break;

                            case 0x39:
                                // With status '9' the code characters are at offsets 20 to 27 less
                                // two, that is 20 to 25.
                                Array.Copy(uchBuffer, 20, uchCode, 0, 6);
                                break;

                            default:
                                MessageBox.Show(rm.GetString("warning150"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                waitForTagMsg.Close();
                                return;
                        }

                        break;

                    // Reader type 0 and any unknown type store nothing.
                    default:
                        return;
                }

                // Converts the six hex characters into six decimal digits. Any digit of 10 or more
                // loses 10 and carries 1 into the next position, and the final string comes out in
                // reverse order.
                Byte[] tempBuf = new Byte[16];
                String strTemp = Encoding.ASCII.GetString(uchCode);

                // Reverses the characters: tempBuf[0] gets the value of the last character and
                // tempBuf[5] the first.
                for (i = 0, ix = 5; ix > -1; i++, ix--)
                    tempBuf[i] = Convert.ToByte(strTemp.Substring(ix, 1), 16);

                // Example: "00012A" becomes [10,2,1,0,0,0]. Position 0 is 10, so it becomes '0'
                // and carries 1, making position 1 equal to 3. The result is "031000". A carry out
                // of position 5 is dropped.
                i = 0;
                do
                {
                    temp = tempBuf[i];
                    if (temp >= 10)
                    {
                        if (i < 5)
                        {
                            tempBuf[i + 1]++;
                        }
                        temp -= 10;
                    }
                    uchCode[i] = (Byte)(temp + 0x30);
                    i++;
                } while (i < 6);

                // uchCode is 16 bytes long and only its first six are written, so the string has
                // trailing NUL characters. Substring(0, 6) keeps only the digits.
                String strtemp = Encoding.ASCII.GetString(uchCode);

                if (iClickedUserCode != 0)
                {
                    dataGridViewUsers.Rows[iClickedUserCode].Cells[2].Value = strtemp.Substring(0, 6);
                    dataGridViewUsers.RefreshEdit();
                    // Resetting to 0 makes any later frames in the same session be ignored by the
                    // check at the top.
                    iClickedUserCode = 0;
                } 
                // Closing the dialog ends ShowDialog in StartTagReading, which then closes the
                // serial port.
                waitForTagMsg.Close();
            } // if NOT 0 
        }

        // ___________________________________________________________________________
        //  Function : dataGridViewUsers_CellDoubleClick
        //  Params   : 1) sender   : object
        //             2) e        : DataGridViewCellEventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------  
        private void dataGridViewUsers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the code column of a real row (not the header, whose index is -1) starts a
            // read, and only when a reader type is configured. The row index becomes the target
            // row for SetSerRfidData.
            if (e.ColumnIndex == 2 && e.RowIndex >= 0 && cfg.iProxReaderType != 0)
            {
                StartTagReading(0, (UInt16)e.RowIndex);
            }
        }

        // ___________________________________________________________________________
        //  Function : tbEmailAddr1_Validating
        //  Params   : 1) sender: object
        //             2) e: CancelEventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------   
        //  20-10-2011 DD check if valid email addresses
        private void tbEmailAddr1_Validating(object sender, CancelEventArgs e)
        {
            // An empty or blank field is accepted. Any other text must contain both '@' and '.',
            // in any order. For example, "a@b" is rejected and "a.b@c" passes. Setting Cancel
            // keeps the focus in the box.
            TextBox temp = (TextBox)sender;
            if (temp.Text.Trim().Length > 0)
            {
                if (!temp.Text.Contains("@") || !temp.Text.Contains("."))
                {
                    MessageBox.Show(rm.GetString("warning133"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }

        // ___________________________________________________________________________
        //  Function : combPrive1Protocol_SelectedIndexChanged
        //  Params   : 1) sender: object
        //             2) e: EventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------  
        //  20-10-2011 DD enabled textbox
        private void combPrive1Protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entry 3 of the protocol list uses the e-mail address, and every other entry uses the
            // phone number, so only the field that is used can be edited. The next three handlers
            // do the same for slots 2 to 4.
            if (combPrive1Protocol.SelectedIndex == 3)
            {
                tbEmailAddr1.Enabled = true;
                tbPrive1Tel.Enabled = false;
            }
            else
            {
                tbEmailAddr1.Enabled = false;
                tbPrive1Tel.Enabled = true;
            }
        }

        // ___________________________________________________________________________
        //  Function : combPrive2Protocol_SelectedIndexChanged
        //  Params   : 1) sender: object
        //             2) e: EventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------  
        //  20-10-2011 DD enabled textbox
        private void combPrive2Protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same switch as slot 1, for the second set of fields.
            if (combPrive2Protocol.SelectedIndex == 3)
            {
                tbEmailAddr2.Enabled = true;
                tbPrive2Tel.Enabled = false;
            }
            else
            {
                tbEmailAddr2.Enabled = false;
                tbPrive2Tel.Enabled = true;
            }
        }

        // ___________________________________________________________________________
        //  Function : combPrive3Protocol_SelectedIndexChanged
        //  Params   : 1) sender: object
        //             2) e: EventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------  
        //  20-10-2011 DD enabled textbox
        private void combPrive3Protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same switch as slot 1, for the third set of fields.
            if (combPrive3Protocol.SelectedIndex == 3)
            {
                tbEmailAddr3.Enabled = true;
                tbPrive3Tel.Enabled = false;
            }
            else
            {
                tbEmailAddr3.Enabled = false;
                tbPrive3Tel.Enabled = true;
            }
        }

        // ___________________________________________________________________________
        //  Function : combPrive4Protocol_SelectedIndexChanged
        //  Params   : 1) sender: object
        //             2) e: EventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------  
        //  20-10-2011 DD enabled textbox
        private void combPrive4Protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same switch as slot 1, for the fourth set of fields.
            if (combPrive4Protocol.SelectedIndex == 3)
            {
                tbEmailAddr4.Enabled = true;
                tbPrive4Tel.Enabled = false;
            }
            else
            {
                tbEmailAddr4.Enabled = false;
                tbPrive4Tel.Enabled = true;
            }
        }

        // ___________________________________________________________________________
        //  Function : dgvTSM_CellValueChanged
        //  Params   : 1) sender: object
        //             2) e: DataGridViewCellEventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------   
        private void dgvTSM_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any edit in the schedule grid enables the upload button and sets iProgChanged to 1
            // to mark the program as changed.
            toolStripBtnUpload.Enabled = true;
            iProgChanged = 1;
        }

        // ___________________________________________________________________________
        //  Function : dgvTSM_CellValidating
        //  Params   : 1) sender: object
        //             2) e: DataGridViewCellValidatingEventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------   
        // added by DD 20-10-2011 for time checking
        private void dgvTSM_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Columns 2 to 4 hold "hh:mm" times. Hours up to 24 are accepted and minutes up to 59.
            // An entry that cannot be split into two numbers is rejected through the catch.
            if (e.ColumnIndex >= 2 && e.ColumnIndex <= 4)
            {
                // Fills an empty cell with "00:00" so that dgvTSM_RowValidating, which calls
                // ToString on the stored value, has text to split.
                if (dgvTSM.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                {
                    dgvTSM.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "00:00";
                }
                // The check is made on the text just typed (FormattedValue), not on the value
                // stored before. Text without a ':' leaves split with one element, so split[1]
                // throws and the catch rejects it.
                String[] split = e.FormattedValue.ToString().Split(':');
                try
                {
                    // Convert.ToByte also throws for negative numbers, numbers above 255 and
                    // non-numeric text, and those cases land in the catch. For example, "24:30"
                    // passes, "25:00" is rejected here, and "7" is rejected through the catch.
                    if (Convert.ToByte(split[0]) > 24 || Convert.ToByte(split[1]) > 59)
                    {
                        MessageBox.Show(rm.GetString("warning110"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(rm.GetString("warning110"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }

        // ___________________________________________________________________________
        //  Function : dgvTSM_RowValidating
        //  Params   : 1) sender: object
        //             2) e: DataGridViewCellCancelEventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------   
        // added by DD 20-10-2011 for time checking
        private void dgvTSM_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Turns the three times of the row into 16-bit values, with the hours' BCD byte in the
            // high byte and the minutes' BCD byte in the low byte. For example, "08:30" becomes
            // 0x0830, so comparing the numbers follows the order of the times. Column 3 is read as
            // the on time, column 2 as the off time and column 4 as the double time.
            String[] temp = dgvTSM.Rows[e.RowIndex].Cells[3].Value.ToString().Split(':');
            UInt16 usOnTime = (UInt16)(Module1.convertStringToBCD(temp[0])[0] << 8);
            usOnTime |= Module1.convertStringToBCD(temp[1])[0];
            
            temp = dgvTSM.Rows[e.RowIndex].Cells[2].Value.ToString().Split(':');
            UInt16 usOffTime = (UInt16)(Module1.convertStringToBCD(temp[0])[0] << 8);
            usOffTime |= Module1.convertStringToBCD(temp[1])[0];
            
            temp = dgvTSM.Rows[e.RowIndex].Cells[4].Value.ToString().Split(':');
            Byte[] uchTemp = Module1.convertStringToBCD(temp[1]);
            UInt16 usDoubleTime = (UInt16)(Module1.convertStringToBCD(temp[0])[0] << 8);
            usDoubleTime |= uchTemp[0];

            // The on time must lie from the off time up to the double time. For example, with off
            // 07:00, on 08:30 and double 09:00 the row passes, while an on time of 06:00 is
            // rejected.
            if (usOnTime > usDoubleTime || usOnTime < usOffTime)
            {
                // An on time of 00:00 is exempt from the range check, so a cleared row can always
                // be left.
                if (usOnTime != 0)
                {
                    MessageBox.Show(this, rm.GetString("warning119"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;                    
                }
            }
        }

        // ___________________________________________________________________________
        //  Function : dgvTSM_DataError
        //  Params   : 1) sender: object
        //             2) e: DataGridViewDataErrorEventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------   
        private void dgvTSM_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        // ___________________________________________________________________________
        //  Function : dgvTSM_KeyDown
        //  Params   : 1) sender: object
        //             2) e: KeyEventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------  
        // for copy and paste actions
        private void dgvTSM_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V fills rows from clipboard text and Ctrl+X copies the selection and then
            // resets the selected rows. Other keys go on to the grid's default handling.
            DataGridView dg;
            Boolean bTrue = true;
            Int32 iRow, iCol;

            if ((e.Control == true && e.KeyCode == Keys.V))
            {
                DataGridView tempGrid = (DataGridView)sender;
                Int32 index;
                String line = Clipboard.GetText();
                String[] lines;
                Int32 i;

                // Each line of text fills one row, starting at the current cell's row.
                // Tab-separated fields go to the column with the same index, whatever the current
                // column is.
                lines = line.Split('\n');
                index = tempGrid.CurrentCell.RowIndex;
                for (i = 0; i < lines.Length; i++)
                {
                    String[] cells;
                    String strLine;
                    Int32 k;

                    strLine = lines[i];
                    // Pasting stops at the last grid row or at the first empty line. For example,
                    // the empty element after a trailing '\n' ends the loop.
                    if (index >= tempGrid.RowCount || strLine.Length <= 0)
                        break;

                    cells = strLine.Split('\t');
                    k = 0;
                    if (k < cells.GetLength(0))
                    {
                        do
                        {
                            // Column 0 is never written, so the first field of each line is
                            // dropped.
                            if (k != 0)
                            {
                                // Each field is converted to the cell's value type before it is
                                // assigned. The loop also stops at the grid's column count, so
                                // extra fields are ignored.
                                tempGrid[k, index].Value = Convert.ChangeType(cells[k], tempGrid[k, index].ValueType);
                            }

                            k++;
                        }
                        while (k < cells.GetLength(0) && k < tempGrid.ColumnCount);
                    }
                    index++;
                }
            }
            else if ((e.Control == true && e.KeyCode == Keys.X))
            {
                // GetClipboardContent copies the selected cells before they are reset, so the
                // clipboard keeps the old values.
                dg = (DataGridView)sender;

                // Copy to clipboard
                Clipboard.SetDataObject(dg.GetClipboardContent());
                iRow = 0;
                if (iRow < dg.RowCount)
                {
                    do
                    {
                        // Only rows whose Selected flag is set are reset. A selection made of
                        // single cells does not clear anything.
                        if (dg.Rows[iRow].Selected == bTrue)
                        {
                            iCol = 0;
                            if (iCol < dg.ColumnCount)
                            {
                                do
                                {
                                    // Columns 2 to 4 hold times and go back to "00:00", which is
                                    // the same default that dgvTSM_CellValidating writes. The
                                    // other columns after column 0 go back to 0 converted to the
                                    // cell's type, and column 0 stays as it is.
                                    switch (iCol)
                                    {
                                        case 2:
                                        case 3:
                                        case 4:
                                            // time
                                            dg.Rows[iRow].Cells[iCol].Value = Convert.ChangeType("00:00", dg.Rows[iRow].Cells[iCol].ValueType);
                                            break;

                                        default:
                                            if (iCol > 0)
                                                dg.Rows[iRow].Cells[iCol].Value = Convert.ChangeType(Convert.ToInt16("0"), dg.Rows[iRow].Cells[iCol].ValueType);
                                            break;
                                    }
                                    iCol++;
                                }
                                while (iCol < dg.ColumnCount);
                            }
                        }
                        iRow++;
                    }
                    while (iRow < dg.RowCount);
                }
                // Marks the key as handled so the grid does not also process Ctrl+X itself. The
                // paste branch does not set this.
                e.Handled = true;
            }
        }

        // ___________________________________________________________________________
        //  Function : DoubleBuffered
        //  Params   : 1) dgv: DataGridView
        //             2) setting: bool
        //  Return   : void
        // ---------------------------------------------------------------------------  
        private static void DoubleBuffered(DataGridView dgv, [MarshalAs(UnmanagedType.U1)] bool setting)
        {
            // DataGridView.DoubleBuffered is a protected property, so it is reached through
            // reflection with the Instance and NonPublic flags and set on the given grid.
            Type dgvType = dgv.GetType();
            System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(dgv, setting, null);
        }

        // ___________________________________________________________________________
        //  Function : dataGridViewUsers_KeyDown
        //  Params   : 1) sender: object
        //             2) e: KeyEventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------  
        // for copy and paste actions
        private void dataGridViewUsers_KeyDown(object sender, KeyEventArgs e)
        {
            // Works like dgvTSM_KeyDown but protects the first three columns, which hold the row
            // number, the name and the code.
            DataGridView dg;
            Boolean bTrue = true;
            Int32 iRow, iCol;

            if (e.Control == true && e.KeyCode == Keys.V)
            {
                DataGridView tempGrid = (DataGridView)sender;
                Int32 index;
                String line = Clipboard.GetText();
                String[] lines;
                Int32 i;

                lines = line.Split('\n');
                index = tempGrid.CurrentCell.RowIndex;
                for (i = 0; i < lines.Length; i++)
                {
                    String[] cells;
                    String strLine;
                    Int32 k;

                    strLine = lines[i];
                    if (index >= tempGrid.RowCount || strLine.Length <= 0)
                        break;

                    cells = strLine.Split('\t');
                    k = 0;
                    if (k < cells.GetLength(0))
                    {
                        do
                        {
                            // Fields 0 to 2 of each pasted line are skipped, so a paste never
                            // overwrites a name or code. Codes come from editing or from a tag
                            // read.
                            switch (k)
                            {
                                case 0: // skip
                                case 1:
                                case 2:
                                    break;

                                default:
                                    tempGrid[k, index].Value = Convert.ChangeType(cells[k], tempGrid[k, index].ValueType);
                                    break;
                            }
                            k++;
                        }
                        while (k < cells.GetLength(0) && k < tempGrid.ColumnCount);
                    }
                    index++;
                }
            }
            else if (e.Control == true && e.KeyCode == (Keys.X))
            {
                dg = (DataGridView)sender;
                // Copy to clipboard
                Clipboard.SetDataObject(dg.GetClipboardContent());

                // Starts at row 1, so row 0 is never cleared. This matches CheckCodeExists, which
                // also starts at row 1.
                iRow = 1;
                if (iRow < dg.RowCount)
                {
                    do
                    {
                        if (dg.Rows[iRow].Selected == bTrue)
                        {
                            iCol = 0;
                            if (iCol < dg.ColumnCount)
                            {    
                                do
                                {
                                    // A selected row gets an empty name, the code "000000", which
                                    // CheckCodeExists ignores when it looks for duplicates, and 0
                                    // in every later column.
                                    if (iCol == 1) // name
                                        dg.Rows[iRow].Cells[1].Value = Convert.ChangeType("", dg.Rows[iRow].Cells[1].ValueType);
                                    else if (iCol == 2) // code
                                        dg.Rows[iRow].Cells[2].Value = Convert.ChangeType("000000", dg.Rows[iRow].Cells[2].ValueType);
                                    else if (iCol > 0)
                                        dg.Rows[iRow].Cells[iCol].Value = Convert.ChangeType(Convert.ToInt16("0"), dg.Rows[iRow].Cells[iCol].ValueType);
                                    iCol++;
                                }
                                while (iCol < dg.ColumnCount);
                            }
                        }
                        iRow++;
                    }
                    while (iRow < dg.RowCount);
                }
                e.Handled = true;
            }
        }

        // ___________________________________________________________________________
        //  Function : dataGridViewUsers_DataError
        //  Params   : 1) sender: object
        //             2) e: DataGridViewDataErrorEventArgs
        //  Return   : void
        // ---------------------------------------------------------------------------    
        private void dataGridViewUsers_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        // ___________________________________________________________________________
        //  Function : StartTagReading
        //  Params   : 1) usIndexTag : UInt16
        //             2) usIndexUser : UInt16
        //  Return   : void
        // ---------------------------------------------------------------------------
        private void StartTagReading(UInt16 usIndexTag, UInt16 usIndexUser)
        {
            // The target row is stored before the port opens, so that SetSerRfidData accepts
            // frames as soon as data arrives.
            iClickedUserCode = usIndexUser;
            switch (cfg.iProxReaderType)
            {
                case 1:
                    try
                    {
                        // Type 1 readers use 9600 baud and send no request. ReceivedBytesThreshold
                        // of 2 makes the port raise DataReceived once at least two bytes are
                        // waiting. serReaderPort is one shared object, so these settings stay in
                        // place for later opens.
                        serReaderPort.BaudRate = 9600;
                        serReaderPort.PortName = cfg.strProxReaderComPort;
                        serReaderPort.ReadTimeout = 200;                        
                        serReaderPort.ReceivedBytesThreshold = 2;
                        serReaderPort.Open();
                    }
                    catch (Exception)
                    {
                        // If the port cannot be opened, a message is shown and no wait dialog
                        // appears.
                        MessageBox.Show(rm.GetString("warning131"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                    // ShowDialog blocks here until SetSerRfidData closes the dialog or the user
                    // dismisses it.
                    waitForTagMsg = new Misc.InfoDlg(rm.GetString("txt5"), rm.GetString("txt5"), rm.GetString("txt6"));
                    waitForTagMsg.ShowDialog(this);
                    // The port is closed on either path out of the dialog, so each read opens it
                    // again.
                    serReaderPort.Close();
                    break;

                case 2:
                case 3:
                case 4:
                    try
                    {
                        // Types 2 to 4 run at 38400 baud. The timeout and threshold are not set
                        // here, so they keep whatever values the port already has.
                        serReaderPort.BaudRate = 38400;
                        serReaderPort.PortName = cfg.strProxReaderComPort;                        
                        serReaderPort.Open();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(rm.GetString("warning131"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                    
                    // Builds a 23-byte request frame. It holds '@', the prefix "010001017", a type
                    // letter, four hex characters of the counter, "1EF", four hex characters of
                    // the CRC and a carriage return. SetSerRfidData expects the reply to repeat
                    // the prefix and the type letter.
                    Byte[] uchRfidWriteBuf = new Byte[32];
                    uchRfidWriteBuf[0] = 0x40; //@
                    uchRfidWriteBuf[1] = 0x30; // 0
                    uchRfidWriteBuf[2] = 0x31; //1
                    uchRfidWriteBuf[3] = 0x30; // 0
                    uchRfidWriteBuf[4] = 0x30; // 0
                    uchRfidWriteBuf[5] = 0x30; // 0
                    uchRfidWriteBuf[6] = 0x31; // 1
                    uchRfidWriteBuf[7] = 0x30; // 0
                    uchRfidWriteBuf[8] = 0x31; // 1
                    uchRfidWriteBuf[9] = 0x37; // 7

                    // Types 2 and 4 both send 'E' and type 3 sends 'F'. The reply check in
                    // SetSerRfidData requires the same letter back.
                    switch (cfg.iProxReaderType)
                    {
                        case 2:
                        case 4:
                            uchRfidWriteBuf[10] = 0x45; // E
                            break;

                        case 3:
                            uchRfidWriteBuf[10] = 0x46; // F
                            break;
                    }
                    
                    // The counter is written as four uppercase hex characters. For example, 42
                    // becomes "002A".
                    String tempString = String.Format("{0:X4}", usProxReaderMsgCntr);
                    uchRfidWriteBuf[11] = (Byte)tempString[0];
                    uchRfidWriteBuf[12] = (Byte)tempString[1];
                    uchRfidWriteBuf[13] = (Byte)tempString[2];
                    uchRfidWriteBuf[14] = (Byte)tempString[3];
                    usProxReaderMsgCntr++;
                    // After 0xFFFF the counter wraps to 0, and 0 is replaced by 1, so the value
                    // 0000 is only sent if the counter started there.
                    if (usProxReaderMsgCntr == 0x0000)
                        usProxReaderMsgCntr = 0x0001;

                    uchRfidWriteBuf[15] = 0x31; // 1

                    uchRfidWriteBuf[16] = 0x45; // E
                    uchRfidWriteBuf[17] = 0x46; // F

                    // The CRC covers bytes 0 to 17 and is added as four uppercase hex characters,
                    // in the same form that SetSerRfidData parses from replies.
                    UInt16 usCrcResult = Misc.CRC16.computeCRCImpro(uchRfidWriteBuf, 18);
                    String stemp = String.Format("{0:X4}", usCrcResult);
                    uchRfidWriteBuf[18] = (Byte)stemp[0];
                    uchRfidWriteBuf[19] = (Byte)stemp[1];
                    uchRfidWriteBuf[20] = (Byte)stemp[2];
                    uchRfidWriteBuf[21] = (Byte)stemp[3];

                    // Only the first 23 of the 32 bytes in the buffer are written.
                    uchRfidWriteBuf[22] = 0x0D; // <CR>
                    serReaderPort.Write(uchRfidWriteBuf, 0, 23);
 
                    waitForTagMsg = new Misc.InfoDlg(rm.GetString("txt5"), rm.GetString("txt5"), rm.GetString("txt6"));
                    waitForTagMsg.ShowDialog(this);
                    serReaderPort.Close();

                    break;
            }
        }

        private void toolStripButtonClient_Click(object sender, EventArgs e)
        {
            // A client can only be picked while the IP link is not connected, so the connection
            // settings do not change during a session.
            if (!this.ptrIpCom.bConnected)
            {
                // selectedClient is handed to the dialog and read again after OK.
                Clients.ClientsDlg dlgClients = new Clients.ClientsDlg(cfg, cfg.strDbPath, cfg.iLanguange, Clients.DialogType.ESELECT_CLIENT, selectedClient, 0);
                if (dlgClients.ShowDialog() == DialogResult.OK)
                {
                    // Only a client with device type 2 is accepted. Any other choice shows a
                    // warning and clears selectedClient back to empty fields with device type 2.
                    if (selectedClient.iClientDeveiceType != 2)
                    {
                        MessageBox.Show(this, rm.GetString("warning44"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        selectedClient.strClientName = "";
                        selectedClient.strClientContact = "";
                        selectedClient.strClientAdres = "";
                        selectedClient.strClientZipcode = "";
                        selectedClient.strClientCity = "";
                        selectedClient.strClientPhoneNbr = "";
                        selectedClient.strClientDeviceNbr = "";
                        selectedClient.strClientIPAddress = "";
                        selectedClient.strClientInstallercode = "";
                        selectedClient.strClientDownloadcode = "";
                        selectedClient.iClientCallMethod = 0;
                        selectedClient.strClientFilename = "";
                        selectedClient.strClientRemark = "";
                        selectedClient.iClientDeveiceType = 2;
                    }
                    else
                    {
                        // for getting values directly
                        if (selectedClient.strClientIPAddress != null && selectedClient.strClientIPAddress.Length > 0)
                        {
                            this.currentConCfg.strIPAddr = selectedClient.strClientIPAddress;
                        }

                        if (selectedClient.strClientDownloadcode != null && selectedClient.strClientDownloadcode.Length > 0)
                        {
                            this.currentConCfg.strDownloadCode = selectedClient.strClientDownloadcode;
                        }

                        if (selectedClient.strClientRemPort != null && selectedClient.strClientRemPort.Length > 0)
                        {
                            try
                            {
                                // A remote port that is not a valid Int32 number is stored as 0.
                                this.currentConCfg.iRemport = Convert.ToInt32(selectedClient.strClientRemPort);
                            }
                            catch (Exception)
                            {
                                this.currentConCfg.iRemport = 0;
                            }
                        }
                    }
                }
            }
        }

        // ___________________________________________________________________________
        //  Function : CheckCodeExists
        //  Params   : 1) iOwnIndex : Int32
        //             2) strCode : String
        //  Return   : Boolean TRUE if exists
        // ---------------------------------------------------------------------------  
        private Boolean CheckCodeExists(Int32 iOwnIndex, String strCode)
        {
            // Returns true when any users row other than iOwnIndex already holds strCode in its
            // code column. Rows start at 1 and rows with no value are skipped.
            Int32 i;
            Boolean bReturn = false;            

            // "0000" and "000000" mean no code, so they never count as duplicates. For example, if
            // row 3 holds "123456", checking "123456" for row 5 returns true, while checking it
            // for row 3 itself returns false unless another row holds it too.
            if (strCode.CompareTo("0000") != 0 && strCode.CompareTo("000000") != 0)
            {
                for (i = 1; i < dataGridViewUsers.Rows.Count; i++)
                {
                    if (dataGridViewUsers.Rows[i].Cells[2].Value != null &&  // check for null
                        strCode.CompareTo(dataGridViewUsers.Rows[i].Cells[2].Value.ToString()) == 0 &&
                        i != iOwnIndex)
                    {
                        bReturn = true;
                        break;
                    }
                }
            }
            return bReturn;
        }

        // ___________________________________________________________________________
        //  Function : Dispose
        //  Params   : 
        //  Return   : void
        // --------------------------------------------------------------------------- 

        protected override void Dispose(bool disposing)
        {
            // On an explicit dispose, DisposeComponents runs first. The finally block makes
            // base.Dispose run even if DisposeComponents throws.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // When called from the finalizer, only the base class cleanup runs.
                base.Dispose(disposing);
            }
        }

    }
}
