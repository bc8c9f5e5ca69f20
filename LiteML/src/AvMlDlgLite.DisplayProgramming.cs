/*
 * Fills the dialog's controls from the programming image in uchEditProgBuffer, a flat byte array
 * read at fixed offsets. display_programming first checks that the master code in the image
 * matches currentConCfg.strMasterCode, and stops with an error box if it does not. Otherwise it
 * labels the section columns, then fills the user grid, the private phone, voice, app, NTP and
 * e-mail controls, the weekly time table and the event log grid. Section, cloud and zone names
 * built early are reused when log entries are turned into text, so those steps must run before the
 * log loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;
using Clients;
using System.Net.NetworkInformation;
using System.Timers;
using System.Net.Sockets;

namespace LiteML
{
    public partial class AvMlDlgLite : Form
    {
        /// <summary>
        /// Only reads uchEditProgBuffer, except for the NTP byte at 1144, which is reset to 0 in
        /// the buffer when it is out of range. Controls are filled in place, and the user, time
        /// table and log grids are cleared and rebuilt, so the method can be called again after a
        /// new image is loaded.
        /// </summary>
        public void display_programming()
        {
            // Any exception in the steps below, including a SelectedIndex set beyond a combo box's
            // item count, skips the rest of the load and shows warning70 with the exception text.
            try
            {
                // codeBytes is reused in the user loop to hold each user's six code bytes.
                byte[] codeBytes = new byte[6];
                // Offset 534 equals 89 * 6, so these six bytes are also the code shown for user 90
                // in the user grid below.
                Array.Copy(uchEditProgBuffer, 534, codeBytes, 0, 6);
                String masterCodeASCII = System.Text.Encoding.ASCII.GetString(codeBytes);
                // The byte at 812 chooses how many leading characters must match: 0 means all 6,
                // any other value means only the first 4.
                byte master_code_size = uchEditProgBuffer[812];
                if (master_code_size == 0)
                    master_code_size = 6;
                else
                    master_code_size = 4;
                // Compares only master_code_size characters. For example, with byte 812 set to 1,
                // the codes "1234" and "123499" count as a match.
                if (String.Compare(currentConCfg.strMasterCode, 0, masterCodeASCII, 0, master_code_size) != 0)
                {
                    // A mismatch returns before bProgLoaded is set and before any control is
                    // touched.
                    MessageBox.Show(rm.GetString("warning124"), "AlphaTool Lite", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Set before the remaining steps, so it stays true even if a later step throws.
                bProgLoaded = true;
                pictureB1.Image = rm.GetObject("avml") as Image;

                // Section names for log boek
                String[] strSectioNames = new String[8];
                // Below 380, every section gets the resource text strSection plus its number. From
                // 380 on, names are read from the image.
                if (usSwVersion < 380)
                {
                    for (int i = 0; i < 8; i++)
                        strSectioNames[i] = rm.GetString("strSection") + " " + Convert.ToString(i + 1);
                }
                else
                {
                    for (int i = 0; i < 8; i++)
                    {
                        String tempStr;
                        // Section i's name is 16 bytes at 7704 + i * 16; section 3 (i = 2) starts
                        // at 7736. A blank name falls back to the numbered default.
                        tempStr = Module1.convertToString(uchEditProgBuffer, 7704 + (i * 0x10), 16).Trim();
                        if (tempStr.Length > 0)
                            strSectioNames[i] = tempStr;
                        else
                            strSectioNames[i] = rm.GetString("strSection") + " " + Convert.ToString(i + 1);
                    }
                }
                // Each grid puts its eight section columns in a fixed place: from column 5 in
                // dgvTSM and from column 3 in dataGridViewUsers.
                for (int i = 0; i < 8; i++)
                {
                    // The same strSectioNames array is used later to spell out sections in log
                    // lines.
                    dgvTSM.Columns[i + 5].HeaderText = strSectioNames[i];
                    dataGridViewUsers.Columns[i + 3].HeaderText = strSectioNames[i];
                }
                //Code gebruikers (omschrijving) grid
                dataGridViewUsers.Rows.Clear();
                // Boven in combobox enz is al Alle codes toegevoegd
                comboBoxColNivo.Items[0] = rm.GetString("userLevelNotactive");
                // Holds one user's 16-byte name while the user rows are built.
                byte[] dataInGridTmp = new byte[0x10];
                {
                    // Row 0 is the fixed "ALL" row, so user i (0-based) is shown in grid row i +
                    // 1. The log loop relies on this when it looks up a user name by area number.
                    Object[] row = new Object[] { "", rm.GetString("ALL"), "" };
                    dataGridViewUsers.Rows.Add(row);
                    dataGridViewUsers.Rows[0].Cells[1].ReadOnly = true;// wissen van gebruiker 1 (Alle codes) is niet mogelijk
                    dataGridViewUsers.Rows[0].Cells[2].ReadOnly = true;
                    System.Drawing.Color rowColor = System.Drawing.Color.GreenYellow;
                    dataGridViewUsers.Rows[0].DefaultCellStyle.BackColor = rowColor;
                }
                // Reads 90 users. Their data lies in parallel tables, each indexed by i.
                for (int i = 0; i < 90; i++) // toon 90 codes gebruiker
                {
                    // User i's name starts at (169 + i) * 16; user 1 is at 2704 and user 90 at
                    // 4128. The code is six bytes at i * 6.
                    Array.Copy(uchEditProgBuffer, ((169 + i) * 0x10), dataInGridTmp, 0, 16);
                    Array.Copy(uchEditProgBuffer, i * 6, codeBytes, 0, 6);
                    {
                        Object[] row = new Object[] { Convert.ToString(i + 1), Module1.convertToString(dataInGridTmp, 0, 16), System.Text.Encoding.ASCII.GetString(codeBytes) };
                        dataGridViewUsers.Rows.Add(row);
                    }


                    uint bitMap;
                    int k;

                    // One byte per user at 612 + i. Bit k ticks section column k + 3; for example,
                    // 0x05 ticks sections 1 and 3.
                    byte allowedSectionsFlags = uchEditProgBuffer[612 + i];
                    for (k = 0; k < 8; k++)
                    {
                        if (((1 << k) & allowedSectionsFlags) != 0)
                            dataGridViewUsers.Rows[(i + 1)].Cells[k + 3].Value = true;
                        else
                            dataGridViewUsers.Rows[(i + 1)].Cells[k + 3].Value = false;
                    }
                    // Level byte at 711 + i. Value 7 is shown as item 6, so both values pick the
                    // same entry in the level combo box.
                    byte userLevel = uchEditProgBuffer[711 + i];
                    if (userLevel == 7) //userLevelMasterList
                        userLevel = 6; //userLevelMaster;
                    // The level byte is used directly as an item index, so a value above the last
                    // item throws and ends the load through the outer catch.
                    dataGridViewUsers.Rows[(i + 1)].Cells[11].Value = ((DataGridViewComboBoxCell)dataGridViewUsers.Rows[i].Cells[11]).Items[userLevel];
                    // One byte per user at 4450 + i. Only bits 0 to 6 are used, and they tick
                    // columns 12 to 18.
                    bitMap = uchEditProgBuffer[4450 + i];
                    for (k = 0; k < 7; k++)
                    {
                        if ((((uint)1 << k) & bitMap) != 0)
                            dataGridViewUsers.Rows[(i + 1)].Cells[k + 12].Value = true;
                        else
                            dataGridViewUsers.Rows[(i + 1)].Cells[k + 12].Value = false;
                    }
                }
                // Scrolls to the top and selects row 1, the first real user, because row 0 is the
                // read-only ALL row.
                dataGridViewUsers.FirstDisplayedScrollingRowIndex = 0;
                dataGridViewUsers.Refresh();
                dataGridViewUsers.CurrentCell = dataGridViewUsers.Rows[1].Cells[1];
                dataGridViewUsers.Rows[1].Selected = true;

                // phoneUser, datain and data32 are scratch buffers reused for each fixed-size text
                // field below.
                byte[] phoneUser = new byte[16];
                byte[] datain = new byte[16];
                byte[] data32 = new byte[32];

                // Priv 1
                Array.Copy(uchEditProgBuffer, 816, phoneUser, 0, 16);
                tbPrive1Tel.Text = System.Text.Encoding.ASCII.GetString(phoneUser).Trim();
                // Protocol and call-try bytes are used as indexes without a check, so a value
                // outside the list throws into the outer catch.
                combPrive1Protocol.SelectedIndex = uchEditProgBuffer[1072];
                combPrive1CallTry.SelectedIndex = uchEditProgBuffer[1088];
                byte tmpMes = uchEditProgBuffer[4316];
                // A message choice past the end of the list falls back to item 0 instead of
                // throwing.
                if (tmpMes >= combPrive1Meldingen.Items.Count)
                    tmpMes = 0;
                combPrive1Meldingen.SelectedIndex = tmpMes;
                // Priv 2
                Array.Copy(uchEditProgBuffer, 832, phoneUser, 0, 16);
                tbPrive2Tel.Text = System.Text.Encoding.ASCII.GetString(phoneUser).Trim();
                combPrive2Protocol.SelectedIndex = uchEditProgBuffer[1073];
                combPrive2CallTry.SelectedIndex = uchEditProgBuffer[1089];
                tmpMes = uchEditProgBuffer[4317];
                if (tmpMes >= combPrive1Meldingen.Items.Count)
                    tmpMes = 0;
                combPrive2Meldingen.SelectedIndex = tmpMes;
                // Priv 3
                Array.Copy(uchEditProgBuffer, 848, phoneUser, 0, 16);
                tbPrive3Tel.Text = System.Text.Encoding.ASCII.GetString(phoneUser).Trim();
                combPrive3Protocol.SelectedIndex = uchEditProgBuffer[1074];
                combPrive3CallTry.SelectedIndex = uchEditProgBuffer[1090];
                tmpMes = uchEditProgBuffer[4318];
                if (tmpMes >= combPrive1Meldingen.Items.Count)
                    tmpMes = 0;
                combPrive3Meldingen.SelectedIndex = tmpMes;
                // Priv 4
                Array.Copy(uchEditProgBuffer, 864, phoneUser, 0, 16);
                tbPrive4Tel.Text = System.Text.Encoding.ASCII.GetString(phoneUser).Trim();
                combPrive4Protocol.SelectedIndex = uchEditProgBuffer[1075];
                combPrive4CallTry.SelectedIndex = uchEditProgBuffer[1091];
                tmpMes = uchEditProgBuffer[4319];
                if (tmpMes >= combPrive1Meldingen.Items.Count)
                    tmpMes = 0;
                combPrive4Meldingen.SelectedIndex = tmpMes;

                // The bytes from here to 1236 and the bytes at 4314 and 811 are used as plain
                // combo box indexes, with no range check.
                combPriveAccep.SelectedIndex = uchEditProgBuffer[2675];

                combVolume.SelectedIndex = uchEditProgBuffer[1234];
                combSpraak.SelectedIndex = uchEditProgBuffer[1235];
                combDeurbel.SelectedIndex = uchEditProgBuffer[1236];
                CombZomerWinter.SelectedIndex = uchEditProgBuffer[4314];
                combInstallerAccess.SelectedIndex = uchEditProgBuffer[811];
                // The cloud on/off byte at 7607 is checked against the list size and falls back to
                // item 0 when it is out of range.
                tmpMes = uchEditProgBuffer[7607];
                if (tmpMes >= combCloudOnOff.Items.Count)
                    tmpMes = 0;
                combCloudOnOff.SelectedIndex = tmpMes;
                // Any nonzero byte at 4584 selects the "on" radio button. Only zero selects "off".
                if (uchEditProgBuffer[4584] == 0)
                    rbAppOff.Checked = true;
                else
                    rbAppAan.Checked = true;
                // The app key is 16 bytes at 1200, converted with Module1.convertToString and then
                // trimmed.
                tbAppKey.Text = Module1.convertToString(uchEditProgBuffer, 1200, 16).Trim();
                int iAppPort;

                // The port is stored little-endian: the low byte at 4571 and the high byte at
                // 4572. For example, 0x90 at 4571 and 0x1F at 4572 give 0x1F90 = 8080.
                iAppPort = uchEditProgBuffer[4572];
                iAppPort <<= 8;
                iAppPort |= uchEditProgBuffer[4571];

                // Clamped into the NumericUpDown range first, because setting Value outside
                // Minimum..Maximum would throw.
                if (iAppPort > numAppPort.Maximum)
                    iAppPort = Convert.ToInt16(numAppPort.Maximum);
                else if (iAppPort < numAppPort.Minimum)
                    iAppPort = Convert.ToInt16(numAppPort.Minimum);
                numAppPort.Value = iAppPort;

                // Unlike the other range checks, this one writes 0 back into the image itself, not
                // only into the control.
                if (uchEditProgBuffer[1144] >= combNTPActive.Items.Count)
                    uchEditProgBuffer[1144] = 0;
                combNTPActive.SelectedIndex = uchEditProgBuffer[1144];

                // Four 32-byte e-mail fields, one after another, from 4816: 4816, 4848, 4880,
                // 4912.
                Array.Copy(uchEditProgBuffer, 4816, data32, 0, 32);
                tbEmailAddr1.Text = Module1.convertToString(data32, 0, 32).Trim();
                Array.Copy(uchEditProgBuffer, 4848, data32, 0, 32);
                tbEmailAddr2.Text = Module1.convertToString(data32, 0, 32).Trim();
                Array.Copy(uchEditProgBuffer, 4880, data32, 0, 32);
                tbEmailAddr3.Text = Module1.convertToString(data32, 0, 32).Trim();
                Array.Copy(uchEditProgBuffer, 4912, data32, 0, 32);
                tbEmailAddr4.Text = Module1.convertToString(data32, 0, 32).Trim();
                int iSig;
                iSig = 0;

                // Eight 16-byte cloud names from 2501. They are used later for log entries whose
                // area number is 91 to 98.
                String[] strCloudNames = new String[8];
                for (iSig = 0; iSig < 8; iSig++)
                {
                    Array.Copy(uchEditProgBuffer, (iSig * 0x10) + 2501, datain, 0, 16);
                    strCloudNames[iSig] = Module1.convertToString(datain, 0, 16).Trim();
                }
                // Lookup table for zone names. Entries 0 to 26 are fixed resource texts, 27 to 126
                // are the 100 names read from the image, and 127 is the last resort.
                String[] strZoneNameTable = new String[128];//The number of names.
                // The order of these 27 resource keys sets what each stored index byte 0 to 26
                // shows. Changing the order changes which text appears for existing images.
                String[] strFixedZoneNames = new String[27];
                strFixedZoneNames[0] = rm.GetString("zoneName2");
                strFixedZoneNames[1] = rm.GetString("zoneName21");
                strFixedZoneNames[2] = rm.GetString("zoneName8");
                strFixedZoneNames[3] = rm.GetString("zoneName19");
                strFixedZoneNames[4] = rm.GetString("zoneName12");
                strFixedZoneNames[5] = rm.GetString("zoneName4");
                strFixedZoneNames[6] = rm.GetString("zoneName9");
                strFixedZoneNames[7] = rm.GetString("zoneName14");
                strFixedZoneNames[8] = rm.GetString("zoneName15");
                strFixedZoneNames[9] = rm.GetString("zoneName17");
                strFixedZoneNames[10] = rm.GetString("zoneName23");
                strFixedZoneNames[11] = rm.GetString("zoneName7");
                strFixedZoneNames[12] = rm.GetString("zoneName3");
                strFixedZoneNames[13] = rm.GetString("zoneName18");
                strFixedZoneNames[14] = rm.GetString("zoneName6");
                strFixedZoneNames[15] = rm.GetString("zoneName16");
                strFixedZoneNames[16] = rm.GetString("zoneName10");
                strFixedZoneNames[17] = rm.GetString("zoneName11");
                strFixedZoneNames[18] = rm.GetString("zoneName22");
                strFixedZoneNames[19] = rm.GetString("zoneName30");
                strFixedZoneNames[20] = rm.GetString("zoneName31");
                strFixedZoneNames[21] = rm.GetString("zoneName32");
                strFixedZoneNames[22] = rm.GetString("zoneName5");
                strFixedZoneNames[23] = rm.GetString("zoneName24");
                strFixedZoneNames[24] = rm.GetString("zoneName13");
                strFixedZoneNames[25] = rm.GetString("zoneName20");
                strFixedZoneNames[26] = rm.GetString("zoneName1");

                // Copies the fixed names into slots 0 to 26 of the table.
                Array.Copy(strFixedZoneNames, strZoneNameTable, 27);
                // The 100 custom names come from two separate areas of the image: names 0 to 43 at
                // 1281 + 16 * i, and names 44 to 99 at (i + 272) * 16, so name 44 starts at 5056
                // and name 99 at 5936.
                for (iSig = 0; iSig < 100; iSig++)
                {
                    if (iSig < 44)
                    {
                        Array.Copy(uchEditProgBuffer, iSig * 16 + 1281, datain, 0, 16);
                        strZoneNameTable[iSig + 27] = Module1.convertToString(datain, 0, 16).Trim();
                    }
                    else
                    {
                        Array.Copy(uchEditProgBuffer, (iSig + 272) * 0x10, datain, 0, 16);
                        strZoneNameTable[iSig + 27] = Module1.convertToString(datain, 0, 16).Trim();
                    }
                }
                // Any index byte of 128 or more is mapped to this last entry.
                strZoneNameTable[127] = rm.GetString("zoneName29");
                String[] strZoneNames = new String[100];
                // Each zone has an index byte into strZoneNameTable. Zones 0 to 43 read it at
                // 0x4D5 + i, and zones 44 to 99 read it at 4956 + i. For example, an index of 30
                // shows custom name 3, because custom names begin at table slot 27.
                for (iSig = 0; iSig < 100; iSig++)
                {
                    if (iSig < 44)
                    {
                        byte indx = uchEditProgBuffer[iSig + 0x04d5]; 
                        if (indx >= strZoneNameTable.Length)
                            strZoneNames[iSig] = strZoneNameTable[strZoneNameTable.Length-1];
                        else
                            strZoneNames[iSig] = strZoneNameTable[indx];
                    }
                    else
                    {
                        byte indx = uchEditProgBuffer[iSig + 4956];					
                        if (indx >= strZoneNameTable.Length)
                            strZoneNames[iSig] = strZoneNameTable[strZoneNameTable.Length - 1];
                        else
                            strZoneNames[iSig] = strZoneNameTable[indx];
                    }
                }

                // Seven rows, Sunday first, so row i uses the 8-byte day record at 4752 + i * 8;
                // Monday (i = 1) is 4760 to 4767.
                dgvTSM.Rows.Clear();
                //Dag in jaar sturing
                dgvTSM.Rows.Add(rm.GetString("strSunday"));
                dgvTSM.Rows.Add(rm.GetString("strMonday"));
                dgvTSM.Rows.Add(rm.GetString("strTuesday"));
                dgvTSM.Rows.Add(rm.GetString("strWednesday"));
                dgvTSM.Rows.Add(rm.GetString("strThursday"));
                dgvTSM.Rows.Add(rm.GetString("strFriday"));
                dgvTSM.Rows.Add(rm.GetString("strSaturday"));
                for (int i = 0; i < 7; i++)
                {
                    int indx;

                    indx = i * 8;
                    // The last byte of the day record (offset 7) sets the check box in cell 1. Any
                    // nonzero value counts as ticked.
                    if (uchEditProgBuffer[indx + 4759] != 0)
                        dgvTSM.Rows[i].Cells[1].Value = true;
                    else
                        dgvTSM.Rows[i].Cells[1].Value = false;

                    // Three time pairs follow at record offsets 0-1, 2-3 and 4-5, for cells 2, 3
                    // and 4. Each hour and minute byte goes separately through
                    // Module1.convertBCDToString and the two results are joined with a colon.
                    indx = (i * 8) + 4752;
                    // An hour byte above 0x23 is shown as "00:00", without reading its minute
                    // byte.
                    if (uchEditProgBuffer[indx] <= 0x23)
                    {
                        dgvTSM.Rows[i].Cells[2].Value = (Module1.convertBCDToString(uchEditProgBuffer, indx, 1));
                        dgvTSM.Rows[i].Cells[2].Value += (":");
                        dgvTSM.Rows[i].Cells[2].Value += (Module1.convertBCDToString(uchEditProgBuffer, (i * 8) + 4753, 1));
                    }
                    else
                        dgvTSM.Rows[i].Cells[2].Value = ("00:00");
                    indx = (i * 8) + 4754;
                    if (uchEditProgBuffer[indx] <= 0x23)
                    {
                        dgvTSM.Rows[i].Cells[3].Value = (Module1.convertBCDToString(uchEditProgBuffer, indx, 1));
                        dgvTSM.Rows[i].Cells[3].Value += (":");
                        dgvTSM.Rows[i].Cells[3].Value += (Module1.convertBCDToString(uchEditProgBuffer, (i * 8) + 4755, 1));
                    }
                    else
                        dgvTSM.Rows[i].Cells[3].Value = ("00:00");
                    indx = (i * 8) + 4756;
                    if (uchEditProgBuffer[indx] <= 0x23)
                    {
                        dgvTSM.Rows[i].Cells[4].Value = (Module1.convertBCDToString(uchEditProgBuffer, indx, 1));
                        dgvTSM.Rows[i].Cells[4].Value += (":");
                        dgvTSM.Rows[i].Cells[4].Value += (Module1.convertBCDToString(uchEditProgBuffer, (i * 8) + 4757, 1));
                    }
                    else
                        dgvTSM.Rows[i].Cells[4].Value = "00:00";

                    // Record offset 6 holds the section bits. Bit j ticks column j + 5, the same
                    // section columns labelled at the top.
                    byte bits = uchEditProgBuffer[(i * 8) + 4758];
                    for (int j = 0; j < 8; j++)
                    {
                        if ((1 << j & bits) != 0)
                            dgvTSM.Rows[i].Cells[j + 5].Value = true;
                        else
                            dgvTSM.Rows[i].Cells[j + 5].Value = false;
                    }
                }
                // The log grid is rebuilt from a ring of 250 records, 10 bytes each, starting at
                // 8192.
                dataGridViewLogBoek.Rows.Clear();//logboek grid
                byte[] strTmp = new byte[5];
                byte[] datetime = new byte[8];
                byte[] zoneId = new byte[8];
                byte[] eventId = new byte[1];
                byte[] areaId = new byte[1];
                int no;
                string strDate;
                string strTime;
                string strLog;
                String strLog2;

                int firstLogEvent = 8192;
                // iUsers is the highest area number that names a user; iView numbers the rows from
                // 250 down to 1.
                int iUsers = 90;
                int iView = 250;

                strLog = "";
                strTime = strLog;
                strDate = strTime;
                strLog2 = strDate;
                Array.Clear(data32, 0, 16);

                // The write pointer byte at 0x1FF0 (8176) sits just before the ring.
                byte dLogPtr = uchEditProgBuffer[0x1FF0];

                // Both resources are single comma-separated strings. An event byte is used
                // directly as an index into arrEventStr.
                String[] arrEventStr = eventRm.GetString("strArrEventId").Split(new char[] { ',' });
                String[] arrTxtLogStr = eventRm.GetString("strArrTxtLog").Split(new char[] { ',' });
                // Removes only the first "\r\n" in each text item. Items whose text spans lines in
                // the resource would otherwise keep the line break.
                for (int jd = 0; jd < arrTxtLogStr.Length; jd++)
                {
                    if (arrTxtLogStr[jd].Contains("\r\n") == true)
                        arrTxtLogStr[jd] = arrTxtLogStr[jd].Remove(arrTxtLogStr[jd].IndexOf("\r\n"), 2);
                }

                for (int idLog = 0; idLog < 250; idLog++)
                {

                    // The log is read backwards from the pointer, newest first. A pointer of 0
                    // or 250 wraps to slot 249; for example, pointer 3 reads slots 2, 1, 0, 249,
                    // 248 and so on.
                    if (dLogPtr == 0 || dLogPtr == 250)//Reset LogPtr
                        dLogPtr = 250;

                    dLogPtr--;

                    // Record at slot p starts at 8192 + p * 10; slot 249 starts at 10682. Bytes 0
                    // to 4 hold time and date, 5 the event, 6 the area, 7 the zone and 8 the
                    // section value.
                    int index = firstLogEvent + dLogPtr * 10;

                    Array.Copy(uchEditProgBuffer, index + 5, eventId, 0, 1);
                    Array.Copy(uchEditProgBuffer, index + 6, areaId, 0, 1);
                    Array.Copy(uchEditProgBuffer, index + 7, zoneId, 0, 1);
                    byte sectionNr = uchEditProgBuffer[index + 8];
                    // Each nibble plus 48 becomes one ASCII character, so 0x14 gives "14". Time is
                    // built as hh:mm from bytes 0 and 1.
                    strTmp[0] = Convert.ToByte(((uchEditProgBuffer[index] >> 4) & 0x0f) + 48);
                    strTmp[1] = Convert.ToByte((uchEditProgBuffer[index] & 0x0f) + 48);
                    strTmp[2] = 0x3a;
                    strTmp[3] = Convert.ToByte(((uchEditProgBuffer[index + 1] >> 4) & 0x0f) + 48);
                    strTmp[4] = Convert.ToByte((uchEditProgBuffer[index + 1] & 0x0f) + 48);

                    strTime = Encoding.ASCII.GetString(strTmp);
                    // Date bytes 2, 3 and 4 are shown in stored order, separated by dashes (0x2d).
                    datetime[0] = Convert.ToByte(((uchEditProgBuffer[index + 2] >> 4) & 0x0f) + 48);
                    datetime[1] = Convert.ToByte((uchEditProgBuffer[index + 2] & 0x0f) + 48);
                    datetime[2] = 0x2d;
                    datetime[3] = Convert.ToByte(((uchEditProgBuffer[index + 3] >> 4) & 0x0f) + 48);
                    datetime[4] = Convert.ToByte((uchEditProgBuffer[index + 3] & 0x0f) + 48);
                    datetime[5] = 0x2d;
                    datetime[6] = Convert.ToByte(((uchEditProgBuffer[index + 4] >> 4) & 0x0f) + 48);
                    datetime[7] = Convert.ToByte((uchEditProgBuffer[index + 4] & 0x0f) + 48);

                    strDate = Encoding.ASCII.GetString(datetime);
                    // An event byte of 0xFF or an area byte of 0 marks an empty slot. It gets the
                    // txt1 text and blank date and time.
                    if (eventId[0] != 0xff && areaId[0] != 0)
                    {
                        try
                        {
                            strLog = "";
                            no = eventId[0];
                            // An event number past the end of arrEventStr throws. The inner catch
                            // turns this into txt2 followed by the number, so one bad record does
                            // not stop the log.
                            strLog2 = arrEventStr[no];
                            no = eventId[0];
                            // For event 56, a section byte from 101 to 115 is appended as a code
                            // number instead of being read as a section.
                            if (no == 56)
                            {
                                if (sectionNr >= 101 && sectionNr <= 115)
                                    strLog2 += " Code: " + Convert.ToString(sectionNr);
                            }
                            else if (no >= 25 && no <= 28 || no == 109)//Fire, gas, Service, övervalls, Intrusion
                            {
                                // For these events the section byte is a bit mask. For example,
                                // 0x05 gives "name1, name3"; the trailing ", " is removed once the
                                // mask is done.
                                if (sectionNr != 0)
                                {
                                    strLog = "";
                                    if ((sectionNr & 0x01) != 0)
                                        strLog += (strSectioNames[0] + ", ");
                                    if ((sectionNr & 0x02) != 0)
                                        strLog += (strSectioNames[1] + ", ");
                                    if ((sectionNr & 0x04) != 0)
                                        strLog += (strSectioNames[2] + ", ");
                                    if ((sectionNr & 0x08) != 0)
                                        strLog += (strSectioNames[3] + ", ");
                                    if ((sectionNr & 0x10) != 0)
                                        strLog += (strSectioNames[4] + ", ");
                                    if ((sectionNr & 0x20) != 0)
                                        strLog += (strSectioNames[5] + ", ");
                                    if ((sectionNr & 0x40) != 0)
                                        strLog += (strSectioNames[6] + ", ");
                                    if ((sectionNr & 0x80) != 0)
                                        strLog += (strSectioNames[7] + ", ");
                                    strLog = strLog.Remove(strLog.Length - 2, 2);
                                }
                            }
                            else if (sectionNr != 0 && sectionNr < 100)//count to 99
                            {
                                strLog = "";
                                bool bFoundSection = false;
                                if (sectionNr == 1)
                                {
                                    strLog += strSectioNames[0];
                                    bFoundSection = true;
                                }
                                else if (sectionNr == 2)
                                {
                                    strLog += strSectioNames[1];
                                    bFoundSection = true;
                                }
                                else if (sectionNr == 3)
                                {
                                    strLog += strSectioNames[2];
                                    bFoundSection = true;
                                }
                                else if (sectionNr == 4)
                                {
                                    strLog += strSectioNames[3];
                                    bFoundSection = true;
                                }
                                else if (sectionNr == 5)
                                {
                                    strLog += strSectioNames[4];
                                    bFoundSection = true;
                                }
                                else if (sectionNr == 6)
                                {
                                    strLog += strSectioNames[5];
                                    bFoundSection = true;
                                }
                                else if (sectionNr == 7)
                                {
                                    strLog += strSectioNames[6];
                                    bFoundSection = true;
                                }
                                else if (sectionNr == 8)
                                {
                                    strLog += strSectioNames[7];
                                    bFoundSection = true;
                                }
                                else
                                    strLog = "";
                            }
                            // Area 1 to 90 reads the user name from grid row area, which lines up
                            // because row 0 is ALL. Areas 91 to 98 use cloud names 0 to 7, 99 and
                            // 100 use fixed texts, and any other area adds nothing.
                            if (areaId[0] <= iUsers)
                                strLog2 += " " + dataGridViewUsers.Rows[areaId[0]].Cells[1].Value.ToString().Trim() + ", " + strLog;
                            else if (areaId[0] > 90 && areaId[0] <= (98)) //cloud
                                strLog2 += " " + strCloudNames[(areaId[0] - 91)].Trim() + ", " + strLog;
                            else if (areaId[0] == (99)) //Keypad
                                strLog2 += " " + arrTxtLogStr[1] + ", " + strLog;
                            else if (areaId[0] == 100) //Remote control
                                strLog2 += " " + arrTxtLogStr[29] + ", " + strLog;

                            // Event 45 gets no zone text. Event 109 appends strLog a second time.
                            // All other events describe the zone byte.
                            switch (eventId[0])
                            {
                                case 45:
                                    {
                                        break;
                                    }
                                case 109://Omtrekveiligheid
                                    {
                                        strLog2 += ", " + strLog;
                                        break;
                                    }
                                default:
                                    {
                                        // Zones 0 to 99 are shown 1-based with their name. Zone
                                        // 100 to 107 shows text 2 numbered 1 to 8, 110 to 120
                                        // shows text 3 numbered 1 to 11, and 200 shows text 4.
                                        // Other values add nothing.
                                        if (zoneId[0] < strZoneNames.Length)
                                            strLog2 += " zone: " + (zoneId[0] + 1) + " " + strZoneNames[zoneId[0]] + ", " + strLog;
                                        else if (zoneId[0] >= (100) && zoneId[0] < (108))//KeyFob 1-8
                                        {
                                            string logTxt = " ";
                                            strLog2 = strLog2 + logTxt + arrTxtLogStr[2] + logTxt + Convert.ToString(zoneId[0] - 99);
                                        }
                                        else if (zoneId[0] >= (110) && zoneId[0] < (121))//Remote control 1-11
                                        {
                                            string logTxt = " ";
                                            strLog2 = strLog2 + logTxt + arrTxtLogStr[3] + logTxt + Convert.ToString(zoneId[0] - 109);
                                        }
                                        else if (zoneId[0] == (200))
                                            strLog2 += " " + arrTxtLogStr[4];
                                        break;
                                    }
                            }
                        }
                        catch (Exception)
                        {
                            strLog2 = rm.GetString("txt2") + " " + Convert.ToString(eventId[0]);
                        }
                    }
                    else
                    {
                        strLog2 = rm.GetString("txt1");
                        strLog = "";
                        strTime = strLog;
                        strDate = strLog;
                    }
                    // Drops the first two characters when the text does not start with a letter or
                    // digit, for example a leading ", " left by an empty event string.
                    if (!char.IsLetter(strLog2[0]) && !char.IsDigit(strLog2[0]))
                        strLog2 = strLog2.Remove(0, 2);

                    // Rows are added newest first, so the first row shown carries number 250.
                    string[] data = { Convert.ToString(iView), strDate, strTime, strLog2 };
                    dataGridViewLogBoek.Rows.Add(data);
                    iView = iView - 1;
                }
                // Runs only after every control and grid has been filled.
                iProgChanged = 0;
            }
            catch (Exception ex) { MessageBox.Show(this, rm.GetString("warning70") + "\n\r\n\r" + ex, "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

    }
}
