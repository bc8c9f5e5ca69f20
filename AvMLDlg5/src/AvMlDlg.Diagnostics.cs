/*
 * Handles events for the diagnostics tab and several related settings on the main form. These
 * cover real-time debug categories, remote keypad start and stop, the debug log, the walk test, IP
 * dialer reporting presets, starting a firmware update and spreading section names across other
 * grids. Actions that talk to the panel require GlobalVars.bConnected and a TCP or UDP connection
 * type, and they work by passing a new state to SetIpCommState rather than sending data directly.
 * The walk test runs through checkWalkTestDiagTab, then loadWalkTestCfg, then
 * walkTestUpdateZoneSections, and walkTestUpdateZoneStatus on each report, all sharing
 * walkTestZoneCfg and the two walk-test grids. Many setting handlers set GlobalVars.iProgChanged
 * to 1 to mark the program as edited.
 */
using System;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Diagnostics;
using IPDiscovery;
using Clients;


namespace AvMLDlg5
{
    public partial class AvMlDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Master toggle for the real-time debug categories: sets ulDiagMask to all 32 bits or to
        /// zero and sets every category checkbox to match.
        /// </summary>
        private void cbRTDAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbRTDAll.Checked == true)
            {
                ulDiagMask = 0xFFFFFFFF;
                cbRTDLog.Checked = true;
                cbRTDPSTN.Checked = true;
                cbRTDIPDailer.Checked = true;
                cbRTDGSM.Checked = true;
                cbRTDZone.Checked = true;
                cbRTDOautputs.Checked = true;
                cbRTDApp.Checked = true;
                cbRTDWireless.Checked = true;
                cbRTDPower.Checked = true;
                cbRTDRS485.Checked = true;
                cbRTDKNX.Checked = true;
                cbRTDIPstack.Checked = true;

            }
            else if (cbRTDAll.Checked == false)
            {
                ulDiagMask = 0;
                cbRTDLog.Checked = false;
                cbRTDPSTN.Checked = false;
                cbRTDIPDailer.Checked = false;
                cbRTDGSM.Checked = false;
                cbRTDZone.Checked = false;
                cbRTDOautputs.Checked = false;
                cbRTDApp.Checked = false;
                cbRTDWireless.Checked = false;
                cbRTDPower.Checked = false;
                cbRTDRS485.Checked = false;
                cbRTDKNX.Checked = false;
                cbRTDIPstack.Checked = false;

            }

            // The new mask is only pushed to the panel when the IP state machine is in the
            // debugger read-update state; in any other state this handler changes only the local
            // mask and checkboxes.
            if (GlobalVars.bConnected == true)
            {
                if (GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_TCP || GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_UDP)
                {
                    if (uchIPCommState == (byte)IpCommStates.STATE_RT_DEBUDER_RDUPDATE)
                    {
                        SetIpCommState((byte)IpCommStates.STATE_RT_DEBUDER_WRDATA);
                    }
                }
            }
        }

        private void cbRTDLog_CheckedChanged(object sender, System.EventArgs e)
        {
            // The mask is rebuilt before the write state is requested, so the write that follows
            // carries the current checkbox selection.
            loadDiagMasks();
            if (GlobalVars.bConnected == true)
            {
                if (GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_TCP || GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_UDP)
                {
                    if (uchIPCommState == (byte)IpCommStates.STATE_RT_DEBUDER_RDUPDATE)
                    {
                        SetIpCommState((byte)IpCommStates.STATE_RT_DEBUDER_WRDATA);
                    }
                }
            }
        }

        /// <summary>
        /// Start and stop both request the same LCD init state; bRemoteKeyPadOn is the only thing
        /// that tells the communication code which one was asked for.
        /// </summary>
        private void btnRKStart_Click(object sender, System.EventArgs e)
        {
            if( GlobalVars.bConnected == true )
            {
                if (GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_TCP || GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_UDP)
                {
                    bRemoteKeyPadOn = true;
                    SetIpCommState((byte)IpCommStates.STATE_RT_LCD_INIT);
                }
            }
        }

        private void btnRKStop_Click(object sender, System.EventArgs e)
        {
            if( GlobalVars.bConnected == true )
            {
                if (GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_TCP || GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_UDP)
                {
                    bRemoteKeyPadOn = false;
                    SetIpCommState((byte)IpCommStates.STATE_RT_LCD_INIT);
                    // Clears the LCD text and every LED byte so that no stale keypad display
                    // remains after stopping.
                    tbLcd.Text = "";
                    Array.Clear(GlobalVars.uchLedData, 0, GlobalVars.uchLedData.Length);
                }
            }

        }

        /// <summary>
        /// Appends a chunk of debug text to the log and scrolls to the end. Only the last '\r' is
        /// removed, then Trim strips leading and trailing whitespace, so "abc\r\n" becomes "abc\n"
        /// and then "abc". Separate chunks are therefore joined without a line break unless one is
        /// inside the text.
        /// </summary>
        private void SetDebugData(string strBuf)
        {
            lbRTDState.Text = rm.GetString("txtRTD2");
            if( strBuf.LastIndexOf('\r') != -1 )
            {
                strBuf = strBuf.Remove( strBuf.LastIndexOf('\r'), 1 );
            }
            rtbDiagLog.AppendText(strBuf.Trim());
            rtbDiagLog.SelectionStart = rtbDiagLog.TextLength;
            rtbDiagLog.ScrollToCaret();
        }

        private void rbIPStandMedGPRS_CheckedChanged(object sender, System.EventArgs e)
        {
            // GSM mode is forced to index 0 and locked in two cases: GPRS is the backup medium
            // while the GPRS dialer is in backup, or GPRS is the standard medium while the LAN
            // dialer is active.
            if( ((rbIPBackupMedGPRS.Checked == true) && (rbGPRSDailerBackup.Checked == true)) ||
                ((rbIPStandMedGPRS.Checked == true) && (rbLanDailerActive.Checked == true)) )
            {
                combGSMMODE.SelectedIndex = 0;
                combGSMMODE.Enabled = false;
            }
            else
            {
                combGSMMODE.Enabled = true;
            }
            GlobalVars.iProgChanged = 1;
        }

        /// <summary>
        /// The converse of the rule above: choosing any GSM mode other than index 0 moves the
        /// affected medium from GPRS to LAN, so the combination that locks the mode cannot remain
        /// selected.
        /// </summary>
        private void combGSMMODE_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (combGSMMODE.SelectedIndex != 0)
            {
                if (rbGPRSDailerBackup.Checked == true)
                {
                    rbIPBackupMedGPRS.Checked = false;
                    rbIPBackupMedLan.Checked = true;
                }

                if (rbLanDailerActive.Checked == true)
                {
                    rbIPStandMedGPRS.Checked = false;
                    rbIPStandaardMedLan.Checked = true;
                }
            }
        }

        /// <summary>
        /// Masks codes in column 2 of the users grid. Any value other than "000000" or "0000" is
        /// shown as asterisks of the same length, so "1234" displays as "****". The real value
        /// stays in the cell and is also copied to the cell's Tag.
        /// </summary>
        private void dataGridViewUsers_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            DataGridView grid = sender as DataGridView;
            if ((e.ColumnIndex == 2) && (e.Value != null))
            {
                if ((e.Value.ToString().CompareTo("000000") != 0) && (e.Value.ToString().CompareTo("0000") != 0))
                {
                    grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = e.Value;
                    e.Value = new string('*', e.Value.ToString().Length);
                }
            }
        }

        private void tabCDiag_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Entering the walk-test tab is cancelled when checkWalkTestDiagTab reports failure,
            // so the tab is only shown while a TCP or UDP connection exists.
            if (e.TabPageIndex == (int)SubTabIndices.tabPageWalk)
            {
                if (checkWalkTestDiagTab() != 0)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Returns 0 after requesting the walk-test view state, or 1 after showing the same warning
        /// for either failure case. When no program is loaded, loadWalkTestCfg is skipped and the
        /// grids keep whatever was loaded before.
        /// </summary>
        private byte checkWalkTestDiagTab()
        {
            if (GlobalVars.bConnected == true)
            {
                if (GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_TCP || GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_UDP)
                {
                    if (GlobalVars.bProgLoaded == true)
                    {
                        loadWalkTestCfg(GlobalVars.uchEditProgBuffer);
                    }
                    SetIpCommState((byte)IpCommStates.STATE_WALK_TEST_VIEW);
                    return 0;
                }
                else
                {
                    MessageBox.Show(rm.GetString("warning138"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return 1;
                }
            }
            else
            {
                MessageBox.Show(rm.GetString("warning138"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 1;
            }
        }

        /// <summary>
        /// Rebuilds the walk-test grids from a program image. The image is first copied into
        /// uchDiagCfgBuffer so that the reset button can reload the same configuration later.
        /// uchBuf must be at least as long as uchDiagCfgBuffer, otherwise Array.Copy throws.
        /// </summary>
        private void loadWalkTestCfg(byte[] uchBuf)
        {
            int i;
            string[] strZoneNames;
            //
            Array.Copy(uchBuf, uchDiagCfgBuffer, uchDiagCfgBuffer.Length);
            //
            dgvWalkTest.Rows.Clear();
            // The handler is detached while the rows are rebuilt, so that setting the "ALL" row's
            // checkbox to true does not raise the confirmation prompt; it is reattached after the
            // section rows exist.
            dgvSectionsWalkTest.CellValueChanged -= new DataGridViewCellEventHandler(dgvSectionsWalkTest_CellValueChanged);
            dgvSectionsWalkTest.Rows.Clear();
            // Row 0 is the read-only "ALL" row. Rows 1 to 8 follow, so section row r stands for
            // bit r-1 of a zone's section byte.
            object[] rows = new object[] { " ", rm.GetString("ALL") };
            dgvSectionsWalkTest.Rows.Add(rows);
            dgvSectionsWalkTest.Rows[0].Cells[1].ReadOnly = true;
            dgvSectionsWalkTest.Rows[0].DefaultCellStyle.BackColor = Color.GreenYellow;
            dgvSectionsWalkTest.Rows[0].Cells[2].Value = true;
            //
            byte uchIt = 0;
            UInt32 ui32It = 8;
            // Adds eight section rows numbered 1 to 8, each checked by default and given the
            // "txt7" status text.
            do
            {
                uchIt += 1;
                string sKey = rm.GetString("strSection") + " " + Convert.ToString(uchIt);
                rows = new object[] { Convert.ToString(uchIt), sKey, true, rm.GetString("txt7") };
                dgvSectionsWalkTest.Rows.Add(rows);
                ui32It -= 1;
            } while (ui32It > 0);
            dgvSectionsWalkTest.CellValueChanged += new DataGridViewCellEventHandler(dgvSectionsWalkTest_CellValueChanged);
            //
            int iCount = dataGvZone_Text.Items.Count;
            strZoneNames = new string[iCount];
            byte[] uchZoneNameBuf = new byte[16];
            for (short loop = 0; loop < iCount; loop++)
            {
                strZoneNames[loop] = dataGvZone_Text.Items[loop].ToString();
            }
            //
            byte uchZoneNameNr = 0;
            // Reads 44 fixed 16-byte names from offset 1281 up to 1281 + 44 * 16 = 1985 and stores
            // them in strZoneNames[27] to strZoneNames[70].
            i = 1281;
            int iEnd = i + (44 * 16);
            do
            {
                Array.Copy(uchBuf, i, uchZoneNameBuf, 0, 16);
                strZoneNames[uchZoneNameNr + 27] = Module1.ByteArrayToNullTerminatedString(uchZoneNameBuf, 0, 16);
                uchZoneNameNr++;
                i += 16;
            } while (i < iEnd);

            uchZoneNameNr = 0;
            // Reads a second block of 56 names, from offset 5056 up to 5952, into strZoneNames[71]
            // to strZoneNames[126].
            i = 5056;
            iEnd = i + 56 * 16;
            do
            {
                Array.Copy(uchBuf, i, uchZoneNameBuf, 0, 16);
                strZoneNames[uchZoneNameNr + 71] = Module1.ByteArrayToNullTerminatedString(uchZoneNameBuf, 0, 16);
                uchZoneNameNr++;
                i += 16;
            } while (i < iEnd);
            //
            UInt32 ui32ZoneKindCfg = 2205;
            UInt32 ui32ZoneTxtCfg = 1237;
            UInt32 ui32ZoneWalkTestCfg = 2249;
            //
            byte uchZoneSections = 0;
            i = 0;
            do
            {
                // After the switch, the tables are still indexed with the absolute zone number, so
                // zone 44 reads its kind from 6188 + 44 = 6232 and not from 6188.
                if (i == 44)
                {
                    ui32ZoneKindCfg = 6188;
                    ui32ZoneTxtCfg = 4956;
                    ui32ZoneWalkTestCfg = 6244;
                }
                //
                walkTestZoneCfg[i] = new WalkTestCfg();
                //
                uint ulStartNameOffset = ui32ZoneTxtCfg;
                // The byte at the name-table offset indexes into strZoneNames. Values past the
                // end of the array are clamped to its last entry.
                int iTemp = uchBuf[ulStartNameOffset + i];
                int iMax = strZoneNames.Length - 1;
                if (iTemp > iMax)
                {
                    iTemp = iMax;
                }
                walkTestZoneCfg[i].strZoneName = strZoneNames[iTemp];
                walkTestZoneCfg[i].bStateChanged = false;
                // The section byte is a bit mask of the sections the zone belongs to. It is ORed
                // into uchZoneSections for every zone, including zones of kind 0.
                UInt16 u16Temp = uchBuf[ui32ZoneWalkTestCfg + i];
                walkTestZoneCfg[i].ulSection = u16Temp;
                uchZoneSections |= (byte)u16Temp;
                int iZoneKind = uchBuf[ui32ZoneKindCfg + i];
                System.Diagnostics.Debug.WriteLine("Zone: " + Convert.ToString(i) + "Kenmerk: " + Convert.ToString(iZoneKind));
                // Kind 0 marks a zone as unused by setting its state to 0x0F.
                // walkTestUpdateZoneSections also tests for 0x0F, so these rows stay hidden.
                if (iZoneKind == 0) // Geen zone
                {
                    walkTestZoneCfg[i].uchState = 0x0F;
                }
                else
                {
                    walkTestZoneCfg[i].uchState = 0x00;
                }
                //
                object[] tableRows = new object[] { Convert.ToString(i + 1), walkTestZoneCfg[i].strZoneName };
                // Rows are added in zone order after the clear, so grid row i always belongs to
                // zone i; the other walk-test methods rely on this.
                dgvWalkTest.Rows.Add(tableRows);
                if (walkTestZoneCfg[i].uchState == 0x0F)
                {
                    dgvWalkTest.Rows[i].Visible = false;
                }
                i++;
            } while (i < 100);
            //
            i = 0;
            // Shows section row i+1 only if bit i is set in the union of all zone section bytes.
            // For example, a union of 0x05 leaves rows 1 and 3 visible and hides the rest.
            do
            {
                int iRow;
                if ((1 << i) == ((byte)(uchZoneSections & (1 << i))))
                {
                    iRow = i + 1;
                    dgvSectionsWalkTest.Rows[iRow].Visible = true;
                }
                else
                {
                    iRow = i + 1;
                    dgvSectionsWalkTest.Rows[iRow].Visible = false;
                }
                i = iRow;
            } while (i < 8);
            //
            walkTestUpdateZoneSections();
            //
            bDiagCfgLoaded = true;
        }

        /// <summary>
        /// A change to the "ALL" checkbox in row 0 asks for confirmation and then copies its value
        /// to column 2 of every other row, hidden rows included. Each of those assignments raises
        /// this handler again for that row, and that path refreshes the zone rows.
        /// </summary>
        private void dgvSectionsWalkTest_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex == 0) && (e.ColumnIndex == 2))
            {
                DataGridView gridView = (DataGridView)sender;
                if (MessageBox.Show(rm.GetString("warning144"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int i = 1;
                    if (1 < gridView.RowCount)
                    {
                        do
                        {
                            gridView.Rows[i].Cells[e.ColumnIndex].Value = gridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                            i += 1;
                        } while (i < gridView.RowCount);
                    }
                }
            }
            else if ((e.RowIndex > 0) && (e.ColumnIndex == 2))
            {
                ((DataGridView)sender).EndEdit();
                walkTestUpdateZoneSections();
            }
        }

        /// <summary>
        /// Processes a walk-test status report. Each zone's state is the low nibble of uchBuf[32 +
        /// i]. The first report after a start becomes the baseline. Later reports hide every zone
        /// whose nibble differs from that baseline, marking those zones as seen.
        /// </summary>
        private void walkTestUpdateZoneStatus(byte[] uchBuf)
        {
            int i, iRow;
            uint ui32Sections = 0;
            if (bWalkTestInitalZoneState == false)
            {
                i = 0;
                do
                {
                    walkTestZoneCfg[i].uchState = (byte)(uchBuf[i + 32] & 0x0F);
                    i += 1;
                } while (i < 100);
                // The baseline is only captured here, so later reports are always compared with
                // the state at test start and not with the previous report.
                bWalkTestInitalZoneState = true;
            }
            else
            {
                i = 0;
                do
                {
                    WalkTestCfg cfg = walkTestZoneCfg[i];
                    if ((byte)((uchBuf[i + 32] & 0x0F) ^ cfg.uchState) != 0)
                    {
                        cfg.bStateChanged = true;
                        dgvWalkTest.Rows[i].Visible = false;
                    }
                    //
                    if (dgvWalkTest.Rows[i].Visible == true)
                    {
                        // Collects the sections of zones that are still visible, meaning not yet
                        // triggered and not filtered out.
                        ui32Sections = ui32Sections | walkTestZoneCfg[i].ulSection;
                    }
                    i += 1;
                } while (i < 100);
                //
                iRow = 1;
                // For rows 1 to 8, a checked and visible section whose bit no longer appears in
                // any visible zone gets the "txt8" status. For example, if the last untriggered
                // zone of section 1 changes state, row 1 is updated.
                do
                {
                    if (((bool)dgvSectionsWalkTest.Rows[iRow].Cells[2].Value) == true)
                    {
                        if ((dgvSectionsWalkTest.Rows[iRow].Visible == true) && ((1 << (iRow - 1)) & ui32Sections) == 0)
                        {
                            dgvSectionsWalkTest.Rows[iRow].Cells[3].Value = rm.GetString("txt8");
                        }
                    }
                    iRow = iRow + 1;
                } while ((iRow - 1) < 8);
            }
        }

        /// <summary>
        /// Rebuilds zone visibility from the section grid. Each checked and visible section row r
        /// adds bit r-1 to the mask, and a zone is shown only if it shares a bit with that mask and
        /// is not an unused 0x0F zone.
        /// </summary>
        private void walkTestUpdateZoneSections()
        {
            int i;
            uint ui32Sections = 0;
            //
            int iRow = 0;
            do
            {
                iRow = iRow + 1;
                // The cast requires a bool in column 2. loadWalkTestCfg sets every section row to
                // true, so the cell is never null here.
                if (((bool)dgvSectionsWalkTest.Rows[iRow].Cells[2].Value) == true)
                {
                    if (dgvSectionsWalkTest.Rows[iRow].Visible == true)
                    {
                        ui32Sections = ui32Sections | (uint)(1 << iRow - 1);
                    }
                }
            } while (iRow < 8);
            //
            i = 0;
            do
            {
                WalkTestCfg cfg = walkTestZoneCfg[i];
                if((cfg.ulSection & ui32Sections) != 0 && cfg.uchState != 0x0F)
                {
                    // This also shows again any zone hidden by a status report. While a test runs,
                    // column 2 is read-only, so a user click cannot lead to this call.
                    dgvWalkTest.Rows[i].Visible = true;
                }
                else
                {
                    dgvWalkTest.Rows[i].Visible = false;
                }
                i += 1;
            } while (i < 100);

        }

        /// <summary>
        /// Commits checkbox edits as soon as the cell becomes dirty, so CellValueChanged fires on
        /// the click itself and not only when focus leaves the cell.
        /// </summary>
        private void dgvSectionsWalkTest_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (grid.IsCurrentCellDirty)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Prints the walk-test results through pd_WalkTestRes. The page is portrait when
        /// connectCfg.bPrintClient is true and landscape otherwise.
        /// </summary>
        private void btnWalktestPrnt_Click(object sender, System.EventArgs e)
        {
            PrintDocument pd = new PrintDocument();
            pd.DocumentName = "AlphaTool";
            pd.PrintPage += new PrintPageEventHandler(pd_WalkTestRes);
            pd.DefaultPageSettings.Landscape = false;
            if (connectCfg.bPrintClient == false)
            {
                pd.DefaultPageSettings.Landscape = true;
            }
            //
            printPreviewDlg.Name = "AlphaTool";
            printPreviewDlg.WindowState = FormWindowState.Maximized;
            printPreviewDlg.Document = pd;
            //
            printCount = 0;
            printPageCount = 1;
            printPreviewDlg.PrintPreviewControl.Zoom = 1.0;
            //
            pd.DocumentName = "AlphaTool";
            printDialog.Document = pd;
            // Printing only starts if the user confirms the print dialog. The preview dialog is
            // given the same document but is not shown here.
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                pd.Print();
            }
        }

        /// <summary>
        /// Stops the test locally and reloads the configuration saved in uchDiagCfgBuffer, which
        /// restores every zone row and section row to its loaded state.
        /// </summary>
        private void btnResetWalkTest_Click(object sender, System.EventArgs e)
        {
            StopWalktest();
            loadWalkTestCfg(uchDiagCfgBuffer);
        }

        /// <summary>
        /// Changes only the local UI and flag: the section checkboxes become editable again and the
        /// start and stop buttons swap their enabled state.
        /// </summary>
        private void StopWalktest()
        {
            dgvSectionsWalkTest.Columns[2].ReadOnly = false;
            btnStartWalkTest.Enabled = true;
            btnStopWalktest.Enabled = false;
            bWalkTestActive = false;
        }

        private void btnStopWalktest_Click(object sender, System.EventArgs e)
        {
            // The stop state is sent to the panel only when a test is active; the local UI is
            // reset in either case.
            if (bWalkTestActive == true)
            {
                SetIpCommState((byte)IpCommStates.STATE_WALK_TEST_STOP);
            }
            StopWalktest();
        }

        private void btnStartWalkTest_Click(object sender, System.EventArgs e)
        {
            if( GlobalVars.bConnected == true )
            {
                if (GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_TCP || GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_UDP)
                {
                    // nieuwe zone states zijn nodig
                    bWalkTestInitalZoneState = false;
                    dgvSectionsWalkTest.Columns[2].ReadOnly = true;
                    btnStartWalkTest.Enabled = false;
                    btnStopWalktest.Enabled = true;
                    SetIpCommState((byte)IpCommStates.STATE_WALK_TEST_START);
                }
                else
                {
                    MessageBox.Show(this, rm.GetString("warning138"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(this, rm.GetString("warning138"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// After confirmation, applies polling presets for the selected report type. Types 0 to 3
        /// use 64800 for SIAIP6 and 90000 otherwise where that default applies. Types 2, 3 and 4
        /// set the LAN interval to 1800, 180 and 90. Type 4 sets GPRS to 18000 whatever the
        /// protocol.
        /// </summary>
        private void combSecIPRepType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            const int maxSIATimeIntervalSytavel = 64800;
            const int welvitecIntervalDefaultNoFailure = 90000;
            const int welvitecIntervalDefaultNoEarly = 1800;
            const int welvitecIntervalDefaultDay = 180;
            const int welvitecIntervalDefaultShifts = 90;
            const int welvitecIntervalDefaultShiftsReacP = 18000;
            //
            if (MessageBox.Show(rm.GetString("warning163"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // If the user answers No, the new report type stays selected but none of the
                // intervals or dialer options change.
                if (combSecIPRepType.SelectedIndex == 0)
                {
                    if (combIPDlrProtocol.SelectedIndex == (int)(TransmissionProtocol.SIAIP6))
                    {
                        // NumericUpDown throws if Value is set outside its Minimum and Maximum, so
                        // these presets must lie within the ranges of both controls.
                        numPollingLanDailer.Value = (decimal)maxSIATimeIntervalSytavel;
                        numPollingGPRSDailer.Value = (decimal)maxSIATimeIntervalSytavel;
                    }
                    else
                    {
                        numPollingLanDailer.Value = (decimal)welvitecIntervalDefaultNoFailure;
                        numPollingGPRSDailer.Value = (decimal)welvitecIntervalDefaultNoFailure;
                    }
                    // Type 0 sets the GPRS dialer to not active; types 1 to 4 set it to backup.
                    // All five types make the LAN dialer active.
                    rbLanDailerActive.Checked = true;
                    rbGPRSDailerNotactive.Checked = true;

                }
                else if (combSecIPRepType.SelectedIndex == 1)
                {
                    if (combIPDlrProtocol.SelectedIndex == (int)(TransmissionProtocol.SIAIP6))
                    {
                        numPollingLanDailer.Value = (decimal)maxSIATimeIntervalSytavel;
                        numPollingGPRSDailer.Value = (decimal)maxSIATimeIntervalSytavel;
                    }
                    else
                    {
                        numPollingLanDailer.Value = (decimal)welvitecIntervalDefaultNoFailure;
                        numPollingGPRSDailer.Value = (decimal)welvitecIntervalDefaultNoFailure;
                    }
                    rbLanDailerActive.Checked = true;
                    rbGPRSDailerBackup.Checked = true;
                }
                else if (combSecIPRepType.SelectedIndex == 2)
                {
                    numPollingLanDailer.Value = (decimal)welvitecIntervalDefaultNoEarly;
                    if (combIPDlrProtocol.SelectedIndex == (int)(TransmissionProtocol.SIAIP6))
                    {
                        numPollingGPRSDailer.Value = (decimal)maxSIATimeIntervalSytavel;
                    }
                    else
                    {
                        numPollingGPRSDailer.Value = (decimal)welvitecIntervalDefaultNoFailure;
                    }
                    rbLanDailerActive.Checked = true;
                    rbGPRSDailerBackup.Checked = true;
                }
                else if (combSecIPRepType.SelectedIndex == 3)
                {
                    numPollingLanDailer.Value = (decimal)welvitecIntervalDefaultDay;
                    if (combIPDlrProtocol.SelectedIndex == (int)(TransmissionProtocol.SIAIP6))
                    {
                        numPollingGPRSDailer.Value = (decimal)maxSIATimeIntervalSytavel;
                    }
                    else
                    {
                        numPollingGPRSDailer.Value = (decimal)welvitecIntervalDefaultNoFailure;
                    }
                    rbLanDailerActive.Checked = true;
                    rbGPRSDailerBackup.Checked = true;
                }
                else if (combSecIPRepType.SelectedIndex == 4)
                {
                    numPollingLanDailer.Value = (decimal)welvitecIntervalDefaultShifts;
                    numPollingGPRSDailer.Value = (decimal)welvitecIntervalDefaultShiftsReacP;
                    rbLanDailerActive.Checked = true;
                    rbGPRSDailerBackup.Checked = true;
                }
            }
        }

        /// <summary>
        /// For SIAIP6 only, a LAN polling value above 65535 is rejected: setting e.Cancel keeps
        /// focus on the control until the value is corrected.
        /// </summary>
        private void numPollingLanDailer_Validating(object sender, CancelEventArgs e)
        {
            const int maxSIATimeIntervalSytavel = 65535;
            //
            if (combIPDlrProtocol.SelectedIndex == (int)(TransmissionProtocol.SIAIP6))
            {
                if (numPollingLanDailer.Value > (decimal)maxSIATimeIntervalSytavel)
                {
                    MessageBox.Show(rm.GetString("warning164"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Clamps both polling values to 64800 when they exceed 65535, so 90000 becomes 64800.
        /// CheckedChanged fires on both checking and unchecking, so this runs on either transition.
        /// </summary>
        private void rbIpDailerProtSiaHS_CheckedChanged(object sender, System.EventArgs e)
        {
            const int maxSIATimeIntervalSytavel = 65535;
            const int maxSIATimeIntervalSytavelDefault = 64800;
            //
            if (numPollingLanDailer.Value > (decimal)maxSIATimeIntervalSytavel)
            {
                numPollingLanDailer.Value = (decimal)maxSIATimeIntervalSytavelDefault;
            }
            //
            if (numPollingGPRSDailer.Value > (decimal)maxSIATimeIntervalSytavel)
            {
                numPollingGPRSDailer.Value = (decimal)maxSIATimeIntervalSytavelDefault;
            }
            //
            GlobalVars.iProgChanged = 1;
        }

        /// <summary>
        /// Starts an IO or device firmware update only if the file exists, a TCP or UDP connection
        /// is open and the extension is a hex file. Each failed check shows its own warning.
        /// </summary>
        private void btnIOUWIupdate_Click(object sender, EventArgs e)
        {
            if (File.Exists(tbFirmwarePath.Text))
            {
                if (GlobalVars.bConnected == true)
                {
                    if (GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_TCP || GlobalVars.uchConnectionType == (byte)ConnectionTypes.CON_UDP)
                    {
                        strPathFwUpdate = tbFirmwarePath.Text;
                        // Check valid HEX file
                        string s;
                        // The extension is taken from the last '.' and lower-cased, so "fw.HEX"
                        // passes. A path with no '.' gives an empty string and fails the check.
                        int i = strPathFwUpdate.LastIndexOf('.');
                        s = (i >= 0) ? strPathFwUpdate.Substring(i) : "";
                        s = s.ToLower();
                        if (s.Contains(".hex"))
                        {
                            // Start Firmware update
                            usIOToUpdate = 0;
                            usDevToUpdate = 0;
                            SetIpCommState((byte)IpCommStates.STATE_FIRMWARE_UPDATE);
                            btnFirmwareUpdate.Enabled = false;
                            btnUWIupdate.Enabled = false;
                            btnCancel.Enabled = true;
                        }
                        else
                        {
                            MessageBox.Show(this, rm.GetString("warning196"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, rm.GetString("warning60"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show(this, rm.GetString("warning60"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
            else
            {
                MessageBox.Show(this, rm.GetString("warning57"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void mtbInstallerCode_Enter(object sender, EventArgs e)
        {
            // Make installer code visible
            mTBInstallerCode.UseSystemPasswordChar = false;
        }

        private void mtbInstallerCode_Leave(object sender, EventArgs e)
        {
            // Make installer code unvisible
            mTBInstallerCode.UseSystemPasswordChar = true;
        }

        private void mtbDownloadCode_Enter(object sender, EventArgs e)
        {
            // Make Download code visible
            mtbDownloadCode.UseSystemPasswordChar = false;
        }

        private void mtbDownloadCode_Leave(object sender, EventArgs e)
        {
            // Make Download code unvisible
            mtbDownloadCode.UseSystemPasswordChar = true;
        }

        private void combIPDlrProtocol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 enables the secondary IP settings, DC09 enables its own group, and every
            // other protocol disables both groups.
            if (combIPDlrProtocol.SelectedIndex == 0)
            {
                gbSecIpSettings.Enabled = true;
                gbSIADC09cfg.Enabled = false;
            }
            else if (combIPDlrProtocol.SelectedIndex == (int)(TransmissionProtocol.DC09)) // DC09(S1) selected?
            {
                gbSIADC09cfg.Enabled = true;
                gbSecIpSettings.Enabled = false;
            }
            else
            {
                gbSIADC09cfg.Enabled = false;
                gbSecIpSettings.Enabled = false;
            }
            //
            if (combIPDlrProtocol.SelectedIndex >= (int)(TransmissionProtocol.NOT_USED))
            {
                combIPDailerUDPTCP.Enabled = true;
            }
            else
            {
                combIPDailerUDPTCP.Enabled = false;
                combIPDailerUDPTCP.SelectedIndex = 0;
            }
            GlobalVars.iProgChanged = 1; // Program changed   
        }

        private void tbDC09Key_Validating(object sender, CancelEventArgs e)
        {
            // The key must be empty or exactly 32 characters after trimming. A value of the right
            // length then has to pass check_HEX_valid, and an empty key also goes through that
            // check.
            if ((tbDC09Key.Text.Trim().Length != 0) && (tbDC09Key.Text.Trim().Length != 32))
            {
                MessageBox.Show(rm.GetString("warning178"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
            else
            {
                if (check_HEX_valid(tbDC09Key.Text.Trim()) != 0) // Invalid HEX value
                {
                    MessageBox.Show(this, rm.GetString("warning179"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Any edit to a section name marks the program changed and updates every place that shows
        /// section names.
        /// </summary>
        private void dgvSectionNames_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            GlobalVars.iProgChanged = 1;
            updateSectionNames();
        }

        /// <summary>
        /// Copies the eight section names to column headers in four grids and to 32 checkbox
        /// labels. Nothing happens unless the grid has at least 2 columns and 8 rows. A blank name
        /// falls back to the "strSection" text plus the section number.
        /// </summary>
        private void updateSectionNames()
        {
            if ((dgvSectionNames.ColumnCount >= 2) && (dgvSectionNames.RowCount >= 8))
            {
                int iIterator = 0;
                string[] sTempSectionName = new string[8];
                do
                {
                    string sTemp;
                    if ((dgvSectionNames.Rows[iIterator].Cells[1].Value != null) &&
                        (dgvSectionNames.Rows[iIterator].Cells[1].Value.ToString().Trim().Length != 0))
                    {
                        sTemp = dgvSectionNames.Rows[iIterator].Cells[1].Value.ToString();
                    }
                    else
                    {
                        sTemp = rm.GetString("strSection") + " " + Convert.ToInt16(iIterator + 1);
                    }
                    sTempSectionName[iIterator] = sTemp;
                    // Header offsets differ by grid: zones and users use column section index + 3,
                    // the keyboard grid + 2 and the TSM grid + 5. For example, section 1 (index 0)
                    // goes to zone column 3, keyboard column 2 and TSM column 5.
                    int iIteratorTemp = iIterator + 2;
                    iIteratorTemp++;
                    dataGridViewZones.Columns[iIteratorTemp].HeaderText = sTemp;
                    dgvKeyboardCfg.Columns[iIterator + 2].HeaderText = sTemp;
                    dgvTSM.Columns[iIterator + 5].HeaderText = sTemp;
                    dataGridViewUsers.Columns[iIteratorTemp].HeaderText = sTemp;
                    iIterator++;
                } while (iIterator < 8);
                //
                cbLedASection1.Text = sTempSectionName[0];
                cbLedASection2.Text = sTempSectionName[1];
                cbLedASection3.Text = sTempSectionName[2];
                cbLedASection4.Text = sTempSectionName[3];
                cbLedASection5.Text = sTempSectionName[4];
                cbLedASection6.Text = sTempSectionName[5];
                cbLedASection7.Text = sTempSectionName[6];
                cbLedASection8.Text = sTempSectionName[7];

                cbLedBSection1.Text = sTempSectionName[0];
                cbLedBSection2.Text = sTempSectionName[1];
                cbLedBSection3.Text = sTempSectionName[2];
                cbLedBSection4.Text = sTempSectionName[3];
                cbLedBSection5.Text = sTempSectionName[4];
                cbLedBSection6.Text = sTempSectionName[5];
                cbLedBSection7.Text = sTempSectionName[6];
                cbLedBSection8.Text = sTempSectionName[7];

                cbTotalInSection1.Text = sTempSectionName[0];
                cbTotalInSection2.Text = sTempSectionName[1];
                cbTotalInSection3.Text = sTempSectionName[2];
                cbTotalInSection4.Text = sTempSectionName[3];
                cbTotalInSection5.Text = sTempSectionName[4];
                cbTotalInSection6.Text = sTempSectionName[5];
                cbTotalInSection7.Text = sTempSectionName[6];
                cbTotalInSection8.Text = sTempSectionName[7];

                cbPartInSection1.Text = sTempSectionName[0];
                cbPartInSection2.Text = sTempSectionName[1];
                cbPartInSection3.Text = sTempSectionName[2];
                cbPartInSection4.Text = sTempSectionName[3];
                cbPartInSection5.Text = sTempSectionName[4];
                cbPartInSection6.Text = sTempSectionName[5];
                cbPartInSection7.Text = sTempSectionName[6];
                cbPartInSection8.Text = sTempSectionName[7];
            }
        }

        /// <summary>
        /// Returns true when another user row already holds strCode in column 2. The all-zero codes
        /// "0000" and "000000" never count as duplicates.
        /// </summary>
        bool CheckCodeExists(int iOwnIndex, String strCode)
        {
            int iIt;
            if( (strCode.CompareTo("0000") != 0) && (strCode.CompareTo("000000") != 0) )
            {
                bool ret = false;
                iIt = 1;
                // The scan starts at row 1, so row 0 is never compared, and the caller's own row
                // is skipped through iOwnIndex. The comparison uses the cell Value, not the
                // asterisks shown by CellFormatting.
                if(iIt < dataGridViewUsers.Rows.Count)
                {
                    do {
                        if( dataGridViewUsers.Rows[iIt].Cells[2].Value != null &&
                            strCode.CompareTo(dataGridViewUsers.Rows[iIt].Cells[2].Value.ToString()) == 0 &&
                        iIt != iOwnIndex)
                        {
                            ret = true;
                            // Stops at the first match; the remaining rows are not checked.
                            break;
                        }
                        iIt++;
                    } while(iIt < dataGridViewUsers.Rows.Count);
                }
                return ret;
            }
            else
            {
                return false;
            }
        }

        private void combIPDailerUDPTCP_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalVars.iProgChanged = 1; // Program changed
        }
    }
}
