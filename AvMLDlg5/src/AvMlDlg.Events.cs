/*
 * Handles the form's input checks, timers and commands. Text boxes and grid cells are checked for
 * phone-number characters, hex digits, user codes and zone names, and a failed check sets e.Cancel
 * so focus stays on the control. GlobalVars carries the shared state: iProgChanged marks unsaved
 * edits and is cleared on load or save; bProgLoaded gates tabs and printing. iUpDownloading and
 * iSendTry drive transfer retries, and iAlliveCnt counts keep-alives, which tab changes reset. IP
 * communication runs on a 100 ms timer that SetIpCommState rebuilds for each new state. Firmware
 * update, remote keys and the cancel button enter that state machine.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Clients;
using IPDiscovery;
using Misc;

using System.IO.Ports;
using System.Threading;

namespace AvMLDlg5
{
	public partial class AvMlDlg : Form
	{
		
		/// <summary>
		/// Builds a string exactly iTotalLen long: copies at most ilen characters of str, then
		/// replaces every character not strictly between 32 and 254 with a space, including the
		/// unfilled '\0' tail. Example: str "AB", ilen 5, iTotalLen 4 clamps ilen to 2, gives
		/// "AB\0\0", returns "AB  ". ilen must not exceed iTotalLen, because Array.Copy needs room
		/// for ilen characters in the destination.
		/// </summary>
		public string fill_Str_Space(string str, int ilen, int iTotalLen)
		{
			int i;
			char[] chsendstring = new char[iTotalLen];

			if (ilen > str.Length)
				ilen = str.Length;

			Array.Copy(str.ToCharArray(), chsendstring, ilen);

			for (i = 0; i < iTotalLen; ++i)
				if (!(chsendstring[i] > 32U && chsendstring[i] < 254U))
					chsendstring[i] = ' ';

			return new String(chsendstring);
		}
		/// <summary>
		/// Returns 1 at the first character that is not an ASCII digit, '-', '*', '#' or uppercase
		/// 'W', otherwise 0. An empty string returns 0. Callers upper-case the text first, so a
		/// typed 'w' passes.
		/// </summary>
		public int check_phoneNbr_valid(string str)
		{
			char ch;
			int i;
			int iMax;
			char[] chsendstring = str.ToCharArray();


			for (i = 0, iMax = chsendstring.Length; i < iMax; ++i)
			{
				ch = chsendstring[i];

				if (!((ch >= 48U && ch < 58U) || ch == 45 || ch == 42 || ch == 35 || ch == 'W'))
					return 1;
			}
			return 0;
		}

		/// <summary>
		/// Returns 1 at the first character that is not a hex digit (0-9, A-F, a-f), otherwise 0.
		/// An empty string passes with 0.
		/// </summary>
		public int check_HEX_valid(string str)
		{
			char ch;
			int i;
			int iMax;
			char[] chsendstring = str.ToCharArray();


			for (i = 0, iMax = chsendstring.Length; i < iMax; ++i)
			{
				ch = chsendstring[i];

				if (!((ch >= 48U && ch < 58U) || (ch >= 65U && ch < 71U) || (ch >= 97U && ch < 103U)))
					return 1;
			}
			return 0;
		}

		/// <summary>
		/// bProgLoaded is set before the load, and the file name is cleared only when Module1.LoadProgFile
		/// returns 0.
		/// </summary>
		public void loadDefault_Prog()
		{
			
			GlobalVars.bProgLoaded = true;
			GlobalVars.iProgrammingSize = 32776;
			// The default program path is the startup folder's settings subfolder plus a file name
			// taken from the resource manager.
			GlobalVars.strFileName = Application.StartupPath + "\\settings\\" + rm.GetString("defaultProgFile_AVML");

			if (Module1.LoadProgFile(GlobalVars.uchProgBuffer) == 0)
			{
				// These steps run only after a successful load. Clearing iProgChanged stops close
				// or New from asking to save the default program.
				selectedClient.strClientMastercode = "445566";				
				display_programming();

				GlobalVars.usSwVersion = GlobalVars.usMLSWVersion;
				GlobalVars.iProgChanged = 0;
				GlobalVars.strFileName = "";
			}
			// The title is set whether or not the load succeeded.
			Text = "AlphaTool || AlphaVision ML";
		}

	

		private void dataGridViewUsers_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			String strComp = null;
			// User codes are checked only when the program's mastercode equals the selected
			// client's. Row 0 and all other columns are never checked.
			if(GlobalVars.strProgMastercode == selectedClient.strClientMastercode)
			{
				if(e.ColumnIndex == 2 && e.RowIndex != 0)
				{
					// The checks below read the cell's Value, not e.FormattedValue, after ending
					// the edit.
					dataGridViewUsers.EndEdit();

					try {
						// A null Value makes ToString throw. The catch leaves strComp null, so the
						// cell is then filled with "000000".
						strComp = dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
					}
					catch(Exception)	{
					}
					if(strComp == null) {
						strComp = "000000";
						dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strComp;
					}



					Int32 iVal; 
					// A code must parse as a non-negative Int32 and be exactly 4 or 6 characters
					// long. Example: "0042" passes, "12345" fails on length, "12a4" fails to
					// parse.
					if (!Int32.TryParse(strComp, out iVal) || iVal < 0 || (strComp.Length != 6 && strComp.Length != 4)) {
						MessageBox.Show(this, rm.GetString("warning42"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						e.Cancel = true;
					}

					// The duplicate check runs even when the format check failed, so both warnings
					// can appear for one edit.
					if (CheckCodeExists(e.RowIndex, dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) == true) {
						MessageBox.Show(this, rm.GetString("warning186"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						e.Cancel = true;
					}
				}
			}
		}


		private void tbMB1Tel_Validating(object sender, CancelEventArgs e)
		{
			// Upper-casing happens before the check so a lowercase 'w' becomes the accepted 'W'.
			// The other telephone handlers below repeat this rule for their own box.
			tbMB1Tel.Text = tbMB1Tel.Text.ToUpper();
			if(check_phoneNbr_valid(tbMB1Tel.Text) == 1)
			{
				MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				e.Cancel = true;
			}
		}

		private void tbMB2Tel_Validating(object sender, CancelEventArgs e)
		{
			tbMB2Tel.Text = tbMB2Tel.Text.ToUpper();
			if(check_phoneNbr_valid(tbMB2Tel.Text) == 1)
			{
				MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				e.Cancel = true;
			}
		}

		private void tbPrive1Tel_Validating(object sender, CancelEventArgs e)
		{
			tbPrive1Tel.Text = tbPrive1Tel.Text.ToUpper();
			if(check_phoneNbr_valid(tbPrive1Tel.Text) == 1)
			{
				MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				e.Cancel = true;
			}
		}

		private void tbPrive2Tel_Validating(object sender, CancelEventArgs e)
		{
			tbPrive2Tel.Text = tbPrive2Tel.Text.ToUpper();
			if(check_phoneNbr_valid(tbPrive2Tel.Text) == 1)
			{
				MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				e.Cancel = true;
			}
		}

		private void tbPrive3Tel_Validating(object sender, CancelEventArgs e)
		{
			tbPrive3Tel.Text = tbPrive3Tel.Text.ToUpper();
			if(check_phoneNbr_valid(tbPrive3Tel.Text) == 1)
			{
				MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				e.Cancel = true;
			}
		}

		private void tbPrive4Tel_Validating(object sender, CancelEventArgs e)
		{
			tbPrive4Tel.Text = tbPrive4Tel.Text.ToUpper();
			if(check_phoneNbr_valid(tbPrive4Tel.Text) == 1)
			{
				MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				e.Cancel = true;
			}
		}
		private void tbSMSNbr_Validating(object sender, CancelEventArgs e)
		{
			tbSMSNbr.Text = tbSMSNbr.Text.ToUpper();
			if(check_phoneNbr_valid(tbSMSNbr.Text) == 1)
			{
				MessageBox.Show(this, rm.GetString("warning12"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				e.Cancel = true;
			}
		}

		private void input_TextChanged(object sender, EventArgs e)
		{
			// Sets the unsaved-changes flag that FormClosing and the New menu test.
			GlobalVars.iProgChanged = 1;
		}
		private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			GlobalVars.iProgChanged = 1;
		}
	
		private void dataGridViewZones_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			String strComp = null;
			// Column 15 holds a hex value, column 1 a zone name chosen from a shared list, and
			// column 14 an output type. Row 0 is skipped for the first two checks but not for the
			// output count.
			if(e.ColumnIndex == 15 && e.RowIndex != 0)
			{
				dataGridViewZones.EndEdit();
				try {
					strComp = dataGridViewZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
				}
				catch(Exception)	{
				}
				// A null cell falls back to "0", which passes the hex check.
				if(strComp == null) {
					strComp = "0";
					dataGridViewZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strComp;
				}

				if(check_HEX_valid(strComp) != 0)
				{
					MessageBox.Show(this, rm.GetString("warning13"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					e.Cancel = true;
				}
			} 
			else if(e.ColumnIndex == 1 && e.RowIndex != 0)
			{
				dataGridViewZones.EndEdit();


				// iLastSelectedIndexZoneNames is the list index last chosen in
				// ComboBox_SelectedIndexChanged. A difference from the formatted value means the
				// user typed new text over that entry.
				DataGridViewComboBoxCell comboCell = (DataGridViewComboBoxCell)dataGridViewZones[e.ColumnIndex, e.RowIndex];
				//old != new
				if (comboCell.Items[iLastSelectedIndexZoneNames].ToString().CompareTo(e.FormattedValue.ToString()) != 0)
				{
					String strOld = comboCell.Items[iLastSelectedIndexZoneNames].ToString();
					String strNew = e.FormattedValue.ToString();

					DataGridViewComboBoxColumn ComboboxColumn = 
						(DataGridViewComboBoxColumn)dataGridViewZones.Columns[1];

					// iZoneNameIndex holds one slot per zone row: grid row 1 uses slot 0. Names at
					// list index below 27 cannot be renamed, and CancelEdit restores the old text.
					if (iZoneNameIndex[e.RowIndex-1] < 27) {
						MessageBox.Show(this, rm.GetString("warning41"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						dataGridViewZones.CancelEdit();
						e.Cancel = true;
						return;
					}
					else if (iZoneNameIndex[e.RowIndex-1] >= 27 && iZoneNameIndex[e.RowIndex-1] != 127 &&  e.FormattedValue.ToString().Length > 16) {
						MessageBox.Show(this, rm.GetString("warning40"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						e.Cancel = true;
						return;
					}


					// Renaming rewrites the column's shared item list, so the loop then refreshes
					// grid rows 1 to 100. Every zone pointing at that index shows the new text,
					// and the grid needs at least 101 rows.
					ComboboxColumn.Items[iLastSelectedIndexZoneNames] = e.FormattedValue.ToString();

					for (int i = 0; i < 100;i++) {
						int iRow = i+1;
						dataGridViewZones.Rows[iRow].Cells[1].Value = ComboboxColumn.Items[iZoneNameIndex[i]].ToString();
					}

					dataGridViewZones.EndEdit();

					// After the list changed, the edited cell is pointed at the renamed item so
					// its value matches an existing entry.
					comboCell.Value = comboCell.Items[iLastSelectedIndexZoneNames];

				}

			}
			else if (e.ColumnIndex == 14 /*output*/)
			{
				int iCnt = 0;
				// Counts grid rows 13 to 100 whose output combo shows the item at list index 5.
				// Example: with 33 such rows the count is 33, above the limit of 32, so the edit
				// is rejected.
				for (int i = 12; i < dataGridViewZones.RowCount && i < 100; ++i)
				{
					if((dataGridViewZones.Rows[i + 1].Cells[14] as DataGridViewComboBoxCell).Items.IndexOf(dataGridViewZones.Rows[i + 1].Cells[14].Value) == 5)
					{
						iCnt++;
					}
				}
				if(iCnt > 32)
				{
					MessageBox.Show(rm.GetString("warning156"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
				}
				
			}
			
		}
			
		private void dataGridView_KeyfobWirelessID_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			String strComp = null;
			// Keyfob IDs in column 2 must be hex, with no row exempt. An unreadable cell is
			// replaced by "0".
			if(e.ColumnIndex == 2)
			{
				dataGridView_Keyfob.EndEdit();
				try {
					strComp = dataGridView_Keyfob.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
				}
				catch(Exception)	{
				}
				if(strComp == null) {
					strComp = "0";
					dataGridView_Keyfob.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strComp;
				}

				if(check_HEX_valid(strComp) != 0)
				{
					MessageBox.Show(this, rm.GetString("warning13"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					e.Cancel = true;
				}
			}
		}


		private void timer1Sec_initConnection_Tick(object sender, EventArgs e)
		{
			Module1.SendINITCommand();
		}

		private void timerInitSerial_Tick(object sender, EventArgs e)
		{
			// Dials or opens the link using the connection type, port, phone number and serial
			// port held in GlobalVars.
			Module1.CallModem(GlobalVars.uchConnectionType, GlobalVars.strCurrentComPort, GlobalVars.strCurrentPhoneNumber, GlobalVars.currentSerialport);
		}

		private void timerSerialClose_Tick(object sender, EventArgs e)
		{
			Module1.CloseSerialPort();
		}

		private void AvMlDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			DialogResult dr;

			// Pending cell edits in all four grids are committed before the unsaved-changes test.
			dataGridView_Keyfob.EndEdit();
			dataGridViewUsers.EndEdit();
			dataGridViewZones.EndEdit();
			dgvKeyboardCfg.EndEdit();
			if(GlobalVars.iProgChanged != 0)
			{
				// Yes saves, No closes without saving, and Cancel keeps the form open. If the save
				// dialog is dismissed, closing still goes on.
				dr = MessageBox.Show(this, rm.GetString("warning14"), "AlphaTool", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

				if(dr == DialogResult.Yes)
				{
					saveFileDialog1.InitialDirectory = Application.StartupPath + "\\data\\";
					saveFileDialog1.FileName = GlobalVars.strFileName;
					if(saveFileDialog1.ShowDialog() == DialogResult.OK)
					{
						ushort usVersion;
						GlobalVars.strFileName = saveFileDialog1.FileName;
						// Order matters: the screen is read into the edit buffer, then
						// PrepareProgBuffer builds the save buffer from it, then SaveProgFile
						// writes uchProgBuffer.
						read_prog_formSchreen();
						// The higher of the loaded and the ML software version is saved. Example:
						// loaded 0x0210 against ML 0x0205 keeps 0x0210.
						if(GlobalVars.usSwVersion > GlobalVars.usMLSWVersion)
							usVersion = GlobalVars.usSwVersion;
						else
							usVersion = GlobalVars.usMLSWVersion;

						Module1.PrepareProgBuffer(GlobalVars.uchEditProgBuffer, usVersion);
						Module1.SaveProgFile(GlobalVars.uchProgBuffer);

						GlobalVars.iProgChanged = 0;
					}
				}
				else if(dr == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}
			// The connection is closed on every path except Cancel.
			Module1.CloseConnection();
		}

		private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// Resetting the keep-alive counter gives timerConnection_2m five more ticks before it
			// drops the link.
			GlobalVars.iAlliveCnt = 0;
			// Without a loaded program, only the hardware-config, histogram and connection tabs
			// open freely. Other tabs ask to load the default program, and No cancels the switch.
			// The checks use each page's TabIndex property against the enum values.
			if(GlobalVars.bProgLoaded != true && e.TabPage.TabIndex != (int)TabIndices.tabPageHardwareConfig 
				&& e.TabPage.TabIndex != (int)TabIndices.tabPageHistogram 
				&& e.TabPage.TabIndex != (int)TabIndices.tabPageConnection)
			{
				if(MessageBox.Show(rm.GetString("warning43"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					loadDefault_Prog();
				}
				else{
					e.Cancel = true;
				}
			}

			// The walk-test check and the speech tab load run whether or not the switch was
			// cancelled above.
			if (e.TabPage.TabIndex == (int)TabIndices.tabPageData && tabCDiag.SelectedIndex == (int)SubTabIndices.tabPageWalk)
			{
				checkWalkTestDiagTab();
			}

			if(e.TabPage.TabIndex == (int)TabIndices.tabPageSpeech)
			{
				loadSpeechTab();
			}
		}

		

		private void btnMute_Click(object sender, EventArgs e)
		{
			// Toggles the global mute flag and shows the matching speaker image.
			if (GlobalVars.bMute == false)
			{
				GlobalVars.bMute = true;
				btnMute.Image = rm.GetObject("speakerMute") as Image;
			}
			else
			{
				GlobalVars.bMute = false;
				btnMute.Image = rm.GetObject("speaker") as Image;
			}
		}


		private void timer_Protocol_Tick(object sender, EventArgs e)
		{
			// iUpDownloading 1 resends the receive request and 2 resends a data block. While
			// iSendTry is below 4 each tick adds one and resends. Example: starting at 0, ticks
			// one to four resend and the fifth gives up.
			if(GlobalVars.iUpDownloading == 1)
			{
				if(GlobalVars.iSendTry < 4)
				{
					GlobalVars.iSendTry = GlobalVars.iSendTry + 1;
					Module1.Re_send_ReceiveReq();
				}
				else
				{
					// Giving up stops the timer, hides the progress dialog and resets
					// iUpDownloading to 0, so later ticks do nothing.
					timer_Protocol.Stop();
					GlobalVars.dlgProgress.Hide();
					GlobalVars.iUpDownloading = 0;				
					MessageBox.Show(rm.GetString("warning34"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if(GlobalVars.iUpDownloading == 2)
			{
				if(GlobalVars.iSendTry < 4)
				{
					GlobalVars.iSendTry = GlobalVars.iSendTry + 1;
					Module1.Re_send_data_Block();
				}
				else
				{
					timer_Protocol.Stop();
					GlobalVars.dlgProgress.Hide();
					GlobalVars.iUpDownloading = 0;
					MessageBox.Show(rm.GetString("warning33"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void timerConnection_2m_Tick(object sender, EventArgs e)
		{
			// Sends a keep-alive while fewer than five have gone out since the last reset.
			// Example: counts 0 to 4 send, and at 5 the connection is closed and the timer
			// stopped.
			if(GlobalVars.iAlliveCnt < 5)
			{
				Module1.SendCommand(Module1.CMD_ALIVE, 0, null);
				GlobalVars.iAlliveCnt = GlobalVars.iAlliveCnt + 1;
			}
			else
			{
				Module1.CloseConnection();
				timerConnection_2m.Stop();
			}
		}

		private void printToolStripButton_Click(object sender, EventArgs e)
		{
			if(GlobalVars.bProgLoaded == true)
			{
				// The selection dialog is given connectCfg. The bLogPrint, bProgPrint,
				// bClientPrint, bCodesPrint and bKNXPrint flags read after OK choose the sections.
				selectPrintMLDlg selectPrintAVMLdlg = new selectPrintMLDlg(rm, connectCfg);
				if(selectPrintAVMLdlg.ShowDialog() == DialogResult.OK)
				{
					System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

					pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pd_PrintLog);
					pd.DefaultPageSettings.Landscape = false;

					// The section flags are fields, so all are cleared before each print and only
					// the chosen sections are set again.
					bPrintLog = false;
					bPrintZones = false;
					bPrintProg = false;
					bPrintProg2 = false;
					bPrintDailers = false;
					bPrintUsers = false;
					bPrintClientDetails = false;
					bPrintIpcfg = false;
					bPrintKNX = false;
					bPrintSysConfig = false;
					bPrintPowerG = false;
					dataGridView_Keyfob.EndEdit();
					dataGridViewUsers.EndEdit();
					dataGridViewZones.EndEdit();
					dgvKNXOutputs.EndEdit();

					if(connectCfg.bLogPrint == true)
						bPrintLog = true;
					if(connectCfg.bProgPrint == true)
					{
						bPrintZones = true;
						bPrintProg = true;
						bPrintProg2 = true;
						bPrintDailers = true;
						bPrintIpcfg = true;
						bPrintSysConfig = true;
						// The PowerG section prints only when its grid has rows.
						if(dgvPowerGZones.RowCount > 0)
							bPrintPowerG = true;
					}
					if(connectCfg.bClientPrint == true)
						bPrintClientDetails = true;
					if(connectCfg.bCodesPrint == true)
						bPrintUsers = true;

					// Zones print in landscape unless client details are also printed.
					if(bPrintClientDetails == false && bPrintZones == true)
						pd.DefaultPageSettings.Landscape = true;

					if(connectCfg.bKNXPrint == true)
						bPrintKNX = true;

					// Nothing is printed when no section was chosen. The preview dialog is
					// prepared, but only the print dialog is shown here, and pd_PrintLog renders
					// each page.
					if(connectCfg.bLogPrint || connectCfg.bProgPrint || connectCfg.bClientPrint || connectCfg.bCodesPrint || connectCfg.bKNXPrint)
					{
						
						printPreviewDlg.Name = "AlphaTool";
						printPreviewDlg.WindowState = FormWindowState.Maximized;
						printPreviewDlg.Document = pd;
						printCount = 0;
						printPageCount = 1;
						printPreviewDlg.PrintPreviewControl.Zoom = 1.0;
						pd.DocumentName = "AlphaTool";

						printDialog.Document = pd;
						if(printDialog.ShowDialog() == DialogResult.OK)
							pd.Print();
					}
				}
			}
			else
				MessageBox.Show(this, rm.GetString("print24"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private void dataGridViewZones_EditingControlShowing(object sender, 
			DataGridViewEditingControlShowingEventArgs e)
		{
			if (dataGridViewZones.CurrentCell.ColumnIndex == 1)
			{
				DataGridViewComboBoxColumn ComboboxColumn = 
					(DataGridViewComboBoxColumn)dataGridViewZones.Columns[1];

				int iIndex = ((ComboBox)e.Control).SelectedIndex;

				// Same rule as zone-name validation: list entries from index 27, except 127, get
				// an editable text box capped at 16 characters. Others get a fixed drop-down list.
				if (iIndex >=27 && iIndex != 127)  {
					(e.Control as DataGridViewComboBoxEditingControl).DropDownStyle = ComboBoxStyle.DropDown;
					(e.Control as DataGridViewComboBoxEditingControl).MaxLength = 16;
				}
				else {
					(e.Control as DataGridViewComboBoxEditingControl).DropDownStyle = ComboBoxStyle.DropDownList;
				}

				ComboBox cb = e.Control as ComboBox;
				if (cb != null)
				{
					// first remove event handler to keep from attaching multiple:
					cb.SelectedIndexChanged -= new
						EventHandler(ComboBox_SelectedIndexChanged);

					// now attach the event handler
					cb.SelectedIndexChanged += new
						EventHandler(ComboBox_SelectedIndexChanged);
				}
			}
		}

		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (dataGridViewZones.CurrentCell.ColumnIndex == 1)
			{
				// Records the chosen list index for this row (grid row n uses slot n-1), which
				// dataGridViewZones_CellValidating reads to decide on renames.
				int iIndex = (sender as DataGridViewComboBoxEditingControl).SelectedIndex;
				iLastSelectedIndexZoneNames = iIndex;
				iZoneNameIndex[dataGridViewZones.CurrentRow.Index - 1] = iLastSelectedIndexZoneNames;
				if (iIndex >=27 && iIndex != 127)  {
					(sender as DataGridViewComboBoxEditingControl).DropDownStyle = ComboBoxStyle.DropDown;
					(sender as DataGridViewComboBoxEditingControl).MaxLength = 16;
				}
				else
					(sender as DataGridViewComboBoxEditingControl).DropDownStyle = ComboBoxStyle.DropDownList;
			}
			// Ending the edit commits the selection at once, without waiting for the user to leave
			// the cell.
			dataGridViewZones.EndEdit();
		}

		/// <summary>
		/// An empty handler, when attached, stops the grid's default data-error dialog.
		/// </summary>
		private void dataGridViewZones_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}
		public void setStatusBarClientName(String strName)
		{
			toolStripStatusLbClientnaam.Text = strName;
		}

		private void nieuwToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Asks before replacing a program with unsaved changes, and No keeps the current one.
			// Without changes the default program loads directly.
			if(GlobalVars.iProgChanged != 0)
			{
				if(MessageBox.Show(this, rm.GetString("warning46"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					loadDefault_Prog();
					Text = "AlphaTool || AlphaVision ML";
				}
			}
			else
			{
				loadDefault_Prog();
				Text = "AlphaTool || AlphaVision ML";
			}
		}

		private void loadSpeechTab()
		{
			int i;

			// Rows are cleared first so each visit rebuilds the list instead of adding to it. Name
			// indices 27 to 126 appear as speech entries numbered 1 to 100.
			dvgSpeech.Rows.Clear();
			for (i = 27; i < 127; ++i)
			{
				object[] row = new object[] { Convert.ToString(i-26), dataGvZone_Text.Items[i].ToString(), rm.GetString("record") };
				dvgSpeech.Rows.Add(row);
			}

		}

		private void dvgSpeech_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 2 && e.RowIndex >= 0)
			{
				// Starts the external recorder with the row's shown number (row index + 1) and the
				// configured language.
				System.Diagnostics.Process.Start(Application.StartupPath + "\\DSP_REC\\AlphaDSPSpeech.exe", Convert.ToString(e.RowIndex + 1) + " " + Convert.ToString(cfg.iLanguange));
			}
		}
		private void btnRecHomeID_Click(object sender, EventArgs e)
		{
			// Same recorder launch with the fixed argument 104 in place of a row number.
			System.Diagnostics.Process.Start(Application.StartupPath + "\\DSP_REC\\AlphaDSPSpeech.exe", Convert.ToString(104) + " " + Convert.ToString(cfg.iLanguange));

		}


		private void ML_HandleLeds()
		{
			int i;
			byte uchData;
			// uchLedData packs two 4-bit LED states per byte: even LEDs use the low nibble and odd
			// LEDs the high nibble. Example: LED 5 is the high nibble of byte 2. 22 LEDs use 11
			// bytes.
			for (i = 0; i < 22; i++)
			{
				if ((i & 0x01) != 0)
				{
					uchData = GlobalVars.uchLedData[i >> 1];
					uchData = (byte)(uchData >> 4);
				}
				else
				{
					uchData = (byte)(GlobalVars.uchLedData[i >> 1] & 0x0f);
				}

				if (keyBoardLogos[i] != null)
				{
					if (uchData == (int)LedState.LED_OFF)
						keyBoardLogos[i].Visible = false;
					else if (uchData == (int)LedState.LED_FLASHING_F || uchData == (int)LedState.LED_FLASHING_S)
					{
						// Both flashing states toggle visibility on each call, so fast and slow
						// flash blink at the same rate, set by the caller's timer. States other
						// than off, flashing and on leave visibility unchanged.
						if (keyBoardLogos[i].Visible == false)
							keyBoardLogos[i].Visible = true;
						else
							keyBoardLogos[i].Visible = false;
					}
					if (uchData == (int)LedState.LED_ON)
						keyBoardLogos[i].Visible = true;
				}
			}
		}
		private void timer1Sec_Tick(object sender, System.EventArgs e)
		{
			// LEDs are only updated while connected.
			if (GlobalVars.bConnected == true)
			{
				ML_HandleLeds();
			}
		}

		public void SetIpCommState(byte uchSetState)
		{
			// Each call disposes the previous timer and creates a new one, so ticks never stack.
			// The new timer calls HandleIpCommML every 100 ms under the stored state and is added
			// to components.
			uchIPCommState = uchSetState;
			if (tmrIpComm != null)
			{
				tmrIpComm.Dispose();
			}

			this.tmrIpComm = new System.Windows.Forms.Timer(this.components);
			this.tmrIpComm.Tick += new System.EventHandler(this.tmrIpComm_Tick);
			tmrIpComm.Interval = 100;
			tmrIpComm.Enabled = true;
		}


		private void tmrIpComm_Tick(object sender, EventArgs e)
		{
			HandleIpCommML(null, 0);
		}

		private void btnFirmwareBrowse_Click(object sender, EventArgs e)
		{
			// Offers three filters: all firmware (.mot or .hex), ML firmware (.mot) only, and
			// IO+UWI firmware (.hex) only.
			openFileDialogFirmware.Filter = "Firmware (*.mot;*.hex)|*.mot;*.hex|Firmware ML (*.mot)|*.mot|Firmware IO+UWI (*.hex)|*.hex";
			openFileDialogFirmware.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			if (openFileDialogFirmware.ShowDialog() == DialogResult.OK)
				this.tbFirmwarePath.Text = openFileDialogFirmware.FileName;

		}

		private void btnFirmwareUpdate_Click(object sender, EventArgs e)
		{
			// A firmware update needs an existing file, an active IP direct or IP server
			// connection, and a .mot extension. Each failed check shows its own warning.
			if (File.Exists(tbFirmwarePath.Text))
			{
				String strExtension;
				if (GlobalVars.bConnected == true)
				{
          if (GlobalVars.uchConnectionType == (byte)AtCfgEnums.ConType.CONN_TYPE_IP_DIRECT || GlobalVars.uchConnectionType == (byte)AtCfgEnums.ConType.CONN_TYPE_IP_SERVER)
					{
						// The path is stored in strPathFwUpdate before the state change starts the
						// update.
						strPathFwUpdate = tbFirmwarePath.Text;
						int iDot = strPathFwUpdate.LastIndexOf('.');
						// The extension is the text from the last dot, lower-cased. Example:
						// "fw\\ml.MOT" gives ".mot". A path without a dot gives "" and is
						// rejected.
						strExtension = iDot >= 0 ? strPathFwUpdate.Substring(iDot) : "";
						strExtension = strExtension.ToLower();
						if (strExtension.Contains(".mot"))
						{
							SetIpCommState((byte)IpCommStates.STATE_FIRMWARE_UPDATE); // Download binary mot file in ML
							btnCancel.Enabled = true;
						}								
						else
							MessageBox.Show(this, rm.GetString("warning196"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}						
					else
						MessageBox.Show(this, rm.GetString("warning60"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
					MessageBox.Show(this, rm.GetString("warning60"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
				MessageBox.Show(this, rm.GetString("warning57"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		private void SendKeyML(sbyte chKey)
		{
			if (GlobalVars.bConnected == true)
			{
        // Non-IP links send the key through Module1.sendKey. IP links send it only while
        // bRemoteKeyPadOn is set, as a 3-byte packet: 0x05, the remote-keypad command index, then
        // the key. The array is 4 bytes long, but only 3 are sent.
        if ((GlobalVars.uchConnectionType != (byte)AtCfgEnums.ConType.CONN_TYPE_IP_DIRECT && GlobalVars.uchConnectionType != (byte)AtCfgEnums.ConType.CONN_TYPE_IP_SERVER) || (bRemoteKeyPadOn == true))
				{
					if(GlobalVars.uchConnectionType != (byte)AtCfgEnums.ConType.CONN_TYPE_IP_DIRECT && GlobalVars.uchConnectionType != (byte)AtCfgEnums.ConType.CONN_TYPE_IP_SERVER)
						Module1.sendKey((byte)chKey);
					else
					{
						byte[] write_data = new byte[4];

						write_data[0] = 0x05;
						write_data[1] = (byte)AtCommandIndex.VCA_REMOTE_KEYPAD;
						write_data[2] = (byte)chKey;

						ptrIpCom.IPCommSendData(write_data, 3);
					}
					
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Switching to the cancel state replaces the communication timer and re-enables the
			// three update buttons.
			SetIpCommState((byte)IpCommStates.STATE_CANCEL_DOWNLOAD);
			btnFirmwareUpdate.Enabled = true;
			btnUWIupdate.Enabled = true;
			btnUpdateIOs.Enabled = true;
		}

		/// <summary>
		/// Keeps the enabled rows contiguous from the top. Clicking an unchecked row sets every row
		/// above it and clears it and all rows below, up to row 7. Clicking a checked row clears it
		/// and all rows below. A click on the column header (row -1) changes nothing.
		/// </summary>
		private void dgvKeyboardCfg_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 1 && e.RowIndex >= 0)
			{
				// Example: clicking unchecked row 3 sets rows 0 to 2 and clears rows 3 to 7. The
				// grid needs at least 8 rows.
				if ((bool)dgvKeyboardCfg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == false)
				{
					for (int i = 0; i < e.RowIndex; ++i)
					{
						dgvKeyboardCfg.Rows[i].Cells[1].Value = true;
					}

					for (int i = e.RowIndex; i < 8; ++i)
					{
						dgvKeyboardCfg.Rows[i].Cells[1].Value = false;
					}
				}
				else
				{
					for (int i = e.RowIndex; i < 8; ++i)
					{
						dgvKeyboardCfg.Rows[i].Cells[1].Value = false;
					}
				}

			}
		}

		private void dataGridViewUsers_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// Committing on every change makes the new value, and its value-changed event, take
			// effect without leaving the cell.
			if(dataGridViewUsers.IsCurrentCellDirty)
				dataGridViewUsers.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}
	}
}
