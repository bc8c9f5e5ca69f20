/*
 * Runs the form's side of a packet exchange with a panel over an IP link as one state machine,
 * HandleIpCommML, which is driven both by received packets and by tmrIpComm ticks that pass null.
 * States 1 to 16 connect and log in. In each step a request is sent, the next state waits up to 50
 * calls for a response code, and two timeouts end in a disconnect. After login, a shared block
 * handles keep-alive replies, remote disconnects and display updates, then states 0x11, 20 to 24
 * and 30 to 34 run keep-alive, download and upload of uchEditProgBuffer in 128-byte packages. The
 * other handlers mark the programming as changed, send key codes and pass serial reader data to
 * the UI thread.
 */
namespace LiteML
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;
	using System.Threading;
	using System.Resources;
	using System.IO.Ports;
	using System.Text;
	using Misc;

	public partial class AvMlDlgLite : Form
	{
		/// <summary>
		/// Advances the state machine by one step. uchPntrData is a received packet, or null on a
		/// timer tick. iLen is read only when storing download packages. Every non-null packet is
		/// indexed at bytes 30 and 31, so it must be at least 32 bytes long.
		/// </summary>
		public void HandleIpCommML(byte[] uchPntrData, int iLen)
		{
			// Packets may arrive on another thread. The call is re-posted to the UI thread with
			// the same arguments and this call returns, so every state change and dialog below
			// runs on the UI thread.
			if (this.InvokeRequired)
			{
				setRcvIPDataDelegate method = new setRcvIPDataDelegate(this.HandleIpCommML);
				object[] args = new object[] { uchPntrData, iLen };
				this.BeginInvoke(method, args);
				return;
			}

			// Fresh zeroed buffers on every call. Requests start with two command bytes: 1 during
			// login, 5 once connected.
			byte[] uchSendBuf = new byte[0x222];
			byte[] uchLcdBuf = new byte[0x28];
			byte[] uchRandB = new byte[8];
			bool bConnectedState = false;
			ushort usCmd;

			// Stopping the timer keeps ticks from re-entering this method while a MessageBox below
			// runs its modal message loop. The timer is restarted at the end.
			this.tmrIpComm.Enabled = false;

			// Connecting and login
			switch (this.uchIPCommState)
			{
				// Entry state. Arms two attempts and moves to 2 without sending, so the first
				// request goes out on the next call.
				case 1:
					this.uchIPRetryCnt = 2;
					this.uchIPCommState = 2;
					this.iConectTO = 600;
					break;

				case 2:
					uchSendBuf[0] = 1;
					uchSendBuf[1] = 0x40;
					this.ptrIpCom.IPCommSendData(uchSendBuf, 2);
					this.uchIPCommState = 3;
					this.uchAliveTimer = 50;
					break;

				// State 3 waits for response 0x141 with a timeout. State 4 shares the response
				// check but never times out. Every call in state 3, whether packet or tick, counts
				// down uchAliveTimer.
				case 3:
				case 4:
					if (this.uchIPCommState == 3)
					{
						if (this.uchAliveTimer != 0)
						{
							this.uchAliveTimer = (byte)(this.uchAliveTimer - 1);
						}
						// Trace with a retry count of 2: after 50 calls without 0x141 the state
						// falls back to 2 with a count of 1 and the request is resent. A second
						// timeout brings the count to 0, which closes the connecting dialog and
						// disconnects.
						if (this.uchAliveTimer == 0)
						{
							this.uchIPCommState = 2;
							this.uchIPRetryCnt = (byte)(this.uchIPRetryCnt - 1);
						}
						if (this.uchIPRetryCnt == 0)
						{
							this.uchIPCommState = 0;
							this.closeConnectingDlg();
							this.disconnect_from_panel();
							MessageBox.Show(this, this.rm.GetString("warning35"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
					// The response code is byte 30 (high) and byte 31 (low); bytes 0x01, 0x41 give
					// 0x141.
					if ((uchPntrData != null) && (((ushort)((uchPntrData[30] << 8) | uchPntrData[0x1f])) == 0x141))
					{
						this.uchIPRetryCnt = 2;
						this.uchIPCommState = 5;
					}
					break;

				case 5:
					uchSendBuf[0] = 1;
					uchSendBuf[1] = 0x21;
					this.ptrIpCom.IPCommSendData(uchSendBuf, 2);
					this.uchIPCommState = 6;
					this.uchAliveTimer = 50;
					break;

				// Same timeout pattern as state 3, resending 1,0x21 through state 5.
				case 6:
					if (this.uchAliveTimer != 0)
					{
						this.uchAliveTimer = (byte)(this.uchAliveTimer - 1);
					}
					if (this.uchAliveTimer == 0)
					{
						this.uchIPCommState = 5;
						this.uchIPRetryCnt = (byte)(this.uchIPRetryCnt - 1);
					}
					if (this.uchIPRetryCnt == 0)
					{
						this.uchIPCommState = 0;
						this.closeConnectingDlg();
						this.disconnect_from_panel();
						MessageBox.Show(this, this.rm.GetString("warning35"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					// On 290 (0x122), bytes 0x20 to 0x27 of the reply become the upper half of the
					// 16-byte uchRandABarr. Module1.gen_RndA then receives the whole array.
					if ((uchPntrData != null) && (((ushort)((uchPntrData[30] << 8) | uchPntrData[0x1f])) == 290))
					{
						this.uchRandABarr = new byte[0x10];
						Array.Copy(uchPntrData, 0x20, this.uchRandABarr, 8, 8);
						Module1.gen_RndA(this.uchRandABarr);
						this.uchIPCommState = 7;
						this.uchIPRetryCnt = 2;
					}
					break;

				case 7:
					uchSendBuf[0] = 1;
					uchSendBuf[1] = 0x23;
					// The request is 2 header bytes plus the 16 bytes of uchRandABarr, so its
					// length is 0x12 (18).
					Array.Copy(this.uchRandABarr, 0, uchSendBuf, 2, 0x10);
					this.ptrIpCom.IPCommSendData(uchSendBuf, 0x12);
					this.uchIPCommState = 8;
					this.uchAliveTimer = 50;
					break;

				case 8:
					if (this.uchAliveTimer != 0)
					{
						this.uchAliveTimer = (byte)(this.uchAliveTimer - 1);
					}
					if (this.uchAliveTimer == 0)
					{
						this.uchIPCommState = 7;
						this.uchIPRetryCnt = (byte)(this.uchIPRetryCnt - 1);
					}
					if (this.uchIPRetryCnt == 0)
					{
						this.uchIPCommState = 0;
						this.closeConnectingDlg();
						this.disconnect_from_panel();
						MessageBox.Show(this, this.rm.GetString("warning35"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					// On 0x124, checkRandA compares the 8 bytes at 0x20 with uchRandABarr. Only a
					// result of 0 creates the session key from that array and continues. Any other
					// result sends 0x126 and disconnects.
					if ((uchPntrData != null) && (((ushort)((uchPntrData[30] << 8) | uchPntrData[0x1f])) == 0x124))
					{
						Array.Copy(uchPntrData, 0x20, uchRandB, 0, 8);
						if (this.ptrIpCom.checkRandA(this.uchRandABarr, uchRandB) == 0)
						{
							this.ptrIpCom.createSessionKey(this.uchRandABarr);
							this.uchIPCommState = 9;
							this.uchIPRetryCnt = 2;
						}
						else
						{
							this.ptrIpCom.sendIPCommand(0x126);
							this.uchIPCommState = 0;
							this.uchAliveTimer = 50;
							this.closeConnectingDlg();
							this.disconnect_from_panel();
							MessageBox.Show(this, this.rm.GetString("warning35"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
					break;

				// Sends its request and moves straight to 13 without waiting for a reply. The
				// retry count of 2 set on leaving state 8 carries over.
				case 9:
					uchSendBuf[0] = 1;
					uchSendBuf[1] = 0x25;
					this.ptrIpCom.IPCommSendData(uchSendBuf, 2);
					this.uchIPCommState = 13;
					this.uchAliveTimer = 50;
					this.iConectTO = 600;
					break;

				case 13:
					uchSendBuf[0] = 1;
					uchSendBuf[1] = 0x43;
					// Codes of length 5 or 4 are padded with zeros to six characters, and the
					// padded value is stored back in currentConCfg. The copy always takes six
					// bytes, so the encoded code must be at least six bytes long or Array.Copy
					// throws.
					if (this.currentConCfg.strDownloadCode.Length == 5)
					{
						this.currentConCfg.strDownloadCode = this.currentConCfg.strDownloadCode + "0";
					}
					else if (this.currentConCfg.strDownloadCode.Length == 4)
					{
						this.currentConCfg.strDownloadCode = this.currentConCfg.strDownloadCode + "00";
					}
					Array.Copy(Encoding.UTF8.GetBytes(this.currentConCfg.strDownloadCode), 0, uchSendBuf, 2, 6);
					this.ptrIpCom.IPCommSendData(uchSendBuf, 8);
					this.uchIPCommState = 14;
					this.uchAliveTimer = 50;
					break;

				case 14:
					if (this.uchAliveTimer != 0)
					{
						this.uchAliveTimer = (byte)(this.uchAliveTimer - 1);
					}
					if (this.uchAliveTimer == 0)
					{
						this.uchIPCommState = 13;
						this.uchIPRetryCnt = (byte)(this.uchIPRetryCnt - 1);
					}
					if (this.uchIPRetryCnt == 0)
					{
						this.uchIPCommState = 0;
						this.closeConnectingDlg();
						this.disconnect_from_panel();
						MessageBox.Show(this, this.rm.GetString("warning35"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					// Ticks carry no packet, so only the timeout above applies to them.
					if (uchPntrData == null)
					{
						break;
					}
					usCmd = (ushort)((uchPntrData[30] << 8) | uchPntrData[0x1f]);
					// Any packet in this state, matching or not, overwrites strIpComVersion with
					// the characters of bytes 15, 16 and 17. State 15 and the 0x149 branch of
					// state 16 compare this value with "1.0".
					this.strIpComVersion = new string((char)uchPntrData[15], 1);
					this.strIpComVersion = this.strIpComVersion + new string((char)uchPntrData[0x10], 1);
					this.strIpComVersion = this.strIpComVersion + new string((char)uchPntrData[0x11], 1);
					// 330 (0x14a) advances to sending the second code. 0x149 disconnects and
					// offers Retry, which calls connect_to_panel. Other codes keep waiting.
					if (usCmd == 330)
					{
						this.uchIPCommState = 15;
						this.uchIPRetryCnt = 2;
					}
					else if (usCmd == 0x149)
					{
						this.uchIPCommState = 0;
						this.closeConnectingDlg();
						this.disconnect_from_panel();
						if (MessageBox.Show(this.rm.GetString("warning24"), "AlphaTool", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) == DialogResult.Retry)
						{
							this.connect_to_panel();
						}
					}
					break;

				case 15:
					// Version "1.0" sends cfg.strInstallerCode with command 0x42. Any other
					// version sends currentConCfg.strMasterCode with 0x45. Both use the same
					// six-character padding and copy as state 13.
					if (this.strIpComVersion == "1.0")
					{
						uchSendBuf[0] = 1;
						uchSendBuf[1] = 0x42;
						if (this.cfg.strInstallerCode.Length == 5)
						{
							this.cfg.strInstallerCode = this.cfg.strInstallerCode + "0";
						}
						else if (this.cfg.strInstallerCode.Length == 4)
						{
							this.cfg.strInstallerCode = this.cfg.strInstallerCode + "00";
						}
						Array.Copy(Encoding.UTF8.GetBytes(this.cfg.strInstallerCode), 0, uchSendBuf, 2, 6);
					}
					else
					{
						uchSendBuf[0] = 1;
						uchSendBuf[1] = 0x45;
						if (this.currentConCfg.strMasterCode.Length == 5)
						{
							this.currentConCfg.strMasterCode = this.currentConCfg.strMasterCode + "0";
						}
						else if (this.currentConCfg.strMasterCode.Length == 4)
						{
							this.currentConCfg.strMasterCode = this.currentConCfg.strMasterCode + "00";
						}
						Array.Copy(Encoding.UTF8.GetBytes(this.currentConCfg.strMasterCode), 0, uchSendBuf, 2, 6);
					}
					this.ptrIpCom.IPCommSendData(uchSendBuf, 8);
					this.uchIPCommState = 0x10;
					this.uchAliveTimer = 50;
					break;

				// Same timeout pattern as state 14, resending the code through state 15.
				case 16:
					if (this.uchAliveTimer != 0)
					{
						this.uchAliveTimer = (byte)(this.uchAliveTimer - 1);
					}
					if (this.uchAliveTimer == 0)
					{
						this.uchIPCommState = 15;
						this.uchIPRetryCnt = (byte)(this.uchIPRetryCnt - 1);
					}
					if (this.uchIPRetryCnt == 0)
					{
						this.uchIPCommState = 0;
						this.closeConnectingDlg();
						this.disconnect_from_panel();
						MessageBox.Show(this, this.rm.GetString("warning35"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					if (uchPntrData == null)
					{
						break;
					}
					usCmd = (ushort)((uchPntrData[30] << 8) | uchPntrData[0x1f]);
					// Both 0x14b and 0x14c are accepted, but only when byte 0x20 equals 77.
					// Otherwise warning38 is shown and the link is dropped.
					if ((usCmd == 0x14b) || (usCmd == 0x14c))
					{
						if (uchPntrData[0x20] == 77)
						{
							// Three characters from byte 0x21, trimmed, become the shown version
							// and are parsed into usSwVersion. Text that does not parse as a
							// ushort, for example "1.2", leaves usSwVersion at 0.
							this.toolStripStatusVersionML.Text = Module1.convertToString(uchPntrData, 0x21, 3).Trim();
							try
							{
								this.usSwVersion = Convert.ToUInt16(this.toolStripStatusVersionML.Text);
							}
							catch (Exception)
							{
								this.usSwVersion = 0;
							}
							this.statusBarL1.Text = this.rm.GetString("info3");
							this.ptrIpCom.bConnected = true;
							this.closeConnectingDlg();
							// Login is done. The keep-alive phase starts with four missed replies
							// allowed, a fresh alive count and state 0x11, and SetIpCommState is
							// then called with 20.
							this.uchIPRetryCnt = 4;
							this.iAlliveCnt = 0;
							this.uchAliveTimer = 50;
							this.uchIPCommState = 0x11;
							this.SetIpCommState(20);
						}
						else
						{
							MessageBox.Show(this.rm.GetString("warning38"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							this.uchIPCommState = 0;
							this.closeConnectingDlg();
							this.disconnect_from_panel();
						}
					}
					else if (usCmd == 0x149)
					{
						this.uchIPCommState = 0;
						this.closeConnectingDlg();
						this.disconnect_from_panel();
						// The warning text depends on which code state 15 sent, chosen by the same
						// version check.
						if (this.strIpComVersion == "1.0")
						{
							if (MessageBox.Show(this.rm.GetString("warning1"), "AlphaTool", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) == DialogResult.Retry)
							{
								this.connect_to_panel();
							}
						}
						else if (MessageBox.Show(this.rm.GetString("warning124"), "AlphaTool", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) == DialogResult.Retry)
						{
							this.connect_to_panel();
						}
					}
					break;

				// Every state listed here is handled by the connected block below. State 0 and any
				// unlisted value do nothing.
				case 17:
				case 20:
				case 21:
				case 22:
				case 23:
				case 24:
				case 30:
				case 31:
				case 32:
				case 33:
				case 34:
				case 40:
				case 41:
				case 42:
				case 43:
				case 44:
				case 45:
				case 46:
				case 47:
				case 48:
				case 49:
					bConnectedState = true;
					break;

				default:
					break;
			}

			// Connected: keep alive, display and up-/download of the programming
			if (bConnectedState)
			{
				// 0xffff marks a tick with no packet, so no response comparison below matches on
				// ticks.
				ushort usResponse = 0xffff;
				if (uchPntrData != null)
				{
					usResponse = (ushort)((uchPntrData[30] << 8) | uchPntrData[0x1f]);
					// These responses are handled in every connected state before the state
					// switch. 0x131 restores the keep-alive allowance to 4. 0x144 drops the link
					// and sets state 0, so the switch below then does nothing.
					if (usResponse == 0x131)
					{
						this.uchIPRetryCnt = 4;
					}
					else if (usResponse == 0x144)
					{
						this.uchIPCommState = 0;
						this.disconnect_from_panel();
						MessageBox.Show(this, this.rm.GetString("warning5"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else if (usResponse == 0x521)
					{
						// Builds a 40-byte text from two 16-byte lines at 0x20 and 0x30 joined by
						// CR LF, leaves the last 6 bytes zero, and decodes the result as UTF-7.
						Array.Clear(uchLcdBuf, 0, uchLcdBuf.Length);
						Array.Copy(uchPntrData, 0x20, uchLcdBuf, 0, 16);
						uchLcdBuf[16] = 13;
						uchLcdBuf[17] = 10;
						Array.Copy(uchPntrData, 0x30, uchLcdBuf, 18, 16);
						UTF7Encoding encoding = new UTF7Encoding();
						this.tbLcd.Text = encoding.GetString(uchLcdBuf);
						// timer1Sec is stopped while the 11 bytes at 0x41 are copied into
						// uchLedData, then enabled again, which restarts its interval.
						this.timer1Sec.Enabled = false;
						Array.Copy(uchPntrData, 0x41, this.uchLedData, 0, 11);
						this.timer1Sec.Enabled = true;
						if (!this.cfg.bMute)
						{
							// The sound number is byte 0x4c (high) and byte 0x4d (low). It is
							// skipped when cfg.bMute is set.
							Module1.play_wav((ushort)((uchPntrData[0x4c] << 8) | uchPntrData[0x4d]), this.rm);
						}
					}
				}

				switch (this.uchIPCommState)
				{
					// Idle keep-alive. Every 50 calls a request goes out and the allowance drops
					// by one, and each 0x131 reply sets it back to 4. Four timeouts in a row
					// without a 0x131 bring it to 0 and disconnect.
					case 0x11:
						if (this.uchAliveTimer != 0)
						{
							this.uchAliveTimer = (byte)(this.uchAliveTimer - 1);
						}
						if (this.uchAliveTimer == 0)
						{
							this.uchAliveTimer = 50;
							if (this.uchIPRetryCnt != 0)
							{
								this.uchIPRetryCnt = (byte)(this.uchIPRetryCnt - 1);
							}
							// Only the first 100 keep-alives send 0x130; after that, each timeout
							// sends 0x144 instead. iAlliveCnt is reset only at login.
							if (this.iAlliveCnt < 100)
							{
								this.iAlliveCnt = this.iAlliveCnt + 1;
								this.ptrIpCom.sendIPCommand(0x130);
							}
							else
							{
								this.ptrIpCom.sendIPCommand(0x144);
							}
						}
						if (this.uchIPRetryCnt == 0)
						{
							this.uchIPCommState = 0;
							this.disconnect_from_panel();
							MessageBox.Show(this, this.rm.GetString("warning5"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						break;

					// Download start. Arms two attempts; the 0x510 request goes out on the next
					// call.
					case 20:
						this.uchIPRetryCnt = 2;
						this.uchIPCommState = 0x15;
						break;

					case 0x15:
						this.ptrIpCom.sendIPCommand(0x510);
						this.uchIPCommState = 0x16;
						this.uchAliveTimer = 50;
						break;

					case 0x16:
						if (this.uchAliveTimer != 0)
						{
							this.uchAliveTimer = (byte)(this.uchAliveTimer - 1);
						}
						if (this.uchAliveTimer == 0)
						{
							this.uchIPCommState = 0x15;
							this.uchIPRetryCnt = (byte)(this.uchIPRetryCnt - 1);
						}
						if (this.uchIPRetryCnt == 0)
						{
							this.uchIPCommState = 0x11;
							MessageBox.Show(this, this.rm.GetString("warning34"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						// 0x511 carries the package count at byte 0x20 (high) and byte 0x21 (low).
						// Packages are then requested starting from number 1, with the progress
						// dialog shown.
						if (usResponse == 0x511)
						{
							this.m_nTotalPackages = (uchPntrData[0x20] << 8) | uchPntrData[0x21];
							this.uiProgCounter = 0;
							this.iPackageCounter = 1;
							this.iUpDownloading = 1;
							this.dlgProgress.initProgress(this.m_nTotalPackages, 0, 1);
							this.dlgProgress.Owner = this;
							this.dlgProgress.Show();
							this.uchIPRetryCnt = 2;
							this.uchIPCommState = 0x17;
						}
						break;

					case 0x17:
						uchSendBuf[0] = 5;
						uchSendBuf[1] = 0x12;
						// The package number is sent big-endian in bytes 2 and 3; for example, 300
						// gives 0x01, 0x2C.
						uchSendBuf[2] = (byte)(this.iPackageCounter >> 8);
						uchSendBuf[3] = (byte)this.iPackageCounter;
						this.ptrIpCom.IPCommSendData(uchSendBuf, 4);
						this.uchIPCommState = 0x18;
						this.uchAliveTimer = 50;
						break;

					case 0x18:
						if (this.uchAliveTimer != 0)
						{
							this.uchAliveTimer = (byte)(this.uchAliveTimer - 1);
						}
						if (this.uchAliveTimer == 0)
						{
							this.uchIPCommState = 0x17;
							this.uchIPRetryCnt = (byte)(this.uchIPRetryCnt - 1);
						}
						// After two timeouts the download is abandoned and the state returns to
						// idle 0x11 with warning34. The link stays up.
						if (this.uchIPRetryCnt == 0)
						{
							this.uchIPCommState = 0x11;
							MessageBox.Show(this, this.rm.GetString("warning34"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						if (usResponse == 0x513)
						{
							this.dlgProgress.stepProgress();
							// The package number is read from byte 0x21 only, and its data goes to
							// offset (n-1)*128; for example, package 3 lands at 256.
							this.iPackageCounter = uchPntrData[0x21];
							this.uiProgCounter = (uint)((this.iPackageCounter - 1) * 0x80);
							Debug.Write("Programming counter: " + string.Format("{0:X} ", this.uiProgCounter) + "\n\r");
							// The payload starts at byte 0x22 and its length is iLen minus 0x26,
							// so the last four bytes of the packet are not copied. The length is
							// also capped to what the array holds past 0x22, and the loop stops at
							// the end of uchEditProgBuffer.
							int iDataLen = iLen - 0x26;
							if (iDataLen > uchPntrData.Length - 0x22)
							{
								iDataLen = uchPntrData.Length - 0x22;
							}
							for (int i = 0; (i < iDataLen) && (this.uiProgCounter < (uint)this.uchEditProgBuffer.Length); i++)
							{
								this.uchEditProgBuffer[(int)this.uiProgCounter] = uchPntrData[i + 0x22];
								this.uiProgCounter += 1;
							}
							// More packages remain, so the next one is requested here directly,
							// with a fresh timer and allowance, instead of going through state
							// 0x17.
							if (this.iPackageCounter < this.m_nTotalPackages)
							{
								this.iPackageCounter = this.iPackageCounter + 1;
								Debug.Write("Request packege: " + string.Format("{0:X} ", this.iPackageCounter) + "\n\r");
								uchSendBuf[0] = 5;
								uchSendBuf[1] = 0x12;
								uchSendBuf[2] = (byte)(this.iPackageCounter >> 8);
								uchSendBuf[3] = (byte)this.iPackageCounter;
								this.ptrIpCom.IPCommSendData(uchSendBuf, 4);
								this.uchIPCommState = 0x18;
								this.uchIPRetryCnt = 2;
								this.uchAliveTimer = 50;
							}
							else
							{
								// The last package has arrived. The progress dialog hides, the
								// received programming is displayed and upload is disabled.
								this.dlgProgress.Hide();
								this.ptrIpCom.bUpDownloading = false;
								this.uchIPCommState = 0x11;
								MessageBox.Show(this.rm.GetString("info4"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								this.display_programming();
								this.toolStripBtnUpload.Enabled = false;
							}
						}
						break;

					// Upload start. read_prog_formSchreen runs before the package count is taken.
					// The count is iProgrammingSize / 128 using integer division; for example,
					// 1000 bytes gives 7 packages (896 bytes).
					case 30:
						this.read_prog_formSchreen();
						this.ptrIpCom.bUpDownloading = true;
						this.m_nTotalPackages = this.iProgrammingSize / 0x80;
						this.uchIPRetryCnt = 2;
						this.uchIPCommState = 0x1f;
						break;

					case 0x1f:
						uchSendBuf[0] = 5;
						uchSendBuf[1] = 20;
						// Announces the package count big-endian. No data is sent until the panel
						// answers 0x515.
						uchSendBuf[2] = (byte)(this.m_nTotalPackages >> 8);
						uchSendBuf[3] = (byte)this.m_nTotalPackages;
						this.ptrIpCom.IPCommSendData(uchSendBuf, 4);
						this.uchIPCommState = 0x20;
						this.uchAliveTimer = 50;
						break;

					case 0x20:
						if (this.uchAliveTimer != 0)
						{
							this.uchAliveTimer = (byte)(this.uchAliveTimer - 1);
						}
						if (this.uchAliveTimer == 0)
						{
							this.uchIPCommState = 0x1f;
							this.uchIPRetryCnt = (byte)(this.uchIPRetryCnt - 1);
						}
						if (this.uchIPRetryCnt == 0)
						{
							this.uchIPCommState = 0x11;
							MessageBox.Show(this, this.rm.GetString("warning33"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						if (usResponse == 0x515)
						{
							this.dlgProgress.initProgress(this.m_nTotalPackages, 0, 2);
							this.dlgProgress.Owner = this;
							this.dlgProgress.Show();
							this.iPackageCounter = 1;
							this.uiProgCounter = 0;
							this.m_nTotalPackages = this.iProgrammingSize / 0x80;
							this.iUpDownloading = 2;
							this.uchIPRetryCnt = 2;
							this.uchIPCommState = 0x21;
							this.uchAliveTimer = 50;
						}
						break;

					case 0x21:
						uchSendBuf[0] = 5;
						uchSendBuf[1] = 0x16;
						uchSendBuf[2] = (byte)(this.iPackageCounter >> 8);
						uchSendBuf[3] = (byte)this.iPackageCounter;
						// Each data request is 4 header bytes plus 128 bytes from offset (n-1)*128
						// of uchEditProgBuffer, 0x84 (132) bytes in all. The packet is rebuilt
						// from the buffer on every resend.
						this.uiProgCounter = (uint)((this.iPackageCounter - 1) * 0x80);
						for (int i = 0; i < 0x80; i++)
						{
							uchSendBuf[i + 4] = this.uchEditProgBuffer[(int)this.uiProgCounter];
							this.uiProgCounter += 1;
						}
						this.ptrIpCom.IPCommSendData(uchSendBuf, 0x84);
						this.uchIPCommState = 0x22;
						this.uchAliveTimer = 50;
						break;

					case 0x22:
						if (this.uchAliveTimer != 0)
						{
							this.uchAliveTimer = (byte)(this.uchAliveTimer - 1);
						}
						if (this.uchAliveTimer == 0)
						{
							this.uchIPCommState = 0x21;
							this.uchIPRetryCnt = (byte)(this.uchIPRetryCnt - 1);
						}
						if (this.uchIPRetryCnt == 0)
						{
							this.uchIPCommState = 0x11;
							MessageBox.Show(this, this.rm.GetString("warning33"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						if (usResponse == 0x517)
						{
							this.dlgProgress.stepProgress();
							// The next package follows the number the panel acknowledges in byte
							// 0x21, not the local counter. A repeated acknowledgement of n
							// therefore sends package n+1 again.
							int iAckedPackage = uchPntrData[0x21];
							this.iPackageCounter = iAckedPackage;
							if (iAckedPackage < this.m_nTotalPackages)
							{
								this.iPackageCounter = iAckedPackage + 1;
								uchSendBuf[0] = 5;
								uchSendBuf[1] = 0x16;
								uchSendBuf[2] = (byte)(this.iPackageCounter >> 8);
								uchSendBuf[3] = (byte)this.iPackageCounter;
								this.uiProgCounter = (uint)((this.iPackageCounter - 1) * 0x80);
								for (int i = 0; i < 0x80; i++)
								{
									uchSendBuf[i + 4] = this.uchEditProgBuffer[(int)this.uiProgCounter];
									this.uiProgCounter += 1;
								}
								this.ptrIpCom.IPCommSendData(uchSendBuf, 0x84);
								this.uchIPRetryCnt = 2;
								this.uchIPCommState = 0x22;
								this.uchAliveTimer = 50;
							}
							else
							{
								// Every package is acknowledged. iProgChanged is cleared and
								// upload disabled until an edit through the handlers below sets
								// them again.
								this.dlgProgress.Hide();
								this.ptrIpCom.bUpDownloading = false;
								this.uchIPCommState = 0x11;
								this.uchIPRetryCnt = 2;
								this.uchAliveTimer = 50;
								this.toolStripBtnUpload.Enabled = false;
								this.iProgChanged = 0;
								MessageBox.Show(this.rm.GetString("info5"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
						break;
				}
			}

			// The timer is restarted on every path except the re-post at the top, including after
			// a disconnect.
			this.tmrIpComm.Enabled = true;
		}

		/// <summary>
		/// Each tick calls the state machine with no packet, and this drives every uchAliveTimer
		/// countdown.
		/// </summary>
		private void tmrIpComm_Tick(object sender, EventArgs e)
		{
			this.HandleIpCommML(null, 0);
		}

		/// <summary>
		/// Sends key code chKey as the third of three bytes (5, 0x20, key). The cast keeps the bit
		/// pattern, so -1 goes out as 0xFF.
		/// </summary>
		private void SendKeyML(sbyte chKey)
		{
			byte[] uchSendBuf = new byte[4];
			uchSendBuf[0] = 5;
			uchSendBuf[1] = 0x20;
			uchSendBuf[2] = (byte)chKey;
			this.ptrIpCom.IPCommSendData(uchSendBuf, 3);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.SetIpCommState(0x2e);
		}

		/// <summary>
		/// Commits an edit as soon as the cell becomes dirty, so CellValueChanged fires at once,
		/// for example on each checkbox click, instead of when the cell is left.
		/// </summary>
		private void dataGridViewUsers_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (this.dataGridViewUsers.IsCurrentCellDirty)
			{
				this.dataGridViewUsers.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}


		/// <summary>
		/// Any edit marks the programming as changed. A change in row 0 at column 3 or higher is
		/// offered for copying to every other row.
		/// </summary>
		private void dataGridViewUsers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			this.iProgChanged = 1;
			this.toolStripBtnUpload.Enabled = true;
			if ((e.RowIndex == 0) && (e.ColumnIndex >= 3))
			{
				if (MessageBox.Show(this.rm.GetString("warning69"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					int iRow = 1;
					if (1 < this.dataGridViewUsers.RowCount)
					{
						do
						{
							// Setting these cells raises this handler again for rows 1 and up.
							// Those calls only mark the change, because the row-0 check fails.
							this.dataGridViewUsers.Rows[iRow].Cells[e.ColumnIndex].Value = this.dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

							iRow++;

						}
						while (iRow < this.dataGridViewUsers.RowCount);
					}
				}
				else
				{
					// The handler is detached while row 0 is reset, so writing the cell back does
					// not raise this prompt again. It is reattached after RefreshEdit.
					this.dataGridViewUsers.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridViewUsers_CellValueChanged);
					// Columns 3 to 6 and 8 to 14 reset to false, and column 7 resets to null.
					// Columns above 14 keep the new value.
					if ((e.ColumnIndex >= 3) && (e.ColumnIndex <= 6))
					{
						this.dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
					}
					else if (e.ColumnIndex == 7)
					{
						this.dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
					}
					else if ((e.ColumnIndex >= 8) && (e.ColumnIndex <= 14))
					{
						this.dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
					}
					this.dataGridViewUsers.RefreshEdit();
					this.dataGridViewUsers.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewUsers_CellValueChanged);
				}
			}
		}

		private void tbPrive1Tel_TextChanged(object sender, EventArgs e)
		{
			this.iProgChanged = 1;
			this.toolStripBtnUpload.Enabled = true;
			// Assigning Text inside TextChanged raises TextChanged again when the case changed.
			// The nested call finds the text already upper case, so it stops after one level.
			this.tbPrive1Tel.Text = this.tbPrive1Tel.Text.ToUpper();
			// A result of 1 from check_phoneNbr_valid shows warning12. The text is kept either
			// way.
			if (this.check_phoneNbr_valid(this.tbPrive1Tel.Text) == 1)
			{
				MessageBox.Show(this, this.rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Same steps as tbPrive1Tel_TextChanged, for the second number field.
		/// </summary>
		private void tbPrive2Tel_TextChanged(object sender, EventArgs e)
		{
			this.iProgChanged = 1;
			this.toolStripBtnUpload.Enabled = true;
			this.tbPrive2Tel.Text = this.tbPrive2Tel.Text.ToUpper();
			if (this.check_phoneNbr_valid(this.tbPrive2Tel.Text) == 1)
			{
				MessageBox.Show(this, this.rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Same steps as tbPrive1Tel_TextChanged, for the third number field.
		/// </summary>
		private void tbPrive3Tel_TextChanged(object sender, EventArgs e)
		{
			this.iProgChanged = 1;
			this.toolStripBtnUpload.Enabled = true;
			this.tbPrive3Tel.Text = this.tbPrive3Tel.Text.ToUpper();
			if (this.check_phoneNbr_valid(this.tbPrive3Tel.Text) == 1)
			{
				MessageBox.Show(this, this.rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Same steps as tbPrive1Tel_TextChanged, for the fourth number field.
		/// </summary>
		private void tbPrive4Tel_TextChanged(object sender, EventArgs e)
		{
			this.iProgChanged = 1;
			this.toolStripBtnUpload.Enabled = true;
			this.tbPrive4Tel.Text = this.tbPrive4Tel.Text.ToUpper();
			if (this.check_phoneNbr_valid(this.tbPrive4Tel.Text) == 1)
			{
				MessageBox.Show(this, this.rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// SerialPort raises DataReceived on a worker thread. The 50 ms pause lets more of a
		/// message arrive before the read, and the bytes are handed to the UI thread through
		/// myDelegateSerRfidData.
		/// </summary>
		private void serReaderPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			Thread.Sleep(50);
			int iCount = this.serReaderPort.BytesToRead;
			byte[] uchData = new byte[iCount];
			// Read may return fewer bytes than requested, so the returned count is passed along
			// with the array.
			iCount = this.serReaderPort.Read(uchData, 0, iCount);
			object[] args = new object[] { uchData, iCount };
			this.BeginInvoke(this.myDelegateSerRfidData, args);
		}
	}
}
