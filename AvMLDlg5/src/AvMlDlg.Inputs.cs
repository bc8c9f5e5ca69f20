/*
 * Handles the input events of the configuration form: edits in the user, zone and time-schedule
 * grids, phone, e-mail and code fields, network and commissioning settings, and tag numbers from a
 * serial reader. Most handlers mark the configuration as edited by setting the shared flag
 * GlobalVars.iProgChanged to 1. Serial data arrives on a port thread and is passed to the UI
 * thread through BeginInvoke and myDelegateSerRfidData. SetSerRfidData then checks the frame
 * against the reader type in cfg.iProxReaderType and writes a six-digit number into the user row
 * held in iClickedUserCode. Some handlers detach and reattach their own CellValueChanged handler
 * while they reset a cell, so the reset does not re-enter them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Clients;
using Misc;
using System.IO.Ports;


namespace AvMLDlg5
{
    public partial class AvMlDlg : Form
    {
        /// <summary>
        /// Row 0 acts as a master row. Changing any of its columns from 3 up asks (warning69)
        /// whether to copy the new value into every other user row. If the answer is no, the row 0
        /// cell is put back to its empty state: false for columns 3 to 6 and 8 to 14, and null for
        /// column 7. Any other column keeps the value that was entered.
        /// </summary>
        void dataGridViewUsers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Set before any check, so every user edit, including the copies made below, marks the
            // configuration as changed.
            GlobalVars.iProgChanged = 1;

            if ((e.RowIndex == 0) && (e.ColumnIndex >= 3))
            {
                if (MessageBox.Show(rm.GetString("warning69"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    //alle users in dezelfde zelfde state
                    for (int i = 1; i < dataGridViewUsers.RowCount; i++)
                    {
                        // The loop starts at 1 so that row 0 is not written again. Each assignment
                        // raises this handler for row i, and there it only sets the change flag
                        // because RowIndex is not 0.
                        dataGridViewUsers.Rows[i].Cells[e.ColumnIndex].Value = dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    }
                }
                else
                {
                    // Writing Value raises CellValueChanged again for row 0. Without the detach,
                    // the reset would run this handler again and ask the same question once more.
                    this.dataGridViewUsers.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellValueChanged);

                    if ((e.ColumnIndex >= 3) && (e.ColumnIndex <= 6) ) //column Area Access
                    {
                        dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    }
                    else if (e.ColumnIndex == 7) //column Alphacom password
                    {
                        dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
                    }
                    else if ((e.ColumnIndex >= 8) && (e.ColumnIndex <= 14)) //column Zone access
                    {
                        dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    }

                   
                    // RefreshEdit replaces the value shown by a cell that is still in edit mode
                    // with the reset value stored in the cell.
                    dataGridViewUsers.RefreshEdit();  

                    // Reattached only after the reset and refresh, so later user edits are handled
                    // again.
                    this.dataGridViewUsers.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUsers_CellValueChanged);

                }
            }
        }
        
        /// <summary>
        /// Commits the edit as soon as the cell becomes dirty. This makes check box and combo box
        /// changes raise CellValueChanged at once, rather than only when the cell loses focus.
        /// </summary>
        private void dataGridViewZones_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewZones.IsCurrentCellDirty)
            {
                dataGridViewZones.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        
        /// <summary>
        /// Same master-row scheme as the users grid, but it starts at column 2 and asks warning68.
        /// If the answer is no, the row 0 cell is reset to null for columns 2 and 11 to 14 and to
        /// false for columns 3 to 10. Columns above 14 keep their value.
        /// </summary>
        private void dataGridViewZones_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            GlobalVars.iProgChanged = 1;

            if ((e.RowIndex == 0) && (e.ColumnIndex >= 2) )
            {
                if (MessageBox.Show(rm.GetString("warning68"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    //alle zones in dezelfde zelfde state
                    for (int i = 1; i < dataGridViewZones.RowCount; i++)
                    {
                        dataGridViewZones.Rows[i].Cells[e.ColumnIndex].Value = dataGridViewZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    }
                }
                else
                {
                    // Detached for the same reason as in the users handler: the reset write would
                    // otherwise raise this handler again for row 0.
                    this.dataGridViewZones.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewZones_CellValueChanged);

                    if ((e.ColumnIndex >= 3) && (e.ColumnIndex <= 10))
                    {
                        dataGridViewZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        dataGridViewZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
                    }
                    else if ((e.ColumnIndex >= 11) && (e.ColumnIndex <= 14))
                    {
                        dataGridViewZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
                    }

                    dataGridViewZones.RefreshEdit();

                    this.dataGridViewZones.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewZones_CellValueChanged);

                }
            }
        }
        
        /// <summary>
        /// The text is upper-cased before it is checked. When check_phoneNbr_valid returns 1,
        /// warning12 is shown, but the text stays as entered.
        /// </summary>
        private void tbMB1Tel_TextChanged(object sender, EventArgs e)
        {
            // The change flag is set on every keystroke, whether the number is accepted or not.
            GlobalVars.iProgChanged = 1;

            // When the upper-cased text differs from the current text, this assignment raises
            // TextChanged again, and the check below then runs on the new text.
            tbMB1Tel.Text = tbMB1Tel.Text.ToUpper();

            if (check_phoneNbr_valid(tbMB1Tel.Text) == 1)
            {
                MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
       
        /// <summary>
        /// Same handling as tbMB1Tel_TextChanged, applied to the second number box.
        /// </summary>
        private void tbMB2Tel_TextChanged(object sender, EventArgs e)
        {
            GlobalVars.iProgChanged = 1;

            tbMB2Tel.Text = tbMB2Tel.Text.ToUpper();

            if (check_phoneNbr_valid(tbMB2Tel.Text) == 1)
            {
                MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }  
        }
                
        /// <summary>
        /// Same upper-casing and check_phoneNbr_valid test as tbMB1Tel_TextChanged, for the first
        /// private number.
        /// </summary>
        private void tbPrive1Tel_TextChanged(object sender, EventArgs e)
        {
            GlobalVars.iProgChanged = 1;
            
            tbPrive1Tel.Text = tbPrive1Tel.Text.ToUpper();

            if (check_phoneNbr_valid(tbPrive1Tel.Text) == 1)
            {
                MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Same handling as tbPrive1Tel_TextChanged, for the second private number.
        /// </summary>
        private void tbPrive2Tel_TextChanged(object sender, EventArgs e)
        {
            GlobalVars.iProgChanged = 1;

            tbPrive2Tel.Text = tbPrive2Tel.Text.ToUpper();

            if (check_phoneNbr_valid(tbPrive2Tel.Text) == 1)
            {
                MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Same handling as tbPrive1Tel_TextChanged, for the third private number.
        /// </summary>
        private void tbPrive3Tel_TextChanged(object sender, EventArgs e)
        {
            GlobalVars.iProgChanged = 1;

            tbPrive3Tel.Text = tbPrive3Tel.Text.ToUpper();

            if (check_phoneNbr_valid(tbPrive3Tel.Text) == 1)
            {
                MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
     
        /// <summary>
        /// Same handling as tbPrive1Tel_TextChanged, for the fourth private number.
        /// </summary>
        private void tbPrive4Tel_TextChanged(object sender, EventArgs e)
        {
            GlobalVars.iProgChanged = 1;
            
            tbPrive4Tel.Text = tbPrive4Tel.Text.ToUpper();

            if (check_phoneNbr_valid(tbPrive4Tel.Text) == 1)
            {
                MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Same upper-casing and check as the phone boxes, applied to the SMS number.
        /// </summary>
        private void tbSMSNbr_TextChanged(object sender, EventArgs e)
        {
            GlobalVars.iProgChanged = 1;

            tbSMSNbr.Text = tbSMSNbr.Text.ToUpper();

            if (check_phoneNbr_valid(tbSMSNbr.Text) == 1)
            {
                MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The installer code is accepted only with exactly 4 or 6 characters. For example, 5
        /// characters shows warning42, and the cancel keeps the focus in the box.
        /// </summary>
        private void mTBInstallerCode_Validating_1(object sender, CancelEventArgs e)
        {
            if ((mTBInstallerCode.Text.Length != 4) && (mTBInstallerCode.Text.Length != 6))
            {
                MessageBox.Show(this, rm.GetString("warning42"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Setting Cancel stops the focus change, so the user must correct the code before
                // leaving the field.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same 4-or-6-character rule as the installer code, with the same warning42.
        /// </summary>
        private void mtbDownloadCode_Validating_1(object sender, CancelEventArgs e)
        {
            if ((mtbDownloadCode.Text.Length != 4) && (mtbDownloadCode.Text.Length != 6))
            {
                MessageBox.Show(this, rm.GetString("warning42"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }
        
        /// <summary>
        /// The check runs only once the CRC box holds exactly four characters. The CRC is computed
        /// with CRC16.calculateSecIPCrc16 over the account number, user name and password joined in
        /// that order. It is then compared with the typed text read as hexadecimal; for example,
        /// "1A2B" is compared as 0x1A2B. warning116 is shown on a mismatch and warning128 on a
        /// match.
        /// </summary>
        private void tbSecIPCrc_TextChanged(object sender, EventArgs e)
        {
            if (tbSecIPCrc.Text.Length == 4)
            {
                // The order of the three fields matters: the CRC covers the exact concatenated
                // character sequence, so any other order gives a different value.
                String txtBuffer = mtbAccountNbrLanDailer.Text;
                txtBuffer += tbSecIpUserN.Text;
                txtBuffer += tbSecIpPassW.Text;

                UInt16 unCrc = CRC16.calculateSecIPCrc16(txtBuffer.ToCharArray(), (UInt16)txtBuffer.Length);

                // The change flag is set only when a complete four-character CRC has been entered,
                // not for shorter input.
                GlobalVars.iProgChanged = 1;

                UInt16 ucEnteredCrc;
                try
                {
                    // Base 16 parsing accepts text such as "00FF". Text that fails the parse is
                    // replaced by 0xFFFF before the comparison.
                    ucEnteredCrc = Convert.ToUInt16(tbSecIPCrc.Text, 16);
                }
                catch (System.Exception)
                {
                    ucEnteredCrc = 0xFFFF;
                }

                if (unCrc != ucEnteredCrc)
                {
                    MessageBox.Show(this, rm.GetString("warning116"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(this, rm.GetString("warning128"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Clears byte 4549 of the shared edit buffer and reopens the secure IP fields and
        /// commissioning box for new input. The button disables itself.
        /// </summary>
        private void btnDeComm_Click(object sender, EventArgs e)
        {            
            GlobalVars.uchEditProgBuffer[4549] = 0;
            GlobalVars.iProgChanged = 1;
            
            tbSecIpUserN.Enabled = true;
            tbSecIpPassW.Enabled = true;
            tbSecIPCrc.Enabled = true;
            mtbCommisioningData.Enabled = true;
            btnDeComm.Enabled = false;

            // Clearing these boxes raises their TextChanged handlers, but an empty CRC (not 4
            // characters) and empty commissioning data (not 27 characters) trigger neither the CRC
            // check nor the split.
            tbSecIpUserN.Text = "";
             tbSecIpPassW.Text = "";
             tbSecIPCrc.Text = "";
             mtbCommisioningData.Text = "";          
        }

        /// <summary>
        /// When DHCP is selected, the five static address boxes are disabled but keep their text.
        /// Clearing the radio button enables them again.
        /// </summary>
        private void rbtnIPDHCP_CheckedChanged(object sender, EventArgs e)
        {
            GlobalVars.iProgChanged = 1;

            if (rbtnIPDHCP.Checked == true)
            {
                mtbOwnIPaddress.Enabled= false;
                mtbOwnSubNetMask.Enabled = false;
                mtbOwnDefaultGateway.Enabled = false;
                mtbDNS1.Enabled = false;
                mtbDNS2.Enabled = false;
            }
            else
            {
                mtbOwnIPaddress.Enabled = true;
                mtbOwnSubNetMask.Enabled = true;
                mtbOwnDefaultGateway.Enabled = true;
                mtbDNS1.Enabled = true;
                mtbDNS2.Enabled = true;
            }
        }

        /// <summary>
        /// Commissioning data is used only when it is exactly 27 characters long. It is split on
        /// ':' into account number, user name, password and CRC. Parts after the fourth are
        /// ignored.
        /// </summary>
        private void mtbCommisioningData_TextChanged(object sender, EventArgs e)
        {
            if (mtbCommisioningData.Text.Length == 27)
            {
                try
                {
                    String []tempBuffer;
                    tempBuffer = mtbCommisioningData.Text.Split(':');
                    // The order of these assignments matters. tbSecIPCrc is written last, and that
                    // write raises tbSecIPCrc_TextChanged. Because account, user name and password
                    // are already in place, the CRC check sees the new values.
                    mtbAccountNbrLanDailer.Text = tempBuffer[0];
                    tbSecIpUserN.Text = tempBuffer[1];
                    tbSecIpPassW.Text = tempBuffer[2];
                    tbSecIPCrc.Text= tempBuffer[3];

                    // Reached only when all four parts were assigned. With fewer than four parts
                    // the indexing throws, the catch ignores it, and fields written before the
                    // failure keep their new text.
                    GlobalVars.iProgChanged = 1;
                }
                catch (System.Exception)
                {
                    //not from right form. (not auto generated by alarmserver****.exe)
                }
                    
            }
        }

        /// <summary>
        /// A double click on column 2 of a data row starts a tag read for that row, but only when a
        /// reader type is configured. The header row (RowIndex -1) is excluded.
        /// </summary>
        private void dataGridViewUsers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == 2) && (e.RowIndex >= 0) && (cfg.iProxReaderType != 0))
            {
                StartTagReading(0, (UInt16)e.RowIndex);
            }
        }

        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, not the UI thread. The 50 ms pause
        /// lets more of a frame arrive before the buffered bytes are read.
        /// </summary>
        private void serReaderPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            Thread.Sleep(50);

            int intKey;
            intKey = serReaderPort.BytesToRead;
            byte[] Buffer = new byte[intKey];
            // Read returns the number of bytes actually copied. That count, not the buffer size,
            // is passed on as the frame length.
            intKey = serReaderPort.Read(Buffer, 0, intKey);

            object[] tempObjects = new object[2];
            tempObjects[0] = Buffer;
            tempObjects[1] = intKey;

            // BeginInvoke runs the delegate on the UI thread without waiting for it. The two array
            // elements supply the delegate's arguments in order: the bytes, then their count.
            this.BeginInvoke(myDelegateSerRfidData, tempObjects);
        }
        
        /// <summary>
        /// Runs on the UI thread for each received frame. A frame is handled only while
        /// iClickedUserCode is nonzero, so a value of 0 means no read is pending and row 0 can
        /// never receive a tag. Each reader type validates its own frame layout and copies six
        /// ASCII hex characters into cardNbrHex. A shared step then turns those characters into six
        /// decimal digits for column 2 of the pending user row. A frame that fails any check
        /// returns without a change, and the read stays pending.
        /// </summary>
        void SetSerRfidData(byte[] uchBuffer, int intLength)
        {
            byte i;
            UInt16 ucCurrentCrc;
            int intCounter;

            int buffIndex;
            byte[] cardNbrHex = new byte[16];

            byte[] cardNbrAscii = new byte[8];

            if (iClickedUserCode != 0) //tag has to be read
            {
                switch (cfg.iProxReaderType)
                {

                    case 1: // Hid  15 Bit Mini Prox + Fingerprint
                        {
                            // This frame needs at least 19 bytes and fixed values at bytes 0, 1
                            // and 18. Shorter or differently framed input is dropped.
                            if ((uchBuffer[0] == 0x02) && (intLength >= 19) && (uchBuffer[1] == 0x54) && (uchBuffer[18] == 0x03))
                            {
                                // The checksum is a plain 16-bit sum of bytes 0 to 13, compared
                                // with the four ASCII hex characters at bytes 14 to 17. For
                                // example, bytes summing to 0x03A1 must carry the text "03A1".
                                ucCurrentCrc = 0;
                                for (intCounter = 0; intCounter < 14; intCounter++)
                                {
                                    ucCurrentCrc = (UInt16)((uchBuffer[intCounter]) + ucCurrentCrc);
                                }
                                byte[] cardNbrCrc = { 0, 0, 0, 0 };
                                Array.Copy(uchBuffer, 14, cardNbrCrc, 0, 4);
                                // Text that is not hex fails the parse and the frame is ignored.
                                UInt16 usReceivedCrc;
                                if (UInt16.TryParse(System.Text.Encoding.ASCII.GetString(cardNbrCrc), System.Globalization.NumberStyles.AllowHexSpecifier, null, out usReceivedCrc) && (usReceivedCrc == ucCurrentCrc))
                                {
                                    // The card number is the six ASCII hex characters at bytes 7
                                    // to 12.
                                    Array.Copy(uchBuffer, 7, cardNbrHex, 0, 6);
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        } break;
                        
                    case 2: // HID Omnikey 5427CK keyboard mode
                    case 3: // Omnikey 5427CK serial mode
                    case 4: // Fargo   HID
                        {
                            // The header, status and record type take bytes 0 to 17 and the
                            // CRC the last five, so a shorter (split) frame is ignored.
                            if ((uchBuffer[0] == 0x25) && (intLength >= 23))
                            {
                                // The last five bytes of the frame hold four ASCII hex CRC
                                // characters and one more byte. The CRC is computed over
                                // everything before them; a frame whose CRC is not hex is ignored.
                                UInt16 ucReceivedCrc;
                                // Four bytes starting at intLength - 5 are read as text and parsed
                                // as hexadecimal.
                                if (!UInt16.TryParse(GeneralFunc.fromByteToStr(uchBuffer, intLength - 5, 4), System.Globalization.NumberStyles.AllowHexSpecifier, null, out ucReceivedCrc))
                                    return;

                                // A frame is accepted only when all of these hold. The CRC from
                                // CRC16.computeCRCImpro over the first intLength - 5 bytes must
                                // match. Bytes 1 to 9 must have fixed values. Byte 10 must have
                                // one value for types 2 and 4 and another for type 3. Bytes 15 and
                                // 16 are read as two digits by subtracting 0x30 and packed as high
                                // and low nibble, and that byte masked with 0x6E must be zero. For
                                // example, '0','1' gives 0x01, which passes, while '0','2' gives
                                // 0x02, which fails.
                                if ((ucReceivedCrc == CRC16.computeCRCImpro(uchBuffer, (UInt16)(intLength - 5))) && (uchBuffer[1] == 0x30) && (uchBuffer[2] == 0x31) && (uchBuffer[3] == 0x30) && (uchBuffer[4] == 0x30) &&
                                    (uchBuffer[5] == 0x30) && (uchBuffer[6] == 0x31) && (uchBuffer[7] == 0x30) && (uchBuffer[8] == 0x31) && (uchBuffer[9] == 0x37) &&
                                    (((cfg.iProxReaderType == 2) || (cfg.iProxReaderType == 4)) && (uchBuffer[10] == 0x45) || ((cfg.iProxReaderType == 3) && (uchBuffer[10] == 0x46))) &&
                                    (((byte)(((byte)(((byte)((uchBuffer[15] - 0x30) << 4) | (uchBuffer[16] - 0x30)) & (byte)0x6E))) == 0)))
                                {

                                    // Byte 17 selects the record. Error and unknown records show a
                                    // message and close the wait dialog without writing a number.
                                    // The two card records take their six characters from
                                    // different offsets.
                                    switch (uchBuffer[17])
                                    {
                                        case 0x30: //Reader Error
                                            {
                                                MessageBox.Show(rm.GetString("warning149"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                waitForTagMsg.Close();
                                            } return;


                                        case 0x31: //CSN
                                            {
                                                // This record carries its six characters at bytes 22
                                                // to 27.
                                                Array.Copy(uchBuffer, 22, cardNbrHex, 0, 6);
                                            } break;

                                        case 0x39: //sectorrange Team Access Cards
                                            {
                                                // This record carries its six characters at bytes 20
                                                // to 25.
                                                Array.Copy(uchBuffer, 20, cardNbrHex, 0, 6);
                                            } break;

                                        default:
                                            MessageBox.Show(rm.GetString("warning150"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            waitForTagMsg.Close();
                                            return;
                                    }

                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }break;

                    default:
                        // Reader types without a decoder ignore every frame.
                        return;
                }

                byte[] Buffer = new byte[16];

                // cardNbrHex is 16 bytes, but only the first six are read below.
                String result = System.Text.Encoding.ASCII.GetString(cardNbrHex);


                intCounter = 0;

                // The six hex characters are stored in reverse order, so Buffer[0] holds the last
                // character. For example, "00012F" gives 15, 2, 1, 0, 0, 0.
                for (buffIndex = 5; buffIndex > -1; buffIndex--)
                {
                    Buffer[intCounter] = Convert.ToByte(result.Substring(buffIndex, 1), 16);
                    intCounter++;
                }

                // Each value of 10 or more loses 10 and adds 1 to the next slot. A slot raised to
                // 10 this way is handled in turn on its own pass. The last slot has no slot after
                // it, so its carry is dropped. Continuing the example, 15 becomes 5 and slot 1
                // goes from 2 to 3, which gives the ASCII digits "531000".
                for (intCounter = 0; intCounter < 6; intCounter++)
                {
                    i = Buffer[intCounter];

                    if (i >= 10)
                    {
                        //hex to asii conversion; e.g: A->0 extra
                        if (intCounter < 5)
                        {
                            Buffer[intCounter + 1] += 1;
                        }
                        i = (byte)(i - 10);
                    }
                    // Adding 48 turns each value from 0 to 9 into its ASCII digit character.
                    cardNbrAscii[intCounter] = (byte)(i + 48);
                }

                //verplaats deze buffer naar de array.
                String strValue = System.Text.Encoding.ASCII.GetString(cardNbrAscii);

                if (iClickedUserCode != 0)
                {
                    // cardNbrAscii has eight bytes and only six are filled, so Substring(0, 6)
                    // drops the two trailing zero bytes.
                    this.dataGridViewUsers.Rows[iClickedUserCode].Cells[2].Value = strValue.Substring(0, 6);
                    dataGridViewUsers.RefreshEdit();

                    // Resetting to 0 makes the check at the top ignore any later frames.
                    iClickedUserCode = 0;
                }

                // The wait dialog is closed after a successful read, as it is for error and
                // unknown records.
                this.waitForTagMsg.Close();
            }
        }
         
        /// <summary>
        /// Uses sender, so one handler can validate any TextBox it is attached to. Blank or
        /// whitespace-only text is accepted. Other text must contain both '@' and '.', or
        /// warning133 is shown and the focus stays.
        /// </summary>
        private void tbEmailAddr1_Validating(object sender, CancelEventArgs e)
        {
            TextBox tempTB = sender as TextBox;
            if (tempTB.Text.Trim().Length != 0)
            {
                if((tempTB.Text.Contains("@") != true) || (tempTB.Text.Contains(".")!=true))
                {
                    MessageBox.Show(rm.GetString("warning133"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Protocol index 3 switches the first private contact from phone number to e-mail address.
        /// Both boxes keep their text, and only their Enabled state changes.
        /// </summary>
        private void combPrive1Protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Same switch at index 3 for the second private contact.
        /// </summary>
        private void combPrive2Protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Same switch at index 3 for the third private contact.
        /// </summary>
        private void combPrive3Protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Same switch at index 3 for the fourth private contact.
        /// </summary>
        private void combPrive4Protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// On entering the zone-name combo column of any row except row 0, the position of the
        /// current value in the cell's item list is stored in iLastSelectedIndexZoneNames. IndexOf
        /// gives -1 when the value is not in the list.
        /// </summary>
        private void dataGridViewZones_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == 1) && (e.RowIndex != 0))
            {
                DataGridViewComboBoxCell comboBoxCell = (DataGridViewComboBoxCell)dataGridViewZones[e.ColumnIndex, e.RowIndex];
                iLastSelectedIndexZoneNames = comboBoxCell.Items.IndexOf(comboBoxCell.Value);
            }
        }

        /// <summary>
        /// Any change in the time schedule grid only marks the configuration as edited.
        /// </summary>
        private void dgvTSM_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            GlobalVars.iProgChanged = 1;
        }

        /// <summary>
        /// Columns 2 to 4 take times as "HH:MM" with an hour of at most 24 and a minute of at most
        /// 59. For example, "24:59" passes, while "25:00" shows warning110 and keeps the cell in
        /// edit.
        /// </summary>
        private void dgvTSM_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if ((e.ColumnIndex >= 2) && (e.ColumnIndex <= 4) )
            {
                if (dgvTSM.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                {
                    // An empty cell gets the default time 00:00 first. Text without ':' has no
                    // minutes part and ends in the catch with the same warning.
                    dgvTSM.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "00:00";
                }
                String tempTimeValue = e.FormattedValue.ToString();
                String[] splittedTime = tempTimeValue.Split(':');

                try
                {
                    // Convert.ToByte throws for text that is not a number or is outside 0 to 255,
                    // and such input ends in the catch with the same warning.
                    if((Convert.ToByte(splittedTime[0]) > 24) || (Convert.ToByte(splittedTime[1]) > 59))
                    {
                        MessageBox.Show(rm.GetString("warning110"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                    }
                }
                catch (System.Exception)
                {
                    MessageBox.Show(rm.GetString("warning110"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Column 3 and column 4 are each packed as hour byte * 256 + minute byte, using element 0
        /// of GeneralFunc.fromStrToByte for each part. Comparing the packed values orders times by
        /// hour, then minute. For example, an hour byte of 8 and minute byte of 30 packs to 0x081E.
        /// When column 3 is later than column 4, warning119 is shown and the row edit is cancelled.
        /// </summary>
        private void dgvTSM_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            UInt16 ucTimeLow;
            UInt16 ucTimeHigh;

            String[] splittedTimeValue;
            char[] delimeterTSM = new char[] { ':' };

            // Value.ToString() assumes the cell holds a value. CellValidating writes "00:00" into
            // an empty time cell first.
            splittedTimeValue = dgvTSM.Rows[e.RowIndex].Cells[3].Value.ToString().Split(delimeterTSM);

            ucTimeLow = (UInt16)GeneralFunc.fromStrToByte(splittedTimeValue[0])[0];
            ucTimeLow = (UInt16)(GeneralFunc.fromStrToByte(splittedTimeValue[1])[0] + (ucTimeLow << 8));

            //alarm, action en update time moet >= entry time
            String[] tempValueTime;
            char[] delimeter = new char[] { ':' };
            
            tempValueTime = dgvTSM.Rows[e.RowIndex].Cells[2].Value.ToString().Split(delimeter);
            GeneralFunc.fromStrToByte(tempValueTime[0]);
            GeneralFunc.fromStrToByte(tempValueTime[1]);
                       
            tempValueTime = dgvTSM.Rows[e.RowIndex].Cells[4].Value.ToString().Split(delimeter);
            ucTimeHigh = (UInt16)GeneralFunc.fromStrToByte(tempValueTime[0])[0]; 
            ucTimeHigh = (UInt16)(GeneralFunc.fromStrToByte(tempValueTime[1])[0] + (ucTimeHigh << 8));
            

            if ((ucTimeLow > ucTimeHigh) && (ucTimeLow != 0))
            {
                MessageBox.Show(this, rm.GetString("warning119"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Index 1 limits all ten entry and exit delays to 90. A delay above its threshold shows
        /// warning137 and is set to 90 before the Maximum properties are lowered. Any other index
        /// raises every Maximum to 255 and leaves the values unchanged.
        /// </summary>
        private void combExitEntryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            decimal decMax;

            GlobalVars.iProgChanged = 1;

            if (combExitEntryType.SelectedIndex == 1) //SIA_EN
            {
                int intSIA_EN_Max = 90;
                int intSIA_EN_Max_df = 99;

                // The value is lowered before Maximum is set. Setting a NumericUpDown Maximum
                // below its Value would clamp the value silently, without the warning.
                decMax = (decimal)intSIA_EN_Max;
                if (numInloopTijd1.Value > decMax)
                {
                    MessageBox.Show(this, rm.GetString("warning137"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numInloopTijd1.Value = intSIA_EN_Max; 
                }

                decMax = (decimal)intSIA_EN_Max;
                if (numInloopTijd2.Value > decMax)
                {
                    MessageBox.Show(this, rm.GetString("warning137"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numInloopTijd2.Value = intSIA_EN_Max;
                }

                decMax = (decimal)intSIA_EN_Max;
                if (numInloopTijd3.Value > decMax)
                {
                    MessageBox.Show(this, rm.GetString("warning137"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numInloopTijd3.Value = intSIA_EN_Max;
                }

                decMax = (decimal)intSIA_EN_Max;
                if (numInloopTijd4.Value > decMax)
                {
                    MessageBox.Show(this, rm.GetString("warning137"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numInloopTijd4.Value = intSIA_EN_Max;
                }

                decMax = (decimal)intSIA_EN_Max;
                if (numInloopTijd5.Value > decMax)
                {
                    MessageBox.Show(this, rm.GetString("warning137"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numInloopTijd5.Value = intSIA_EN_Max;
                }

                decMax = (decimal)intSIA_EN_Max;
                if (numUitloopTijd1.Value > decMax)
                {
                    MessageBox.Show(this, rm.GetString("warning137"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numUitloopTijd1.Value = intSIA_EN_Max;
                }

                decMax = (decimal)intSIA_EN_Max;
                if (numUitloopTijd2.Value > decMax)
                {
                    MessageBox.Show(this, rm.GetString("warning137"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numUitloopTijd2.Value = intSIA_EN_Max;
                }

                decMax = (decimal)intSIA_EN_Max_df;
                if (numUitloopTijd3.Value > decMax)
                {
                    MessageBox.Show(this, rm.GetString("warning137"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numUitloopTijd3.Value = intSIA_EN_Max;
                }

                decMax = (decimal)intSIA_EN_Max;
                if (numUitloopTijd4.Value > decMax)
                {
                    MessageBox.Show(this, rm.GetString("warning137"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numUitloopTijd4.Value = intSIA_EN_Max;
                }

                decMax = (decimal)intSIA_EN_Max;
                if (numUitloopTijd5.Value > decMax)
                {
                    MessageBox.Show(this, rm.GetString("warning137"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numUitloopTijd5.Value = intSIA_EN_Max;
                }

                decMax = (decimal)intSIA_EN_Max;
                numInloopTijd1.Maximum = decMax;
                numInloopTijd2.Maximum = decMax;
                numInloopTijd3.Maximum = decMax;
                numInloopTijd4.Maximum = decMax;
                numInloopTijd5.Maximum = decMax;
                numUitloopTijd1.Maximum = decMax;
                numUitloopTijd2.Maximum = decMax;
                numUitloopTijd3.Maximum = decMax;
                numUitloopTijd4.Maximum = decMax;
                numUitloopTijd5.Maximum = decMax;
            }
            else
            {
                // 255 is the largest value an unsigned byte can hold. Raising the maximum never
                // changes an existing value.
                int intMaxFreeExit = 255;
                decMax = (decimal)intMaxFreeExit;
                numInloopTijd1.Maximum = decMax;
                numInloopTijd2.Maximum = decMax;
                numInloopTijd3.Maximum = decMax;
                numInloopTijd4.Maximum = decMax;
                numInloopTijd5.Maximum = decMax;
                numUitloopTijd1.Maximum = decMax;
                numUitloopTijd2.Maximum = decMax;
                numUitloopTijd3.Maximum = decMax;
                numUitloopTijd4.Maximum = decMax;
                numUitloopTijd5.Maximum = decMax;
            }
        }

        private void sIACodesToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            // Opens the help page from the Help folder under the application's startup path in a
            // HelpDlg. Show is non-modal, so the form stays usable while the page is open.
            new HelpDlg("file:" + Application.StartupPath + "\\Help\\SIA_Codes.htm").Show();
        }

        private void cIDCodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the SIA menu item, but opens the CID page.
            new HelpDlg("file:" + Application.StartupPath + "\\Help\\CID_Codes.htm").Show();
        }
    }
}
