/*
 * Runs the UDP login and data exchange with the panel as a state machine in uchIPCommState, which
 * HandleIpCommML steps on every timer tick and on every received packet. Most request states send
 * a packet and move to a waiting state. On the expected answer the waiting state moves on;
 * otherwise ipWaitTick counts a 50-tick wait and a retry budget, then resends or gives up.
 * Transfers move 128-byte blocks one at a time, each acknowledged by block number, with
 * ipStartTransfer and ipEndTransfer opening and closing the progress dialog. Because ipSend
 * reloads uchAliveTimer, every send restarts both the answer wait and the keep-alive interval.
 */
namespace AvMLDlg5
{
	using System;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;

	public partial class AvMlDlg : Form
	{
		/// <summary>
		/// Payload size of one transfer block in bytes; block n (counted from 1) sits at offset
		/// (n-1)*128 of its buffer.
		/// </summary>
		private const int IP_BLOCK = 0x80;

		/// <summary>
		/// Timeouts left before a wait gives up: 2 during login and transfers, which allows one
		/// resend, and 4 while connected, where each unanswered keep-alive uses one.
		/// </summary>
		private byte uchIPRetryCnt;
		/// <summary>
		/// Ticks left before a resend or a keep-alive; set to 50 after each send.
		/// </summary>
		private byte uchAliveTimer;
		/// <summary>
		/// Sixteen bytes with the panel's random bytes at offset 8. They are passed to
		/// generateRandA, sent whole in state 7, checked against the panel's answer in state 8 and
		/// then used for the session key.
		/// </summary>
		private byte[] uchRandABarr;
		/// <summary>
		/// Three characters from bytes 15..17 of the 0x14A answer; "1.0" selects the installer code
		/// for the second code step instead of the client's master code.
		/// </summary>
		private string strIpComVersion = "";
		/// <summary>
		/// Current block number, counted from 1, of the running transfer.
		/// </summary>
		private int iIpBlock;
		/// <summary>
		/// Number of blocks in the running transfer.
		/// </summary>
		private int iIpBlocks;
		/// <summary>
		/// Whole firmware file, read in state 40 and sent in blocks in states 43 and 44.
		/// </summary>
		private byte[] uchFwImage;

		/// <summary>
		/// Sends raw bytes through ptrIpCom and restarts the 50-tick wait, so both ipWaitTick and
		/// the connected keep-alive count from this send.
		/// </summary>
		private void ipSend(params byte[] data)
		{
			ptrIpCom.IPCommSendData(data, (ushort)data.Length);
			uchAliveTimer = 50;
		}

		/// <summary>
		/// Sends a command with a 16-bit block number and, for data blocks, block iNr (from 1) of
		/// uchData counted from iBase.
		/// </summary>
		private void ipSendBlock(byte uchCmd, int iNr, byte[] uchData, int iBase)
		{
			// Command-only packets are 4 bytes long; data packets always carry a full 128-byte
			// block, left zero past the end of uchData.
			byte[] buf = new byte[(uchData == null) ? 4 : 4 + IP_BLOCK];
			buf[0] = 5;
			buf[1] = uchCmd;
			// Block number in big-endian order, e.g. 300 gives the bytes 0x01, 0x2C.
			buf[2] = (byte)(iNr >> 8);
			buf[3] = (byte)iNr;
			if (uchData != null)
				Array.Copy(uchData, iBase + (iNr - 1) * IP_BLOCK, buf, 4, Math.Max(0, Math.Min(IP_BLOCK, uchData.Length - iBase - (iNr - 1) * IP_BLOCK)));
			ipSend(buf);
		}

		/// <summary>
		/// Builds a code packet of type 1, the command, then exactly 6 ASCII characters. A short
		/// code is padded with '0' ("1234" becomes "123400") and a longer one is cut to its first 6
		/// characters.
		/// </summary>
		private byte[] ipCode(byte uchCmd, string strCode)
		{
			byte[] buf = new byte[8];
			buf[0] = 1;
			buf[1] = uchCmd;
			Array.Copy(Encoding.ASCII.GetBytes((strCode + "000000").Substring(0, 6)), 0, buf, 2, 6);
			return buf;
		}

		/// <summary>
		/// A waiting state that got no answer: after 5 s the request goes again (state
		/// uchResendState), after the last retry the link is given up, or, once connected, the
		/// transfer is and warning strWarning is shown.
		/// </summary>
		private void ipWaitTick(byte uchResendState, string strWarning)
		{
			// The wait counts down once per call, and a timeout happens only when it reaches zero.
			if (uchAliveTimer != 0)
				uchAliveTimer--;
			if (uchAliveTimer != 0)
				return;
			// Going back to the request state makes the next call send again, and that send
			// reloads uchAliveTimer.
			uchIPCommState = uchResendState;
			// With uchIPRetryCnt at 2, the first timeout resends (2 to 1) and the second gives up
			// (1 to 0); a count that is already 0 gives up at once.
			if (uchIPRetryCnt != 0)
				uchIPRetryCnt--;
			if (uchIPRetryCnt != 0)
				return;
			// Once logged in, a failed transfer only returns to the connected state with a
			// keep-alive budget of 4; before login the whole link is dropped.
			if (GlobalVars.bConnected)
			{
				GlobalVars.dlgProgress.Hide();
				GlobalVars.iUpDownloading = 0;
				uchIPCommState = (byte)IpCommStates.STATE_CONNECTED;
				uchIPRetryCnt = 4;
				MessageBox.Show(this, rm.GetString(strWarning), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
				ipLoginFailed(strWarning);
		}

		private void ipLoginFailed(string strWarning)
		{
			// State 0 keeps HandleIpCommML from re-enabling tmrIpComm, which stops the state
			// machine.
			uchIPCommState = 0;
			// Errors from closing the connecting dialog are ignored, so the disconnect and the
			// warning still happen.
			try
			{
				closeConnectingDlg();
			}
			catch (Exception)
			{
			}
			disconnect_from_panel();
			MessageBox.Show(this, rm.GetString(strWarning), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Starts a transfer at block 1 of iBlocks. iDirection 1 reads the programming and 2 writes
		/// programming or firmware; the value goes to GlobalVars.iUpDownloading and the progress
		/// dialog. A retry count of 2 allows one resend per block.
		/// </summary>
		private void ipStartTransfer(int iDirection, int iBlocks, byte uchNextState)
		{
			iIpBlocks = iBlocks;
			iIpBlock = 1;
			GlobalVars.iUpDownloading = iDirection;
			GlobalVars.dlgProgress.initProgress(iBlocks, 0, iDirection);
			GlobalVars.dlgProgress.Owner = this;
			GlobalVars.dlgProgress.Show();
			uchIPRetryCnt = 2;
			uchIPCommState = uchNextState;
		}

		/// <summary>
		/// Hides the progress dialog and returns to connected with a retry count of 4. Unless
		/// strInfo is null, as on a cancel, it then shows that resource string.
		/// </summary>
		private void ipEndTransfer(string strInfo)
		{
			GlobalVars.dlgProgress.Hide();
			GlobalVars.iUpDownloading = 0;
			uchIPCommState = (byte)IpCommStates.STATE_CONNECTED;
			uchIPRetryCnt = 4;
			if (strInfo != null)
				MessageBox.Show(this, rm.GetString(strInfo), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// The IP link to the panel, run every 100 ms by tmrIpComm (uchPntrData null) and on each
		/// packet received (the command at bytes 30..31, data from byte 32). States 1..16 log in
		/// (hello, random exchange and session key, download code, installer or master code); 17
		/// is connected: keep alive, display, diagnostics text and walk test states come in.
		/// 20 reads the programming, 30 writes it, 40 sends a firmware file, 46 cancels a transfer,
		/// 50 sends the diagnostics mask, 60 switches the remote keypad, 70/74 start and stop the
		/// walk test.
		/// </summary>
		public void HandleIpCommML(byte[] uchPntrData, int iLen)
		{
			// Packets arrive on a socket callback thread, so the call is queued onto the form's UI
			// thread and handled there.
			if (InvokeRequired)
			{
				BeginInvoke(new setRcvIPDataDelegate(HandleIpCommML), new object[] { uchPntrData, iLen });
				return;
			}
			if (ptrIpCom == null)
				return;

			// The timer is stopped while a step runs and restarted at the end only if the link is
			// still up; the early returns leave it stopped.
			tmrIpComm.Enabled = false;
			// Timer ticks give -1, which matches no response code. Packets carry a big-endian
			// command in bytes 30..31, e.g. 0x05, 0x21 gives 0x521.
			int iResp = (uchPntrData == null) ? -1 : ((uchPntrData[30] << 8) | uchPntrData[31]);

			// Once logged in, these unsolicited packets are handled in every state, before the
			// state step below.
			if (GlobalVars.bConnected && uchPntrData != null)
			{
				// An answer to the keep-alive 0x130 restores the budget to at least 4.
				if (iResp == 0x131)
					uchIPRetryCnt = Math.Max(uchIPRetryCnt, (byte)4);
				else if (iResp == 0x144)
				{
					uchIPCommState = 0;
					disconnect_from_panel();
					MessageBox.Show(this, rm.GetString("warning5"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				else if (iResp == 0x521)
				{
					// Two 16-character display lines come from bytes 32..63, the LED bytes from
					// 65..75 and a 16-bit sound number from bytes 76..77.
					tbLcd.Text = Encoding.ASCII.GetString(uchPntrData, 32, 16) + "\r\n" + Encoding.ASCII.GetString(uchPntrData, 48, 16);
					Array.Copy(uchPntrData, 0x41, GlobalVars.uchLedData, 0, 11);
					if (!GlobalVars.bMute)
						LiteML.Module1.play_wav((ushort)((uchPntrData[0x4c] << 8) | uchPntrData[0x4d]), rm);
				}
				else if (iResp == 0x542)
					SetDebugData(Encoding.ASCII.GetString(uchPntrData, 32, Math.Max(0, iLen - 36)));
				else if (iResp == 0x561 && bWalkTestActive)
					walkTestUpdateZoneStatus(uchPntrData);
			}

			switch (uchIPCommState)
			{
				// ipConnect sets state 1; this step allows one resend of the hello that the next
				// call sends.
				case 1:
					uchIPRetryCnt = 2;
					uchIPCommState = 2;
					break;
				case 2:
					// Hello packet of type 1 with command 0x40; 0x141 is the expected answer.
					ipSend(1, 0x40);
					uchIPCommState = 3;
					break;
				case 3:
					if (iResp == 0x141)
					{
						uchIPRetryCnt = 2;
						uchIPCommState = 5;
					}
					else
						ipWaitTick(2, "warning35");
					break;
				// startListen sets state 4. It waits for a calling panel's 0x141 with no timeout,
				// because it never calls ipWaitTick.
				case 4:
					if (iResp == 0x141)
					{
						uchIPRetryCnt = 2;
						uchIPCommState = 5;
					}
					break;
				case 5:
					ipSend(1, 0x21);
					uchIPCommState = 6;
					break;
				case 6:
					if (iResp == 0x122)
					{
						uchRandABarr = new byte[16];
						// The panel's 8 random bytes from byte 32 go into the second half of the
						// 16-byte array.
						Array.Copy(uchPntrData, 32, uchRandABarr, 8, 8);
						ptrIpCom.generateRandA(uchRandABarr);
						uchIPRetryCnt = 2;
						uchIPCommState = 7;
					}
					else
						ipWaitTick(5, "warning35");
					break;
				case 7:
					// Packet of type 1 with command 0x23, followed by all 16 bytes of
					// uchRandABarr.
					byte[] buf = new byte[18];
					buf[0] = 1;
					buf[1] = 0x23;
					Array.Copy(uchRandABarr, 0, buf, 2, 16);
					ipSend(buf);
					uchIPCommState = 8;
					break;
				case 8:
					if (iResp == 0x124)
					{
						byte[] uchRandA = new byte[8];
						Array.Copy(uchPntrData, 32, uchRandA, 0, 8);
						// The panel must send back the first 8 bytes of uchRandABarr; any
						// difference sends 0x126 and drops the login.
						if (ptrIpCom.checkRandA(uchRandABarr, uchRandA) != 0)
						{
							ptrIpCom.sendIPCommand(0x126);
							ipLoginFailed("warning35");
							break;
						}
						// From here ptrIpCom holds a session key and its encryption state is 1.
						ptrIpCom.createSessionKey(uchRandABarr);
						uchIPCommState = 9;
					}
					else
						ipWaitTick(7, "warning35");
					break;
				case 9:
					ipSend(1, 0x25);
					uchIPRetryCnt = 2;
					// The next call sends the download code without waiting for an answer to 0x25.
					uchIPCommState = 13;
					break;
				case 13:
					ipSend(ipCode(0x43, GlobalVars.strDownloadcode));
					uchIPCommState = 14;
					break;
				case 14:
					if (iResp == 0x14A)
					{
						// The version text is read from bytes 15..17, outside the data area that
						// starts at byte 32.
						strIpComVersion = Encoding.ASCII.GetString(uchPntrData, 15, 3);
						uchIPRetryCnt = 2;
						uchIPCommState = 15;
					}
					else if (iResp == 0x149)
						ipLoginFailed("warning1");
					else
						ipWaitTick(13, "warning35");
					break;
				case 15:
					if (strIpComVersion == "1.0")
						ipSend(ipCode(0x42, GlobalVars.strInstallercode));
					else
						ipSend(ipCode(0x45, selectedClient.strClientMastercode));
					uchIPCommState = 16;
					break;
				case 16:
					// Success needs 0x14B or 0x14C with 'M' at byte 32; the same codes without
					// 'M', or 0x149, reject the login.
					if ((iResp == 0x14B || iResp == 0x14C) && uchPntrData[32] == 'M')
					{
						toolStripStatusVersionML.Text = Encoding.ASCII.GetString(uchPntrData, 33, 3).Trim();
						// TryParse leaves usSwVersion at 0 when the three version characters are
						// not a number.
						ushort.TryParse(toolStripStatusVersionML.Text, out GlobalVars.usSwVersion);
						GlobalVars.bConnected = true;
						statusBarL1.Text = rm.GetString("info3");
						try
						{
							closeConnectingDlg();
						}
						catch (Exception)
						{
						}
						toolStripBtnDownl.Enabled = true;
						toolStripBtnUpload.Enabled = true;
						uchIPRetryCnt = 4;
						uchAliveTimer = 50;
						uchIPCommState = (byte)IpCommStates.STATE_CONNECTED;
					}
					else if (iResp == 0x149 || iResp == 0x14B || iResp == 0x14C)
						ipLoginFailed("warning1");
					else
						ipWaitTick(15, "warning35");
					break;

				case (byte)IpCommStates.STATE_CONNECTED:
				case (byte)IpCommStates.STATE_WALK_TEST_VIEW:
					// After every 50 ticks with no send, a keep-alive 0x130 goes out and uses one
					// retry. Starting from 4 with no 0x131 in between, the link drops at the
					// fourth timeout, about 200 ticks.
					if (uchAliveTimer != 0)
						uchAliveTimer--;
					if (uchAliveTimer == 0)
					{
						uchAliveTimer = 50;
						if (uchIPRetryCnt != 0)
							uchIPRetryCnt--;
						ptrIpCom.sendIPCommand(0x130);
					}
					if (uchIPRetryCnt == 0)
					{
						uchIPCommState = 0;
						disconnect_from_panel();
						MessageBox.Show(this, rm.GetString("warning5"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					break;

				// Reading the programming: 0x511 gives the number of blocks, 0x513 carries one.
				case (byte)IpCommStates.STATE_DOWNLOAD:
					// sendIPCommand does not go through ipSend, so the wait is reloaded here by
					// hand.
					ptrIpCom.sendIPCommand(0x510);
					uchAliveTimer = 50;
					uchIPRetryCnt = 2;
					uchIPCommState = 22;
					break;
				case 22:
					// The block count is the big-endian 16-bit value at bytes 32..33.
					if (iResp == 0x511)
						ipStartTransfer(1, (uchPntrData[32] << 8) | uchPntrData[33], 23);
					else
						ipWaitTick((byte)IpCommStates.STATE_DOWNLOAD, "warning34");
					break;
				case 23:
					// Request for one block: 5, 0x12 and the block number, with no data.
					ipSendBlock(0x12, iIpBlock, null, 0);
					uchIPCommState = 24;
					break;
				case 24:
					// An answer for another block number counts as no answer, so the same block is
					// requested again after the timeout.
					if (iResp == 0x513 && ((uchPntrData[32] << 8) | uchPntrData[33]) == iIpBlock)
					{
						GlobalVars.dlgProgress.stepProgress();
						// Block data starts at byte 34 and is stored at (block-1)*128. Its length
						// is capped at 128 and at iLen - 38.
						Array.Copy(uchPntrData, 34, GlobalVars.uchEditProgBuffer, (iIpBlock - 1) * IP_BLOCK, Math.Min(IP_BLOCK, iLen - 38));
						uchIPRetryCnt = 2;
						// The increment comes after the test. With 3 blocks, the test after block
						// 3 is 3 < 3, which ends the transfer; otherwise the next request goes out
						// in this same call.
						if (iIpBlock++ < iIpBlocks)
							goto case 23;
						else
						{
							Module1.PrepareProgBuffer(GlobalVars.uchEditProgBuffer, GlobalVars.usSwVersion);
							Module1.SaveProgFile(GlobalVars.uchProgBuffer);
							display_programming();
							GlobalVars.iProgChanged = 0;
							ipEndTransfer("info4");
						}
					}
					else
						ipWaitTick(23, "warning34");
					break;

				// Writing the programming of the file image, announced by its number of blocks.
				case (byte)IpCommStates.STATE_UPLOAD:
					// Announces the block count as iProgrammingSize / 128, rounded down; the data
					// sent starts at Module1.HEADER_SIZE in uchProgBuffer.
					ipSendBlock(20, GlobalVars.iProgrammingSize / IP_BLOCK, null, 0);
					uchIPRetryCnt = 2;
					uchIPCommState = 32;
					break;
				case 32:
					if (iResp == 0x515)
						ipStartTransfer(2, GlobalVars.iProgrammingSize / IP_BLOCK, 33);
					else
						ipWaitTick((byte)IpCommStates.STATE_UPLOAD, "warning33");
					break;
				case 33:
				case 43:
					// Programming blocks go as command 0x16 and firmware blocks as 0x32; the state
					// then moves to the matching wait, 34 or 44.
					if (uchIPCommState == 33)
						ipSendBlock(0x16, iIpBlock, GlobalVars.uchProgBuffer, Module1.HEADER_SIZE);
					else
						ipSendBlock(0x32, iIpBlock, uchFwImage, 0);
					uchIPCommState++;
					break;
				case 34:
				case 44:
					// Either wait accepts 0x517 or 0x533, as long as the echoed block number at
					// bytes 32..33 matches.
					if ((iResp == 0x517 || iResp == 0x533) && ((uchPntrData[32] << 8) | uchPntrData[33]) == iIpBlock)
					{
						GlobalVars.dlgProgress.stepProgress();
						uchIPRetryCnt = 2;
						if (iIpBlock++ < iIpBlocks)
						{
							// Stepping back to 33 or 43 before the jump lets the shared send case
							// pick the right buffer.
							uchIPCommState--;
							goto case 33;
						}
						else
						{
							btnFirmwareUpdate.Enabled = true;
							btnUWIupdate.Enabled = true;
							btnUpdateIOs.Enabled = true;
							btnCancel.Enabled = false;
							ipEndTransfer("info5");
						}
					}
					else
						ipWaitTick((byte)(uchIPCommState - 1), "warning33");
					break;

				// Firmware: the file is announced by its length in blocks, then sent block by block.
				case (byte)IpCommStates.STATE_FIRMWARE_UPDATE:
					try
					{
						// A failed read returns to connected without sending anything.
						uchFwImage = File.ReadAllBytes(strPathFwUpdate);
					}
					catch (Exception)
					{
						MessageBox.Show(this, rm.GetString("warning57"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						uchIPCommState = (byte)IpCommStates.STATE_CONNECTED;
						break;
					}
					// The block count is rounded up: a 1000-byte file gives (1000 + 127) / 128 = 8
					// blocks, the last with 104 bytes and zero padding.
					ipSendBlock(0x30, (uchFwImage.Length + IP_BLOCK - 1) / IP_BLOCK, null, 0);
					uchIPRetryCnt = 2;
					uchIPCommState = 42;
					break;
				case 42:
					if (iResp == 0x531)
						ipStartTransfer(2, (uchFwImage.Length + IP_BLOCK - 1) / IP_BLOCK, 43);
					else
						ipWaitTick((byte)IpCommStates.STATE_FIRMWARE_UPDATE, "warning33");
					break;
				case (byte)IpCommStates.STATE_CANCEL_DOWNLOAD:
					// A cancel sends 0x546 and ends the transfer without waiting for an answer or
					// showing a message.
					ptrIpCom.sendIPCommand(0x546);
					ipEndTransfer(null);
					break;

				case (byte)IpCommStates.STATE_RT_DEBUDER_WRDATA:
					// The 32-bit diagnostics mask follows 5, 0x40 in big-endian order.
					ipSend(5, 0x40, (byte)(ulDiagMask >> 24), (byte)(ulDiagMask >> 16), (byte)(ulDiagMask >> 8), (byte)ulDiagMask);
					uchIPRetryCnt = 2;
					uchIPCommState = 51;
					break;
				case 51:
					if (iResp == 0x541)
					{
						uchIPRetryCnt = 4;
						// A mask of 0 switches diagnostics off and returns to connected.
						uchIPCommState = (byte)((ulDiagMask == 0) ? IpCommStates.STATE_CONNECTED : IpCommStates.STATE_RT_DEBUDER_RDUPDATE);
					}
					else
						ipWaitTick((byte)IpCommStates.STATE_RT_DEBUDER_WRDATA, "warning187");
					break;

				case (byte)IpCommStates.STATE_RT_LCD_INIT:
					// No answer is awaited; 1 switches the remote keypad on and 0 switches it off.
					ipSend(5, 0x50, (byte)(bRemoteKeyPadOn ? 1 : 0));
					uchIPCommState = (byte)IpCommStates.STATE_CONNECTED;
					break;
				case (byte)IpCommStates.STATE_WALK_TEST_START:
					// Turns the walk test on. STATE_WALK_TEST_VIEW then runs the same keep-alive
					// as connected while 0x561 zone packets are handled above.
					ipSend(5, 0x60, 1);
					bWalkTestActive = true;
					uchIPCommState = (byte)IpCommStates.STATE_WALK_TEST_VIEW;
					break;
				case (byte)IpCommStates.STATE_WALK_TEST_STOP:
					ipSend(5, 0x60, 0);
					uchIPCommState = (byte)IpCommStates.STATE_CONNECTED;
					break;
			}
			// The state machine keeps running only while a link object exists and the state is not
			// 0.
			if (ptrIpCom != null && uchIPCommState != 0)
				tmrIpComm.Enabled = true;
		}
	}
}
