/*
 * Shows a device status frame on the form and manages the serial connection and several settings
 * controls. ProcessStatusUpdate reads fixed byte offsets of one status frame into labels, using
 * localized text from rm and localRm. closeConnection stops the polling timer, resets the toolbar
 * and menus, sends the closing command and closes the port. It then passes OVERIDESTATE to
 * handleSerialComm, which tmrSerComm_Tick also drives with TIMER. The combo-box handlers keep
 * RS485 bus use and dialler mode consistent and switch between the GPRS and dialler control
 * groups.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO.Ports;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Misc;
using Clients;

namespace DLM600
{
	public partial class DLM600Dlg : System.Windows.Forms.Form
	{
		#region Clean UP
		protected override void Dispose(bool disposing)
		{
			// Managed cleanup runs only on an explicit dispose; the finally makes
			// base.Dispose(true) run even when DisposeManaged throws.
			if (disposing) {
				try {
					DisposeManaged();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
		#endregion

		#region Delgates
		/// <summary>
		/// Delegate type for a buffer and its byte count.
		/// </summary>
		private delegate void SetSerialDataDelegate(byte[] uchBuffer, int intLength);

		/// <summary>
		/// Delegate type with the same parameters as handleSerialComm: source, buffer and length.
		/// </summary>
		private delegate void setRcvSerDataDelegate(SERIALPROTSRC iSource, byte[] uchBuffer, int iLen);
		#endregion

		#region Private Member Functions
		/**
		* Analyse the current DLM600 status
		*/
		private void ProcessStatusUpdate(byte[] uchData) {
			// uchData must hold at least 68 bytes, because offsets up to 67 are read. For contact
			// and switch bytes, 0 shows "closed" and any other value "open". For supply, battery
			// and line bytes, 0 shows "ok".
			byte uch;

			/* Contact Input 1 */

			if (uchData[3] == 0) {
				lbStatusInput1.Text = rm.GetString("txtClosed");
			} else {
				lbStatusInput1.Text = rm.GetString("txtOpen");
			}

			/* Contact Input 2 */

			if (uchData[6] == 0) {
				lbStatusInput2.Text = rm.GetString("txtClosed");
			} else {
				lbStatusInput2.Text = rm.GetString("txtOpen");
			}

			/* Contact Input 3 */

			if (uchData[9] == 0) {
				lbStatusInput3.Text = rm.GetString("txtClosed");
			} else {
				lbStatusInput3.Text = rm.GetString("txtOpen");
			}

			/* Contact Input 4 */

			if (uchData[12] == 0) {
				lbStatusInput4.Text = rm.GetString("txtClosed");
			} else {
				lbStatusInput4.Text = rm.GetString("txtOpen");
			}

			/* 230V power supply */

			if (uchData[15] == 0) {
				lb230Vstatus.Text = rm.GetString("txtOk");
			} else {
				lb230Vstatus.Text = rm.GetString("txtFailed");
			}

			/* 230V Voltage */

			double dVoltage = (ushort)((uchData[16] << 8) | uchData[17]) * 0.016210739614994935;

			lb230VVoltage.Text = dVoltage.ToString("0.#") + " V";


			/* Battery status */
			if (uchData[18] == 0) {
				lbAccuStatus.Text = rm.GetString("txtOk");
			} else {
				lbAccuStatus.Text = rm.GetString("txtFailed");
			}

			/* Battery voltage */
			if (uchData[18] == 0) {

				// Battery voltage uses bytes 19 and 20 as a big-endian value with its own scale,
				// and is shown only when the battery status byte is 0. Otherwise the label is
				// blanked.
				double dAccuVoltage = (ushort)((uchData[19] << 8) | uchData[20]) * 0.017424242424242425;
				lbAccuVoltage.Text = dAccuVoltage.ToString("0.#") + " V";

			} else {

				lbAccuVoltage.Text = " ";

			}

			/* SAB switch */
			if (uchData[21] == 0) {
				lbSabSw.Text = rm.GetString("txtClosed");
			} else {
				lbSabSw.Text = rm.GetString("txtOpen");
			}

			/* PSTN line status */
			if (uchData[22] == 0) {
				lbPstnLineStatus.Text = rm.GetString("txtOk");
			} else {
				lbPstnLineStatus.Text = rm.GetString("txtFailed");
			}

			/* CMK */
			if (uchData[23] == 0) {
				lbCMKdet.Text = rm.GetString("txtClosed");
			} else {
				lbCMKdet.Text = rm.GetString("txtOpen");
			}

			/* GSM dailer status */

			char[] sep = { ',' };
			// The comma-separated resource list is indexed directly. Entry 0 is the text for an
			// unavailable signal, and entries 1 to 12 are the dialler states below.
			string[] sGSMStatus = localRm.GetString("strArrGSMStatus").Split(sep);

			// Byte 24 is split into ranges (0, 1-10, 11-24, and so on) plus the exact codes 210
			// and 220. Codes 82-209, 211-219 and above 220 leave the previous label text in place.
			uch = uchData[24];

			if (uch == 0) {
				lbGSMStatus.Text = sGSMStatus[1];
			} else if (uch <= 10) {
				lbGSMStatus.Text = sGSMStatus[2];
			} else if (uch <= 24) {
				lbGSMStatus.Text = sGSMStatus[3];
			} else if (uch <= 27) {
				lbGSMStatus.Text = sGSMStatus[4];
			} else if (uch <= 40) {
				lbGSMStatus.Text = sGSMStatus[5];
			} else if (uch <= 60) {
				lbGSMStatus.Text = sGSMStatus[6];
			} else if (uch <= 75) {
				lbGSMStatus.Text = sGSMStatus[7];
			} else if (uch <= 77) {
				lbGSMStatus.Text = sGSMStatus[8];
			} else if (uch <= 78) {
				lbGSMStatus.Text = sGSMStatus[9];
			} else if (uch <= 81) {
				lbGSMStatus.Text = sGSMStatus[10];
			} else if (uch == 210) {
				lbGSMStatus.Text = sGSMStatus[11];
			} else if (uch == 220) {
				lbGSMStatus.Text = sGSMStatus[12];
			}

			/* GSM Operator */
			lbGSMOperator.Text = Module1.convertToString(uchData, 26, 32).Trim();

			// Byte 59 adds a suffix to the operator name: 1 appends " Roaming" and 2 appends a
			// localized warning.
			uch = uchData[59];
			if (uch == 1) {
				lbGSMOperator.Text = lbGSMOperator.Text + " Roaming";
			} else if (uch == 2) {
				lbGSMOperator.Text = lbGSMOperator.Text + " " + rm.GetString("warning109");
			}


			/* GSM CSQ */
			uch = uchData[25];

			// The signal value in byte 25 is shown only when the dialler state byte is at least
			// 40. Codes 1 to 30 map linearly, for example 15 gives 15*2-113 = -83 dBm. Codes above
			// 31 fall back to entry 0.
			if (uchData[24] >= 40) {

				if (uch == 0) {
					/* Signal strength -113 dBm or less */
					lbGSMCSQ.Text = "-113 dBm";
				} else if (uch == 1) {
					/* Signal strength -111 dBm */
					lbGSMCSQ.Text = "-111 dBm";
				} else if (uch < 31) {
					lbGSMCSQ.Text = Convert.ToString((uch * 2) - 113) + " dBm";
				} else if (uch == 31) {
					/* Signal strength -51 dBm or greater */
					lbGSMCSQ.Text = "-51 dBm";
				} else {

					lbGSMCSQ.Text = sGSMStatus[0];
				}

			} else {

				lbGSMCSQ.Text = sGSMStatus[0];
			}

			/* Output 1 */

			if (uchData[60] == 0) {
				lbOutput1Status.Text = rm.GetString("txtNotActive");
			} else {
				lbOutput1Status.Text = rm.GetString("txtActive");
			}

			/* Output 2 */

			if (uchData[61] == 0) {
				lbOutput2Status.Text = rm.GetString("txtNotActive");
			} else {
				lbOutput2Status.Text = rm.GetString("txtActive");
			}

			/* Output 3 */

			if (uchData[62] == 0) {
				lbOutput3Status.Text = rm.GetString("txtNotActive");
			} else {
				lbOutput3Status.Text = rm.GetString("txtActive");
			}

			/* Output 4 */

			if (uchData[63] == 0) {
				lbOutput4Status.Text = rm.GetString("txtNotActive");
			} else {
				lbOutput4Status.Text = rm.GetString("txtActive");
			}

			/* GPRS Buffer Status */

			lbGPRSBufferStatus.Text = Convert.ToString(uchData[66]);

			/* GPRS Legitimation/Connection status */

			string[] sGSMDailerState = localRm.GetString("strGprsDailerState").Split(sep);

			// Bytes 64 and 65 hold the primary and backup GPRS states and are mapped the same way.
			// Codes 0-2, 8-10, 5, {3,4,11,12} and above 16 pick entries 1 to 5. Codes 6, 7 and
			// 13-16 leave the label unchanged.
			uch = uchData[64];

			if (uch <= 2) {
				lbPrimaryGPRSStatus.Text = sGSMDailerState[1];
			} else if ((uch == 8) || (uch == 9) || (uch == 10)) {
				lbPrimaryGPRSStatus.Text = sGSMDailerState[2];
			} else if (uch == 5) {
				lbPrimaryGPRSStatus.Text = sGSMDailerState[3];
			} else if ((uch == 3) || (uch == 4) || (uch == 11) || (uch == 12))
			{
				lbPrimaryGPRSStatus.Text = sGSMDailerState[4];
			} else if (uch > 16) {
				lbPrimaryGPRSStatus.Text = sGSMDailerState[5];
			}

			uch = uchData[65];

			if (uch <= 2) {
				lbBackupGPRSStatus.Text = sGSMDailerState[1];
			} else if ((uch == 8) || (uch == 9) || (uch == 10)) {
				lbBackupGPRSStatus.Text = sGSMDailerState[2];
			} else if (uch == 5) {
				lbBackupGPRSStatus.Text = sGSMDailerState[3];
			} else if ((uch == 3) || (uch == 4) || (uch == 11) || (uch == 12))
			{
				lbBackupGPRSStatus.Text = sGSMDailerState[4];
			} else if (uch > 16) {
				lbBackupGPRSStatus.Text = sGSMDailerState[5];
			}

			/* PSTN Buffer Status */

			lbPSTNBufferStatus.Text = Convert.ToString(uchData[67]);
		}

		public void closeConnection()
		{
			// Stopping the timer first stops handleSerialComm from being driven by ticks while the
			// port is being closed.
			tmrSerComm.Stop();
			tmrSerComm.Enabled = false;			

			toolStripBtnConnect.Enabled = true;
			toolStripBtnDownl.Enabled = false;
			toolStripBtnUpload.Enabled = false;
			toolStripBttnDisconnect.Enabled = false;
			this.verbindenToolStripMenuItem.Enabled = true;
			this.verbrekenToolStripMenuItem.Enabled = false;
			this.ophalenToolStripMenuItem.Enabled = false;
			this.verzendenToolStripMenuItem.Enabled = false;
			statusBarL1.Text = rm.GetString("info6");
			toolStripLbVersion.Text = "";

			// The closing command and hang-up are sent only on an open port. For connection types
			// 1 and 2, an AT hang-up command follows, with 20 ms pauses so each write goes out
			// before the next step.
			if (this.serialPort.IsOpen) {
				Module1.SendCommand(83, 0, null, serialPort);
				if (connectCfg.iConnectionType == 1 ||
					connectCfg.iConnectionType == 2) {
					System.Threading.Thread.Sleep(20);
					Module1.serialSend("ATH\r", serialPort);
					System.Threading.Thread.Sleep(20);
				}
				this.serialPort.Close();
			}

			// Runs after the port is closed, so the shared handler's state is overridden with no
			// link present.
			this.handleSerialComm(SERIALPROTSRC.OVERIDESTATE, null, 0);

			if (dlgConnecting != null) {
				dlgConnecting.Close();
				if (dlgConnecting != null) {
					dlgConnecting.Dispose();
				}
			}

			if (progressDlg != null) {
				progressDlg.Hide();
				progressDlg.Close();
				if (progressDlg != null) {
					progressDlg.Dispose();
				}
			}

			// The flag is cleared last, after the port and dialogs have been dealt with.
			this.bConnected = false;
		}

		#endregion

		#region Event Handlers

		/**
		 * The Timer event method.
		 * 
		 */
		private void tmrSerComm_Tick(object sender, System.EventArgs e) {
			// Each tick advances the serial handler with the TIMER source and no data.
			this.handleSerialComm(SERIALPROTSRC.TIMER, null, 0);
		}
		#endregion

		#region Output4 Events
		private void combUitgang4_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selecting entry 2 forces output 4's type to entry 2 and locks that combo box. Any
			// other selection unlocks it again.
			if(combUitgang4.SelectedIndex == 2) {
				combOutpTypeOC4.SelectedIndex = 2;
				combOutpTypeOC4.Enabled = false;
			}
			else {
				combOutpTypeOC4.Enabled = true;
			}
		}
		#endregion

		public byte LoadStartUpProgramming() {
			byte retVal;

			// Loads up to 8200 bytes from the client's file into the raw programming buffer. A
			// non-zero result from read is reported as 1.
			retVal = Module1.read(uchRawProgBuffer, selectedClient.strClientFilename, 8200, rm);

			if (retVal == 0) {
                // The current file name and window title are updated only after a successful read,
                // and then the loaded buffer is shown.
                selectedClient.strCurrentFileName = selectedClient.strClientFilename;
                this.Text = "AlphaTool || DLM 600 - " + selectedClient.strCurrentFileName;

                this.display_programming();
				retVal = 0;
			} else {
				retVal = 1;
			}

			return retVal;
		}

		#region RS485/GSM Mode Select
		private void combRS485Bus_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// RS485 bus use (index above 0) is not allowed together with dialler modes 0 or 1. The
			// handler is detached while the bus is reset to 0, so the reset does not re-enter it
			// and show the message twice.
			if (combDailerMode.SelectedIndex < 2 && combRS485Bus.SelectedIndex > 0) {
				MessageBox.Show(rm.GetString("warning108"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				combRS485Bus.SelectedIndexChanged -= new EventHandler(this.combRS485Bus_SelectedIndexChanged);
				combRS485Bus.SelectedIndex = 0;
				combRS485Bus.SelectedIndexChanged += new EventHandler(this.combRS485Bus_SelectedIndexChanged);
			}
		}
		#endregion

		#region Dailer Mode Select
		private void combDailerMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Uses the same rule as the RS485 handler, but rolls the dialler mode back to the
			// index saved when the box was entered, again with the handler detached.
			if (combRS485Bus.SelectedIndex > 0 && combDailerMode.SelectedIndex < 2) {
				MessageBox.Show(rm.GetString("warning108"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				combDailerMode.SelectedIndexChanged -= new EventHandler(this.combDailerMode_SelectedIndexChanged);
				combDailerMode.SelectedIndex = iPrevSelectedIndex;
				combDailerMode.SelectedIndexChanged += new EventHandler(this.combDailerMode_SelectedIndexChanged);
			}

			// Modes 3 and above enable the APN, GPRS login and GPRS dialler groups and disable the
			// dialler number, prefix and answer-speech controls. Lower modes reverse this.
			if (combDailerMode.SelectedIndex >= 3) {
				tbAPN.Enabled = true;
				tbGPRSUserName.Enabled = true;
				tbGPRSPassWord.Enabled = true;
				gbGPRSDailer1.Enabled = true;
				gbGPRSDailer2.Enabled = true;
				
				groupBox1.Enabled = false;
				groupBox2.Enabled = false;
				gboxDailerName.Enabled = false;
				gbPrefix.Enabled = false;
				dataGridViewDailer.Enabled = false;
				dataGridViewDailer.ForeColor = System.Drawing.Color.Gray;
				lbAnswerSpeech.Enabled = false;
				combAnswerSpeech.Enabled = false;
			} else {
				tbAPN.Enabled = false;
				tbGPRSUserName.Enabled = false;
				tbGPRSPassWord.Enabled = false;
				gbGPRSDailer1.Enabled = false;
				gbGPRSDailer2.Enabled = false;
				
				groupBox1.Enabled = true;
				groupBox2.Enabled = true;
				gboxDailerName.Enabled = true;
				gbPrefix.Enabled = true;
				dataGridViewDailer.Enabled = true;
				dataGridViewDailer.ForeColor = System.Drawing.Color.Black;
				lbAnswerSpeech.Enabled = true;
				combAnswerSpeech.Enabled = true;
			}
		}

		private void combDailerMode_Enter(object sender, EventArgs e)
		{
			// Saves the selection on entry, so the change handler has a value to restore if a
			// change is rejected.
			iPrevSelectedIndex = combDailerMode.SelectedIndex;
		}
		#endregion

		#region input power supply monitoring
		
		private void cbEnaMonPower_CheckedChanged(object sender, System.EventArgs e)
		{
			// The mains-fail timeout and its labels are usable only while power monitoring is
			// checked.
			if (cbEnaMonPower.Checked == true) {
				numMainsFail.Enabled = true;
				lbMainsFailTimeOut.Enabled = true;
				lbUnitsMainsFail.Enabled = true;
			} else {
				numMainsFail.Enabled = false;
				lbMainsFailTimeOut.Enabled = false;
				lbUnitsMainsFail.Enabled = false;
			}
		}
		#endregion
	}

	/// <summary>
	/// Tells handleSerialComm who called it: INTERUPT is 0, TIMER is 1 (used by the timer tick) and
	/// OVERIDESTATE is 2 (used by closeConnection).
	/// </summary>
	public enum SERIALPROTSRC
	{
		INTERUPT = 0,
		TIMER,
		OVERIDESTATE
	}
}
