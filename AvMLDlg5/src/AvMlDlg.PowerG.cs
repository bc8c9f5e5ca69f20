/*
 * Edits the PowerG device settings stored in the shared program image
 * GlobalVars.uchEditProgBuffer. That image holds 32 slots of 80 bytes starting at offset 10752.
 * DisplayPowerGConfig fills the device list from the occupied slots and records each row's 1-based
 * slot number in column 4. ReadBackPowerGZoneConfig later uses that slot number, together with the
 * rows of the settings grid, to write the checked values back into that slot's record list. The
 * grid event handlers check that text cells hold only digits, commit combo box changes at once and
 * set the shared changed flag. Other handlers refresh zone names when the second inputs tab opens,
 * tie each output's checkbox to the chosen output type, and release components on dispose.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using System.IO.Ports;
using Microsoft.Win32;

namespace AvMLDlg5
{
    public partial class AvMlDlg : System.Windows.Forms.Form
    {
        private delegate void SetSerRfidDataDelegate(byte[] uchBuffer, int intLength);
        private delegate void SetSerialDataDelegate(byte[] uchBuffer, int intLength);
        private delegate void setRcvIPDataDelegate(byte[] uchPntrData, int iLen);

        /// <summary>
        /// Copies the settings grid back into the record list of the slot shown in row iSelected of
        /// the device list; 255 means no row and leaves the buffer untouched. Row j of the settings
        /// grid is read for the j-th record, so the grid must list one row per record in buffer
        /// order, type 0 records included, because j advances for every record.
        /// </summary>
        private void ReadBackPowerGZoneConfig(int iSelected)
        {
            int iDevTypeIndex;
            UInt16 iVal=0;
            UInt16	usDevType; 

            if(iSelected != 255)
            {
                // Commits the edit in progress, so the cell values read below include what the
                // user has just typed.
                dvgPowerGZoneCfg.EndEdit();

            	int		j = 0;
	            byte	i;
	            
                // Column 4 holds the 1-based slot number written by DisplayPowerGConfig. Slot 3
                // gives iOffsetItem 160, which puts the record count at 10919 and the first record
                // at 10920, seven and eight bytes past the slot start at 10912.
                int iOffsetItem=(Convert.ToInt16(dgvPowerGZones.Rows[iSelected].Cells[4].Value.ToString())-1)*80;
                int iOffset = iOffsetItem + 10760;
	            byte	chNrCfgBytes;
 
	            // Byte 7 of the slot gives the number of record bytes that follow; the cursor i
	            // walks through them and stops once it reaches that count.
	            chNrCfgBytes = GlobalVars.uchEditProgBuffer[iOffsetItem + 10759]; 

                i=0;                          
	            while(i < chNrCfgBytes)
	            {	
		            // Each record is a little-endian 16-bit device type, a length byte, then the
		            // value. The bytes 0x05 0x00 0x01 0x03 read as type 5 with one value byte of
		            // 3.
		            usDevType = GlobalVars.uchEditProgBuffer[i + iOffset];
		            i++;
		            usDevType |= (UInt16)(GlobalVars.uchEditProgBuffer[i + iOffset] << 8);
		            i++;
		            byte	bNrBytes = GlobalVars.uchEditProgBuffer[i + iOffset];		// Bytes for this attribute
		            i++;
                    // The stored value stays unless the grid row below gives a valid one.
                    iVal = (bNrBytes == 2) ? (UInt16)(GlobalVars.uchEditProgBuffer[i + iOffset] | (GlobalVars.uchEditProgBuffer[i + iOffset + 1] << 8)) : GlobalVars.uchEditProgBuffer[i + iOffset];
	
		            if(usDevType != 0)
		            {
                        // Types above the table length, and type 0, skip validation; their value
                        // bytes are written back unchanged.
                        if(usDevType <= cfgDbPowerG.Length)
                        {
                            // Types are 1-based, so type 1 uses the first cfgDbPowerG entry. That
                            // entry's iParamType chooses how the grid cell is read, and its
                            // usMinVal and usMaxVal give the allowed range.
                            iDevTypeIndex = usDevType - 1;
                         
                            switch(cfgDbPowerG[iDevTypeIndex].iParamType - 1)
                            {
                                case 0:
                                case 13:
                                    // The cell is parsed as a byte, so text above 255 throws; the
                                    // catch shows the range warning and iVal keeps the stored
                                    // value. A value that parses but lies outside the range is
                                    // warned about and then still written back.
                                    try
                                    {
                                        iVal = Convert.ToByte(dvgPowerGZoneCfg.Rows[j].Cells[1].Value.ToString());
                                        if((iVal < cfgDbPowerG[iDevTypeIndex].usMinVal)
                                            || (iVal > cfgDbPowerG[iDevTypeIndex].usMaxVal))
                                        {
                                            MessageBox.Show(dvgPowerGZoneCfg.Rows[j].Cells[0].Value.ToString() + "\r\n" 
                                                + rm.GetString("warning205") 
                                                + " " 
                                                + Convert.ToString(cfgDbPowerG[iDevTypeIndex].usMinVal) 
                                                + "-"
                                                + Convert.ToString(cfgDbPowerG[iDevTypeIndex].usMaxVal),
                                                "AlphaTool",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);  
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(dvgPowerGZoneCfg.Rows[j].Cells[0].Value.ToString() + "\r\n"
                                                + rm.GetString("warning205")
                                                + " "
                                                + Convert.ToString(cfgDbPowerG[iDevTypeIndex].usMinVal)
                                                + "-"
                                                + Convert.ToString(cfgDbPowerG[iDevTypeIndex].usMaxVal),
                                                "AlphaTool",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                                    }
                                    break;

                                // The cell is read as a 16-bit number and checked against the same
                                // range as in the byte case.
                                case 1:	// Input edit box
                                    try
                                    {
                                        // A value larger than a ushort throws and lands in the
                                        // catch; iVal then keeps the stored value, which gets
                                        // written back.
                                        iVal = Convert.ToUInt16(dvgPowerGZoneCfg.Rows[j].Cells[1].Value.ToString());
                                        if((iVal < cfgDbPowerG[iDevTypeIndex].usMinVal)
                                            || (iVal > cfgDbPowerG[iDevTypeIndex].usMaxVal))
                                        {
                                            MessageBox.Show(dvgPowerGZoneCfg.Rows[j].Cells[0].Value.ToString() + "\r\n"
                                                + rm.GetString("warning205")
                                                + " "
                                                + Convert.ToString(cfgDbPowerG[iDevTypeIndex].usMinVal)
                                                + "-"
                                                + Convert.ToString(cfgDbPowerG[iDevTypeIndex].usMaxVal),
                                                "AlphaTool",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(dvgPowerGZoneCfg.Rows[j].Cells[0].Value.ToString() + "\r\n"
                                                + rm.GetString("warning205")
                                                + " "
                                                + Convert.ToString(cfgDbPowerG[iDevTypeIndex].usMinVal)
                                                + "-"
                                                + Convert.ToString(cfgDbPowerG[iDevTypeIndex].usMaxVal),
                                                "AlphaTool",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                                    }
                                    break;

                                case 2:		// Combobox Yes/No
                                    // Combo cells store the item's position plus one, so the first
                                    // item is written as 1. An item that is not found gives -1,
                                    // which becomes 0xFFFF as a UInt16 and wraps to 0 after the
                                    // increment.
                                    iVal=(UInt16)((DataGridViewComboBoxCell)dvgPowerGZoneCfg.Rows[j].Cells[1]).Items.IndexOf(dvgPowerGZoneCfg.Rows[j].Cells[1].Value);
                                    iVal++;
                                    break;
                            
                                case 3:	// Combobox Closed/Open/Don't care
                                    iVal=(UInt16)((DataGridViewComboBoxCell)dvgPowerGZoneCfg.Rows[j].Cells[1]).Items.IndexOf(dvgPowerGZoneCfg.Rows[j].Cells[1].Value);
                                    // The third item is stored as 0xFF rather than 3; the first
                                    // and second items give 1 and 2.
                                    if(iVal == 2)
                                        iVal = 0xFF;
                                    else
                                        iVal++;
                                    break;

                                case 4:		// Combobox PIR 10s/30s/60s/90s
                                    iVal=(UInt16)((DataGridViewComboBoxCell)dvgPowerGZoneCfg.Rows[j].Cells[1]).Items.IndexOf(dvgPowerGZoneCfg.Rows[j].Cells[1].Value);
                                    iVal++;
                                    break;

                                case 12:
                                    iVal=(UInt16)((DataGridViewComboBoxCell)dvgPowerGZoneCfg.Rows[j].Cells[1]).Items.IndexOf(dvgPowerGZoneCfg.Rows[j].Cells[1].Value);
                                    iVal++;
                                    break;
                                
                                default:
                                    // All other parameter types store the raw zero-based position,
                                    // without the increment.
                                    iVal=(UInt16)((DataGridViewComboBoxCell)dvgPowerGZoneCfg.Rows[j].Cells[1]).Items.IndexOf(dvgPowerGZoneCfg.Rows[j].Cells[1].Value);
                                    break;
                            }
                        }
		            }

                    // Only 1-byte and 2-byte values are written here and move the cursor past the
                    // value.
                    if(bNrBytes == 1)
                    {
                        // Only the low byte is kept, so an iVal of 0x0105 stores 0x05.
                        byte bVal = (byte)iVal;
                        iDevTypeIndex = iOffset + i;
                        GlobalVars.uchEditProgBuffer[iDevTypeIndex] = bVal;
                        iVal = GlobalVars.uchEditProgBuffer[iDevTypeIndex];
                        i++;
                    }
                    else if(bNrBytes == 2)
                    {
                        // The low byte is stored first, so 300 (0x012C) is written as 0x2C
                        // followed by 0x01.
                        iDevTypeIndex = (byte)iVal;
                        GlobalVars.uchEditProgBuffer[i + iOffset] = (byte)iDevTypeIndex;
                        i++;
                        iDevTypeIndex = (byte)(iVal >> 8);
                        GlobalVars.uchEditProgBuffer[i + iOffset] = (byte)iDevTypeIndex;
                        i++;
                    }
                    // The grid row advances once per record, whether or not that record was
                    // validated.
                    j++;
	            } 
	        }                
        }

        /// <summary>
        /// Rebuilds the device list from the 32 slots. A row is added only for a slot whose serial
        /// is neither 0 nor 0xFFFFFFFF. The columns hold zone number, zone name, device type text,
        /// hex serial and 1-based slot, and the rows end up sorted by zone number.
        /// </summary>
        private void DisplayPowerGConfig()
        {
            UInt32 ulSerialNrFull;
            int i, iOffset;
            String strPowerGDevType=null;
            object[] _objRowVals;
            byte	uchZoneNr;

             // RowEnter is detached while the rows are cleared and added, so the rebuild does not
             // run that handler for each new row. It is attached again before sorting and
             // selecting.
             dgvPowerGZones.RowEnter -= new DataGridViewCellEventHandler(dgvPowerGZones_RowEnter);
            dgvPowerGZones.Rows.Clear();

            for(i=0;i<32;i++)
		    {
                iOffset = (i * 80);
			    // Slot byte 0 is the zone number. Anything above 100 is treated as zone 0, so the
			    // name lookup below always uses a row index from 0 to 100 of dataGridViewZones.
			    uchZoneNr=GlobalVars.uchEditProgBuffer[iOffset+10752];
			    if(uchZoneNr > 100)
				    uchZoneNr=0;
			    // Bytes 1 to 4 form the serial, most significant byte first. The bytes 0x12 0x34
			    // 0x56 0x78 give 0x12345678, which the grid shows as 12345678.
			    ulSerialNrFull=GlobalVars.uchEditProgBuffer[iOffset + 10753];
			    ulSerialNrFull = ulSerialNrFull<<8;
			    ulSerialNrFull = ulSerialNrFull|GlobalVars.uchEditProgBuffer[iOffset + 10754];
			    ulSerialNrFull = ulSerialNrFull<<8;
			    ulSerialNrFull = ulSerialNrFull|GlobalVars.uchEditProgBuffer[iOffset + 10755];
			    ulSerialNrFull = ulSerialNrFull<<8;
			    ulSerialNrFull = ulSerialNrFull|GlobalVars.uchEditProgBuffer[iOffset + 10756];
                

                String	strZone;
                byte bDevGrp, bDevType;

                // Bytes 5 and 6 give the group and type that GetPowerGDevType turns into display
                // text; any exception there falls back to the unknown-type text.
                bDevGrp = GlobalVars.uchEditProgBuffer[iOffset + 10757];
                bDevType = GlobalVars.uchEditProgBuffer[iOffset + 10758];

                strZone = dataGridViewZones.Rows[uchZoneNr].Cells[1].Value.ToString();

                try
                {
                    strPowerGDevType = Module1.GetPowerGDevType(eventRm, bDevGrp, bDevType);
                }
                catch (Exception ex)
                {
                    strPowerGDevType = rm.GetString("strPowerGDevTypeUnknown");
                }


                if(ulSerialNrFull != 0 && ulSerialNrFull != 0xFFFFFFFF)
                {
                    if(uchZoneNr <= 100)
                    {
                    // The last value is the 1-based slot number, which ReadBackPowerGZoneConfig
                    // turns back into a buffer offset.
                    _objRowVals = new object[] {
                    (int)uchZoneNr,
                    strZone,
                    strPowerGDevType,
                    string.Format("{0:X}", ulSerialNrFull),
                    (i+1)
                    };

                    dgvPowerGZones.Rows.Add(_objRowVals);
                }
                }
		    }
            dgvPowerGZones.RowEnter += new DataGridViewCellEventHandler(dgvPowerGZones_RowEnter);
            // Slots are read in order but listed by ascending zone number, so a row's position
            // does not match its slot; column 4 keeps that link.
            dgvPowerGZones.Sort(this.dgvPowerGZones.Columns[0],ListSortDirection.Ascending); 
            if(dgvPowerGZones.Rows.Count > 0)
            {
                dgvPowerGZones.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Copies the current zone names into column 1 of the device list, looking each one up by
        /// the zone number in column 0. This way names changed in dataGridViewZones show up in the
        /// list.
        /// </summary>
        private void UpdatePowerGZoneNames()
        {
            int iRow, zone;

            iRow = 0;
            // The guard before the do-while lets an empty list pass without touching any row.
            if(iRow < dgvPowerGZones.Rows.Count)
            {
                do
                {
                    zone = Convert.ToInt16(dgvPowerGZones.Rows[iRow].Cells[0].Value.ToString()); /* Zone nummer */
                    if(zone <= 100)
                    {
                        dgvPowerGZones.Rows[iRow].Cells[1].Value = dataGridViewZones.Rows[zone].Cells[1].Value.ToString();
                    }


                    iRow += 1;

                }while (iRow < dgvPowerGZones.Rows.Count);
            }
        }

        private void tabInputs_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Names are refreshed when the tab at index 1 is about to open, so the list shows the
            // names as they stand in dataGridViewZones at that moment.
            if (e.TabPageIndex == 1)
            {
                UpdatePowerGZoneNames();
            }
        }

        private void dvgPowerGZoneCfg_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any committed change in the settings grid sets the shared changed flag to 1; this
            // handler only ever sets it and never clears it.
            GlobalVars.iProgChanged = 1;
        }

        /// <summary>
        /// Rejects the text typed into a column 1 text cell unless every character is a digit.
        /// Setting Cancel keeps the user in the cell until the entry is fixed. Combo cells are not
        /// checked.
        /// </summary>
        private void dvgPowerGZoneCfg_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            int j;
            DataGridView dataGridViewSrc = (DataGridView)sender;
	
            if(e.ColumnIndex == 1)
			{	
				/* It a text box */
				if(dataGridViewSrc.Rows[e.RowIndex].Cells[1].GetType().ToString().Contains("Text"))
				{
					// A null stored value is replaced with "0". The check below reads the typed
					// text from FormattedValue, not from Value.
					if(dataGridViewSrc.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
						dataGridViewSrc.Rows[e.RowIndex].Cells[e.ColumnIndex].Value="0";
					char ch;
					
					char[] c=e.FormattedValue.ToString().ToCharArray();

					j = 0;

					int len = c.Length;
					// An empty entry has no digits and is refused too.
					if(len == 0)
					{
						MessageBox.Show(rm.GetString("warning204"),"AlphaTool",MessageBoxButtons.OK, MessageBoxIcon.Hand);
						e.Cancel=true;
					}
					// Each character is tested in turn. For "12a" the test fails at the third
					// character, and the break means only one warning is shown.
					if(j < len)
					{
						do
						{
							ch = c[j];
							// Only digits pass, so signs, spaces and decimal points are rejected.
							if(ch < '0' || ch > '9')
							{
								MessageBox.Show(rm.GetString("warning204"),"AlphaTool",MessageBoxButtons.OK, MessageBoxIcon.Hand);
								e.Cancel=true;
								break;
							}
							j++;
						}while (j < len);
					}
				}
			}
        }

        private void dvgPowerGZoneCfg_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dvgPowerGZoneCfg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Committing as soon as the cell becomes dirty makes a combo box choice reach the cell
        /// value, and raise CellValueChanged, right away rather than when the user leaves the cell.
        /// </summary>
        private void dvgPowerGZoneCfg_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //will fire the commit edit
            DataGridView dataGridViewSrc = (DataGridView)sender;
            if (dataGridViewSrc.IsCurrentCellDirty)
            {
                dataGridViewSrc.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        
        /// <summary>
        /// The selected item's text is compared with a localized resource string, so the match
        /// holds only when the list items come from the same resource set.
        /// </summary>
        private void combUitgangNw1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The option is only allowed for the app / integration output type; for any
            // other type it is also cleared so no stale setting is kept. The same rule applies to
            // outputs 1 to 8.
            if(combUitgangNw1.SelectedItem.ToString() == rm.GetString("OutputTypeMySCGI"))
                cbmySCOutput1.Enabled = true;
            else
            {
                cbmySCOutput1.Enabled = false;
                cbmySCOutput1.Checked = false;
            }
        }

        private void combUitgangNw2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(combUitgangNw2.SelectedItem.ToString() == rm.GetString("OutputTypeMySCGI"))
                cbmySCOutput2.Enabled = true;
            else
            {
                cbmySCOutput2.Enabled = false;
                cbmySCOutput2.Checked = false;
            }
        }

        private void combUitgangNw3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combUitgangNw3.SelectedItem.ToString() == rm.GetString("OutputTypeMySCGI"))
                cbmySCOutput3.Enabled = true;
            else
            {
                cbmySCOutput3.Enabled = false;
                cbmySCOutput3.Checked = false;
            }
        }

        private void combUitgangNw4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(combUitgangNw4.SelectedItem.ToString() == rm.GetString("OutputTypeMySCGI"))
                cbmySCOutput4.Enabled = true;
            else
            {
                cbmySCOutput4.Enabled = false;
                cbmySCOutput4.Checked = false;
            }
        }

        private void combUitgangNw5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(combUitgangNw5.SelectedItem.ToString() == rm.GetString("OutputTypeMySCGI"))
                cbmySCOutput5.Enabled = true;
            else
            {
                cbmySCOutput5.Enabled = false;
                cbmySCOutput5.Checked = false;
            }
        }

        private void combUitgangNw6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(combUitgangNw6.SelectedItem.ToString() == rm.GetString("OutputTypeMySCGI"))
                cbmySCOutput6.Enabled = true;
            else
            {
                cbmySCOutput6.Enabled = false;
                cbmySCOutput6.Checked = false;
            }
        }

        private void combUitgangNw7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(combUitgangNw7.SelectedItem.ToString() == rm.GetString("OutputTypeMySCGI"))
                    cbmySCOutput7.Enabled = true;
            else
            {
                cbmySCOutput7.Enabled = false;
                cbmySCOutput7.Checked = false;
            }
        }

        private void combUitgangNw8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(combUitgangNw8.SelectedItem.ToString() == rm.GetString("OutputTypeMySCGI"))
                cbmySCOutput8.Enabled = true;
            else
            {
                cbmySCOutput8.Enabled = false;
                cbmySCOutput8.Checked = false;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The finally makes sure base.Dispose runs even if DisposeComponents() throws.
            if( disposing )
			{
				try
				{
                    this.DisposeComponents();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				// When called from the finalizer, only the base class cleanup runs and
				// DisposeComponents is not called.
				base.Dispose( disposing );
			}
        }
    }

}
