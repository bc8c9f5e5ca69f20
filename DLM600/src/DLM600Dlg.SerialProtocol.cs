/*
 * Validates the dialer grid's phone and receiver cells, opens help pages, sets the language of the
 * fixed zone labels, and starts the external speech recorder. Most of the file is
 * handleSerialComm, a state machine that runs the serial link to the panel. It is called both for
 * timer ticks and for received frames, and it keeps its progress in uchSerialCommState, retry and
 * timer counters and the shared uchRawProgBuffer. States 10–12 log in and poll the panel, 19–31
 * read the setup packet by packet, 40–45 write it back, and 60–64 dial a modem before handing over
 * to the login at state 11.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Resources;
using System.Diagnostics;

using Misc;
using Clients;

namespace DLM600
{
  //===================================================================================================
  /// <summary>The main dialog</summary>
  //===================================================================================================
  public partial class DLM600Dlg : System.Windows.Forms.Form
  {
    //===================================================================================================
    private void dataGridViewDailer_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      // If the cell's Value is null, ToString throws, the catch returns, and the edit is accepted
      // without any check.
      string phone = "";
      string strRcvr;

      // Column 1 holds the phone number and column 2 the receiver code; other columns are not
      // validated.
      if (e.ColumnIndex == 1)
      {
        dataGridViewDailer.EndEdit();

        try
        {
          phone = dataGridViewDailer.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
        }
        catch (Exception)
        {
          /* nothing to do */
          return;
        }

        if(phone.Length > 0)
        {
          // A return value of 1 from check_phoneNbr_valid rejects the number and any other value
          // accepts it; setting e.Cancel keeps the user in the cell.
          if(check_phoneNbr_valid(phone)== 1) 
          {
            MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = true;
          }
        }
      }
      else if (e.ColumnIndex == 2)
      {
        dataGridViewDailer.EndEdit();

        try
        {
          strRcvr = dataGridViewDailer.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
        }
        catch (Exception)
        {
          /* nothing to do */
          return;
        }

        // The receiver code must be empty or exactly four characters; an empty code is accepted
        // without further checks.
        if (strRcvr.Length != 4 && strRcvr.Length != 0)
        {
          MessageBox.Show(this, rm.GetString("warning51"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
          e.Cancel = true;
        }
        else if (strRcvr.Length != 0)
        {
          char char1, char0;
          char[] charRxcv;

          charRxcv = strRcvr.ToCharArray();
          char0 = charRxcv[0];

          // A character from '0' up to, but not including, ':' is an ASCII digit, since ':'
          // follows '9'. Only the first two characters are tested, so "12AB" passes while "A123"
          // and "1X23" get warning51.
          if (char0 >= '0' && char0 < ':')
          {
            char1 = charRxcv[1];

            if(char1 >= '0' && char1 < ':')
            {
              return; // OK
            }
          }
          MessageBox.Show(this, rm.GetString("warning51"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
          e.Cancel = true;
        }
      }
    }

    private void sIACIDCodesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      HelpDlg h = new HelpDlg("file:" + Application.StartupPath + @"\Help\SIA_Codes.htm");
      h.Show();
    }

    private void toolStripMenuItem5_Click(object sender, EventArgs e)
    {
      HelpDlg h = new HelpDlg("file:" + Application.StartupPath + @"\Help\CID_Codes.htm");
      h.Show();
    }

    /// <summary>
    /// Rewrites the labels of zone rows 4 to 6 for language indexes 0, 1 and 2; any other index
    /// leaves the current labels as they are.
    /// </summary>
    private void comboBLanguage_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (comboBLanguage.SelectedIndex == 0) //English
      {
        dataGridViewZones.Rows[4].Cells[1].Value = "MAINS";
        dataGridViewZones.Rows[5].Cells[1].Value = "BATTERY";
        dataGridViewZones.Rows[6].Cells[1].Value = "TAMPER";
      }
      else if (comboBLanguage.SelectedIndex == 1) // Dutch
      {
        dataGridViewZones.Rows[4].Cells[1].Value = "VOEDINGSSPANNING";
        dataGridViewZones.Rows[5].Cells[1].Value = "ACCU";
        dataGridViewZones.Rows[6].Cells[1].Value = "SABOTAGE";
      }
      else if (comboBLanguage.SelectedIndex == 2) // Swedish
      {
        dataGridViewZones.Rows[4].Cells[1].Value = "VAC";
        dataGridViewZones.Rows[5].Cells[1].Value = "BATTERI";
        dataGridViewZones.Rows[6].Cells[1].Value = "SABOTAGE";
      }
    }
   
    /// <summary>
    /// Copies the names in rows 0 to 6 of the zone grid into column 1 of the speech grid, so both
    /// grids must have at least seven rows.
    /// </summary>
    private void loadSpeechTab()
    {
      for (int cnt = 0; cnt < 7; cnt++)
      {
        dvgSpeech.Rows[cnt].Cells[1].Value = dataGridViewZones.Rows[cnt].Cells[1].Value;
      }
    }

    
    /// <summary>
    /// Column 3 records the alarm message of a row and column 5 its restore message. The message is
    /// looked up by its text among the dgv_speech_Text_Alarm items. Only positions 127 and up start
    /// the recorder, which gets the position minus 126 and the language number: position 127
    /// becomes 1 and 130 becomes 4. IndexOf returns -1 for text it doesn't find, so nothing starts.
    /// </summary>
    private void dvgSpeech_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      int iRestoreMsg;
      int iAlarmMsg;

      if (e.ColumnIndex == 3)
      { 
        if (e.RowIndex >= 0 && e.RowIndex <= 7)
        {
          string strRecorder = Application.StartupPath + @"\DSP_REC\AlphaDSPSpeech.exe";
          iAlarmMsg = dgv_speech_Text_Alarm.Items.IndexOf(dvgSpeech.Rows[e.RowIndex].Cells[2].Value);
          if (iAlarmMsg >= 127)
            Process.Start(strRecorder, Convert.ToString(iAlarmMsg - 126) + @" " + Convert.ToString(cfg.iLanguange));
        }
      }
      else if (e.ColumnIndex == 5)
      {
        if (e.RowIndex >= 0 && e.RowIndex <= 7)
        {
          string strRecorder = Application.StartupPath + @"\DSP_REC\AlphaDSPSpeech.exe";
          iRestoreMsg = dgv_speech_Text_Alarm.Items.IndexOf(dvgSpeech.Rows[e.RowIndex].Cells[4].Value);
          if (iRestoreMsg >= 127)
            Process.Start(strRecorder, Convert.ToString(iRestoreMsg - 126) + @" " + Convert.ToString(cfg.iLanguange));
        }
      }
    }

    /// <summary>
    /// Starts the recorder for message number 0 with the current language number.
    /// </summary>
    private void btnRecDailerID_Click(object sender, EventArgs e)
    {
      string strRecorder = Application.StartupPath + @"\DSP_REC\AlphaDSPSpeech.exe";
      Process.Start(strRecorder, Convert.ToString(0) + @" " + Convert.ToString(cfg.iLanguange));
    }
   
    //===================================================================================================
    private void handleSerialComm(SERIALPROTSRC iSource, byte[] uchBuffer, int iLen)
    //===================================================================================================
    {
      // A fresh zeroed scratch buffer is made on each call to build outgoing payloads, so any byte
      // not written below goes out as zero.
      byte[] uchStrBuffer = new byte[1500];
      int Temp;
      int num;
      string strModemCmd;

      // Calls from a thread other than the UI thread are queued on the UI thread with BeginInvoke
      // and return at once. The same array reference is passed on, so its contents are read later,
      // when the queued call runs.
      if (this.InvokeRequired)
      {
        // It's on a different thread, so use Invoke.
        setRcvSerDataDelegate SetItDelegate = new setRcvSerDataDelegate(handleSerialComm);
        this.BeginInvoke(SetItDelegate, new object[] { iSource, uchBuffer, iLen});
      }
      else
      {
        // It's on the same thread, no need for Invoke
        if(iSource == SERIALPROTSRC.OVERIDESTATE)
        {
          // For OVERIDESTATE, iLen is not a length but the new state number. For example, 19
          // starts a setup read on the next call, 40 a write and 60 a modem dial.
          uchSerialCommState = (byte)iLen;
          return;
        }
        
        if(iSource == SERIALPROTSRC.TIMER)
        {
          // Timer calls discard any buffer, so in every state a null buffer means a tick. Most
          // timeouts count down only on these calls.
          uchBuffer = null;
        }

        // Frames are read with the command letter at byte 1, a sub-code at byte 3 and data from
        // byte 4. A state with no case here, such as 0 after a failure, ignores every call.
        switch (uchSerialCommState)
        {
          //------------------------------ 10 WAIT ASC------------------------------------------
          case (10):
          {
            // Only a frame with 'I' at byte 1 and 'S' at byte 3 gets an answer. The answer is an
            // 'I' command with a 5-byte payload: 'R' followed by the four installer-code
            // characters. If the code is not exactly four characters long, the loop copies nothing
            // and bytes 1 to 4 stay zero.
            if(uchBuffer != null)
            {
              if(uchBuffer[1] != 'I' || uchBuffer[3] != 'S')
              {
                break;
              }

              uchStrBuffer[0] = (byte)'R';

              for(num = 0; num < 4; num++)
              {
                if(connectCfg.strInstallerCode.Length == 4)
                {
                  uchStrBuffer[num + 1] = (byte) Convert.ToChar(connectCfg.strInstallerCode.Substring(num,1));
                }
              }
              Module1.SendCommand((byte)'I', 5, uchStrBuffer, serialPort);
              uchSerialCommState = 11;
            }
          }
          break;
           
          //------------------------------ 11 WAIT OK ------------------------------------------
          case (11):
          {
            if (uchBuffer != null)
            {
              if (uchBuffer[1] != 'I')
              { 
                break;
              }

              // An 'O' with 'G' at byte 4 completes the login. The link moves to the ready state
              // with a 50-tick poll timer and enables the transfer controls. It shows the version
              // text, taken from the frame by convertToString starting at byte 5. An 'O' with
              // anything else gives warning80, and an 'N' gives warning26. Other sub-codes are
              // ignored, and this state has no timeout.
              if (uchBuffer[3] == 'O')
              {
                if (uchBuffer[4] == 'G')
                {
                  uchSerialCommState = 12;
                  usSerCommTmr = 50;
                  uchSerRetryCntr = 0;
                  bConnected = true;
                  toolStripBtnDownl.Enabled = true;
                  toolStripBtnUpload.Enabled = true;
                  ophalenToolStripMenuItem.Enabled = true;
                  verzendenToolStripMenuItem.Enabled = true;
                  verbindenToolStripMenuItem.Enabled = false;
                  verbrekenToolStripMenuItem.Enabled = true;
                  statusBarL1.Text = rm.GetString("info3");
                  toolStripLbVersion.Text = Module1.convertToString(uchBuffer, 5, 17);
                  dlgConnecting.Close();
                  break;
                }
                else
                {
                  uchSerialCommState = 0;
                  MessageBox.Show(rm.GetString("warning80"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  closeConnection();
                  break;
                }
              }

              if (uchBuffer[3] == 'N')
              {
                uchSerialCommState = 0;
                closeConnection();
                MessageBox.Show(rm.GetString("warning26"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                break;
              }
            }
          }
          break;
                    
          //------------------------------ 12 READY ------------------------------------------
          case (12):
          {
            // The poll timer counts down on every call, frames included. At zero it sends a 'G'
            // poll and reloads 50. Each 'g' reply resets the retry count. After three polls in a
            // row go unanswered, the next expiry closes the link and shows warning5.
            if (usSerCommTmr != 0)
            {
                usSerCommTmr--;
            }
            else
            {
              if (uchSerRetryCntr < 3)
              {
                Module1.SendCommand((byte) 'G', 0, null, serialPort);  
                usSerCommTmr = 50;
                uchSerRetryCntr++;
              }
              else
              {
                closeConnection();
                uchSerialCommState = 0;
                MessageBox.Show(this, rm.GetString("warning5"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
            }

            if (uchBuffer != null)
            {
              if (uchBuffer[1] == 'g')
              {
                uchSerRetryCntr = 0;
                ProcessStatusUpdate(uchBuffer);
              }
            }

            // For connection types 1 and 2, iAlliveCnt counts calls made while ready, and the link
            // closes with warning107 when the count reaches 3000. The count is reset to 0 when a
            // read or a write finishes, in states 23 and 45.
            switch (connectCfg.iConnectionType)
            {
              case (1):
              case (2):
                if(iAlliveCnt < 3000)
                {
                  iAlliveCnt++;
                }
                else
                {
                  closeConnection();
                  MessageBox.Show(this, rm.GetString("warning107"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                break;
            }
          }
          break;
          
          //------------------------------ 19 READ SETUP BEGIN ------------------------------------------
          case (19):
          {
            // Sends the read request, a 1-byte 'R' payload, and points uchDataPntr at
            // uchRawProgBuffer. Both now refer to the same array, so the packets stored below fill
            // uchRawProgBuffer itself.
            uchSerialCommState = 21;
            uchStrBuffer[0] = (byte) 'R';
            Module1.SendCommand((byte)'R', 1, uchStrBuffer, serialPort);
            uchDataPntr = uchRawProgBuffer;
          }
          break;
          //------------------------------ 21 READ SETUP ACK ------------------------------------------
          case (21):
          {
            if(uchBuffer != null)
            {
              if(uchBuffer[1] != 'R')
              {
                break;
              }
              // The ack carries the packet total at byte 4 and a value at byte 5, which goes to
              // buffer byte 0; buffer byte 1 is set to 71. The progress dialog is sized to the
              // total before packet 1 is requested in state 30.
              if(uchBuffer[3] == 'A')
              {
                uchTotalPacketCntr = uchBuffer[4];
                uchPacketCntr = 1;
                uchDataPntr[0] = uchBuffer[5];
                uchDataPntr[1] = 71;
                progressDlg = new ProgressDlg(rm);
                progressDlg.initProgress(uchTotalPacketCntr, 0, 1);
                progressDlg.Show();
                uchSerialCommState = 30;
                break;
              }
              if(uchBuffer[3] == 'N')
              {
                MessageBox.Show(rm.GetString("warning72"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                uchSerialCommState = 12;
                break;
              }
            }
            else
            {
              // With no reply, the request is sent again every 50 ticks, up to three times. After
              // that the link returns to the ready state with warning34.
              if(usSerCommTmr != 0x0)
              {
                usSerCommTmr--;
              }
              else
              {
                if(uchSerRetryCntr < 3)
                {
                  uchSerRetryCntr++;
                  usSerCommTmr = 50;
                  uchStrBuffer[0] = (byte) 'R';
                  Module1.SendCommand((byte)'R', 1, uchStrBuffer, serialPort);
                  uchSerialCommState = 21;
                }
                else
                {
                  uchSerialCommState = 12;
                  MessageBox.Show(rm.GetString("warning34"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              }
            }
          }
          break;
          //------------------------------ 23 READ SETUP END ------------------------------------------
          case (23):
          {
            // Finishes a read: it closes and disposes of the progress dialog, clears
            // bUpDownloading, shows the loaded setup through display_programming and resets the
            // keep-alive count.
            uchSerialCommState = 12;
            progressDlg.Hide();
            progressDlg.Close();
            progressDlg.Dispose();
            bUpDownloading = false;
            display_programming();
            iAlliveCnt = 0;
          }
          break;
          //------------------------------ 30 READ SETUP REQUEST PACKET ---------------------------------------
          case (30):
          {
            // Requests packet uchPacketCntr with a 2-byte payload, 'P' and the number, and arms a
            // 50-tick timeout for state 31.
            uchSerialCommState = 31;
            uchStrBuffer[0] = (byte)'P';
            uchStrBuffer[1] = uchPacketCntr;
            Module1.SendCommand((byte)'R', 2, uchStrBuffer, serialPort);
            usSerCommTmr = 50;
          }
          break;
          //------------------------------ 31 READ SETUP PACKET ---------------------------------------
          case (31):
          {
            if(uchBuffer != null)
            {
              if(iSource == SERIALPROTSRC.TIMER)
              {
                break;
              }
              if(uchBuffer[1] != 'R')
              {
                break;
              }
              if(uchBuffer[3] != 'S')
              {
                break;
              }
              // A reply whose packet number at byte 4 differs from the one requested is ignored,
              // and the timeout keeps running.
              if (uchPacketCntr != uchBuffer[4])
              {
                break;
              }

              // Packet n is stored at offset n*128-120, which leaves bytes 0 to 7 for the header.
              // Packet 1 fills bytes 8 to 135 and packet 2 fills bytes 136 to 263. With 64 packets
              // the data ends at byte 8199, so the buffer needs at least 8200 bytes.
              for(num = 0; num < 128; num++)
              {
                uchDataPntr[num + (uchPacketCntr * 128)-120] = uchBuffer[num+5];
              }

              // After the last packet, the buffer is saved to the selected client's current file
              // and the next call runs the read end in state 23.
              if (uchTotalPacketCntr == uchPacketCntr)
              {
                Module1.saveProgramming(uchDataPntr, selectedClient.strCurrentFileName, rm);
                uchSerialCommState = 23;
                usSerCommTmr = 10;
                toolStripBtnDownl.Enabled = true;
                toolStripBtnUpload.Enabled = true;
                ophalenToolStripMenuItem.Enabled = true;
                verzendenToolStripMenuItem.Enabled = true;
                break;
              }
              else
              {
                // When more packets remain, the next one is requested at once from this reply, the
                // retry count is reset and the progress bar advances.
                uchPacketCntr++;
                uchSerRetryCntr = 0;
                
                uchStrBuffer[0] = (byte)'P';
                uchStrBuffer[1] = uchPacketCntr;

                Module1.SendCommand((byte)'R', 2, uchStrBuffer, serialPort);
                usSerCommTmr = 50;
                progressDlg.stepProgress();
                break;
              }
            }
            else
            {
              // On timeout the link goes back to state 30, which asks for the same packet again.
              // After three retries it returns to the ready state with warning34.
              if(usSerCommTmr != 0x0)
              {
                usSerCommTmr--;
              }
              else
              {
                if(uchSerRetryCntr < 3)
                {
                  uchSerRetryCntr++;
                  uchSerialCommState = 30;
                }
                else
                {
                  uchSerialCommState = 12;
                  MessageBox.Show(rm.GetString("warning34"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              }
            }
          }
          break;
          //------------------------------ 40 WRITE BEGIN ------------------------------------------
          case (40):
          {
            // Starts a write of a fixed 64 packets. The 3-byte payload holds 'R', the count 64 and
            // byte 0 of the raw buffer. The write sends 64 × 128 bytes, taken from offsets 8 to
            // 8199 with the same layout as the read.
            uchSerialCommState = 41;
            uchStrBuffer[0] = (byte) 'R';

            uchTotalPacketCntr = 64;
            uchStrBuffer[1] = 64;
            uchStrBuffer[2] = uchRawProgBuffer[0x0];
            Module1.SendCommand((byte)'W', 3, uchStrBuffer, serialPort);
            uchDataPntr = uchRawProgBuffer;
            uchPacketCntr = 1;
          }
          break;
          //------------------------------ 41 WRITE ACK ------------------------------------------
          case (41):
          {
            if(uchBuffer != null)
            {
              if(uchBuffer[1] != 'W')
              {
                break;
              }
              // The ack 'A' opens the progress dialog and moves to sending packets. 'N' ends with
              // warning33. A timeout sends the write request again through state 40, up to three
              // times.
              if(uchBuffer[3] == 'A')
              {
                progressDlg = new ProgressDlg(rm);
                progressDlg.initProgress(uchTotalPacketCntr, 0, 0);
                progressDlg.Show();
                uchSerialCommState = 43;
                break;
              }
              if(uchBuffer[3] == 'N')
              {
                MessageBox.Show(rm.GetString("warning33"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                uchSerialCommState = 12;
                break;
              }
            }
            else
            {
              if(usSerCommTmr != 0x0)
              {
                usSerCommTmr--;
              }
              else
              {
                if(uchSerRetryCntr < 3)
                {
                  uchSerRetryCntr++;
                  uchSerialCommState = 40;
                }
                else
                {
                  uchSerialCommState = 12;
                  MessageBox.Show(rm.GetString("warning33"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              }
            }
          }
          break;

          //------------------------------ 43 WRITE PACKET ------------------------------------------
          case (43):
          {
            
            // Sends one packet as a 130-byte payload: 'S', the packet number, and 128 data bytes
            // taken from the offset used by the read.
            uchSerialCommState = 44;
            usSerCommTmr = 50;
            uchStrBuffer[0] = (byte)'S';
            uchStrBuffer[1] = uchPacketCntr;
            for(Temp = 0; Temp < 128; Temp++)
            {
                uchStrBuffer[Temp + 2] = uchDataPntr[Temp + (uchPacketCntr*128)-120];
            }

            Module1.SendCommand((byte)'W', 130, uchStrBuffer, serialPort);
          }
          break;

          //------------------------------ 44 WRITE PACKET ACK ------------------------------------------
          case (44):
          {
            if(uchBuffer != null)
            {
              if(iSource == SERIALPROTSRC.TIMER)
              {
                break;
              }
              if(uchBuffer[1] != 'W')
              {
                break;
              }
              // An 'O' ack ends the write after the last packet. Otherwise the next packet number
              // is the one echoed at byte 4 plus one, so an ack for 5 sends packet 6.
              if(uchBuffer[3] == 'O')
              {
                if(uchPacketCntr == uchTotalPacketCntr)
                {
                  uchSerialCommState = 45;
                  break;
                }
                else
                {
                  uchPacketCntr = (byte) (uchBuffer[4]+ 1);
                  uchSerRetryCntr = 0;
                  uchSerialCommState = 43;
                  progressDlg.stepProgress();
                  break;
                }
              }
              else
              {
                // Any reply sub-code other than 'O' counts as a failure and sends the same packet
                // again, up to three times, before giving up with warning33.
                if(uchSerRetryCntr < 3)
                {
                  uchSerRetryCntr++;
                  uchSerialCommState = 43;
                }
                else
                {
                  uchSerialCommState = 12;
                  MessageBox.Show(rm.GetString("warning33"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              }
            }
            else
            {
              if(usSerCommTmr != 0x0)
              {
                usSerCommTmr--;
              }
              else
              {
                if(uchSerRetryCntr < 3)
                {
                  uchSerRetryCntr++;
                  uchSerialCommState = 43;
                }
                else
                {
                  uchSerialCommState = 12;
                  MessageBox.Show(rm.GetString("warning33"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              }
            }
          }
          break;

          //------------------------------ 45 WRITE END ------------------------------------------
          case (45):
          {
            // Finishes a write: it closes the progress dialog, clears bUpDownloading, enables the
            // transfer controls again and resets the keep-alive count.
            uchSerialCommState = 12;
            progressDlg.Hide();
            progressDlg.Close();
            progressDlg.Dispose();
            bUpDownloading = false;
            toolStripBtnUpload.Enabled = true;
            toolStripBtnDownl.Enabled = true;
            verzendenToolStripMenuItem.Enabled = true;
            ophalenToolStripMenuItem.Enabled = true;
            iAlliveCnt = 0;
          }
          break;
        
          //-------------------------- 60 MODEM SEQ START
          case (60):
          {
            // Sends the configured modem init string with a carriage return, then waits two ticks
            // before dialing.
            strModemCmd = cfg.strModemInit + "\r";
            Module1.serialSend(strModemCmd, serialPort);
            uchSerialCommState = 61;
            usSerCommTmr = 2;
          }
          break;
                   
          //-------------------------- 61 MODEM DIAL
          case (61):
          {
            if (usSerCommTmr != 0)
            {
              usSerCommTmr--;  
            }
            else
            {
              // Dials with ATDT and the configured phone number, then allows 600 ticks for the
              // connection in state 62.
              strModemCmd = "ATDT"+connectCfg.strPhoneNbr+"\r";
              Module1.serialSend(strModemCmd, serialPort);
              uchSerialCommState = 62;
              usSerCommTmr = 600;
            }
          }
          break;

          //-------------------------- 62 MODEM WAIT FOR CONNECT
          case (62):
          {
            if(uchBuffer != null)
            {
              // In this state, byte 0 of the buffer is read as a result code and not as a framed
              // reply. Code 1 or code 5 (after answering with ATA) goes on to the identification
              // in state 63. Codes 2 to 4 close the link with their own warning. Any other code
              // shows warning27 and keeps waiting.
              switch(uchBuffer[0])
              {
                case(1):
                  uchSerRetryCntr = 0;
                  uchSerialCommState = 63;
                break;

                case(2):
                  closeConnection();
                  MessageBox.Show(this, rm.GetString("warning5"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                break;

                case(3):
                  closeConnection();
                  MessageBox.Show(this, rm.GetString("warning4"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                break;
                case(4):
                  closeConnection();
                  MessageBox.Show(this, rm.GetString("warning106"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                break;
                case(5):
                  MessageBox.Show("MDM Ring");
                  Module1.serialSend("ATA\r", serialPort);
                  uchSerRetryCntr = 0;
                  uchSerialCommState = 63;
                  break;
                default:
                  MessageBox.Show(this, rm.GetString("warning27"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                break;
              }
            }

            // The connect timer counts down on every call. When it runs out, the state goes to 0,
            // the link closes and warning35 is shown.
            if (usSerCommTmr != 0x0)
            {
              usSerCommTmr--;
            }
            else
            {
              uchSerialCommState = 0;
              closeConnection();
              MessageBox.Show(this, rm.GetString("warning35"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
          break;
          
          //-------------------------- 63 MODEM WAIT ID SEND
          case (63):
          {
            // Identifies with an 'I' command: 'M' followed by the four download-code characters,
            // which are left zero if the code is not four characters long. State 64 then waits for
            // the reply.
            uchStrBuffer[0] = (byte) 'M';

            for(num = 0; num < 4; num++)
            {
              if(connectCfg.strDownloadCode.Length == 4)
              {
                uchStrBuffer[num + 1] = (byte)Convert.ToChar(connectCfg.strDownloadCode.Substring(num,1));
              }
            }
            Module1.SendCommand((byte)'I', 5, uchStrBuffer, serialPort);
            uchSerialCommState = 64;
            usSerCommTmr = 50;
          }
          break;

          //-------------------------- 64 MODEM WAIT ACK
          case (64):
          {
             
              if (uchBuffer != null)
              {
                // An 'I' reply with 'C' sends the installer-code login, as state 10 does, and
                // moves to state 11 to finish the login. An 'I' reply with any other sub-code is
                // ignored. A reply with any other command closes the link with warning24.
                if (uchBuffer[1] == 'I')
                {
                    if (uchBuffer[3] == 'C')
                    {
                      uchStrBuffer[0] = (byte)'R';

                      for (num = 0; num < 4; num++)
                      {
                        if (connectCfg.strInstallerCode.Length == 4)
                        {
                          uchStrBuffer[num + 1] = (byte)Convert.ToChar(connectCfg.strInstallerCode.Substring(num, 1));
                        }
                      }
                      Module1.SendCommand((byte)'I', 5, uchStrBuffer, serialPort);
                      uchSerialCommState = 11;
                      break;
                    }
                }
                else
                {
                  MessageBox.Show(this, rm.GetString("warning24"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  uchSerialCommState = 0;
                  closeConnection();
                }
              }
              else
              {
                // Without a reply, the identification is sent again every 50 ticks through state
                // 63. After three retries the link closes with warning24.
                if(usSerCommTmr != 0x0)
                {
                  usSerCommTmr--;
                }
                else
                {
                  if(uchSerRetryCntr < 3)
                  {
                    uchSerRetryCntr++;
                    usSerCommTmr = 50;
                    uchSerialCommState = 63;
                  }
                  else
                  {
                    MessageBox.Show(this, rm.GetString("warning24"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    uchSerialCommState = 0;
                    closeConnection();
                  }
                }
              }
          }
          break;
        }
      }
    }
  }
}
