/*
 * Event handlers of the main form that connect to a panel, parse what arrives on the serial port,
 * drive an on-screen keypad and start program download and upload. Serial bytes are read on the
 * port's event thread and handed to the UI thread through BeginInvoke, where SetSerialData first
 * looks for modem reply text and, once a connection is reported, assembles frames that start with
 * 0x02 and end with 0x03. Connection types 3 and 4 route transfers through SetIpCommState, while
 * the other types call Module1 directly. State shared across calls lives in GlobalVars and in the
 * form fields uchModemConnected, uchReceiveLen, uchStartReceived and uchExpectedLen.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.IO.Ports;   // .NET framework serial port namespace
using System.Xml.Schema;
using IPDiscovery;
using Clients;
using Misc;


namespace AvMLDlg5
{
	public partial class AvMlDlg : System.Windows.Forms.Form
	{
        
		void infoToolStripMenuItem1_Click(object sender, EventArgs e)
		{
            // The about dialog gets the settings object together with the licence name and version
            // read from it.
            Misc.Settings set = cfg;
            AboutDlg info = new AboutDlg(rm, set, set.strLicName, set.strVersion);
            info.ShowDialog();
		}

		/// <summary>
		/// Shows the licence holder in the status strip and sets the programming-dialog and client
		/// device-type values to 2 when the form loads.
		/// </summary>
		void AvMlDlg_Load(object sender, EventArgs e)
		{
            this.toolStriplbLicTo.Text = cfg.strLicName;
            GlobalVars.iProgrammingDialog = 2;
            selectedClient.iClientDeveiceType = 2;

		}

		void instellingenToolStripMenuItem_Click(object sender, EventArgs e)
		{
            settingsDlg info = new settingsDlg(rm, cfg, 0);
            info.ShowDialog();
		}

		void afsluitenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		void toolStripBtnConnect_Click(object sender, System.EventArgs e)
		{
           // A second connect is refused while bConnected is set, so the existing link is never
           // replaced by a new dial.
           if (GlobalVars.bConnected == true)
           {
               MessageBox.Show(this,rm.GetString("warning3"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
           }
           else
           {
               connect_to_panel();
           }
		}

		/// <summary>
		/// SerialPort raises DataReceived on a worker thread, so this handler only reads bytes and
		/// passes them to the UI thread.
		/// </summary>
		void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			// Read bytes in buffer
			int i = serialPort.BytesToRead;
			// At most 1500 bytes are read per event, matching the size of the buffer below; any
			// bytes left stay in the port and raise a later event.
			if (1500 < i)
			{
				i = 1500;
			}

			// A new array is allocated on every call because BeginInvoke returns before the UI
			// thread has used it, and reusing one array could let the next read overwrite
			// unprocessed bytes.
			byte[] b = new byte[1500];
			try
			{
				// Read may return fewer bytes than requested, so i is replaced with the real
				// count. If Read throws, i is 0 and the handler sees no bytes.
				i = serialPort.Read(b,0,i);
			}
			catch (Exception)
			{
				i = 0;
			}
			GlobalVars.bReadSer = true;
			object[] args = new object[2];
			args[0]= b;
			args[1]= i;
			// The buffer and the byte count are passed as the two arguments of
			// myDelegateSerialData, which then runs on the form's UI thread.
			this.BeginInvoke(myDelegateSerialData, args);
			GlobalVars.bReadSer = false;
			// A close requested elsewhere through bCloseSerport is carried out here, after the
			// current read has been handed off, and the flag is then cleared.
			if (GlobalVars.bCloseSerport == true)
			{
				 Module1.CloseSerialPort();
				 GlobalVars.bCloseSerport = false;
			}
		}


		/// <summary>
		/// Runs on the UI thread with each chunk read by serialPort_DataReceived. While no modem
		/// link is up and the connection type is not 0, bytes are collected as modem reply text.
		/// Otherwise they are framed as protocol messages.
		/// </summary>
		private void SetSerialData(byte[] uchBuffer, int intLength)
		{
			if ((uchModemConnected == 0) && (GlobalVars.uchConnectionType != 0))
			{
                // Reply text accumulates across calls, so a reply split over several reads is
                // still found once its last letter arrives. Copying stops when uchSerBuffer is
                // full.
                for (int i = 0; (i < intLength) && (i < uchBuffer.Length) && (uchReceiveLen < GlobalVars.uchSerBuffer.Length); i++)
                {
                    GlobalVars.uchSerBuffer[uchReceiveLen] = uchBuffer[i];
                    uchReceiveLen++;
                }

				if (uchReceiveLen > 0)						// CONNECT received
				{
					// The loop starts at j = 2 so that j-2 is the first letter. The bound j + 4 <
					// uchReceiveLen means all seven letters of CONNECT must already be in the
					// buffer.
					for (int j = 2; (j + 4 < uchReceiveLen) && (j + 4 < GlobalVars.uchSerBuffer.Length); j++)
					{
						if ((GlobalVars.uchSerBuffer[j-2] == 'C') && 
							(GlobalVars.uchSerBuffer[j-1] == 'O') && 
							(GlobalVars.uchSerBuffer[j] == 'N') && 
							(GlobalVars.uchSerBuffer[j+1] == 'N') && 
							(GlobalVars.uchSerBuffer[j+2] == 'E') && 
							(GlobalVars.uchSerBuffer[j+3] == 'C') && 
							(GlobalVars.uchSerBuffer[j+4] == 'T'))
						{
							uchModemConnected = 1;
                            // The reply text is cleared from the buffer, then uchReceiveLen is
                            // reset; setting it to 0 also ends this loop and skips the later
                            // reply checks.
                            Array.Clear(GlobalVars.uchSerBuffer,0,uchReceiveLen);
                            uchReceiveLen = 0;
							// After CONNECT, the status text is updated, handelProtocol(1) is
							// called and the one-second init timer starts. From then on,
							// uchModemConnected = 1 sends later data to the framing branch.
							dlgConnecting.setStatusTxt(rm.GetString("info8")); 

							Module1.handelProtocol(1);
							timer1Sec_initConnection.Start();
							timer1Sec_initConnection.Enabled = true;
						}
					}
				}

				if (uchReceiveLen > 0)						// NO DIALTONE received
				{
					for (int j = 2; (j + 8 < uchReceiveLen) && (j + 8 < GlobalVars.uchSerBuffer.Length); j++)
					{
						if ((GlobalVars.uchSerBuffer[j-2] == 'N') && 
							(GlobalVars.uchSerBuffer[j-1] == 'O') && 
							(GlobalVars.uchSerBuffer[j] == ' ') && 
							(GlobalVars.uchSerBuffer[j+1] == 'D') && 
							(GlobalVars.uchSerBuffer[j+2] == 'I') && 
							(GlobalVars.uchSerBuffer[j+3] == 'A') && 
							(GlobalVars.uchSerBuffer[j+4] == 'L') && 
							(GlobalVars.uchSerBuffer[j+5] == 'T') && 
							(GlobalVars.uchSerBuffer[j+6] == 'O') && 
							(GlobalVars.uchSerBuffer[j+7] == 'N') && 
							(GlobalVars.uchSerBuffer[j+8] == 'E'))
						{
							// NO DIALTONE ends the attempt. The buffer and counters are reset, the
							// link is closed, and Retry starts a complete new connect_to_panel.
							Array.Clear(GlobalVars.uchSerBuffer,0,uchReceiveLen);							
							dlgConnecting.Close();
							uchModemConnected = 0;
							uchReceiveLen = 0;
							Module1.CloseConnection();				

							if (MessageBox.Show(this,rm.GetString("warning4"), "AlphaTool", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
							{
								connect_to_panel();
							}
						}
					}
				}

				if (uchReceiveLen > 0)						// BUSY received
				{
					for (int j = 2; (j + 1 < uchReceiveLen) && (j + 1 < GlobalVars.uchSerBuffer.Length); j++)
					{
						if ((GlobalVars.uchSerBuffer[j-2] == 'B') && 
							(GlobalVars.uchSerBuffer[j-1] == 'U') && 
							(GlobalVars.uchSerBuffer[j] == 'S') && 
							(GlobalVars.uchSerBuffer[j+1] == 'Y'))
						{
							// BUSY is handled like NO DIALTONE, with its own warning text and the
							// same option to retry.
							Array.Clear(GlobalVars.uchSerBuffer,0,uchReceiveLen);							
							dlgConnecting.Close();
							uchModemConnected = 0;
							uchReceiveLen = 0;
							Module1.CloseConnection();				

							if (MessageBox.Show(this,rm.GetString("warning32"), "AlphaTool", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
							{
								connect_to_panel();
							}
						}
					}
				}

				if (uchReceiveLen > 0)						// NO ANSWER
				{
					// This check reads the chunk just received in uchBuffer rather than the
					// accumulated uchSerBuffer, so the whole phrase must arrive in a single read.
					for (int j = 2; (j + 7 < uchReceiveLen) && (j + 7 < uchBuffer.Length); j++)
					{
						if ((uchBuffer[j-2] == 'N') && 
							(uchBuffer[j-1] == 'O') && 
							(uchBuffer[j] == ' ') && 
							(uchBuffer[j+1] == 'C') && 
							(uchBuffer[j+2] == 'A') && 
							(uchBuffer[j+3] == 'R') && 
							(uchBuffer[j+4] == 'R') && 
							(uchBuffer[j+5] == 'I') && 
							(uchBuffer[j+6] == 'E') && 
							(uchBuffer[j+7] == 'R') && 
							(GlobalVars.bDialCaneld == false))
						{
							Array.Clear(GlobalVars.uchSerBuffer,0,uchReceiveLen);			
							dlgConnecting.Close();
							uchModemConnected = 0;
							uchReceiveLen = 0;
							Module1.CloseConnection();

							if (MessageBox.Show(this,rm.GetString("warning35"), "AlphaTool", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
							{
								connect_to_panel();
							}
						}
					}
				}
			}
			else
			{
				if (uchReceiveLen > 0)						// NO CARRIER received
				{
					// After the link is up, NO CARRIER in the incoming chunk shows a warning,
					// resets the modem state and closes the connection.
					for (int j = 2; (j + 7 < uchReceiveLen) && (j + 7 < uchBuffer.Length); j++)
					{
						if ((uchBuffer[j-2] == 'N') && 
							(uchBuffer[j-1] == 'O') && 
							(uchBuffer[j] == ' ') && 
							(uchBuffer[j+1] == 'C') && 
							(uchBuffer[j+2] == 'A') && 
							(uchBuffer[j+3] == 'R') && 
							(uchBuffer[j+4] == 'R') && 
							(uchBuffer[j+5] == 'I') && 
							(uchBuffer[j+6] == 'E') && 
							(uchBuffer[j+7] == 'R'))
						{
							Array.Clear(GlobalVars.uchSerBuffer,0,uchReceiveLen);
							MessageBox.Show(this,rm.GetString("warning5"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
							uchModemConnected = 0;
							uchReceiveLen = 0;
							Module1.CloseConnection();
						}
					}
				}

				for (int i = 0; (i < intLength) && (i < uchBuffer.Length); i++)
				{
					// A 0x02 byte starts a frame only when no frame is open, so a 0x02 inside a
					// frame is stored as data.
					if ((uchBuffer[i] == 0x02) && (uchStartReceived == 0))
					{
						uchStartReceived = 1;
						uchReceiveLen = 0;
					}

					if (uchStartReceived == 1)
					{
						// A frame that would overflow uchSerBuffer is dropped and the parser waits
						// for the next 0x02.
						if (uchReceiveLen >= GlobalVars.uchSerBuffer.Length)
						{
							uchStartReceived = 0;
							uchReceiveLen = 0;
							continue;
						}
						GlobalVars.uchSerBuffer[uchReceiveLen] = uchBuffer[i];
						uchReceiveLen++;
					}

					// The third byte stored, which is at index 2 of the frame, gives the frame's
					// length field.
					if (uchReceiveLen == 3)
					{
						uchExpectedLen = uchBuffer[i];
					}
					// A frame is complete when a 0x03 byte arrives and the frame length equals the
					// length field plus 5. For example, a length field of 4 needs a 9-byte frame
					// whose ninth byte is 0x03.
					if ((uchBuffer[i] == 0x03) &&(uchReceiveLen == (uchExpectedLen+5)))
					{
                        // Valid frames go to handelProtocol(0) and clear the error count. Each bad
                        // checksum adds one, so three errors in a row stay silent and the fourth
                        // shows a warning and resets the count.
                        if (Module1.ChecksumError(GlobalVars.uchSerBuffer) == 0)
						{
							Module1.handelProtocol(0);
                            GlobalVars.iChecksumErrorCnt = 0;

						}
                        else
                        {
                            GlobalVars.iChecksumErrorCnt += 1;
                            if (GlobalVars.iChecksumErrorCnt > 3)
                            {
                                GlobalVars.iChecksumErrorCnt = 0;
                                MessageBox.Show(this, rm.GetString("warning6"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
						uchStartReceived = 0;
					}
					else if (uchReceiveLen == (uchExpectedLen + 5))
					{
						uchStartReceived = 0;
					}
				}
			}
		}

    	/// <summary>
    	/// On the diagnostics tab, only digits, * and # are sent to the panel, and every key press
    	/// is marked handled so that no other control receives it.
    	/// </summary>
    	void AvMlDlg_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (tabControl.SelectedTab == tpDiag)
			{
				if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || (e.KeyChar == '*') || (e.KeyChar == '#'))
				{
					SendKeyML((sbyte)e.KeyChar);
				}
				e.Handled = true;
			}
		}

		/// <summary>
		/// The five function buttons each send one character code to the panel through SendKeyML.
		/// </summary>
		void btnPart_Click(object sender, EventArgs e)
		{
            SendKeyML((sbyte)'-');
		}

		void btnArm_Click(object sender, EventArgs e)
		{
            SendKeyML((sbyte)'+');
		}

		void btnDisarm_Click(object sender, EventArgs e)
		{
            SendKeyML((sbyte)'o');
		}

		void btnInfo_Click(object sender, EventArgs e)
		{
            SendKeyML((sbyte)'i');
		}

		void btnOk_Click(object sender, EventArgs e)
		{
            SendKeyML((sbyte)'O');
		}

		/// <summary>
		/// On the diagnostics tab, Enter and the arrow keys send their panel key and show the
		/// matching button as pressed by making it flat. Digit keys only change the button look
		/// here, because KeyPress sends the character.
		/// </summary>
		void AvMlDlg_KeyDown(object sender, KeyEventArgs e)
		{
			if (tabControl.SelectedTab == tpDiag)
			{
				switch (e.KeyCode)
				{
					case Keys.Enter:
                        btnOk.FlatStyle = FlatStyle.Flat;
						SendKeyML((sbyte)'O');
						break;
					// bShiftKey is tracked so that Shift+3 and Shift+8, which give # and * on a US
					// keyboard layout, highlight the # and * buttons instead of 3 and 8.
					case Keys.ShiftKey:
                        bShiftKey = true;
						break;
					case Keys.Left:
                    	btnPart.FlatStyle = FlatStyle.Flat;
						SendKeyML((sbyte)'-');
						break;
					case Keys.Up:
                    	btnInfo.FlatStyle = FlatStyle.Flat;
						SendKeyML((sbyte)'i');
						break;
					case Keys.Right:
                    	btnArm.FlatStyle = FlatStyle.Flat;
						SendKeyML((sbyte)'+');
						break;
					case Keys.Down:
                    	btnDisarm.FlatStyle = FlatStyle.Flat;
						SendKeyML((sbyte)'o');
						break;
					case Keys.D0:
					case Keys.NumPad0:
                     	kbButton0.FlatStyle = FlatStyle.Flat;
						break;
					case Keys.D1:
					case Keys.NumPad1:
                     	kbButton1.FlatStyle = FlatStyle.Flat;
						break;
					case Keys.D2:
					case Keys.NumPad2:
                     	kbButton2.FlatStyle = FlatStyle.Flat;
						break;
					case Keys.D3:
                        if (bShiftKey == true)
                        {
                            kbuttonHekje.FlatStyle = FlatStyle.Flat;
                        }
                        else
                        {
                            kbButton3.FlatStyle = FlatStyle.Flat;
                        }
						break;
					case Keys.D4:
					case Keys.NumPad4:
                     	kbButton4.FlatStyle = FlatStyle.Flat;
						break;
					case Keys.D5:
					case Keys.NumPad5:
                     	kbButton5.FlatStyle = FlatStyle.Flat;
						break;
					case Keys.D6:
					case Keys.NumPad6:
                     	kbButton6.FlatStyle = FlatStyle.Flat;
						break;
					case Keys.D7:
					case Keys.NumPad7:
                     	kbButton7.FlatStyle = FlatStyle.Flat;
						break;
					case Keys.D8:
                        if (bShiftKey == true)
                        {
                            kbuttonSter.FlatStyle = FlatStyle.Flat;
                        }
                        else
                        {
                            kbButton8.FlatStyle = FlatStyle.Flat;
                        }
						break;
					case Keys.D9:
					case Keys.NumPad9:
                    	kbButton9.FlatStyle = FlatStyle.Flat;
						break;
					// The keypad 3 and 8 keys are never shifted, so they always map to their digit
					// buttons.
					case Keys.NumPad3:
                        kbButton3.FlatStyle = FlatStyle.Flat;
						break;
					case Keys.NumPad8:
                        kbButton8.FlatStyle = FlatStyle.Flat;
						break;
					case Keys.Multiply:
                    	kbuttonSter.FlatStyle = FlatStyle.Flat;
						break;
					default:
						break;
				}
				e.Handled = true;
			}
		}

		/// <summary>
		/// Restores each button flattened by AvMlDlg_KeyDown to the standard style and clears
		/// bShiftKey when Shift is released. These cases must match those in AvMlDlg_KeyDown, or a
		/// button stays flat.
		/// </summary>
		void AvMlDlg_KeyUp(object sender, KeyEventArgs e)
		{
			if (tabControl.SelectedTab == tpDiag)
			{
				switch (e.KeyCode)
				{
					case Keys.Enter:
						btnOk.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.ShiftKey:
                        bShiftKey = false;
						break;
					case Keys.Left:
                    	btnPart.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.Up:
                    	btnInfo.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.Right:
                    	btnArm.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.Down:
                    	btnDisarm.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.D0:
					case Keys.NumPad0:
	                    kbButton0.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.D1:
					case Keys.NumPad1:
	                    kbButton1.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.D2:
					case Keys.NumPad2:
	                    kbButton2.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.D3:
                        if (bShiftKey == true)
                        {
                            kbuttonHekje.FlatStyle = FlatStyle.Standard;
                        }
                        else
                        {
                            kbButton3.FlatStyle = FlatStyle.Standard;
                        }
						break;
					case Keys.D4:
					case Keys.NumPad4:
	                    kbButton4.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.D5:
					case Keys.NumPad5:
	                    kbButton5.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.D6:
					case Keys.NumPad6:
	                    kbButton6.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.D7:
					case Keys.NumPad7:
	                    kbButton7.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.D8:
                        if (bShiftKey == true)
                        {
                            kbuttonSter.FlatStyle = FlatStyle.Standard;
                        }
                        else
                        {
                            kbButton8.FlatStyle = FlatStyle.Standard;
                        }
						break;
					case Keys.D9:
					case Keys.NumPad9:
    	                kbButton9.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.NumPad3:
                    	kbButton3.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.NumPad8:
                    	kbButton8.FlatStyle = FlatStyle.Standard;
						break;
					case Keys.Multiply:
                    	kbuttonSter.FlatStyle = FlatStyle.Standard;
						break;
					default:
						break;
				}
				e.Handled = true;
			}
		}
		/// <summary>
		/// Each keypad button sends its own character to the panel, the same character that
		/// AvMlDlg_KeyPress sends for a typed key.
		/// </summary>
		void kbButton1_Click(object sender, EventArgs e)
		{
			SendKeyML((sbyte)'1');
		}

		void kbButton2_Click(object sender, EventArgs e)
		{
			SendKeyML((sbyte)'2');
		}

		void kbButton3_Click(object sender, EventArgs e)
		{
			SendKeyML((sbyte)'3');
		}

		void kbButton4_Click(object sender, EventArgs e)
		{
			SendKeyML((sbyte)'4');
		}

		void kbButton5_Click(object sender, EventArgs e)
		{
			SendKeyML((sbyte)'5');
		}

		void kbButton6_Click(object sender, EventArgs e)
		{
			SendKeyML((sbyte)'6');
		}

		void kbButton7_Click(object sender, EventArgs e)
		{
			SendKeyML((sbyte)'7');
		}

		void kbButton8_Click(object sender, EventArgs e)
		{
			SendKeyML((sbyte)'8');
		}

		void kbButton9_Click(object sender, EventArgs e)
		{
			SendKeyML((sbyte)'9');
		}
		void kbuttonSter_Click(object sender, EventArgs e)
		{
			SendKeyML((sbyte)'*');
		}

		void kbButton0_Click(object sender, EventArgs e)
		{
			SendKeyML((sbyte)'0');
		}

		void kbuttonHekje_Click(object sender, EventArgs e)
		{
			SendKeyML((sbyte)'#');
		}

		void toolStripBttnDisconnect_Click(object sender, System.EventArgs e)
		{
            // Resetting uchModemConnected first makes SetSerialData treat any later bytes as modem
            // reply text again.
            uchModemConnected = 0;
			if (dlgConnecting != null)
			{
				dlgConnecting.Close();
			}
            // Connection type 3 is closed through disconnect_from_panel; every other type goes
            // through Module1.CloseConnection.
            if (GlobalVars.uchConnectionType == 3)
            {
                disconnect_from_panel();
            }
            else
            {
                Module1.CloseConnection();
            }
            // The LED state is cleared and redrawn so that the display does not keep showing the
            // panel's last LEDs after the disconnect.
            Array.Clear(GlobalVars.uchLedData, 0, GlobalVars.uchLedData.Length);
            ML_HandleLeds();

		}


		/// <summary>
		/// Starts a download only when no transfer is running and a connection is up. It always
		/// sets the programming size to 32768 before any check.
		/// </summary>
		void toolStripBtnDownl_Click(object sender, System.EventArgs e)
		{
			if (GlobalVars.iUpDownloading == 0)
			{
				GlobalVars.iProgrammingSize = 32768;
				if (GlobalVars.bConnected == true)
				{
					if (GlobalVars.iProgChanged == 0)
					{
                        // When a client file name is set, it replaces the global file name and
                        // becomes the save dialog's default.
                        if (selectedClient.strClientFilename !="")
                        {
                            GlobalVars.strFileName = selectedClient.strClientFilename;
                        }
						if (GlobalVars.strFileName == "")
						{
							// With no file name yet, the dialog opens in the data folder under the
							// application directory.
							saveFileDialog1.InitialDirectory = Application.StartupPath + "\\data";
							if (saveFileDialog1.ShowDialog() == DialogResult.OK)
							{
								GlobalVars.strFileName = saveFileDialog1.FileName;
								// Types 3 and 4 start the download by changing the IP
								// communication state; other types send the request through
								// Module1.
								if ((GlobalVars.uchConnectionType != 3) && (GlobalVars.uchConnectionType != 4))
								{
									Module1.downloadRequest();
								}
								else
								{
									SetIpCommState((byte)IpCommStates.STATE_DOWNLOAD);
								}
							}
						}
						else
						{
							saveFileDialog1.FileName = GlobalVars.strFileName;
							if (saveFileDialog1.ShowDialog() == DialogResult.OK)
							{
								GlobalVars.strFileName = saveFileDialog1.FileName;
								if ((GlobalVars.uchConnectionType != 3) && (GlobalVars.uchConnectionType != 4))
								{
									Module1.downloadRequest();
								}
								else
								{
									SetIpCommState((byte)IpCommStates.STATE_DOWNLOAD);
								}
							}
						}
					}
					else
					{
						// Unsaved changes need a Yes before a download, because the download would
						// replace the program being edited.
						if (MessageBox.Show(this,rm.GetString("warning7"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
						   if (GlobalVars.strFileName == "")
						   {
								saveFileDialog1.InitialDirectory = Application.StartupPath + "\\data";
								if (saveFileDialog1.ShowDialog() == DialogResult.OK)
								{
									GlobalVars.strFileName = saveFileDialog1.FileName;
								}
								else
									return;
							}
							else
							{
								saveFileDialog1.FileName = GlobalVars.strFileName;
								if (saveFileDialog1.ShowDialog() == DialogResult.OK)
								{
									GlobalVars.strFileName = saveFileDialog1.FileName;
								}
								else
									return;
							}
							// As in the other branch, a cancelled file dialog starts no download.
							if ((GlobalVars.uchConnectionType != 3) && (GlobalVars.uchConnectionType != 4))
							{
								Module1.downloadRequest();
							}
							else
							{
								SetIpCommState((byte)IpCommStates.STATE_DOWNLOAD);
							}
						}
					}
				}
				else
				{
					MessageBox.Show(this,rm.GetString("warning8"),"AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Sends the loaded program to the panel. Unsaved edits are first written to file, and then
		/// the user confirms the upload and any software version mismatch.
		/// </summary>
		void toolStripBtnUpload_Click(object sender, System.EventArgs e)
		{
			if (GlobalVars.iUpDownloading == 0)
			{
				GlobalVars.iProgrammingSize = 32768;
				if (GlobalVars.bConnected == true)
				{
					if (GlobalVars.bProgLoaded == false)
					{
						MessageBox.Show(rm.GetString("warning165"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else
					{

                        // EndEdit commits any cell still being edited, so that the grids hold the
                        // values the user last typed.
                        dataGridView_Keyfob.EndEdit();
                        dataGridViewUsers.EndEdit();
						dataGridViewZones.EndEdit();
                        dgvKeyboardCfg.EndEdit();
                        

						if (GlobalVars.iProgChanged != 0)
						{
							if (MessageBox.Show(this, rm.GetString("warning10"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
							{
								saveFileDialog1.FileName = GlobalVars.strFileName;
								if (saveFileDialog1.ShowDialog() == DialogResult.OK)
								{
									GlobalVars.strFileName = saveFileDialog1.FileName;
                                    // The form contents are read back into the edit buffer, which
                                    // is then prepared with the higher of the two software
                                    // versions and saved to the chosen file.
                                    read_prog_formSchreen();
									ushort usTmp;
									if (GlobalVars.usSwVersion > GlobalVars.usMLSWVersion)
									{
										usTmp = GlobalVars.usSwVersion;
									}
									else
									{
										usTmp = GlobalVars.usMLSWVersion;
									}
									Module1.PrepareProgBuffer(GlobalVars.uchEditProgBuffer, usTmp);
									Module1.SaveProgFile(GlobalVars.uchProgBuffer);
									GlobalVars.iProgChanged = 0;
								}
								else
								{
									// Cancelling the save dialog, or refusing to save, also
									// cancels the upload.
									return;
								}
							}
							else
							{
								return;
							}
						}

						if (MessageBox.Show(this,rm.GetString("warning166"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							ushort usPanelSwVersion;
							ushort usPC_Version = 0;
							// The panel version is read big-endian from bytes 2 and 3 of the
							// program buffer. For example, bytes 0x01 and 0xF4 give 500.
							usPanelSwVersion = GlobalVars.uchProgBuffer[2];
							usPanelSwVersion = (ushort)(usPanelSwVersion << 8);
							usPanelSwVersion |= GlobalVars.uchProgBuffer[3];
							try
							{
                                usPC_Version = GlobalVars.usSwVersion;
								// A PC software version below 500 stops the upload with an error.
								if (usPC_Version < 500)
								{
									MessageBox.Show(rm.GetString("warning191"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}
							}
							catch (Exception)
							{
							}
							// A version difference in either direction needs an extra Yes. Equal
							// versions go straight to the upload request.
							if (usPanelSwVersion > usPC_Version)
							{
								DialogResult retVal;
								retVal = MessageBox.Show(rm.GetString("warning129"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
								if (retVal != DialogResult.Yes)
								{
									return;
								}
							}
							if (usPanelSwVersion < usPC_Version)
							{
								DialogResult retVal;
								retVal = MessageBox.Show(rm.GetString("warning130"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
								if (retVal != DialogResult.Yes)
								{
									return;
								}
							}
							if ((GlobalVars.uchConnectionType != 3) && (GlobalVars.uchConnectionType != 4))
							{
								Module1.uploadRequest();
							}
							else
							{
								SetIpCommState((byte)IpCommStates.STATE_UPLOAD);
							}
						}
					}
				}
				else
				{
					MessageBox.Show(this,rm.GetString("warning8"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}


		/// <summary>
		/// One-shot timer: it hangs up the call, sets bDialCaneld so that the resulting NO CARRIER
		/// is ignored, and starts the redial wait.
		/// </summary>
		void timer10sec_Tick(object sender, System.EventArgs e)
		{
			timer10sec.Stop();
			timer10sec.Enabled = false;
            GlobalVars.bDialCaneld = true;
            Module1.CloseConnection();
            dlgConnecting.setStatusTxt(rm.GetString("info7"));

			// The wait is set in seconds in the settings and converted to milliseconds, so a
			// setting of 30 gives 30000 ms.
			timer20sec.Interval = cfg.iWachtTijdBellen * 1000;
			timer20sec.Start();
		}


		/// <summary>
		/// One-shot timer: it clears bDialCaneld, dials again through Module1.CallModem with the
		/// stored port and number, and sets the serial protocol state to 1.
		/// </summary>
		void timer20sec_Tick(object sender, System.EventArgs e)
		{
			timer20sec.Stop();
			timer20sec.Enabled = false; 
            GlobalVars.bDialCaneld = false;
            dlgConnecting.setStatusTxt(rm.GetString("info2")); 
            
            Module1.CallModem(GlobalVars.uchConnectionType, GlobalVars.strCurrentComPort, GlobalVars.strCurrentPhoneNumber, serialPort);
            GlobalVars.uchSerialProtocollState = 1;
		}


        /// <summary>
        /// Any earlier IPCom is disposed and replaced with a new one. GlobalVars.pntrIPcomm stays
        /// null unless the user confirms the connect dialog.
        /// </summary>
        public void connect_to_panel()
		{
			uchModemConnected = 0;
            GlobalVars.pntrIPcomm = null;
            if (ptrIpCom != null)
            {
                IDisposable disposable = ptrIpCom as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
                ptrIpCom = null;
            }
            ptrIpCom = new IPCom(this);
            connectDlg info = new connectDlg(cfg, 4, 6, ptrIpCom, selectedClient);

            // Switches to the first tab before the connect dialog opens.
            tabControl.SelectedIndex = 0;
			if (info.ShowDialog() == DialogResult.OK)
			{
                GlobalVars.pntrIPcomm = ptrIpCom;
				// The connecting dialog is shown without blocking and owned by the form. The modem
				// reply handlers and the timers later update or close it.
				dlgConnecting = new ConnectingDlg(GlobalVars.uchConnectionType,rm);
				dlgConnecting.Owner = this;
				dlgConnecting.Show();
				toolStripBtnConnect.Enabled = false;
				toolStripBttnDisconnect.Enabled = true;
				// For types other than 3 and 4, the remote-keyboard start and stop buttons are
				// disabled and download and upload are enabled; types 3 and 4 enable the
				// remote-keyboard buttons instead.
				if ((GlobalVars.uchConnectionType != 3) && (GlobalVars.uchConnectionType != 4))
				{
					btnRKStart.Enabled = false;
					btnRKStop.Enabled = false;
					toolStripBtnDownl.Enabled = true;
					toolStripBtnUpload.Enabled = true;
				}
				else
				{
					btnRKStart.Enabled = true;
					btnRKStop.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Closes the connecting dialog from other code; connect_to_panel must have created it
		/// before this is called.
		/// </summary>
		public void closeConnectingDlg()
		{
			dlgConnecting.Close();
		}
    }
}
