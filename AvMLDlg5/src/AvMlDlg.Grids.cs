/*
 * Holds the main form's handlers for the prox tag reader, grid clipboard keys, zone import, KNX
 * output editing, real-time diagnostics and diagnostic printing. StartTagReading opens the serial
 * reader port and, for reader types 2 to 4, sends a framed request with a rolling counter and CRC;
 * it then blocks in a modal wait dialog. The zone grid's copy, cut and paste keys share
 * iZoneNameIndex and iZoneNameIndexCopyPaste, so a paste relies on the name indices saved by an
 * earlier copy or cut. The diagnostic start and stop buttons fill ulDiagMask and then move the IP
 * state machine into its write state.
 */
using System;
using Misc;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text;
using System.Reflection;
using System.IO.Ports;
using System.Resources;

namespace AvMLDlg5
{
	public partial class AvMlDlg : Form
	{
		/// <summary>
		/// Records the clicked tag and user codes, then talks to the reader chosen by
		/// cfg.iProxReaderType. Type 1 only opens the port at 9600 baud and waits. Types 2, 3 and 4
		/// open it at 38400 baud and send a request first. Any other type returns without touching
		/// the port.
		/// </summary>
		private void StartTagReading(ushort usIndexTag, ushort usIndexUser)
		{
			// These are stored before any port work, so they are already set even when opening the
			// port fails.
			this.iClickedTagCode = usIndexTag;
			this.iClickedUserCode = usIndexUser;
			int iProxReaderType = this.cfg.iProxReaderType;
			if (iProxReaderType != 1)
			{
				if (iProxReaderType == 2 || iProxReaderType == 3 || iProxReaderType == 4)
				{
					try
					{
						// Baud rate and port name are set on each call, because the same port
						// object serves both the 9600 and the 38400 reader paths.
						this.serReaderPort.BaudRate = 38400;
						this.serReaderPort.PortName = this.cfg.strProxReaderComPort;
						this.serReaderPort.Open();
					}
					catch (Exception)
					{
						// On failure the port is not open, so the method returns without sending
						// or closing anything.
						MessageBox.Show(this.rm.GetString("warning131"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// The frame takes 23 bytes of this 32-byte buffer. Bytes 0 to 9 are fixed,
					// byte 10 depends on the reader type, 11 to 14 hold the counter, 15 to 17 are
					// fixed, 18 to 21 hold the CRC and 22 ends the frame.
					byte[] txBuffer = new byte[32];
					txBuffer[0] = 64;
					txBuffer[1] = 48;
					txBuffer[2] = 49;
					txBuffer[3] = 48;
					txBuffer[4] = 48;
					txBuffer[5] = 48;
					txBuffer[6] = 49;
					txBuffer[7] = 48;
					txBuffer[8] = 49;
					txBuffer[9] = 55;
					// The type is read again here, although the branch above already limits it to
					// 2, 3 or 4.
					iProxReaderType = this.cfg.iProxReaderType;
					if (iProxReaderType == 2 || iProxReaderType == 4)
					{
						txBuffer[10] = 69;
					}
					else if (iProxReaderType == 3)
					{
						txBuffer[10] = 70;
					}
					// The counter is written as four uppercase hex characters, so 255 becomes
					// "00FF". The format always yields exactly four characters for a ushort, which
					// is why indices 0 to 3 cannot go out of range.
					string strCounter = string.Format("{0:X4}", this.usProxReaderMsgCntr);
					txBuffer[11] = (byte)strCounter[0];
					txBuffer[12] = (byte)strCounter[1];
					txBuffer[13] = (byte)strCounter[2];
					txBuffer[14] = (byte)strCounter[3];
					// The counter advances after it has been used. When it wraps from 0xFFFF to 0
					// it is set to 1, so zero is skipped from then on.
					this.usProxReaderMsgCntr++;
					if (this.usProxReaderMsgCntr == 0)
					{
						this.usProxReaderMsgCntr = 1;
					}
					txBuffer[15] = 49;
					txBuffer[16] = 69;
					txBuffer[17] = 70;
					// The CRC covers bytes 0 to 17, which takes in the type byte and the counter.
					// It is added as four hex characters, the same way as the counter.
					ushort usCrc = Misc.CRC16.computeCRCImpro(txBuffer, 18);
					string strCrc = string.Format("{0:X4}", usCrc);
					txBuffer[18] = (byte)strCrc[0];
					txBuffer[19] = (byte)strCrc[1];
					txBuffer[20] = (byte)strCrc[2];
					txBuffer[21] = (byte)strCrc[3];
					txBuffer[22] = 13;
					try
					{
						// Only the first 23 bytes are written. The wait dialog is created after
						// the write, so a write exception skips the dialog and goes straight to
						// the finally block.
						this.serReaderPort.Write(txBuffer, 0, 23);
						InfoDlg infoDlg = new InfoDlg(this.rm.GetString("txt5"), this.rm.GetString("txt5"), this.rm.GetString("txt6"));
						// The dialog is kept in a field before ShowDialog blocks, so other code in
						// the form can reach it while it is modal.
						this.waitForTagMsg = infoDlg;
						infoDlg.ShowDialog(this);
					}
					finally
					{
						// Closed also when the write fails, so the next read can open it again.
						this.serReaderPort.Close();
					}
					return;
				}
			}
			else
			{
				try
				{
					// The type 1 reader is opened at 9600 baud and gets no request frame. The code
					// only waits in the dialog and then closes the port.
					this.serReaderPort.BaudRate = 9600;
					this.serReaderPort.PortName = this.cfg.strProxReaderComPort;
					this.serReaderPort.Open();
				}
				catch (Exception)
				{
					MessageBox.Show(this.rm.GetString("warning131"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				InfoDlg infoDlg2 = new InfoDlg(this.rm.GetString("txt5"), this.rm.GetString("txt5"), this.rm.GetString("txt6"));
				this.waitForTagMsg = infoDlg2;
				infoDlg2.ShowDialog(this);
				this.serReaderPort.Close();
			}
		}
		/// <summary>
		/// Has no body, so selecting a value in that combo box changes nothing.
		/// </summary>
		private void combUitgangOld_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Ctrl+V pastes tab-separated clipboard rows, starting at the current cell's row. Ctrl+X
		/// copies the selection to the clipboard and resets the selected zone rows. Ctrl+C only
		/// records the name indices of the selected rows and leaves the actual clipboard copy to
		/// the grid.
		/// </summary>
		private void dataGridViewZones_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.V)
			{
				DataGridView dataGridView = (DataGridView)sender;
				string text = Clipboard.GetText();
				// Clipboard text that ends in a newline splits into a last empty element. That
				// element stops the loop below, as does reaching the grid's last row.
				string[] lines = text.Split(new char[]
				{
					'\n'
				});
				int currentRow = dataGridView.CurrentCell.RowIndex;
				int copyIndex = 0;
				for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
				{
					string line = lines[lineIndex];
					if (currentRow >= dataGridView.RowCount || line.Length <= 0)
					{
						break;
					}
					string[] cells = line.Split(new char[]
					{
						'\t'
					});
					// The grid rows are offset by one from iZoneNameIndex, so grid row r maps to
					// element r-1; row 0, the template row, has no entry. Each pasted line also
					// takes the next name index saved by the last copy or cut. This means a paste
					// needs a copy or cut first, and pasting more lines than were copied reads
					// stale entries.
					if (currentRow > 0)
						this.iZoneNameIndex[currentRow - 1] = this.iZoneNameIndexCopyPaste[copyIndex];
					copyIndex++;
					// Cells line up with grid columns by index, not by the current cell's column.
					// Column 0 is never written, so pasting "a\tb\tc" into row 4 sets only columns
					// 1 and 2. Convert.ChangeType throws if a cell's text does not fit the
					// column's value type.
					for (int col = 0; col < cells.Length && col < dataGridView.ColumnCount; col++)
					{
						if (col != 0)
						{
							dataGridView[col, currentRow].Value = Convert.ChangeType(cells[col], dataGridView[col, currentRow].ValueType);
						}
					}
					currentRow++;
				}
				return;
			}
			if (e.Control && e.KeyCode == Keys.X)
			{
				DataGridView dataGridView2 = (DataGridView)sender;
				// The selection is put on the clipboard before the cells are reset, so it holds
				// the old values.
				Clipboard.SetDataObject(dataGridView2.GetClipboardContent());
				int copyIndex = 0;
				// Row 0 is skipped, so the template row is never saved or cleared by a cut.
				for (int row = 1; row < dataGridView2.RowCount; row++)
				{
					if (dataGridView2.Rows[row].Selected)
					{
						// Name indices go into the copy buffer in row order, which matches the
						// order in which a later paste takes them.
						this.iZoneNameIndexCopyPaste[copyIndex] = this.iZoneNameIndex[row - 1];
						copyIndex++;
						for (int col = 0; col < dataGridView2.ColumnCount; col++)
						{
							switch (col)
							{
							case 1:
							{
								DataGridViewComboBoxCell nameCell = dataGridView2.Rows[row].Cells[1] as DataGridViewComboBoxCell;
								// The cut row's name is set to the last item in its own combo
								// list, and iZoneNameIndex is updated to match.
								nameCell.Value = nameCell.Items[nameCell.Items.Count - 1];
								this.iZoneNameIndex[row - 1] = nameCell.Items.Count - 1;
								break;
							}
							case 2:
							case 12:
							case 14:
							case 15:
								// Columns 2, 12, 14 and 15 get zero, converted to each cell's
								// value type.
								dataGridView2.Rows[row].Cells[col].Value = Convert.ChangeType(Convert.ToInt16("0"), dataGridView2.Rows[row].Cells[col].ValueType);
								break;
							case 11:
								// Columns 11 and 13 get the second item of their column combo
								// lists rather than a number.
								dataGridView2.Rows[row].Cells[11].Value = this.dataGvZone_DoorBel.Items[1].ToString();
								break;
							case 13:
								dataGridView2.Rows[row].Cells[13].Value = this.dataGvZone_Inactivity.Items[1].ToString();
								break;
							}
						}
					}
				}
				// Marking the key handled stops the grid from also running its own Ctrl+X
				// handling.
				e.Handled = true;
				return;
			}
			if (e.Control && e.KeyCode == Keys.C)
			{
				DataGridView dataGridView3 = (DataGridView)sender;
				int copyIndex = 0;
				// Copy does not set e.Handled, so the grid's own copy still puts the selected
				// cells on the clipboard after the indices are saved here.
				for (int row = 1; row < dataGridView3.RowCount; row++)
				{
					if (dataGridView3.Rows[row].Selected)
					{
						this.iZoneNameIndexCopyPaste[copyIndex] = this.iZoneNameIndex[row - 1];
						copyIndex++;
					}
				}
			}
		}
		/// <summary>
		/// Uses the same paste loop as the zone grid but keeps no name indices. Cut clears every
		/// selected row, row 0 included, setting every column except 0 to zero.
		/// </summary>
		private void dgvKeyboardCfg_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.V)
			{
				DataGridView dataGridView = (DataGridView)sender;
				string text = Clipboard.GetText();
				string[] lines = text.Split(new char[]
				{
					'\n'
				});
				int currentRow = dataGridView.CurrentCell.RowIndex;
				for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
				{
					string line = lines[lineIndex];
					if (currentRow >= dataGridView.RowCount || line.Length <= 0)
					{
						break;
					}
					string[] cells = line.Split(new char[]
					{
						'\t'
					});
					for (int col = 0; col < cells.Length && col < dataGridView.ColumnCount; col++)
					{
						if (col != 0)
						{
							dataGridView[col, currentRow].Value = Convert.ChangeType(cells[col], dataGridView[col, currentRow].ValueType);
						}
					}
					currentRow++;
				}
				return;
			}
			if (e.Control && e.KeyCode == Keys.X)
			{
				DataGridView dataGridView2 = (DataGridView)sender;
				Clipboard.SetDataObject(dataGridView2.GetClipboardContent());
				for (int row = 0; row < dataGridView2.RowCount; row++)
				{
					if (dataGridView2.Rows[row].Selected)
					{
						for (int col = 0; col < dataGridView2.ColumnCount; col++)
						{
							if (col > 0)
							{
								dataGridView2.Rows[row].Cells[col].Value = Convert.ChangeType(Convert.ToInt16("0"), dataGridView2.Rows[row].Cells[col].ValueType);
							}
						}
					}
				}
				e.Handled = true;
			}
		}
		/// <summary>
		/// Paste works like the keyboard grid's. Cut sets columns 2, 3 and 4 to "00:00" and all
		/// other columns after 0 to zero, in every selected row including row 0.
		/// </summary>
		private void dgvTSM_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.V)
			{
				DataGridView dataGridView = (DataGridView)sender;
				string text = Clipboard.GetText();
				string[] lines = text.Split(new char[]
				{
					'\n'
				});
				int currentRow = dataGridView.CurrentCell.RowIndex;
				for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
				{
					string line = lines[lineIndex];
					if (currentRow >= dataGridView.RowCount || line.Length <= 0)
					{
						break;
					}
					string[] cells = line.Split(new char[]
					{
						'\t'
					});
					for (int col = 0; col < cells.Length && col < dataGridView.ColumnCount; col++)
					{
						if (col != 0)
						{
							dataGridView[col, currentRow].Value = Convert.ChangeType(cells[col], dataGridView[col, currentRow].ValueType);
						}
					}
					currentRow++;
				}
				return;
			}
			if (e.Control && e.KeyCode == Keys.X)
			{
				DataGridView dataGridView2 = (DataGridView)sender;
				Clipboard.SetDataObject(dataGridView2.GetClipboardContent());
				for (int row = 0; row < dataGridView2.RowCount; row++)
				{
					if (dataGridView2.Rows[row].Selected)
					{
						for (int col = 0; col < dataGridView2.ColumnCount; col++)
						{
							if (col == 2 || col == 3 || col == 4)
							{
								dataGridView2.Rows[row].Cells[col].Value = Convert.ChangeType("00:00", dataGridView2.Rows[row].Cells[col].ValueType);
							}
							else if (col > 0)
							{
								dataGridView2.Rows[row].Cells[col].Value = Convert.ChangeType(Convert.ToInt16("0"), dataGridView2.Rows[row].Cells[col].ValueType);
							}
						}
					}
				}
				e.Handled = true;
			}
		}
		/// <summary>
		/// Paste never writes columns 0, 1 and 2, so those values are kept when rows are pasted
		/// over. Cut starts at row 1. It sets column 1 to an empty string, column 2 to "000000" and
		/// the remaining columns to zero.
		/// </summary>
		private void dataGridViewUsers_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.V)
			{
				DataGridView dataGridView = (DataGridView)sender;
				string text = Clipboard.GetText();
				string[] lines = text.Split(new char[]
				{
					'\n'
				});
				int currentRow = dataGridView.CurrentCell.RowIndex;
				for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
				{
					string line = lines[lineIndex];
					if (currentRow >= dataGridView.RowCount || line.Length <= 0)
					{
						break;
					}
					string[] cells = line.Split(new char[]
					{
						'\t'
					});
					for (int col = 0; col < cells.Length && col < dataGridView.ColumnCount; col++)
					{
						switch (col)
						{
						case 0:
						case 1:
						case 2:
							break;
						default:
							dataGridView[col, currentRow].Value = Convert.ChangeType(cells[col], dataGridView[col, currentRow].ValueType);
							break;
						}
					}
					currentRow++;
				}
				return;
			}
			if (e.Control && e.KeyCode == Keys.X)
			{
				DataGridView dataGridView2 = (DataGridView)sender;
				Clipboard.SetDataObject(dataGridView2.GetClipboardContent());
				for (int row = 1; row < dataGridView2.RowCount; row++)
				{
					if (dataGridView2.Rows[row].Selected)
					{
						for (int col = 0; col < dataGridView2.ColumnCount; col++)
						{
							if (col == 1)
							{
								dataGridView2.Rows[row].Cells[1].Value = Convert.ChangeType("", dataGridView2.Rows[row].Cells[1].ValueType);
							}
							else if (col == 2)
							{
								dataGridView2.Rows[row].Cells[2].Value = Convert.ChangeType("000000", dataGridView2.Rows[row].Cells[2].ValueType);
							}
							else if (col > 0)
							{
								dataGridView2.Rows[row].Cells[col].Value = Convert.ChangeType(Convert.ToInt16("0"), dataGridView2.Rows[row].Cells[col].ValueType);
							}
						}
					}
				}
				e.Handled = true;
			}
		}
		/// <summary>
		/// Uses reflection because the DoubleBuffered property of a control is not public. It
		/// throws if the property lookup returns null.
		/// </summary>
		private static void DoubleBuffered(DataGridView dgv, bool setting)
		{
			dgv.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, setting, null);
		}
		/// <summary>
		/// Zones are parsed only when the import dialog closes with OK.
		/// </summary>
		private void tsbImport_Click(object sender, EventArgs e)
		{
			ImportNGCfgDlg importNGCfgDlg = new ImportNGCfgDlg(this.rm);
			if (importNGCfgDlg.ShowDialog() == DialogResult.OK)
			{
				ZoneImport[] zones = importNGCfgDlg.GetZones();
				this.parseImportZones(zones);
			}
		}
		/// <summary>
		/// Loads the default program first if none is loaded, then fills at most 100 zone rows from
		/// the import. Grid row zoneIndex+1 receives import zoneIndex, because row 0 is the
		/// template row.
		/// </summary>
		private void parseImportZones(ZoneImport[] importedZones)
		{
			if (!GlobalVars.bProgLoaded)
			{
				this.loadDefault_Prog();
			}
			for (int zoneIndex = 0; zoneIndex < importedZones.Length && zoneIndex < 100; zoneIndex++)
			{
				// Imported names go into the shared name list starting at item 27, so zone 0 uses
				// item 27 and zone 5 uses item 32. The same index is stored in iZoneNameIndex so
				// it stays consistent with the grid.
				int nameIndex = zoneIndex + 1 + 26;
				this.dataGvZone_Text.Items[nameIndex] = importedZones[zoneIndex].strName;
				this.dataGridViewZones.Rows[zoneIndex + 1].Cells[1].Value = this.dataGvZone_Text.Items[nameIndex];
				this.iZoneNameIndex[zoneIndex] = nameIndex;
				int typeIndex = 0;
				ZoneImport zoneImport = importedZones[zoneIndex];
				// The zone type is chosen in this order: a 24-hour zone gives 8; delayed but not
				// direct gives 1; direct and delayed gives 13; otherwise uchType picks the value
				// from the table below. A type not in the table keeps 0.
				if (zoneImport.b24HourZone)
				{
					typeIndex = 8;
				}
				else
				{
					bool bDirect = zoneImport.bDirectZone;
					if (!bDirect && zoneImport.bDelayedZone)
					{
						typeIndex = 1;
					}
					else if (bDirect && zoneImport.bDelayedZone)
					{
						typeIndex = 13;
					}
					else
					{
						switch (zoneImport.uchType)
						{
						case 1:
							typeIndex = 0;
							break;
						case 3:
							typeIndex = 11;
							break;
						case 4:
							typeIndex = 9;
							break;
						case 5:
							typeIndex = 15;
							break;
						case 6:
							typeIndex = 20;
							break;
						case 7:
							typeIndex = 19;
							break;
						}
					}
				}
				this.dataGridViewZones.Rows[zoneIndex + 1].Cells[2].Value = ((DataGridViewComboBoxCell)this.dataGridViewZones.Rows[zoneIndex + 1].Cells[2]).Items[typeIndex];
				int contactIndex = 0;
				ZoneImport zoneImport2 = importedZones[zoneIndex];
				// A uchType of 0 gives contact item 0. Otherwise the normally-closed and EOL flags
				// choose one of items 1 to 4; for example normally closed without EOL gives 2. The
				// four branches cover every flag combination.
				if (zoneImport2.uchType == 0)
				{
					contactIndex = 0;
				}
				else
				{
					bool bNormalyClosed = zoneImport2.bNormalyClosed;
					if (!bNormalyClosed && !zoneImport2.bEOL)
					{
						contactIndex = 4;
					}
					else if (bNormalyClosed && !zoneImport2.bEOL)
					{
						contactIndex = 2;
					}
					else if (!bNormalyClosed && zoneImport2.bEOL)
					{
						contactIndex = 3;
					}
					else if (bNormalyClosed && zoneImport2.bEOL)
					{
						contactIndex = 1;
					}
				}
				this.dataGridViewZones.Rows[zoneIndex + 1].Cells[14].Value = ((DataGridViewComboBoxCell)this.dataGridViewZones.Rows[zoneIndex + 1].Cells[14]).Items[contactIndex];
				// Bypass and doorbell use item 0 when the flag is set and item 1 when it is not.
				int bypassIndex = 1;
				if (importedZones[zoneIndex].bBypassAllowed)
				{
					bypassIndex = 0;
				}
				this.dataGridViewZones.Rows[zoneIndex + 1].Cells[12].Value = ((DataGridViewComboBoxCell)this.dataGridViewZones.Rows[zoneIndex + 1].Cells[12]).Items[bypassIndex];
				int doorbellIndex = 1;
				if (importedZones[zoneIndex].bDoorbell)
				{
					doorbellIndex = 0;
				}
				this.dataGridViewZones.Rows[zoneIndex + 1].Cells[11].Value = ((DataGridViewComboBoxCell)this.dataGridViewZones.Rows[zoneIndex + 1].Cells[11]).Items[doorbellIndex];
				// Bit n of uchSection sets the checkbox in column n+3. For example, 0x05 checks
				// columns 3 and 5 and clears columns 4 and 6 to 10.
				for (int section = 0; section < 8; section++)
				{
					if ((importedZones[zoneIndex].uchSection & (1 << section)) != 0)
					{
						this.dataGridViewZones.Rows[zoneIndex + 1].Cells[section + 3].Value = true;
					}
					else
					{
						this.dataGridViewZones.Rows[zoneIndex + 1].Cells[section + 3].Value = false;
					}
				}
			}
		}
		private void tsmShortKeys_Click(object sender, EventArgs e)
		{
			new HelpDlg("file:" + Application.StartupPath + "\\Help\\short_cuts.htm").Show();
		}
		/// <summary>
		/// Any change marks the program as modified. A change in row 0 at column 2 or later is
		/// treated as a fill-down: answering Yes copies the value to every row. Answering No clears
		/// the row 0 cell instead.
		/// </summary>
		private void dgvKNXOutputs_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			GlobalVars.iProgChanged = 1;
			if (e.RowIndex == 0 && e.ColumnIndex >= 2)
			{
				if (MessageBox.Show(this.rm.GetString("warning157"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					for (int row = 1; row < this.dgvKNXOutputs.RowCount; row++)
					{
						this.dgvKNXOutputs.Rows[row].Cells[e.ColumnIndex].Value = this.dgvKNXOutputs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
					}
				}
				else
				{
					// The handler is unhooked while row 0 is cleared, because setting the value
					// would raise this event again and show the prompt a second time.
					this.dgvKNXOutputs.CellValueChanged -= this.dgvKNXOutputs_CellValueChanged;
					this.dgvKNXOutputs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
					this.dgvKNXOutputs.RefreshEdit();
					this.dgvKNXOutputs.CellValueChanged += this.dgvKNXOutputs_CellValueChanged;
				}
			}
		}
		/// <summary>
		/// Commits each edit as soon as the cell becomes dirty, so combo box and checkbox changes
		/// raise CellValueChanged at once instead of when the cell loses focus.
		/// </summary>
		private void dgvKNXOutputs_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (this.dgvKNXOutputs.IsCurrentCellDirty)
			{
				this.dgvKNXOutputs.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}
		/// <summary>
		/// Paste works like the other grids'. Cut starts at row 1 and clears only columns 1 to 3:
		/// column 1 gets an empty string, the combo in column 2 gets an empty value and column 3
		/// gets zero.
		/// </summary>
		private void dgvKNXOutputs_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.V)
			{
				DataGridView dataGridView = (DataGridView)sender;
				string text = Clipboard.GetText();
				string[] lines = text.Split(new char[]
				{
					'\n'
				});
				int currentRow = dataGridView.CurrentCell.RowIndex;
				for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
				{
					string line = lines[lineIndex];
					if (currentRow >= dataGridView.RowCount || line.Length <= 0)
					{
						break;
					}
					string[] cells = line.Split(new char[]
					{
						'\t'
					});
					for (int col = 0; col < cells.Length && col < dataGridView.ColumnCount; col++)
					{
						if (col != 0)
						{
							dataGridView[col, currentRow].Value = Convert.ChangeType(cells[col], dataGridView[col, currentRow].ValueType);
						}
					}
					currentRow++;
				}
				return;
			}
			if (e.Control && e.KeyCode == Keys.X)
			{
				DataGridView dataGridView2 = (DataGridView)sender;
				Clipboard.SetDataObject(dataGridView2.GetClipboardContent());
				for (int row = 1; row < dataGridView2.RowCount; row++)
				{
					if (dataGridView2.Rows[row].Selected)
					{
						for (int col = 0; col < dataGridView2.ColumnCount; col++)
						{
							if (col == 1)
							{
								dataGridView2.Rows[row].Cells[1].Value = Convert.ChangeType("", dataGridView2.Rows[row].Cells[1].ValueType);
							}
							else if (col == 2)
							{
								DataGridViewComboBoxCell dataGridViewComboBoxCell = dataGridView2.Rows[row].Cells[2] as DataGridViewComboBoxCell;
								dataGridViewComboBoxCell.Value = "";
							}
							else if (col == 3)
							{
								dataGridView2.Rows[row].Cells[3].Value = Convert.ChangeType(Convert.ToInt16("0"), dataGridView2.Rows[row].Cells[3].ValueType);
							}
						}
					}
				}
				e.Handled = true;
			}
		}
		/// <summary>
		/// Only column 3 is checked. Every trimmed character must be a digit and the value must be
		/// at most 999, so "42" passes and "1000" or "4a" is rejected. An empty or blank entry
		/// skips the loop and is accepted.
		/// </summary>
		private void dgvKNXOutputs_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			DataGridView dataGridView = (DataGridView)sender;
			if (e.ColumnIndex == 3)
			{
				if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
				{
					// A null stored value is replaced by "0". The check below still tests the
					// typed text, not this value.
					dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
				}
				char[] chars = e.FormattedValue.ToString().Trim().ToCharArray();
				for (int i = 0; i < chars.Length; i++)
				{
					// The numeric conversion is only reached after the current character has
					// passed the digit test, because || stops at the first true condition.
					if (chars[i] < '0' || chars[i] > '9' || Convert.ToInt32(e.FormattedValue.ToString()) > 999)
					{
						MessageBox.Show(this.rm.GetString("warning158"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						e.Cancel = true;
						return;
					}
				}
			}
		}
		private void btnDiagReset_Click(object sender, EventArgs e)
		{
			this.rtbDiagLog.Text = "";
		}
		/// <summary>
		/// Starts diagnostics only when connected over connection type 3 or 4 with the IP link in
		/// STATE_CONNECTED. It rebuilds the mask from the checkboxes and then enters the write
		/// state. Any other IP state shows warning187, and no connection or another connection type
		/// shows warning60.
		/// </summary>
		private void btnDiagStart_Click(object sender, EventArgs e)
		{
			if (GlobalVars.bConnected)
			{
				if (GlobalVars.uchConnectionType == 3 || GlobalVars.uchConnectionType == 4)
				{
					if (this.uchIPCommState == (byte)IpCommStates.STATE_CONNECTED)
					{
						this.loadDiagMasks();
						this.SetIpCommState((byte)IpCommStates.STATE_RT_DEBUDER_WRDATA);
						this.lbRTDState.Text = this.rm.GetString("txtRTD3");
						return;
					}
					MessageBox.Show(this, this.rm.GetString("warning187"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
			}
			MessageBox.Show(this, this.rm.GetString("warning60"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		private void btnDiagStop_Click(object sender, EventArgs e)
		{
			if (GlobalVars.bConnected)
			{
				if (GlobalVars.uchConnectionType == 3 || GlobalVars.uchConnectionType == 4)
				{
					if (this.uchIPCommState == (byte)IpCommStates.STATE_CONNECTED)
					{
						// Stop goes through the same write state as start, but with the mask
						// cleared to zero.
						this.ulDiagMask = 0u;
						this.SetIpCommState((byte)IpCommStates.STATE_RT_DEBUDER_WRDATA);
						this.lbRTDState.Text = this.rm.GetString("txtRTD1");
						return;
					}
					MessageBox.Show(this, this.rm.GetString("warning187"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
			}
			MessageBox.Show(this, this.rm.GetString("warning60"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		/// <summary>
		/// Each of the twelve checkboxes sets or clears one bit, bits 0 to 11, and bits above 11
		/// are left as they were. For example, checking only Log and Zone gives 1 + 16 = 17.
		/// </summary>
		private void loadDiagMasks()
		{
			if (this.cbRTDLog.Checked)
			{
				this.ulDiagMask |= 1u;
			}
			else
			{
				this.ulDiagMask &= ~1u;
			}
			if (this.cbRTDPSTN.Checked)
			{
				this.ulDiagMask |= 2u;
			}
			else
			{
				this.ulDiagMask &= ~2u;
			}
			if (this.cbRTDIPDailer.Checked)
			{
				this.ulDiagMask |= 4u;
			}
			else
			{
				this.ulDiagMask &= ~4u;
			}
			if (this.cbRTDGSM.Checked)
			{
				this.ulDiagMask |= 8u;
			}
			else
			{
				this.ulDiagMask &= ~8u;
			}
			if (this.cbRTDZone.Checked)
			{
				this.ulDiagMask |= 16u;
			}
			else
			{
				this.ulDiagMask &= ~16u;
			}
			if (this.cbRTDOautputs.Checked)
			{
				this.ulDiagMask |= 32u;
			}
			else
			{
				this.ulDiagMask &= ~32u;
			}
			if (this.cbRTDApp.Checked)
			{
				this.ulDiagMask |= 64u;
			}
			else
			{
				this.ulDiagMask &= ~64u;
			}
			if (this.cbRTDWireless.Checked)
			{
				this.ulDiagMask |= 128u;
			}
			else
			{
				this.ulDiagMask &= ~128u;
			}
			if (this.cbRTDPower.Checked)
			{
				this.ulDiagMask |= 256u;
			}
			else
			{
				this.ulDiagMask &= ~256u;
			}
			if (this.cbRTDRS485.Checked)
			{
				this.ulDiagMask |= 512u;
			}
			else
			{
				this.ulDiagMask &= ~512u;
			}
			if (this.cbRTDKNX.Checked)
			{
				this.ulDiagMask |= 1024u;
			}
			else
			{
				this.ulDiagMask &= ~1024u;
			}
			if (this.cbRTDIPstack.Checked)
			{
				this.ulDiagMask |= 2048u;
				// The early return ends the last checkbox step, since no other bits follow.
				return;
			}
			this.ulDiagMask &= ~2048u;
		}
		/// <summary>
		/// Builds a new portrait PrintDocument whose pages come from pd_PrintDiag. The page
		/// counters are reset before printing so each print job starts again from page one. The
		/// preview dialog is set up here, but only the print dialog is shown.
		/// </summary>
		private void btnDiagPrint_Click(object sender, EventArgs e)
		{
			PrintDocument printDocument = new PrintDocument();
			printDocument.PrintPage += new PrintPageEventHandler(this.pd_PrintDiag);
			printDocument.DefaultPageSettings.Landscape = false;
			printDocument.DocumentName = "AlphaTool";
			this.printDialog.Document = printDocument;
			this.printPreviewDlg.Name = "AlphaTool";
			this.printPreviewDlg.WindowState = FormWindowState.Maximized;
			this.printPreviewDlg.Document = printDocument;
			this.printPreviewDlg.PrintPreviewControl.Zoom = 1.0;
			this.printCount = 0;
			this.printPageCount = 1;
			if (this.printDialog.ShowDialog() == DialogResult.OK)
			{
				printDocument.Print();
			}
		}
	}
}
