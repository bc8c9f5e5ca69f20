  /*
   * Runs the main form's menu and toolbar actions and the serial link to the device: connecting,
   * disconnecting, starting a download, and turning received bytes into protocol events. Bytes
   * arrive on the serial port's own thread in serialPort_DataReceived. They are passed by
   * BeginInvoke to SetSerialData on the UI thread, which either matches modem text responses or
   * assembles framed messages, and hands both to handleSerialComm. Frame-assembly state is kept in
   * form fields, so one message may span several receive events. display_programming decodes
   * uchRawProgBuffer into uchEditProgBuffer and then fills every programming tab and the event log
   * from fixed offsets in that buffer.
   */
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.IO.Ports;
  using System.Text;
  using System.Windows.Forms;

  using Microsoft.VisualC;
  using Clients;
  using Misc;

namespace DLM600
{
    /// <summary>
    /// Summary description for DLM600Dlg.
    /// </summary>
    public partial class DLM600Dlg : System.Windows.Forms.Form
    {
        private void infoToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			// Opens the About box modally, passing the licence name and version string held in the
			// configuration object.
			new AboutDlg(rm,cfg,cfg.strLicName,cfg.strVersion).ShowDialog();
		}

		private void instellingenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Opens the settings dialog modally; the form does not read its result here.
			new settingsDlg(rm,cfg,0).ShowDialog();
		}

		private void afsluitenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Starts a connection only when none is active. The serial port is opened at 57600 baud
		/// only after the connect dialog returns OK, and the toolbar and menu are switched to the
		/// connected layout only when Module1.serialOpen reports 0.
		/// </summary>
		private void toolStripBtnConnect_Click(object sender, System.EventArgs e)
		{
			byte type;

			if(bConnected == false )
			{	
				connectDlg dlgConnect = new connectDlg(cfg, 4, selectedClient, connectCfg, rm);

				// Switches to the first tab before the dialog appears, so the connection starts
				// from a known view.
				tabControl.SelectedIndex = 0;
				if ( dlgConnect.ShowDialog() == DialogResult.OK )
				{
					if(Module1.serialOpen(connectCfg.strComPort, 57600, serialPort) == 0)
					{
                        // The connection type picks both the mode of the progress dialog and the
                        // state that handleSerialComm is forced into: 10 for direct, 60 for
                        // indirect and 62 for GPRS.
                        type = (byte)connectCfg.iConnectionType;

                        if (type == 0/*DIRECT*/)	// isdn bounded to modem when SCOM method(BELGIUM)
                        {
                            dlgConnecting = new ConnectingDlg(0, rm);
                            handleSerialComm(SERIALPROTSRC.OVERIDESTATE, null, 10);
                        }
                        else if (type == 1/*INDIRECT*/ ) // isdn new method, modem talks directly to server
                        {
                            dlgConnecting = new ConnectingDlg(1, rm);
                            handleSerialComm(SERIALPROTSRC.OVERIDESTATE, null, 60);
                        }
                        else if (type == 2/*GPRS*/)
                        {
                            dlgConnecting = new ConnectingDlg(1, rm);
                            handleSerialComm(SERIALPROTSRC.OVERIDESTATE, null, 62);
                        }
						
						// Owning the progress dialog keeps it above this form. Show is modeless,
						// so the UI thread stays free to run the timer and the serial callbacks.
						dlgConnecting.Owner = this;
						dlgConnecting.Show();
						
						// The serial timer drives handleSerialComm from here on; it must run for
						// the forced start state to advance.
						tmrSerComm.Enabled = true;
						tmrSerComm.Start();
						
						// Connect is disabled and Disconnect is enabled together, so that only one
						// of the two actions is ever offered.
						toolStripBtnConnect.Enabled = false;
						verbindenToolStripMenuItem.Enabled = false;

						toolStripBttnDisconnect.Enabled = true;
						verbrekenToolStripMenuItem.Enabled = true;
					}
				}
			}
			else
			{
				// Reached when bConnected is already true; a second connection is refused with a
				// warning.
				MessageBox.Show(this, rm.GetString("warning3"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

        /// <summary>
        /// Raised on the serial port's worker thread, not the UI thread, so the form is never
        /// touched here. At most 1500 bytes are taken per event, and the rest stay queued in the
        /// port for the next event.
        /// </summary>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            int intLength;

            // A new buffer for every event means BeginInvoke calls still waiting in the queue
            // never share or overwrite each other's bytes.
            Byte[] uchBuffer = new Byte[1500];

            intLength = serialPort.BytesToRead;
            if(intLength > 1500)
                   intLength = 1500;
            try
            {
                // Read may return fewer bytes than BytesToRead reported. If it throws, no bytes
                // are handed on.
                intLength = serialPort.Read(uchBuffer, 0, intLength);
            }
            catch(Exception){ intLength = 0; }

			// BeginInvoke takes the delegate's arguments as an object array in parameter order:
			// the buffer first, then the count of valid bytes.
			object[] parameters = new object[2];
			
			parameters[0]=uchBuffer;
			parameters[1]=intLength;

            // Posts the work to the UI thread without waiting, so this thread is not blocked while
            // the form handles the data. Calls run in the order they are posted.
            this.BeginInvoke(myDelegateSerialData,parameters);
        }

        /// <summary>
        /// Walks the chunk one byte at a time. In comm states 0x3c to 0x3e it looks for modem text
        /// replies at every position. In all other states it assembles frames: start byte 2, a
        /// length byte in third place, and end byte 3 at position length + 5. Valid frames and
        /// recognised replies both go to handleSerialComm as INTERUPT events.
        /// </summary>
        private void SetSerialData(Byte[] uchBuffer, int intLength)
        {
            int counter;
			Byte[] uchData = new Byte[8];
            Byte        uchCommState;
			string strDialTone   = "NO DIALTONE";
			string strNoCarrier  = "NO CARRIER";
			string strRing       = "RING";
			string strBusy       = "BUSY";
			string strConnect	 = "CONNECT";

			// uchData carries a one-byte reply code to handleSerialComm: 1 CONNECT, 2 NO CARRIER,
			// 3 NO DIALTONE, 4 BUSY, 5 RING.
			uchData[0] = 0;
            counter = 0;

            // Clamps the count so a length larger than the buffer cannot index past its end.
            if(intLength > uchBuffer.Length)
                intLength = uchBuffer.Length;

            while(counter < intLength)
            {
                // The state is read again for every byte, because handleSerialComm or
                // closeConnection, called for an earlier byte, may change it partway through the
                // chunk.
                uchCommState = uchSerialCommState;

                if((uchCommState == 0x3c)
                 || (uchCommState == 0x3d)
                 || (uchCommState == 0x3e))
                {
                    // A reply counts only when all of its characters lie inside this chunk from
                    // the current position. A word split across two receive events is not
                    // recognised.
                    if(uchBuffer[counter] == strConnect[0])
                    {
                        int compCount = 0;

                        if((strConnect.Length) > 0)
                        {
                            // Compares characters until one differs, the chunk ends, or the whole
                            // word has matched. For example, "CONNECT 9600" at position 0 stops
                            // with compCount 7, which is a match.
                            while(((compCount+counter) < intLength) && (uchBuffer[compCount+counter] == strConnect[compCount]))
                            {
                                compCount++;
                                if(compCount >= strConnect.Length) break;
                            }
                        }

                        if(compCount == strConnect.Length)
                        {
                            // CONNECT is reported as code 1 and leaves the link open.
                            uchData[0] = 1;
                            handleSerialComm(SERIALPROTSRC.INTERUPT, uchData, 1);
                        }
                    }

                    if(uchBuffer[counter] == strNoCarrier[0])
                    {
                        int compCount = 0;

                        if((strNoCarrier.Length) > 0)
                        {
                            while(((compCount+counter) < intLength) && (uchBuffer[compCount+counter] == strNoCarrier[compCount]))
                            {
                                compCount++;
                                if(compCount >= strNoCarrier.Length) break;
                            }
                        }

                        if(compCount == strNoCarrier.Length)
                        {
                            // NO CARRIER is reported as code 2 and then the connection is closed.
                            // Later bytes in the chunk are still scanned.
                            uchData[0] = 2;
                            handleSerialComm(SERIALPROTSRC.INTERUPT, uchData, 1);
                            closeConnection();
                        }
                    }

                    if(uchBuffer[counter] == strDialTone[0])
                    {
                        int compCount = 0;

                        if((strDialTone.Length) > 0)
                        {
                            while(((compCount+counter) < intLength) && (uchBuffer[compCount+counter] == strDialTone[compCount]))
                            {
                                compCount++;
                                if(compCount >= strDialTone.Length) break;
                            }
                        }

                        if(compCount == strDialTone.Length)
                        {
                            // NO DIALTONE is reported as code 3 and closes the connection. Its
                            // first letter, N, is the same as NO CARRIER's, so both checks run at
                            // that position, but only the one whose full text matches fires.
                            uchData[0] = 3;
                            handleSerialComm(SERIALPROTSRC.INTERUPT, uchData, 1);
                            closeConnection();
                        }
                    }

                    if(uchBuffer[counter] == strBusy[0])
                    {
                        int compCount = 0;

                        if((strBusy.Length) > 0)
                        {
                            while(((compCount+counter) < intLength) && (uchBuffer[compCount+counter] == strBusy[compCount]))
                            {
                                compCount++;
                                if(compCount >= strBusy.Length) break;
                            }
                        }

                        if(compCount == strBusy.Length)
                        {
                            // BUSY is reported as code 4 and closes the connection.
                            uchData[0] = 4;
                            handleSerialComm(SERIALPROTSRC.INTERUPT, uchData, 1);
                            closeConnection();
                        }
                    }

                    if(uchBuffer[counter] == strRing[0])
                    {
                        int compCount = 0;

                        if((strRing.Length) > 0)
                        {
                            while(((compCount+counter) < intLength) && (uchBuffer[compCount+counter] == strRing[compCount]))
                            {
                                compCount++;
                                if(compCount >= strRing.Length) break;
                            }
                        }

                        if(compCount == strRing.Length)
                        {
                            // RING is reported as code 5 and only notifies; the connection stays
                            // open.
                            uchData[0] = 5;
                            handleSerialComm(SERIALPROTSRC.INTERUPT, uchData, 1);
                        }
                    }

                }
                else
                {
                    // In frame mode, the indirect ISDN and GPRS links also watch for NO CARRIER,
                    // because the modem may drop the link while frames are flowing.
                    int connType = connectCfg.iConnectionType;
                    if ( ( connType == 1/*indirect isdn*/) ||  (connType == 2/*GPRS*/) )
                    {
                        if(uchBuffer[counter] == strNoCarrier[0])
                        {
                            int compCount = 0;

                            if((strNoCarrier.Length) > 0)
                            {
                                while(((compCount+counter) < intLength) && (uchBuffer[compCount+counter] == strNoCarrier[compCount]))
                                {
                                    compCount++;
                                    if(compCount >= strNoCarrier.Length) break;
                                }
                            }

                            if(compCount == strNoCarrier.Length)
                            {
                                // Closes the link and warns. Returning here discards the rest of
                                // this chunk, including any frame that was partly assembled in it.
                                closeConnection();
                                MessageBox.Show(this, rm.GetString("warning5"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return ;
                            }
                        }
                    }

                    // A byte of value 2 starts a frame only when no frame is open. Inside an open
                    // frame, a 2 is stored as ordinary data.
                    if((uchBuffer[counter] == 2) && (uchSerStartReceived == 0))
                    {
                        uchSerStartReceived = 1;
                        iSerReceiveLen = 0;
                    }

                    // If the frame fills uchRxData without ending, assembly is dropped, so the
                    // write below never goes past the array.
                    if((uchSerStartReceived == 1) && (iSerReceiveLen >= uchRxData.Length))
                    {
                        uchSerStartReceived = 0;
                    }

                    if(uchSerStartReceived == 1)
                    {
                        // uchSerStartReceived, iSerReceiveLen and iSerExpectedLen are form fields,
                        // so a frame that began in an earlier chunk carries on here.
                        uchRxData[iSerReceiveLen] = uchBuffer[counter];
                        iSerReceiveLen++;

                        // The third stored byte is the payload length. The full frame is that
                        // length plus 5 bytes, so a length of 4 means 9 bytes, with byte 9 holding
                        // 3.
                        if(iSerReceiveLen == 3)
                        {
                            iSerExpectedLen = uchBuffer[counter];
                        }
                        // A frame is complete only when a byte of value 3 arrives at exactly the
                        // expected total length. A 3 earlier in the frame is treated as data.
                        if((uchBuffer[counter] == 3)
                          && (iSerReceiveLen == (iSerExpectedLen + 5)))
                        {
                            // This refers to the same array as uchRxData, not a copy, so
                            // handleSerialComm sees the receive buffer itself.
                            Byte[] rxMessageData = uchRxData;
                            // calcSerChecksum returning 0 over the iSerReceiveLen stored bytes is
                            // taken as a valid frame.
                            if(Module1.calcSerChecksum(iSerReceiveLen, rxMessageData) == 0)
                            {
                                // Any good frame resets the failure count, so only failures with
                                // no good frame between them are counted.
                                iChecksumFailCnt = 0;
                                handleSerialComm(SERIALPROTSRC.INTERUPT, rxMessageData, iSerReceiveLen);
                            }
                            else
                            {
                                // The counter goes 1, 2, 3 on the first three bad frames. The
                                // error box appears on the fourth bad frame in a row, and the
                                // count then starts again from 0.
                                if(iChecksumFailCnt >= 3)
                                {
                                    MessageBox.Show(this, rm.GetString("warning6"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    iChecksumFailCnt = 0;
                                }
                                else
                              	    iChecksumFailCnt++; 

                                // Overwrites the stored start byte of the rejected frame in the
                                // receive buffer.
                                uchRxData[0] = (byte)'C';
                            }
                            // Closes the frame whether or not the checksum passed; the next byte
                            // of value 2 opens a new one.
                            uchSerStartReceived = 0;
                        }
                        else if(iSerReceiveLen == (iSerExpectedLen + 5))
                        {
                            // The expected length was reached but the last byte was not 3, so the
                            // frame is dropped without telling handleSerialComm.
                            uchSerStartReceived = 0;
                        }
                    }
                }

                counter++;
            }
        }

		/// <summary>
		/// Closes the progress dialog first, if one was created, so it does not stay on screen
		/// after the link is closed.
		/// </summary>
		private void toolStripBttnDisconnect_Click(object sender, System.EventArgs e)
		{
			if(dlgConnecting != null)
				dlgConnecting.Close();
			
			closeConnection();
		}

        /// <summary>
        /// Starts reading the programming from the device into a file chosen by the user. This
        /// needs an open connection and no upload or download already running.
        /// </summary>
        private void toolStripBtnDownl_Click(object sender, System.EventArgs e)
        {
            if(bConnected == true)
			{
				// When the loaded programming has unsaved edits, the user is asked first. Any
				// answer except No continues and overwrites those edits.
				if((bProgChanged == false) || (MessageBox.Show(this, rm.GetString("warning7"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.No))
				{
                    if(!bUpDownloading)
                    {
                        // The suggested file name comes first from the file last used for this
                        // client, then from the client's file name, and otherwise the dialog opens
                        // in the data folder under the program directory.
                        if((selectedClient.strCurrentFileName != null) && (selectedClient.strCurrentFileName.Trim() != ""))// retrieve from server
                        {
                            saveFileDialog1.FileName = selectedClient.strCurrentFileName;
                        }
                        else if(selectedClient.strClientFilename.Trim() != "")//requested from server , not yet retrieved and changed
                        {
                            saveFileDialog1.FileName = selectedClient.strClientFilename;
                        }
                        else
                            saveFileDialog1.InitialDirectory = Application.StartupPath + "\\data";// force to our directory

                        if(saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The chosen path is stored on the client before the transfer starts.
                            selectedClient.strCurrentFileName = saveFileDialog1.FileName;
                            // Upload and download stay disabled while the transfer runs, so a
                            // second transfer cannot start.
                            toolStripBtnDownl.Enabled = false;
                            toolStripBtnUpload.Enabled = false;
                            ophalenToolStripMenuItem.Enabled = false;
                            verzendenToolStripMenuItem.Enabled = false;
                            // Forcing state 19 starts the download sequence, which the serial
                            // timer then drives.
                            handleSerialComm(SERIALPROTSRC.OVERIDESTATE, null, 19);
                        }
                    }
				}
			}
			else
			{
				MessageBox.Show(this, rm.GetString("warning8"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
        
        /// <summary>
        /// Fills every programming tab and the log from uchEditProgBuffer after decoding the raw
        /// block. Any exception, including a stored byte that is past the end of a combo's item
        /// list or outside a NumericUpDown's range, ends the fill and shows warning70 with the
        /// exception text; controls filled before the failure keep their new values.
        /// </summary>
        public void display_programming()
        {
            int		count;
            object[]    textLine;
            string[]    lines = null;
            string[]    strArrLocalInpEvents;
            string[]    strArrDailerEvents;
            string[]    strArrSysEvents;

            try
            {

                
                // the rawprogbuffer should contain the size of the block-1
                Module1.decodeProgramming(uchRawProgBuffer, uchEditProgBuffer, uchRawProgBuffer[0]);

                // Set before the controls are filled, so it is already true even if filling fails
                // partway.
                bProgLoaded = true;

                // zones
                dataGvInput_Type.Items.Clear();
                // The zone type combo holds three entries, and the stored type byte is used
                // directly as an index into it, so only values 0 to 2 are accepted.
                object[]	strTypeArray1 = {this.rm.GetString("zoneKenmerk1"),
                                             this.rm.GetString("zoneKenmerk4"),// Deurcontact
                                             this.rm.GetString("zoneKenmerk5")};// Luikcontact
                dataGvInput_Type.Items.AddRange(strTypeArray1);
                

                dataGridViewZones.Rows.Clear();

                // Scratch buffers sized to the fixed-width fields of a zone record: name 16, entry
                // and exit delay 2 each, entry and exit timer 3 each.
                byte[] arrChar1 = new byte[16];
                byte[] arrChar2 = new byte[2];
                byte[] arrChar3 = new byte[2];
                byte[] arrChar4 = new byte[3];
                byte[] arrChar5 = new byte[3];

                for(int i = 0;i < 7;i++)// only zone 1 up to 7
                {
                    // Zone records are 36 bytes each from offset 0. The name is at +1, the type at
                    // +18, flags at +19, delays at +20 and +22, timers at +24 and +27, speech at
                    // +30 to +33, groups at +34 and the action at +35.
                    int addr = i*36;

                    Array.Copy(uchEditProgBuffer, addr+1 , arrChar1 ,0, 16);// name

                    int ui8PropertiesVal = uchEditProgBuffer[addr+18];


                    // Bit 0 of the flag byte is the 24-hour setting and bit 1 is abort alarm. The
                    // masked values are therefore 1 or 2 when set, which the checks further down
                    // compare against.
                    byte ui8Hour24Val = (byte)((uchEditProgBuffer[addr+19]) & 0x01);
                    byte ui8AbortAlarmVal = (byte)((uchEditProgBuffer[addr+19]) & 0x02);

                    Array.Copy(uchEditProgBuffer, addr + 20, arrChar2, 0, 2);

                    Array.Copy(uchEditProgBuffer, addr + 22, arrChar3, 0, 2);

                    Array.Copy(uchEditProgBuffer, addr + 24, arrChar4, 0, 3);

                    Array.Copy(uchEditProgBuffer, addr + 27, arrChar5, 0, 3);

                    byte ui8chGroupsVal = uchEditProgBuffer[addr+34];
                    byte ui8Acceptance = uchEditProgBuffer[addr+35];

                    // The values follow the grid's column order. Columns 3 and 6 (24 hour, abort)
                    // and 9 to 16 (groups A to H) start as false and are set from the stored bits
                    // after the row is added.
                    Object[] dataItem =
                        {
                        // zoneID
                        i+1,
                        // name zone
                        Module1.convertToString(arrChar1, 0, 16).Trim(),
                        // input type
                         this.dataGvInput_Type.Items[ui8PropertiesVal].ToString(), 
                        // 24 hour
                        false, 
                        // Entry Delay
                        Module1.convertToString(arrChar2, 0 , 2).Trim(),
                        // Entry timer
                        Module1.convertToString(arrChar4, 0 , 3).Trim(),
                        // Abort alarm
                        false,
                        // Exit Delay
                        Module1.convertToString(arrChar3, 0 , 2).Trim(),
                        // Exit timer
                        Module1.convertToString(arrChar5, 0 , 3).Trim(),
                        // Grp A-H
                        false, false, false, false, false, false, false, false,
                        // Actie
                        this.dataGvInput_Acceptance.Items[ui8Acceptance].ToString()
                    };

                    // The row index equals i because the grid was cleared above and one row is
                    // added per zone.
                    dataGridViewZones.Rows.Add(dataItem);

                    // 24 Hour
                    if(ui8Hour24Val == 1)
                        dataGridViewZones.Rows[i].Cells[3].Value = true;

                    // Inloop
                    if(ui8AbortAlarmVal == 2)
                        dataGridViewZones.Rows[i].Cells[6].Value = true;

                    // chambre groups
                    for(int j = 0;j < 8; j++)
                    {
                        // Bit j of the group byte maps to column j + 9. For example, 0x05 ticks
                        // groups A and C.
                        if((1<<j & ui8chGroupsVal) > 0)
                        dataGridViewZones.Rows[i].Cells[j+9].Value = true;
                        else
                            dataGridViewZones.Rows[i].Cells[j+9].Value = false;
                    }
                    // last 4 zones restricted.
                    if(i > 3)
                    {
                        // Zones 5 to 7 show no ID and cannot have their name or type edited; their
                        // other cells stay editable.
                        dataGridViewZones.Rows[i].Cells[0].Value = "";

                        dataGridViewZones.Rows[i].Cells[1].ReadOnly = true;
                        dataGridViewZones.Rows[i].Cells[2].ReadOnly = true;
                    }
                }

                dvgSpeech.Rows.Clear();

                char[] seperateron = {','};
                // The resource holds a comma-separated list whose last item is a base name for
                // numbered messages.
                lines = localRm.GetString("SpeechNames").Split(seperateron); 
                int speechCount = lines.Length;
                string strBaseName = lines[speechCount-1];
                // The array grows by 43, and the loop writes 44 names starting at the base name's
                // own slot. For example, "a,b,Msg" becomes a, b, "Msg 1" to "Msg 44", 46 items in
                // all.
                Array.Resize(ref lines, speechCount + 43);
                for(int i = 0; i < 44; i++ )
                {
                    lines[speechCount + i-1] = strBaseName + " " +  Convert.ToString(i + 1);
                }

                // voice text's
                dgv_speech_Text_Alarm.Items.Clear();
                dgv_speech_Text_Alarm.Items.AddRange(lines);

                // voice text for restore
                dgv_speech_Text_Restore.Items.Clear();
                dgv_speech_Text_Restore.Items.AddRange(lines);
                
                // Rows are built from the zone grid, so it must be filled first; the zone name in
                // each row is taken from that grid's column 1.
                for(int i = 0;i < 7;i++)// only zone 1 up to 7
                {
                    int addr = i*36;
                    byte ui8SpeechAlarmActiveVal = uchEditProgBuffer[addr+30];
                    int ui8AlarmSpeechMessageIceVal = uchEditProgBuffer[addr+31];
                    byte ui8SpeechRestoreActiveVal = uchEditProgBuffer[addr+32];
                    int ui8RestoreSpeechMessageIceVal = uchEditProgBuffer[addr+33];

                    // alarm speech member 2, ice =126 --> switch case statement would be difficult due to 8 bit.
                    if(ui8SpeechAlarmActiveVal == 1)
                    {
                        ui8AlarmSpeechMessageIceVal+=126;
                    }

                    // The restore message uses the same rule: an active byte of 1 adds 126 to its
                    // index.
                    if(ui8SpeechRestoreActiveVal == 1)
                    {
                        ui8RestoreSpeechMessageIceVal+=126;
                    }
                    
                    // zone Speech
                    Object[] dataItem =
                    {
                        // zoneID for speech
                        System.Convert.ToString(i+1),
                        // name zone
                        dataGridViewZones.Rows[i].Cells[1].Value,
                        // voice message alarm
                        dgv_speech_Text_Alarm.Items[ui8AlarmSpeechMessageIceVal],
                        // record
                        rm.GetString("record"),
                        // voice messag restore
                        dgv_speech_Text_Restore.Items[ui8RestoreSpeechMessageIceVal],
                        // record
                        rm.GetString("record"),
                     };

                    dvgSpeech.Rows.Add(dataItem);
                }

                // Any non-zero byte at 1287 means speech is installed.
                if(uchEditProgBuffer[1287] != 0)
                {
                    cbSpeechInstalled.Checked = true;
                }
                else
                {
                    cbSpeechInstalled.Checked = false;
                }

                //dailers
                byte[] textline = new byte[16];

                // Scratch buffers for a dialer record: the name is 16 bytes and the number field
                // is 6 bytes.
                byte[] arrtextline = new byte[6];//1300

                dataGridViewDailer.Rows.Clear();

                for (int i=0;i < 8; i++)
                {
                    // Dialer records are 26 bytes each from offset 686. The name is at +686, the
                    // number at +703, then the protocol, attempts and test bytes at +709 to +711.
                    int	addr = i * 26;
                    
                    Array.Copy(uchEditProgBuffer, addr + 686, textline, 0, 16);//1300
                    
                    Array.Copy(uchEditProgBuffer, addr + 703, arrtextline, 0, 6);//1300
                
                    // Each of these three bytes is an index into its combo's item list, in the
                    // same way as the zone type.
                    byte ui8DataViewProtocolVal = uchEditProgBuffer[addr+709];
                    byte ui8DataViewAttemptsVal = uchEditProgBuffer[addr+710];
                    byte ui8DataViewTestVal = uchEditProgBuffer[addr+711];

                    // The first column is the 1-based dialer position, because the stored record
                    // has no ID of its own.
                    Object[] dialerItem =
                    {
                        i+1,// dialer ID not part of the struct
                        Module1.convertToString(textline,0, 16).Trim(),
                        Module1.convertToString(arrtextline, 0 , 6).Trim(),
                        telDataView_Protocoll.Items[ui8DataViewProtocolVal].ToString(),
                        telDataView_Atempts.Items[ui8DataViewAttemptsVal].ToString(),
                        telDataView_Test.Items[ui8DataViewTestVal].ToString()
                    };

                    dataGridViewDailer.Rows.Add(dialerItem);


                }

                // The test interval is taken from a single byte. A value outside the control's
                // range throws and ends the fill.
                numTestInterval.Value = (uchEditProgBuffer[1250]);

                Array.Copy(uchEditProgBuffer, 1265, textline,0,16);
                tbDailerName.Text = Module1.convertToString(textline, 0, 16).Trim();

                // The answer settings for speech and data are single bytes used directly as combo
                // indexes.
                combAnswerSpeech.SelectedIndex = uchEditProgBuffer[1283];

                combAnswerData.SelectedIndex = uchEditProgBuffer[1284];
                
                // The prefix is only 3 bytes, reusing the 16-byte line buffer.
                Array.Copy(uchEditProgBuffer, 1363, textline,0,3);
                mtbPrefix1.Text = Module1.convertToString(textline,0,3).Trim();

                // u1out-1 type
                combUitgang1.SelectedIndex = uchEditProgBuffer[1104];
                // u1out-2 type 
                combUitgang2.SelectedIndex = uchEditProgBuffer[1108];
                // u1out-3 type 
                combUitgang3.SelectedIndex = uchEditProgBuffer[1112];
                // u1out-4 type 
                combUitgang4.SelectedIndex = uchEditProgBuffer[1116];
                
                // Outputs 1 to 4 use 4-byte blocks from 1104: type, open-collector type, then a
                // two-byte timer.
                combOutpTypeOC1.SelectedIndex = uchEditProgBuffer[1105];
                combOutpTypeOC2.SelectedIndex = uchEditProgBuffer[1109];
                combOutpTypeOC3.SelectedIndex = uchEditProgBuffer[1113];
                combOutpTypeOC4.SelectedIndex = uchEditProgBuffer[1117];

                combOutpTypeOC1.Enabled = true;
                combOutpTypeOC2.Enabled = true;
                combOutpTypeOC3.Enabled = true;
                combOutpTypeOC4.Enabled = true;

                // Output type index 2 forces the open-collector type to 2 and locks that combo.
                // The Enabled reset above undoes any lock left from an earlier load.
                if(combUitgang1.SelectedIndex == 2)
                {
                    combOutpTypeOC1.SelectedIndex = 2;
                    combOutpTypeOC1.Enabled = false;
                }
                if(combUitgang2.SelectedIndex == 2)
                {
                    combOutpTypeOC2.SelectedIndex = 2;
                    combOutpTypeOC2.Enabled = false;
                }
                if(combUitgang3.SelectedIndex == 2)
                {
                    combOutpTypeOC3.SelectedIndex = 2;
                    combOutpTypeOC3.Enabled = false;
                }
                if(combUitgang4.SelectedIndex == 2)
                {
                    combOutpTypeOC4.SelectedIndex = 2;
                    combOutpTypeOC4.Enabled = false;
                }

                // Two-byte values are stored high byte first. For example, bytes 0x01 and 0x2C
                // give 300.
                count = uchEditProgBuffer[1106];
                count = count << 8;
                count = count | uchEditProgBuffer[1107];
                numOC1Timer.Value = count;

                count = uchEditProgBuffer[1110];
                count = count << 8;
                count = count | uchEditProgBuffer[1111];
                numOC2Timer.Value = count;

                count = uchEditProgBuffer[1114];
                count = count << 8;
                count = count | uchEditProgBuffer[1115];
                numOC3Timer.Value = count;

                count = uchEditProgBuffer[1118];
                count = count << 8;
                count = count | uchEditProgBuffer[1119];
                numOC4Timer.Value = count;

                combAccu.SelectedIndex = uchEditProgBuffer[1249];

                Byte[] textline2 = new byte[32];
                Array.Copy(uchEditProgBuffer, 1251, textline2, 0, 4);
                // The installer and download codes are 4 bytes each and are not trimmed, so
                // padding characters are kept in the masked fields.
                mTBInstallerCode.Text = Module1.convertToString(textline2,0,4);

                Array.Copy(uchEditProgBuffer, 1258, textline2, 0, 4);
                mtbDownloadCode.Text = Module1.convertToString(textline2,0,4);

                numMainsFail.Value =uchEditProgBuffer[1285];

                // A value of 0xa1 at 1455 turns off mains monitoring and disables the timeout
                // control and its labels. Any other value turns it on.
                if(uchEditProgBuffer[1455] == 0xa1/* no monitor no fail*/)
                {
                    cbEnaMonPower.Checked = false;
                    numMainsFail.Enabled = false;
                    lbMainsFailTimeOut.Enabled = false;
                    lbUnitsMainsFail.Enabled = false;
                }
                else
                {
                    cbEnaMonPower.Checked = true;
                    numMainsFail.Enabled = true;
                    lbMainsFailTimeOut.Enabled = true;
                    lbUnitsMainsFail.Enabled = true;
                }

                comboBLanguage.SelectedIndex = uchEditProgBuffer[1286];

                combDailerMode.SelectedIndex = uchEditProgBuffer[1288];


                Array.Copy(uchEditProgBuffer, 1355, textline2, 0, 4);
                mtbSimPin.Text = Module1.convertToString(textline2,0,4).Trim();

                // The APN uses all 32 bytes of textline2, while the PIN, user name and password
                // fields use only the front part of it.
                Array.Copy(uchEditProgBuffer, 1289, textline2, 0, 32);
                tbAPN.Text = Module1.convertToString(textline2,0,32).Trim();

                Array.Copy(uchEditProgBuffer, 1321, textline2, 0, 16);
                tbGPRSUserName.Text = Module1.convertToString(textline2,0,16).Trim();

                Array.Copy(uchEditProgBuffer, 1338, textline2, 0, 16);
                tbGPRSPassWord.Text = Module1.convertToString(textline2,0,16).Trim();

                combRoming.SelectedIndex = uchEditProgBuffer[1361];

                combRS485Bus.SelectedIndex = uchEditProgBuffer[1453];

                combRS485Acceptance.SelectedIndex = uchEditProgBuffer[1454];

                Byte[] textlineIP = new byte[32];
                // The two low bits of 1400 give the dialer 1 mode: 0 means not active, and any
                // other value means active.
                UInt32 ui32TempVal = uchEditProgBuffer[1400];

                if((ui32TempVal & 0x03) == 0) { rbDailer1Notactive.Checked = true; }
                else rbDailer1Active.Checked = true; 

                string strTempPart1 = string.Format("{00:d3}", uchEditProgBuffer[1380]);
                strTempPart1 = strTempPart1 + string.Format("{00:d3}", uchEditProgBuffer[1381]);
                strTempPart1 = strTempPart1 + string.Format("{00:d3}", uchEditProgBuffer[1382]);
                strTempPart1 = strTempPart1 + string.Format("{00:d3}", uchEditProgBuffer[1383]);
                mtbDailer1IP.Text = strTempPart1;

                count = uchEditProgBuffer[1384];
                count = count << 8;
                count = count | uchEditProgBuffer[1385];
                numRemPortDailer1.Value = count;// higher byte first

                count = uchEditProgBuffer[1388];	// Poort														
                count = count << 8;
                count = count | uchEditProgBuffer[1389];
                numLocalPortDailer1.Value = count;// higher byte first

                Array.Copy(uchEditProgBuffer, 1390, textlineIP, 0, 6);
                // The account number is decoded as raw ASCII and not trimmed, unlike most text
                // fields here.
                mtbAccountNbrDailer1.Text = Encoding.ASCII.GetString(textlineIP, 0, 6);

                count = uchEditProgBuffer[1396];
                count = count << 8;
                count = count | uchEditProgBuffer[1397];
                // The polling value is clamped to the control's limits, because setting Value
                // outside Minimum and Maximum throws. The other two-byte values here are not
                // clamped.
                if(count < numPollingDailer1.Minimum)
                    count = (int)numPollingDailer1.Minimum;
                if(count > numPollingDailer1.Maximum)
                    count = (int)numPollingDailer1.Maximum;
                numPollingDailer1.Value = count;

                count = uchEditProgBuffer[1402];
                count = count << 8;
                count = count | uchEditProgBuffer[1403];
                numDailer1TestReport.Value = count;
                
                // Clearing leaves zeros beyond the copied bytes. Only the first two bytes are read
                // for each SIA code.
                Array.Clear(textlineIP, 0, textlineIP.Length);
                Array.Copy(uchEditProgBuffer, 1404, textlineIP, 0, 2);
                tbDailer1_SiaTestRep.Text = Module1.convertToString(textlineIP,0,2).Trim();
                
                Array.Copy(uchEditProgBuffer, 1406, textlineIP, 0, 2);
                tbDailer1SiaDailerRest.Text = Module1.convertToString(textlineIP,0,2).Trim();
                
                count = uchEditProgBuffer[1408];
                count = count << 8;
                count = count | uchEditProgBuffer[1409];
                numDailer1FailDelay.Value = count;
                
                Array.Copy(uchEditProgBuffer, 1410, textlineIP, 0, 2);
                tbDailer1SiaDailerFail.Text = Module1.convertToString(textlineIP,0,2).Trim();

                // For dialer 2, the two low bits give 1 for active and 3 for double. Both 0 and 2
                // show as not active.
                ui32TempVal = uchEditProgBuffer[1436];
                ui32TempVal  = ui32TempVal & 0x03;
                if(ui32TempVal == 1) { rbDailer2Active.Checked = true; }
                else if(ui32TempVal == 3) { rbDailer2Dubbel.Checked = true; }
                else rbDailer2Notactive.Checked = true; 

                strTempPart1 = string.Format("{00:d3}", uchEditProgBuffer[1416]);
                strTempPart1 = strTempPart1 + string.Format("{00:d3}", uchEditProgBuffer[1417]);
                strTempPart1 = strTempPart1 + string.Format("{00:d3}", uchEditProgBuffer[1418]);
                strTempPart1 = strTempPart1 + string.Format("{00:d3}", uchEditProgBuffer[1419]);
                mtbDailer2IP.Text = strTempPart1;

                count = uchEditProgBuffer[1420];
                count = count << 8;
                count = count | uchEditProgBuffer[1421];
                numRemPortDailer2.Value = count;

                count = uchEditProgBuffer[1424];	// Poort														
                count = count << 8;
                count = count | uchEditProgBuffer[1425];
                numLocalPortDailer2.Value = count;// higher byte first

                Array.Copy(uchEditProgBuffer, 1426, textlineIP, 0, 6);
                mtbAccountNbrDailer2.Text = Encoding.ASCII.GetString(textlineIP, 0, 6);

                count = uchEditProgBuffer[1432];
                count = count << 8;
                count = count | uchEditProgBuffer[1433];
                if(count < numPollingDailer2.Minimum)
                    count = (int)numPollingDailer2.Minimum;
                if(count > numPollingDailer2.Maximum)
                    count = (int)numPollingDailer2.Maximum;
                numPollingDailer2.Value = count;

                count = uchEditProgBuffer[1438];
                count = count << 8;
                count = count | uchEditProgBuffer[1439];
                numDailer2TestReport.Value = count;

                Array.Clear(textlineIP, 0, textlineIP.Length);
                Array.Copy(uchEditProgBuffer, 1440, textlineIP, 0, 2);
                // The dialer 2 SIA codes are shown untrimmed, unlike dialer 1's.
                tbDailer2_SiaTestRep.Text = Module1.convertToString(textlineIP,0,2);
                
                Array.Copy(uchEditProgBuffer, 1442, textlineIP, 0, 2);
                tbDailer2SiaDailerRest.Text = Module1.convertToString(textlineIP,0,2);
                
                count = uchEditProgBuffer[1444];
                count = count << 8;
                count = count | uchEditProgBuffer[1445];
                numDailer2FailDelay.Value = count;
                
                Array.Copy(uchEditProgBuffer, 1446, textlineIP, 0, 2);
                tbDailer2SiaDailerFail.Text = Module1.convertToString(textlineIP,0,2);
                
                //Log
                dgvLog.Rows.Clear();

                char[] seperators = {','};
                // The three event name lists come from comma-separated resources and are indexed
                // by event code minus the first code of each group.
                strArrSysEvents = localRm.GetString("strArrSysEvents").Split(seperators); 

                strArrLocalInpEvents = localRm.GetString("strArrLocalInpEvents").Split(seperators); 

                strArrDailerEvents = localRm.GetString("strArrDailerEvents").Split(seperators); 

                string	strTempText;
                int		logItemNbrForDisp = 250;
                UInt16 ui8EventBufferVal;
                int logAddr;
                // Byte 3170 points at the log slot the walk begins from, 250 being slot 0 again.
                // Entries are 10 bytes from 3176 with the event code high byte first at +6 and +7
                // and the cause at +8.
                byte logIndex = (byte)(uchEditProgBuffer[3170] % 250);

                for(int i = 0; i < 250; i++)
                {
                    logAddr = 3176 + (logIndex * 10);

                    // The code is built high byte first. The high byte picks the group: 0x100 for
                    // system, 0x200 for dialer, 0x300 for input.
                    ui8EventBufferVal = uchEditProgBuffer[(logAddr + 6)];
                    ui8EventBufferVal = (UInt16)(ui8EventBufferVal << 8);
                    ui8EventBufferVal = (UInt16)(uchEditProgBuffer[(logAddr + 6) + 1] | ui8EventBufferVal);
                    byte causeNbr = uchEditProgBuffer[(logAddr + 8)]; // for outputs, 0 , for inputs gives zone number

                    // A code of 0 marks an empty slot, which is shown with the unused text.
                    if(ui8EventBufferVal == 0)
                    {
                        strTempText = rm.GetString("txtLog1");// unused
                    }
                    else
                    {
                        UInt16 type;
                        type = (UInt16)(0xff00 & ui8EventBufferVal);

                        if(type == 0x100)// events about app
                        {
                            try
                            {
                                // Code 0x101, which is 257, maps to item 0. A code past the end of
                                // the list throws and is shown as unknown.
                                strTempText = strArrSysEvents[ui8EventBufferVal-257];
                            }
                            catch (Exception)
                            {
                                strTempText = "Unknown event: " +  Convert.ToString(ui8EventBufferVal);
                            }
                        }
                        else if(type == 0x200)
                        {
                            try
                            {
                                // Dialer events append the cause byte plus 1 as the dialer number.
                                strTempText = strArrDailerEvents[ui8EventBufferVal-513] + " " + Convert.ToString(causeNbr+1);
                            }
                            catch (Exception)
                            {
                                strTempText = "Unknown event: " +  Convert.ToString(ui8EventBufferVal);
                            }
                        }
                        else if(type == 0x300)
                        {
                            try
                            {
                                strTempText = strArrLocalInpEvents[ui8EventBufferVal - 769];

                                // Input events add the zone number and name. A cause byte of 7 or
                                // more has no zone row, so it throws and the event is shown as
                                // unknown.
                                strTempText = rm.GetString("txtLog3") + " " + System.Convert.ToString(causeNbr+1) + " " + strTempText + " " + dataGridViewZones.Rows[causeNbr].Cells[1].Value.ToString().Trim();
                            }
                            catch (Exception)
                            {
                                strTempText = "Unknown event: " +  Convert.ToString(ui8EventBufferVal);
                            }
                        }
                        else
                        {
                            try
                            {														
                                // Codes outside the three known groups are shown as generic text
                                // followed by the code in decimal.
                                strTempText = rm.GetString("txtLog2") + Convert.ToString(ui8EventBufferVal);
                            }
                            catch (Exception)
                            {
                                strTempText = "Unknown event: " +  Convert.ToString(ui8EventBufferVal);
                            }
                        }
                    }
                
                    textLine = new string[]
                                         {
                                            System.Convert.ToString(logItemNbrForDisp),
                                             strTempText,                                        
                                         };

                    dgvLog.Rows.Add(textLine);

                    // The displayed numbers count down from 250 to 1 as the walk moves backwards
                    // through the slots.
                    logItemNbrForDisp--;

                    // the log is running backwards, wrap around at the start.
                    if(logIndex == 0)
                        logIndex = 250;

                    logIndex = (byte)(logIndex - 1);
                }													

                // Only a fill that completes clears the unsaved-changes flag. After an exception,
                // the flag keeps its previous value.
                bProgChanged = false;
		    }
            catch(Exception exept)
            {
                MessageBox.Show(rm.GetString("warning70") + "\n\r" + exept.ToString(),"AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
