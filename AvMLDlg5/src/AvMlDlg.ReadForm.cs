/*
 * Gathers the dialog's current settings from its grids, text boxes, combo boxes, radio buttons,
 * check boxes and numeric controls and writes them, section by section, into the shared byte array
 * GlobalVars.uchEditProgBuffer at fixed offsets. Text is brought to a fixed width through
 * fill_Str_Space and then turned into bytes by Module1.convertToUnsighedChararray or UTF-8
 * encoding. Combo boxes give their selected position, check boxes and radio buttons become 0/1
 * flags or bit masks, and numbers are split into one, two or four bytes. Several grids get EndEdit
 * before their cells are read, so an edit still in progress is included. Dotted IP and
 * colon-separated MAC parts that fail to parse become 0, or 255 where a validity test follows; a
 * malformed cell elsewhere throws and ends the pass, with the earlier offsets already overwritten.
 */
namespace AvMLDlg5
{
	using IPDiscovery;

	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using System.Resources;
	using System.Text;
	using System.Windows.Forms;


	using Clients;


	public partial class AvMlDlg : Form
	{
        /// <summary>
        /// Runs as one pass with no parameters and no return value. Its effects are the overwritten
        /// bytes of GlobalVars.uchEditProgBuffer and the phone-number and SMS text boxes rewritten
        /// without leading white space. It may also show a warning box and switch to the
        /// tpExtentions tab. Only the IP, MAC, NTP, SMTP and KNX number parsers catch exceptions.
        /// </summary>
        public void read_prog_formSchreen()
        {
			// EndEdit commits the cell currently being edited, so the user loop below reads its
			// new value rather than the value from before the edit.
			dataGridViewUsers.EndEdit();

            int Index;
            int MyIndex;
            int ColIndex;
            int unRow;

            unRow = 1;
            // Three offsets move in step: i is the 16-byte name slot starting at 2704, index is
            // the 6-byte code slot starting at 0, and unRow is the grid row starting at 1, so row
            // 0 is never read. The loop runs while i stays at or below 4128 after stepping. That
            // gives 90 passes: rows 1 to 90, names at 2704 to 4143 and codes at 0 to 539.
            int i = 2704;
            int index = 0;
            do
            {
                // Rows past the grid's RowCount are skipped, but the offsets still advance, so
                // their buffer slots keep whatever bytes were there before.
                if (unRow < dataGridViewUsers.RowCount)
                {
                    string sNaam;
                    string sCode;
                    int iAttr;
                    int iTime;
                    // A null name cell is treated as an empty string, so the 16-byte slot is still
                    // written.
                    if (dataGridViewUsers.Rows[unRow].Cells[1].Value != null)
                    {
                        sNaam = dataGridViewUsers.Rows[unRow].Cells[1].Value.ToString();
                    }
                    else
                    {
                        sNaam = "";
                    }

                    // fill_Str_Space is given the current length and a width of 16. Array.Copy
                    // then needs at least 16 elements from Module1.convertToUnsighedChararray or
                    // it throws.
                    sNaam = fill_Str_Space(sNaam, sNaam.Length, 16);
                    Array.Copy(Module1.convertToUnsighedChararray(sNaam), 0, GlobalVars.uchEditProgBuffer, i, 16);

                    // Unlike the name, the code cell is not null-checked, so an empty Value throws
                    // here. Codes of four characters or fewer get "00" appended and five-character
                    // codes get "0", so "1234" becomes "123400" and "12345" becomes "123450". Six
                    // or more characters are left as they are.
                    sCode = dataGridViewUsers.Rows[unRow].Cells[2].Value.ToString();
                    if (sCode.Length <= 4)
                    {
                        sCode = sCode + "00";
                    }
                    else
                        if (sCode.Length <= 5)
                    {
                        sCode = sCode + "0";
                    }

                    // Only the first 6 UTF-8 bytes are copied, to offset 6 × (unRow − 1). A code
                    // shorter than four characters yields fewer than 6 bytes after padding, and
                    // Array.Copy then throws.
                    Array.Copy(Encoding.UTF8.GetBytes(sCode), 0, GlobalVars.uchEditProgBuffer, index, 6);

                    iAttr = 0;
                    // Check-box cells 3 to 10 become bits 0 to 7 of one byte; for example, cells 3
                    // and 5 checked give 0x05. Each cell must hold a bool, since unboxing null
                    // throws.
                    for (int i2 = 0; i2 < 8; i2++)
                    {
                        if ((bool)dataGridViewUsers.Rows[unRow].Cells[i2 + 3].Value == true)
                        {
                            iAttr |= (1 << i2);
                        }
                    }
                    // The offset works out to 611 + unRow, so rows 1 to 90 land at 612 to 701.
                    GlobalVars.uchEditProgBuffer[710 + unRow - 99] = (byte)iAttr;

                    //access Level
                    iTime = ((DataGridViewComboBoxCell)dataGridViewUsers.Rows[unRow].Cells[11]).Items.IndexOf(dataGridViewUsers.Rows[unRow].Cells[11].Value);
                    // Items.IndexOf gives the selected entry's position in the combo list, or −1
                    // when the value is not in the list, which the byte cast turns into 255.
                    // Positions 0 to 5 are stored unchanged and position 6 is stored as 7, so the
                    // value 6 is never written here.
                    if (iTime == 6)
                    {
                        iTime = 7;
                    }

                    // Access levels land at 710 + unRow, that is 711 to 800 for rows 1 to 90.
                    GlobalVars.uchEditProgBuffer[710 + unRow] = (byte)iTime;
                 
                    iAttr = 0 ;
                    // The second mask uses cells 12 to 18 for bits 0 to 6, so bit 7 of this byte
                    // is always 0.
                    for (int i2 = 0; i2 < 7; i2++)
                    {
                        if ((bool)dataGridViewUsers.Rows[unRow].Cells[i2 + 12].Value == true)
                        {
                            iAttr |= (1<<i2);
                        }
                    }
                    // Stored at 4449 + unRow, that is 4450 to 4539.
                    GlobalVars.uchEditProgBuffer[710 + unRow + 3739] = (byte)iAttr;

                }
                unRow = unRow + 1;
                i = i + 16;
                index = index + 6;
            }
            while (i <= 4128);


            string sBuff;
            // The installer code gets the same padding rule as user codes and fills 600 to 605. As
            // with user codes, text under four characters leaves fewer than 6 bytes and makes the
            // copy throw.
            sBuff = mTBInstallerCode.Text;
            if (sBuff.Length <= 4)
            {
                sBuff = sBuff + "00";
            }
            else
                if (sBuff.Length <= 5)
            {
                sBuff = sBuff + "0";
            }

            Array.Copy(Encoding.UTF8.GetBytes(sBuff), 0, GlobalVars.uchEditProgBuffer, 600, 6);

            // The download code follows the same rule into 606 to 611.
            sBuff = mtbDownloadCode.Text;
            if (sBuff.Length <= 4)
            {
                sBuff = sBuff + "00";
            }
            else
                if (sBuff.Length <= 5)
            {
                sBuff = sBuff + "0";
            }

            Array.Copy(Encoding.UTF8.GetBytes(sBuff), 0, GlobalVars.uchEditProgBuffer, 606, 6);
			
			
            //keyfob info
            int iKBUnRow;
            int idwTuiInfo;
            int iIndexKB;
            int iIndexKF;

            // Keyfob rows start at 0. iIndexKF steps 16 from 2501 and stops once it reaches 2629,
            // giving 8 rows with names at 2501 to 2628. iIndexKB steps 4 from 2470 in the same
            // passes.
            iKBUnRow = 0;
            iIndexKB = 2470;
            iIndexKF = 2501;
            do
            {
				// The cell is read as hex text into a 32-bit int, and non-hex text throws
				// FormatException. Values from 80000000 up come out negative but keep the same
				// four bytes.
				idwTuiInfo = Convert.ToInt32(dataGridView_Keyfob.Rows[iKBUnRow].Cells[2].Value.ToString(),16);
				// The name cell is not null-checked; it is widened to 16 through fill_Str_Space
				// and copied to the row's 16-byte slot.
				Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(dataGridView_Keyfob.Rows[iKBUnRow].Cells[1].Value.ToString(), dataGridView_Keyfob.Rows[iKBUnRow].Cells[1].Value.ToString().Length, 16)), 0, GlobalVars.uchEditProgBuffer, iIndexKF, 16);

				// The four bytes are written most significant first, starting one before iIndexKB.
				// For example, "1A2B3C4D" in row 0 puts 0x1A, 0x2B, 0x3C, 0x4D at 2469 to 2472,
				// and the eight rows fill 2469 to 2500.
				GlobalVars.uchEditProgBuffer[iIndexKB - 1] = (byte)(idwTuiInfo >> 24);
				GlobalVars.uchEditProgBuffer[iIndexKB] = (byte)(idwTuiInfo >> 16);
				GlobalVars.uchEditProgBuffer[iIndexKB + 1] = (byte)(idwTuiInfo >> 8);
				GlobalVars.uchEditProgBuffer[iIndexKB + 2] = (byte)idwTuiInfo;


                iKBUnRow = iKBUnRow + 1;
                iIndexKF = iIndexKF + 16;
                iIndexKB = iIndexKB + 4;
            }
            while (iIndexKF < 2629);


            // Commits any pending zone-grid edit before the zone loop further down reads its
            // cells.
            dataGridViewZones.EndEdit();
            //read zones from form
			
			ulong iTemp;
            int iTemp2;






            string[] sIPBuff;
            char[] cBuff;

            string[] sIPBuff2;
            char[] cBuff2;

            string[] sIPBuff3;
            char[] cBuff3;
            char[] cIPBuff3;
			int i41;
			byte ipb;
			string[] sIPPartBuff;
            char[] cIPBuff;

            byte ipb2;
            string sIPText;
            string[] sIPBuff4;
            char[] cIPBuff2;

            int k;
            int j;
            int j2;
            char[] cBuff4;
            char[] cBuff6;
            char[] cBuff7;
            char[] cBuff8;
            char[] cBuff9;
            char[] cBuff10;
            char[] cBuff11;
            // zone namen
            unRow = 27;
            // Zone names come from dataGvZone_Text entries, not from the zone grid. Entries 27 to
            // 70 (44 of them) fill 16-byte slots from 1281 to 1984. The list needs at least 127
            // entries for both loops.
            int i4 = 1281;
            uint un3 = 44;
            do
            {
                string sNaam = fill_Str_Space(dataGvZone_Text.Items[unRow].ToString(), dataGvZone_Text.Items[unRow].ToString().Length, 16);
                Array.Copy(Module1.convertToUnsighedChararray(sNaam), 0, GlobalVars.uchEditProgBuffer, i4, 16);

                unRow = unRow + 1;
                i4 = i4 + 16;

                un3 = un3 - 1;

            }
            while (un3 > 0);


            // Entries 71 to 126 (56 of them) fill 5056 to 5951, so the two loops together write
            // 100 names, one per pass of the 100-zone loop below.
            unRow = 71;
            int i5 = 5056;
            uint un5 = 56;
            do
            {
                string sNaam = fill_Str_Space(dataGvZone_Text.Items[unRow].ToString(), dataGvZone_Text.Items[unRow].ToString().Length, 16);
                Array.Copy(Module1.convertToUnsighedChararray(sNaam), 0, GlobalVars.uchEditProgBuffer, i5, 16);
                i5 = i5 + 16;
                unRow = unRow + 1;

                un5 = un5 - 1;

            }
            while (un5 > 0);

            //zones 
            int Byte1 = 0;
            int Byte2 = 0;
            int Byte3 = 0;
            int Byte4 = 0;
            int Byte5 = 0;
            int Byte6 = 0;
            int Byte7 = 0;
            int ByteTijd = 0;
            // Each pass handles zone Index from grid row Index + 1, so row 0 of the zone grid is
            // not read. For zones 0 to 43 all base offsets are 0 and each field uses its first
            // region; from zone 44 on, each field continues in a second region.
            Index = 0;
            do
            {
                // On the pass for zone 44 the bases switch to fixed values and keep them for zones
                // 45 to 99. The iZoneNameIndex values go, as bytes, to 1237 + Index (1237 to 1280)
                // for zones 0 to 43, and to 4956 + Index (5000 to 5055) from zone 44 on, just
                // before the second block of name text at 5056.
                if (Index == 44)
                {
                    Byte1 = 3719;
                    Byte2 = 3923;
                    Byte3 = 3935;
                    Byte4 = 3947;
                    Byte5 = 3971;
                    Byte6 = 3983;
                    Byte7 = 3995;
                    ByteTijd = 4051;
                }
                //zone naam
                GlobalVars.uchEditProgBuffer[Byte1 + Index + 1237] = (byte)iZoneNameIndex[Index];
                //zone type
                ColIndex = ((DataGridViewComboBoxCell)dataGridViewZones.Rows[Index + 1].Cells[2]).Items.IndexOf(dataGridViewZones.Rows[Index + 1].Cells[2].Value);
                // The zone type is the combo position of cell 2. It is written to 1985 + Index
                // (1985 to 2028), or from zone 44 on to 5908 + Index (5952 to 6007).
                GlobalVars.uchEditProgBuffer[Byte2 + Index + 1985] = (byte)ColIndex;

                //zone partition attributen
                iTemp2 = 0;
                // Cells 3 to 10 become bits 0 to 7 of the zone's attribute byte.
                for (int iBit = 0; iBit < 8; iBit++)
                {
                    if ((bool)dataGridViewZones.Rows[Index + 1].Cells[iBit + 3].Value == true)
                    {
                        iTemp2 |= (1 << iBit);
                    }
                }
                // Written to 2249 + Index (2249 to 2292), then from zone 44 on to 6244 + Index
                // (6288 to 6343).
                GlobalVars.uchEditProgBuffer[Byte7 + Index + 2249] = (byte)iTemp2;

                //zone user 
                ColIndex = ((DataGridViewComboBoxCell)dataGridViewZones.Rows[Index + 1].Cells[11]).Items.IndexOf(dataGridViewZones.Rows[Index + 1].Cells[11].Value);
                // The cell-11 position goes to 2029 + Index (2029 to 2072), then to 5964 + Index
                // (6008 to 6063).
                GlobalVars.uchEditProgBuffer[Byte3 + Index + 2029] = (byte)ColIndex;

                //zone arm usr
                ColIndex = ((DataGridViewComboBoxCell)dataGridViewZones.Rows[Index + 1].Cells[12]).Items.IndexOf(dataGridViewZones.Rows[Index + 1].Cells[12].Value);
                // The cell-12 position goes to 2073 + Index (2073 to 2116), then to 6020 + Index
                // (6064 to 6119).
                GlobalVars.uchEditProgBuffer[Byte4 + Index + 2073] = (byte)ColIndex;

                //zone dis user
                ColIndex = ((DataGridViewComboBoxCell)dataGridViewZones.Rows[Index + 1].Cells[13]).Items.IndexOf(dataGridViewZones.Rows[Index + 1].Cells[13].Value);
                // The cell-13 position goes to 2161 + Index (2161 to 2204), then to 6132 + Index
                // (6176 to 6231).
                GlobalVars.uchEditProgBuffer[Byte5 + Index + 2161] = (byte)ColIndex;

                //zone delay type
                ColIndex = ((DataGridViewComboBoxCell)dataGridViewZones.Rows[Index + 1].Cells[14]).Items.IndexOf(dataGridViewZones.Rows[Index + 1].Cells[14].Value);
                // Only zones 0 to 11 have their delay position shifted. Positions 0 to 4 stay,
                // while 5 becomes 6, 6 becomes 7 and so on, so 5 is never stored for those zones.
                if (Index < 12)
                {
                    if (ColIndex >= 5)
                    {
                        ColIndex++;
                    }
                }
                // The cell-14 position goes to 2205 + Index (2205 to 2248), then to 6188 + Index
                // (6232 to 6287).
                GlobalVars.uchEditProgBuffer[Byte6 + Index + 2205] = (byte)ColIndex;

                //zone users
                iTemp = (uint)Convert.ToInt32(dataGridViewZones.Rows[Index + 1].Cells[15].Value.ToString().Trim(), 16);
                // Cell 15 is trimmed and read as hex, and only the low three bytes are kept, most
                // significant first, so "123456" gives 0x12, 0x34, 0x56. Zones 0 to 43 use 4-byte
                // steps from 2293, the last at 2465 to 2467. Zones 44 to 99 use 4 × Index + 6168,
                // from 6344 up to 6566. The fourth byte of each step is left untouched.
                if (Index < 44)
                {
                    iTemp2 = Index * 4;
                    GlobalVars.uchEditProgBuffer[iTemp2 + 2293] = (byte)(iTemp >> 16);
                    GlobalVars.uchEditProgBuffer[iTemp2 + 2294] = (byte)(iTemp >> 8);
                    GlobalVars.uchEditProgBuffer[iTemp2 + 2295] = (byte)iTemp;
                }
                else
                {
                    iTemp2 = Index * 4 + ByteTijd;
                    GlobalVars.uchEditProgBuffer[iTemp2 + 2117] = (byte)(iTemp >> 16);
                    GlobalVars.uchEditProgBuffer[iTemp2 + 2118] = (byte)(iTemp >> 8);
                    GlobalVars.uchEditProgBuffer[iTemp2 + 2119] = (byte)iTemp;
                }

                Index = Index + 1;
            }
            while (Index < 100);




            // TrimStart with an empty character array removes leading white space. The trimmed
            // text is written back to the text box, so the dialog shows it too. The UTF-8 bytes of
            // the width-16 text then fill 944 to 959.
            cBuff11 = new char[0];
            tbMB1Tel.Text = tbMB1Tel.Text.TrimStart(cBuff11);
            Array.Copy(Encoding.UTF8.GetBytes(fill_Str_Space(tbMB1Tel.Text, tbMB1Tel.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 944, 16);

            cBuff10 = new char[0];
            tbMB2Tel.Text = tbMB2Tel.Text.TrimStart(cBuff10);
            Array.Copy(Encoding.UTF8.GetBytes(fill_Str_Space(tbMB2Tel.Text, tbMB2Tel.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 960, 16);

            // Account numbers are not trimmed. They go to 1104 and 1120, 16 bytes each.
            Array.Copy(Encoding.UTF8.GetBytes(fill_Str_Space(mtbMB1AccountNbr.Text, mtbMB1AccountNbr.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 1104, 16);
            Array.Copy(Encoding.UTF8.GetBytes(fill_Str_Space(mtbMB2AccountNbr.Text, mtbMB2AccountNbr.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 1120, 16);

            // SelectedIndex is cast to byte as it is; with no selection it is −1, which becomes
            // 255.
            GlobalVars.uchEditProgBuffer[1080] = (byte)combMB1Protocol.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1081] = (byte)combMB2Protocol.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1096] = (byte)combMB1CallTry.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1097] = (byte)combMB2CallTry.SelectedIndex;

            cBuff9 = new char[0];
            tbPrive1Tel.Text = tbPrive1Tel.Text.TrimStart(cBuff9);
            // The four private numbers use the same trim-and-write-back step, into consecutive
            // 16-byte slots from 816 to 879.
            Array.Copy(Encoding.UTF8.GetBytes(fill_Str_Space(tbPrive1Tel.Text, tbPrive1Tel.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 816, 16);

            cBuff8 = new char[0];
            tbPrive2Tel.Text = tbPrive2Tel.Text.TrimStart(cBuff8);
            Array.Copy(Encoding.UTF8.GetBytes(fill_Str_Space(tbPrive2Tel.Text, tbPrive2Tel.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 832, 16);

            cBuff7 = new char[0];
            tbPrive3Tel.Text = tbPrive3Tel.Text.TrimStart(cBuff7);
            Array.Copy(Encoding.UTF8.GetBytes(fill_Str_Space(tbPrive3Tel.Text, tbPrive3Tel.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 848, 16);

            cBuff6 = new char[0];
            tbPrive4Tel.Text = tbPrive4Tel.Text.TrimStart(cBuff6);
            Array.Copy(Encoding.UTF8.GetBytes(fill_Str_Space(tbPrive4Tel.Text, tbPrive4Tel.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 864, 16);

            GlobalVars.uchEditProgBuffer[1072] = (byte)combPrive1Protocol.SelectedIndex;
            // The first private report selection is written twice, to 1233 and 4316. The other
            // three go only to 4317 to 4319.
            GlobalVars.uchEditProgBuffer[1233] = (byte)combPrive1Meldingen.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4316] = (byte)combPrive1Meldingen.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1073] = (byte)combPrive2Protocol.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4317] = (byte)combPrive2Meldingen.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1074] = (byte)combPrive3Protocol.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4318] = (byte)combPrive3Meldingen.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1075] = (byte)combPrive4Protocol.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4319] = (byte)combPrive4Meldingen.SelectedIndex;

            GlobalVars.uchEditProgBuffer[1088] = (byte)combPrive1CallTry.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1089] = (byte)combPrive2CallTry.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1090] = (byte)combPrive3CallTry.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1091] = (byte)combPrive4CallTry.SelectedIndex;


            cBuff4 = new char[0];
            tbSMSNbr.Text = tbSMSNbr.Text.TrimStart(cBuff4);
            // The SMS number uses the same trimming and fills 16 bytes at 2658 to 2673.
            Array.Copy(Encoding.UTF8.GetBytes(fill_Str_Space(tbSMSNbr.Text, tbSMSNbr.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 2658, 16);

            GlobalVars.uchEditProgBuffer[2674] = (byte)combOpnemen.SelectedIndex;
            GlobalVars.uchEditProgBuffer[2675] = (byte)combPriveAccep.SelectedIndex;

            GlobalVars.uchEditProgBuffer[2655] = (byte)combTstMelding.SelectedIndex;

            // The test-report time is read as five characters: positions 0, 1, 3 and 4 are digits,
            // and position 2 is skipped. Text shorter than five characters makes cBuff2[i3] throw.
            cBuff3 = new char[2];
            cBuff2 = mbTijdTestmelding.Text.ToCharArray();
            int i3 = 0;
            do
            {
                char tc = cBuff2[i3];
                // Digits 1 to 9 become their values and anything else becomes 0. '0' lands in the
                // else branch but gives 0 as well, so "12:34" becomes 1, 2, 0, 3, 4.
                if (tc > 48 && tc < 58)
                {
                    cBuff2[i3] = (char)(tc - 48);
                }
                else
                {
                    cBuff2[i3] = (char)0;
                }
                i3++;
            }
            while (i3 < 5);


            // Each pair of digits is packed as two nibbles, so 1 and 2 make 0x12, and 3 and 4 make
            // 0x34.
            cBuff3[0] = (char)(cBuff2[0] << 4);
            cBuff3[0] = (char)(cBuff2[1] | cBuff3[0]);
            cBuff3[1] = (char)(cBuff2[3] << 4);
            cBuff3[1] = (char)(cBuff2[4] | cBuff3[1]);
            // Values below 0x80 encode to a single UTF-8 byte each, so "12:34" stores 0x12 at 2656
            // and 0x34 at 2657.
            Array.Copy(Encoding.UTF8.GetBytes(new string(cBuff3)), 0, GlobalVars.uchEditProgBuffer, 2656, 2);

            GlobalVars.uchEditProgBuffer[1232] = (byte)combMB1Meldingen.SelectedIndex;
            GlobalVars.uchEditProgBuffer[2645] = (byte)combTelBewaking.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4449] = (byte)combGSMMODE.SelectedIndex;
            GlobalVars.uchEditProgBuffer[2629] = (byte)combAlarmSirene.SelectedIndex;
            GlobalVars.uchEditProgBuffer[2631] = (byte)combStoringBuzzer.SelectedIndex;
            GlobalVars.uchEditProgBuffer[814] = (byte)combLSWalkTest.SelectedIndex;
            GlobalVars.uchEditProgBuffer[7840] = (byte)combWirelesSirene.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4992] = (byte)combUitgangNw1.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4993] = (byte)combUitgangNw2.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4994] = (byte)combUitgangNw3.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4995] = (byte)combUitgangNw4.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4996] = (byte)combUitgangNw5.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4997] = (byte)combUitgangNw6.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4998] = (byte)combUitgangNw7.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4999] = (byte)combUitgangNw8.SelectedIndex;

            // The byte is cleared first, so unchecked boxes end as 0 bits rather than keeping old
            // bits. Outputs 1 to 8 map to bits 0 to 7, so outputs 1 and 3 checked give 0x05.
            GlobalVars.uchEditProgBuffer[7988] = 0;
            if (cbmySCOutput1.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[7988] |= 1;
            }
            if (cbmySCOutput2.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[7988] |= 2;
            }
            if (cbmySCOutput3.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[7988] |= 4;
            }
            if (cbmySCOutput4.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[7988] |= 8;
            }
            if (cbmySCOutput5.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[7988] |= 16;
            }
            if (cbmySCOutput6.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[7988] |= 32;
            }
            if (cbmySCOutput7.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[7988] |= 64;
            }
            if (cbmySCOutput8.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[7988] |= 128;
            }

            // Arming and panel options are stored as selection positions at 2635 to 2639 and 2642
            // to 2644, with jamming at 2682.
            GlobalVars.uchEditProgBuffer[2635] = (byte)combVerInschak.SelectedIndex;
            GlobalVars.uchEditProgBuffer[2636] = (byte)combBypass.SelectedIndex;
            GlobalVars.uchEditProgBuffer[2637] = (byte)combAutoreset.SelectedIndex;
            GlobalVars.uchEditProgBuffer[2638] = (byte)combPA.SelectedIndex;
            GlobalVars.uchEditProgBuffer[2639] = (byte)combDwangCode.SelectedIndex;
            GlobalVars.uchEditProgBuffer[2642] = (byte)combAuxKnop.SelectedIndex;
            GlobalVars.uchEditProgBuffer[2643] = (byte)combLCDverl.SelectedIndex;
            GlobalVars.uchEditProgBuffer[2644] = (byte)combInschkHist.SelectedIndex;
            GlobalVars.uchEditProgBuffer[2682] = (byte)combJamming.SelectedIndex;


            // The HuisID text is converted like the names and fills 2687 to 2702.
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbHuisID.Text, tbHuisID.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 2687, 16);

            GlobalVars.uchEditProgBuffer[2681] = (byte)comboProxreader.SelectedIndex;
            GlobalVars.uchEditProgBuffer[810] = (byte)combInleerOptions.SelectedIndex;
            GlobalVars.uchEditProgBuffer[812] = (byte)combNbrDigitsCode.SelectedIndex;
            GlobalVars.uchEditProgBuffer[813] = (byte)combExitEntryType.SelectedIndex;
            GlobalVars.uchEditProgBuffer[811] = (byte)combInstallerAccess.SelectedIndex;
            GlobalVars.uchEditProgBuffer[815] = (byte)combAlarmSuperV.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1228] = (byte)combLSDoorbel.SelectedIndex;
            GlobalVars.uchEditProgBuffer[6655] = (byte)combAVIPGRPS.SelectedIndex;
            GlobalVars.uchEditProgBuffer[7873] = (byte)combDoorBellCBD.SelectedIndex;

            // Partial-arm sections 1 to 8 form a bit mask in Index, reused here as scratch, so
            // sections 2 and 4 checked give 0x0A at 2640. The first test assigns rather than ORs,
            // which gives the same result because Index was just set to 0.
            Index = 0;
            if (cbPartInSection1.Checked == true)
            {
                Index = 1;
            }
            if (cbPartInSection2.Checked == true)
            {
                Index |= 2;
            }
            if (cbPartInSection3.Checked == true)
            {
                Index |= 4;
            }
            if (cbPartInSection4.Checked == true)
            {
                Index |= 8;
            }
            if (cbPartInSection5.Checked == true)
            {
                Index |= 0x10;
            }
            if (cbPartInSection6.Checked == true)
            {
                Index |= 0x20;
            }
            if (cbPartInSection7.Checked == true)
            {
                Index |= 0x40;
            }
            if (cbPartInSection8.Checked == true)
            {
                Index |= 0x80;
            }
            GlobalVars.uchEditProgBuffer[2640] = (byte)Index;

            // The same mask is built for the total-arm sections and stored at 2641.
            Index = 0;
            if (cbTotalInSection1.Checked == true)
            {
                Index = 1;
            }
            if (cbTotalInSection2.Checked == true)
            {
                Index |= 2;
            }
            if (cbTotalInSection3.Checked == true)
            {
                Index |= 4;
            }
            if (cbTotalInSection4.Checked == true)
            {
                Index |= 8;
            }
            if (cbTotalInSection5.Checked == true)
            {
                Index |= 0x10;
            }
            if (cbTotalInSection6.Checked == true)
            {
                Index |= 0x20;
            }
            if (cbTotalInSection7.Checked == true)
            {
                Index |= 0x40;
            }
            if (cbTotalInSection8.Checked == true)
            {
                Index |= 0x80;
            }
            GlobalVars.uchEditProgBuffer[2641] = (byte)Index;


            //keypad
            int iKBPartCfg = 0;
            // Keypads 0 to 7 are read by row i2. Each row adds to a count of checked cell-1 flags,
            // builds an 8-bit mask from cells 2 to 9, and supplies two combo positions.
            dgvKeyboardCfg.EndEdit();
            for (int i2 = 0; i2 < 8; i2++)
            {
                if ((bool)dgvKeyboardCfg.Rows[i2].Cells[1].Value == true)
                {
                    iKBPartCfg++;
                }
                int iTotAtt = 0;
                for (j = 0; j < 8; j++)
                {
                    if ((bool)dgvKeyboardCfg.Rows[i2].Cells[j + 2].Value == true)
                    {
                        iTotAtt |= (1 << j);
                    }
                }
                // 4296 − 8 puts the masks at 4288 to 4295, just before the restore sections.
                GlobalVars.uchEditProgBuffer[i2 + 4296 - 8] = (byte)iTotAtt;

                int iRestoreSection = ((DataGridViewComboBoxCell)dgvKeyboardCfg.Rows[i2].Cells[10]).Items.IndexOf(dgvKeyboardCfg.Rows[i2].Cells[10].Value);
                // The cell-10 position goes to 4296 to 4303.
                GlobalVars.uchEditProgBuffer[i2 + 4296] = (byte)iRestoreSection;

                int iLightSection = ((DataGridViewComboBoxCell)dgvKeyboardCfg.Rows[i2].Cells[11]).Items.IndexOf(dgvKeyboardCfg.Rows[i2].Cells[11].Value);
                // The cell-11 position goes 280 further on, to 4576 to 4583.
                GlobalVars.uchEditProgBuffer[i2 + 4296 + 280] = (byte)iLightSection;
            }
            // The stored value is the count of checked cell-1 flags minus one, floored at 0: three
            // checked rows store 2, while one or none store 0.
            if (iKBPartCfg >= 1)
            {
                iKBPartCfg--;
            }
            GlobalVars.uchEditProgBuffer[2676] = (byte)iKBPartCfg;


            // Voice and clock options are one byte each, at 1234 to 1236, 4314, 1144 and 4315.
            GlobalVars.uchEditProgBuffer[1234] = (byte)combVolume.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1235] = (byte)combSpraak.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1236] = (byte)combDeurbel.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4314] = (byte)CombZomerWinter.SelectedIndex;
            GlobalVars.uchEditProgBuffer[1144] = (byte)combNTPActive.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4315] = (byte)combEOLRes.SelectedIndex;

            GlobalVars.uchEditProgBuffer[4586] = (byte)combUseHomeAway.SelectedIndex;
            GlobalVars.uchEditProgBuffer[7607] = (byte)combCloudOnOff.SelectedIndex;

            // The same clear-then-set mask is used for LED A at 6649 and, below, for LED B at
            // 6650.
            GlobalVars.uchEditProgBuffer[6649] = 0;
            if (cbLedASection1.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6649] |= 0x01;
            }
            if (cbLedASection2.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6649] |= 0x02;
            }
            if (cbLedASection3.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6649] |= 0x04;
            }
            if (cbLedASection4.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6649] |= 0x08;
            }
            if (cbLedASection5.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6649] |= 0x10;
            }
            if (cbLedASection6.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6649] |= 0x20;
            }
            if (cbLedASection7.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6649] |= 0x40;
            }
            if (cbLedASection8.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6649] |= 0x80;
            }

            GlobalVars.uchEditProgBuffer[6650] = 0;
            if (cbLedBSection1.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6650] |= 0x01;
            }
            if (cbLedBSection2.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6650] |= 0x02;
            }
            if (cbLedBSection3.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6650] |= 0x04;
            }
            if (cbLedBSection4.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6650] |= 0x08;
            }
            if (cbLedBSection5.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6650] |= 0x10;
            }
            if (cbLedBSection6.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6650] |= 0x20;
            }
            if (cbLedBSection7.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6650] |= 0x40;
            }
            if (cbLedBSection8.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6650] |= 0x80;
            }

            // Casting a decimal control value to byte throws OverflowException above 255, so these
            // controls must stay in 0 to 255; fractions are dropped.
            GlobalVars.uchEditProgBuffer[2646] = (byte)numAlarmHerst.Value;
            GlobalVars.uchEditProgBuffer[2647] = (byte)numInactiviteit.Value;
            GlobalVars.uchEditProgBuffer[2648] = (byte)numSuperVisie.Value;

            GlobalVars.uchEditProgBuffer[2652] = (byte)numSireneTijd.Value;

            // Convert.ToUInt16 rounds the decimal and throws outside 0 to 65535. The result is
            // stored low byte first, so 300 gives 0x2C at 4553 and 0x01 at 4554. Outputs 1 to 4
            // follow at 4555 to 4562.
            uint u2 = (uint)Convert.ToUInt16(numSireneVertraging.Value);
            GlobalVars.uchEditProgBuffer[4554] = (byte)(u2 >> 8);
            GlobalVars.uchEditProgBuffer[4553] = (byte)u2;
            uint u22 = (uint)Convert.ToUInt16(numTijdUitgang1.Value);
            GlobalVars.uchEditProgBuffer[4556] = (byte)(u22 >> 8);
            GlobalVars.uchEditProgBuffer[4555] = (byte)u22;
            uint u23 = (uint)Convert.ToUInt16(numTijdUitgang2.Value);
            GlobalVars.uchEditProgBuffer[4558] = (byte)(u23 >> 8);
            GlobalVars.uchEditProgBuffer[4557] = (byte)u23;
            uint u24 = (uint)Convert.ToUInt16(numTijdUitgang3.Value);
            GlobalVars.uchEditProgBuffer[4560] = (byte)(u24 >> 8);
            GlobalVars.uchEditProgBuffer[4559] = (byte)u24;
            uint u25 = (uint)Convert.ToUInt16(numTijdUitgang4.Value);
            GlobalVars.uchEditProgBuffer[4562] = (byte)(u25 >> 8);
            GlobalVars.uchEditProgBuffer[4561] = (byte)u25;
            uint u26 = (uint)Convert.ToUInt16(numTijdUitgang5.Value);
            // Outputs 5 to 8 use a separate block, 1216 to 1223, in the same low-byte-first order.
            GlobalVars.uchEditProgBuffer[1217] = (byte)(u26 >> 8);
            GlobalVars.uchEditProgBuffer[1216] = (byte)u26;
            uint u27 = (uint)Convert.ToUInt16(numTijdUitgang6.Value);
            GlobalVars.uchEditProgBuffer[1219] = (byte)(u27 >> 8);
            GlobalVars.uchEditProgBuffer[1218] = (byte)u27;
            uint u28 = (uint)Convert.ToUInt16(numTijdUitgang7.Value);
            GlobalVars.uchEditProgBuffer[1221] = (byte)(u28 >> 8);
            GlobalVars.uchEditProgBuffer[1220] = (byte)u28;
            uint u29 = (uint)Convert.ToUInt16(numTijdUitgang8.Value);
            GlobalVars.uchEditProgBuffer[1223] = (byte)(u29 >> 8);
            GlobalVars.uchEditProgBuffer[1222] = (byte)u29;
            // Entry times 1 to 5 go to 4309 to 4313 and exit times to 4304 to 4308, one byte each.
            GlobalVars.uchEditProgBuffer[4309] = (byte)numInloopTijd1.Value;
            GlobalVars.uchEditProgBuffer[4310] = (byte)numInloopTijd2.Value;
            GlobalVars.uchEditProgBuffer[4311] = (byte)numInloopTijd3.Value;
            GlobalVars.uchEditProgBuffer[4312] = (byte)numInloopTijd4.Value;
            GlobalVars.uchEditProgBuffer[4313] = (byte)numInloopTijd5.Value;
            GlobalVars.uchEditProgBuffer[4304] = (byte)numUitloopTijd1.Value;
            GlobalVars.uchEditProgBuffer[4305] = (byte)numUitloopTijd2.Value;
            GlobalVars.uchEditProgBuffer[4306] = (byte)numUitloopTijd3.Value;
            GlobalVars.uchEditProgBuffer[4307] = (byte)numUitloopTijd4.Value;
            GlobalVars.uchEditProgBuffer[4308] = (byte)numUitloopTijd5.Value;

            GlobalVars.uchEditProgBuffer[4585] = (byte)numMainsFailDelay.Value;

            //bereik naam
            unRow = 0;
            // Section names come from rows 0 onward. i9 steps 16 from 7704 until it reaches 7832,
            // so 8 names fill 7704 to 7831, with null cells written as blank text.
            int i9 = 7704;
            do
            {
                if (dgvSectionNames.Rows[unRow].Cells[1].Value != null)
                {
                    sBuff = dgvSectionNames.Rows[unRow].Cells[1].Value.ToString();
                }
                else
                {
                    sBuff = "";
                }

                sBuff = fill_Str_Space(sBuff, sBuff.Length, 16);
                Array.Copy(Module1.convertToUnsighedChararray(sBuff), 0, GlobalVars.uchEditProgBuffer, i9, 16);

                unRow = unRow + 1;
                i9 = i9 + 16;
            }
            while (i9 < 7832);

            // bt is a shared scratch buffer. Each parse below fills only its first 4 or 6 entries
            // and copies exactly those, so leftovers from earlier parses never reach the buffer.
            // The same variable is later given the arrays returned by Module1.convertStringToBCD.
            byte[] bt = new byte[32];
            ColIndex = 0;
            // 4563 holds 1 when DHCP is chosen, and 0 otherwise.
            if (rbtnIPDHCP.Checked == true)
            {
                ColIndex = 1;
            }

            GlobalVars.uchEditProgBuffer[4563] = (byte)ColIndex;
            sIPText = mtbMacAddress.Text;
            cIPBuff2 = new char[] { ':' };
            sIPBuff4 = sIPText.Split(cIPBuff2);


            // The MAC text is split on ':' and each of six parts is read as hex. A part that is
            // missing or is not a valid byte becomes 0. For example, "00:1A:2B:3C:4D:5E" stores
            // 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E at 4320 to 4325.
            for (k = 0; k < 6; k++)
            {
                try
                {
                    bt[k] = Byte.Parse(sIPBuff4[k], System.Globalization.NumberStyles.HexNumber);
                }
                catch (System.Exception)
                {
                    bt[k] = 0;
                }
            }
            Array.Copy(bt, 0, GlobalVars.uchEditProgBuffer, 4320, 6);

            sIPText = mtbOwnIPaddress.Text;
            cIPBuff = new char[] { '.' };
            sIPBuff3 = sIPText.Split(cIPBuff);


            for (j = 0; j < 4; j++)
            {
                try
                {
                    bt[j] = Byte.Parse(sIPBuff3[j], System.Globalization.NumberStyles.Integer);
                }
                catch (System.Exception)
                {
                    bt[j] = 0;
                }
            }
            Array.Copy(bt, 0, GlobalVars.uchEditProgBuffer, 4326, 4);

            sIPText = mtbOwnSubNetMask.Text;
            cBuff4 = new char[] { '.' };
            sIPBuff2 = sIPText.Split(cBuff4);


            // The subnet mask goes to 4330 to 4333 and the gateway below to 4334 to 4337, both
            // parsed the same way.
            for (i41 = 0; i41 < 4; i41++)
            {
                try
                {
                    bt[i41] = Byte.Parse(sIPBuff2[i41], System.Globalization.NumberStyles.Integer);
                }
                catch (System.Exception)
                {
                    bt[i41] = 0;
                }
            }
            Array.Copy(bt, 0, GlobalVars.uchEditProgBuffer, 4330, 4);

            sIPText = mtbOwnDefaultGateway.Text;
            cBuff = new char[] { '.' };
            sIPBuff = sIPText.Split(cBuff);

            for (int i2 = 0; i2 < 4; i2++)
            {
                try
                {
                    bt[i2] = Byte.Parse(sIPBuff[i2], System.Globalization.NumberStyles.Integer);
                }
                catch (System.Exception)
                {
                    bt[i2] = 0;
                }
            }

            Array.Copy(bt, 0, GlobalVars.uchEditProgBuffer, 4334, 4);

            ////dns bihorende aan de ip adressen
            sIPPartBuff = mtbDNS1.Text.Split(new char[] { '.' });
            // Byte.Parse without a style uses integer style with the current culture, matching the
            // other IP fields. DNS 1 lands at 1152 to 1155 and DNS 2 at 1156 to 1159.
            for (j2 = 0; j2 < 4; j2++)
            {
                try
                {
                    bt[j2] = Byte.Parse(sIPPartBuff[j2]);
                }
                catch (System.Exception)
                {
                    bt[j2] = 0;
                }
            }

            Array.Copy(bt, 0, GlobalVars.uchEditProgBuffer, 1152, 4);

            sIPText = mtbDNS2.Text;
            cIPBuff2 = new char[] { '.' };
            sIPBuff4 = sIPText.Split(cIPBuff2);


            for (j2 = 0; j2 < 4; j2++)
            {
                try
                {
                    bt[j2] = Byte.Parse(sIPBuff4[j2], System.Globalization.NumberStyles.Integer);
                }
                catch (System.Exception)
                {
                    bt[j2] = 0;
                }
            }
            Array.Copy(bt, 0, GlobalVars.uchEditProgBuffer, 1156, 4);

            // 4584 holds 1 when rbAppAan is checked, and 0 otherwise.
            if (rbAppAan.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[4584] = 1;
            }
            else
            {
                GlobalVars.uchEditProgBuffer[4584] = 0;
            }

            // The app key text fills 16 bytes at 1200 to 1215.
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbAppKey.Text, tbAppKey.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 1200, 16);

            // Ports are stored low byte first, so 8080 gives 0x90 at 4571 and 0x1F at 4572.
            uint u4 = (uint)Convert.ToUInt16(numAppPort.Value);
            GlobalVars.uchEditProgBuffer[4571] = (byte)u4;
            GlobalVars.uchEditProgBuffer[4572] = (byte)(u4 >> 8);

            GlobalVars.uchEditProgBuffer[4815] = (byte)combGI.SelectedIndex;
            GlobalVars.uchEditProgBuffer[7874] = (byte)combGITCPUDP.SelectedIndex;

            // The GI key text fills 4976 to 4991, and the GI local port follows at 4812 and 4813.
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbGIEncryptionKey.Text, tbGIEncryptionKey.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 4976, 16);

            u4 = (uint)Convert.ToUInt16(numGILocalPort.Value);
            GlobalVars.uchEditProgBuffer[4812] = (byte)u4;
            GlobalVars.uchEditProgBuffer[4813] = (byte)(u4 >> 8);

            // Convert.ToInt16 rounds and throws outside the short range. The byte cast then keeps
            // the low 8 bits, so 300 would store 44.
            GlobalVars.uchEditProgBuffer[4814] = (byte)Convert.ToInt16(numGIUpdateTime.Value);


            // The IP dialer local port goes to 4338 and 4339, low byte first.
            uint u5 = Convert.ToUInt16(numIPLocalPortDailer.Value);
            GlobalVars.uchEditProgBuffer[4338] = (byte)u5;
            GlobalVars.uchEditProgBuffer[4339] = (byte)(u5 >> 8);

            GlobalVars.uchEditProgBuffer[4445] = (byte)combIPdailMeldingen.SelectedIndex;
            GlobalVars.uchEditProgBuffer[4573] = (byte)combIPDlrProtocol.SelectedIndex;

            // The user name and password use a width of 8. They fill 1168 to 1175 and 1184 to
            // 1191.
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbSecIpUserN.Text, tbSecIpUserN.Text.Length, 8)), 0, GlobalVars.uchEditProgBuffer, 1168, 8);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbSecIpPassW.Text, tbSecIpPassW.Text.Length, 8)), 0, GlobalVars.uchEditProgBuffer, 1184, 8);

            //DC09 Encryptie Key
            string sKey = fill_Str_Space(tbDC09Key.Text, tbDC09Key.Text.Length, 32).Replace(' ', '0');
            // The key text is padded with '0' to 32 characters and read as 16 hex pairs, so a
            // blank key is all zeros. For example, "0A1B..." gives 0x0A, 0x1B. Any pair that is
            // not hex makes Convert.ToByte throw.
            byte[] DC09Key = new byte[16];
            int iBuffCnt = 0;
            if (0 < DC09Key.Length)
            {
                do
                {
                    string hexString = sKey.Substring(0, 2);
                    DC09Key[iBuffCnt] = Convert.ToByte(hexString, 16);
                    sKey = sKey.Remove(0, 2);
                    iBuffCnt++;

                }
                while (iBuffCnt < DC09Key.Length);
            }
            // The 16 key bytes fill 7841 to 7856.
            Array.Copy(DC09Key, 0, GlobalVars.uchEditProgBuffer, 7841, 16);


            GlobalVars.uchEditProgBuffer[7875] = (byte)combIPDailerUDPTCP.SelectedIndex;

            //LAN-Dailer
            ColIndex = 0;
            // For the LAN dialer, 4340 holds 1 when it is active and 0 otherwise. 4574 holds 0
            // when rbIPStandaardMedLan is checked and 1 otherwise.
            if (rbLanDailerActive.Checked)
            {
                ColIndex = 1;
            }
            GlobalVars.uchEditProgBuffer[4340] = (byte)ColIndex;
            if (rbIPStandaardMedLan.Checked) GlobalVars.uchEditProgBuffer[4574] = 0;
            else GlobalVars.uchEditProgBuffer[4574] = 1;
            
            sIPText = mtbLanDailerIP.Text;
            cBuff2 = new char[]
            {
            	'.'
            };
            sIPBuff4 = sIPText.Split(cBuff2);
            // i was last the user-name offset and is reused here as the loop counter. The IP lands
            // at 4341 to 4344.
            for (i = 0; i < 4; i++)
            {
                try
                {
                    bt[i] = byte.Parse(sIPBuff4[i], System.Globalization.NumberStyles.Integer);
                }
                catch (Exception)
                {
                    bt[i] = 0;
                }
            }
            Array.Copy(bt, 0, GlobalVars.uchEditProgBuffer, 4341, 4);
            // The remote port goes to 4345 and 4346, then the 6-byte account to 4347 to 4352.
            u5 = (uint)Convert.ToUInt16(numRemPortLanDailer.Value);
            GlobalVars.uchEditProgBuffer[4345] = (byte)u5;
            GlobalVars.uchEditProgBuffer[4346] = (byte)(u5 >> 8);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(mtbAccountNbrLanDailer.Text, mtbAccountNbrLanDailer.Text.Length, 6)), 0, GlobalVars.uchEditProgBuffer, 4347, 6);
			
			// The polling value is written twice. All four bytes go to 4355 to 4358, low first;
			// then a copy capped at 64800 goes to 4353 and 4354. For 100000 (0x186A0), the first
			// write is A0 86 01 00. The capped copy is 64800 (0xFD20), stored as 0x20, 0xFD.
			uint u41 = (uint)Convert.ToUInt32(numPollingLanDailer.Value);
            GlobalVars.uchEditProgBuffer[4358] = (byte)(u41 >> 24);
            GlobalVars.uchEditProgBuffer[4357] = (byte)(u41 >> 16);
            GlobalVars.uchEditProgBuffer[4356] = (byte)(u41 >> 8);
            GlobalVars.uchEditProgBuffer[4355] = (byte)u41;
            if(u41 > 64800)u41 = 64800;
            GlobalVars.uchEditProgBuffer[4354] = (byte)(u41 >> 8);
            GlobalVars.uchEditProgBuffer[4353] = (byte)u41;
			
			// The test-report value goes to 4359 and 4360, low byte first.
			uint u51 = (uint)Convert.ToUInt16(numLanDailerTestReport.Value);
		    GlobalVars.uchEditProgBuffer[4360] = (byte)(u51 >> 8);
			GlobalVars.uchEditProgBuffer[4359] = (byte)u51;
			
			ColIndex = 0;
            // The GPRS backup flag is 2 rather than 1 when selected, and 0 otherwise.
            if (rbGPRSDailerBackup.Checked)
            {
                ColIndex = 2;
            }
            GlobalVars.uchEditProgBuffer[4361] = (byte)ColIndex;
            if (rbIPBackupMedLan.Checked) GlobalVars.uchEditProgBuffer[4575] = 0;
            else GlobalVars.uchEditProgBuffer[4575] = 1;

            // The GPRS dialer mirrors the LAN layout 21 bytes further on: IP at 4362 to 4365, port
            // at 4366 and 4367, and account at 4368 to 4373.
            sIPText = mtbGPRSDailerIP.Text;
            cIPBuff = new char[]
            {
            	'.'
            };
            sIPBuff3 = sIPText.Split(cIPBuff);
            for (i41 = 0; i41 < 4; i41++)
            {
                try
                {
                    bt[i41] = byte.Parse(sIPBuff3[i41], System.Globalization.NumberStyles.Integer);
                }
                catch (Exception)
                {
                    bt[i41] = 0;
                }
            }
            Array.Copy(bt, 0, GlobalVars.uchEditProgBuffer, 4362, 4);
            u5 = (uint)Convert.ToUInt16(numRemPortGPRSDailer.Value);
            GlobalVars.uchEditProgBuffer[4366] = (byte)u5;
            GlobalVars.uchEditProgBuffer[4367] = (byte)(u5 >> 8);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(mtbAccountNbrGPRSDailer.Text, mtbAccountNbrGPRSDailer.Text.Length, 6)), 0, GlobalVars.uchEditProgBuffer, 4368, 6);

            // This is the same double write as the LAN polling value: the full value goes to 4376
            // to 4379 and the capped copy to 4374 and 4375. The test report goes to 4380 and 4381.
            uint u43 = (uint)Convert.ToUInt32(numPollingGPRSDailer.Value);
            GlobalVars.uchEditProgBuffer[4379] = (byte)(u43 >> 24);
            GlobalVars.uchEditProgBuffer[4378] = (byte)(u43 >> 16);
            GlobalVars.uchEditProgBuffer[4377] = (byte)(u43 >> 8);
            GlobalVars.uchEditProgBuffer[4376] = (byte)u43;
            if(u43 > 64800) u43 = 64800;
            GlobalVars.uchEditProgBuffer[4375] = (byte)(u43 >> 8);
            GlobalVars.uchEditProgBuffer[4374] = (byte)u43;

            uint u61 = (uint)Convert.ToUInt16(numGPRSDailerTestReport.Value);
            GlobalVars.uchEditProgBuffer[4381] = (byte)(u61 >> 8);
            GlobalVars.uchEditProgBuffer[4380] = (byte)u61;
			
            // The always-active and roaming options become 0/1 at 4382 and 4383.
            ColIndex = 0;
            if (rbGPRSAlwaysActiveYes.Checked)
            {
                ColIndex = 1;
            }
            GlobalVars.uchEditProgBuffer[4382] = (byte)ColIndex;
            ColIndex = 0;
            if (rbRoamingYes.Checked)
            {
                ColIndex = 1;
            }
            GlobalVars.uchEditProgBuffer[4383] = (byte)ColIndex;

            // The GPRS text fields are back to back: SIM PIN (4 bytes) at 4384, APN (25) at 4388,
            // user name (16) at 4413 and password (16) at 4429, ending at 4444.
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(mtbSimPin.Text, mtbSimPin.Text.Length, 4)), 0, GlobalVars.uchEditProgBuffer, 4384, 4);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbAPN.Text, tbAPN.Text.Length, 25)), 0, GlobalVars.uchEditProgBuffer, 4388, 25);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbUserNameGRPS.Text, tbUserNameGRPS.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 4413, 16);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbPassGPRS.Text, tbPassGPRS.Text.Length, 16)), 0, GlobalVars.uchEditProgBuffer, 4429, 16);

            // This flag is inverted: 0 when rbRemoteServAan is checked, 1 otherwise.
            ColIndex = 0;
            if (rbRemoteServAan.Checked != true)
            {
                ColIndex = 1;
            }
            GlobalVars.uchEditProgBuffer[4564] = (byte)ColIndex;
            sIPText = mtbRemoteServiceIP.Text;
            cBuff6 = new char[] { '.' };
            sIPBuff4 = sIPText.Split(cBuff6);
            // The remote service IP goes to 4565 to 4568 and its port below to 4569 and 4570.
            for (j = 0; j < 4; j++)
            {
                try
                {
                    bt[j] = Byte.Parse(sIPBuff4[j], System.Globalization.NumberStyles.Integer);
                }
                catch (System.Exception)
                {
                    bt[j] = 0;
                }
            }
            Array.Copy(bt, 0, GlobalVars.uchEditProgBuffer, 4565, 4);


            uint u6 = (uint)Convert.ToUInt16(numRemoteServPort.Value);
            GlobalVars.uchEditProgBuffer[4569] = (byte)u6;
            GlobalVars.uchEditProgBuffer[4570] = (byte)(u6 >> 8);


            // The NTP server text always goes to 1008 to 1039, whether it is a name or an address.
            // The width-32 string is also what gets split below.
            string sServer = fill_Str_Space(tbNTPSrv1.Text, tbNTPSrv1.Text.Length, 32);
            Array.Copy(Module1.convertToUnsighedChararray(sServer), 0, GlobalVars.uchEditProgBuffer, 1008, 32);

			
            cIPBuff2 = new char[] { '.' };
            string[] serverIPArray = sServer.Split(cIPBuff2);
			
            // Only text with exactly three dots is tried as an address, so a name like "a.b.c"
            // stores zeros. NumberStyles.Integer accepts leading and trailing white space and a
            // sign on each part. A part that fails to parse becomes 255, so the check below
            // rejects it.
            if (serverIPArray.Length == 4) //IP ADDRESS FOUND
            {
                for (j = 0; j < 4; j++)
                {
                    try
                    {
                        bt[j] = Byte.Parse(serverIPArray[j], System.Globalization.NumberStyles.Integer);
                    }
                    catch (System.Exception)
                    {
                        bt[j] = 255;
                    }
                }
				
                ipb = bt[0];
                if (ipb <= 0 || ipb >= 255 || bt[1] >= 255 || bt[2] >= 255 || bt[3] >= 255)
                {
                    GlobalVars.uchEditProgBuffer[0x470] = 0;
                    GlobalVars.uchEditProgBuffer[0x471] = 0;
                    GlobalVars.uchEditProgBuffer[0x472] = 0;
                    GlobalVars.uchEditProgBuffer[0x473] = 0;
                }
                else
                {
                    Array.Copy(bt, 0, GlobalVars.uchEditProgBuffer, 0x470, 4);
                }
            }
            else
            {
                GlobalVars.uchEditProgBuffer[0x470] = 0;
                GlobalVars.uchEditProgBuffer[0x471] = 0;
                GlobalVars.uchEditProgBuffer[0x472] = 0;
                GlobalVars.uchEditProgBuffer[0x473] = 0;
            }

            // The second NTP server puts its text at 1040 to 1071 and runs the same address check
            // into 0x474 to 0x477.
            sServer = fill_Str_Space(tbNTPSrv2.Text, tbNTPSrv2.Text.Length, 32);
            Array.Copy(Module1.convertToUnsighedChararray(sServer), 0, GlobalVars.uchEditProgBuffer, 1040, 32);
            cIPBuff = new char[] { '.' };
            serverIPArray = sServer.Split(cIPBuff);


            if (serverIPArray.Length == 4) //IP ADDRESS FOUND
            {
                for (i = 0; i < 4; i++)
                {
                    try
                    {
                        bt[i] = Byte.Parse(serverIPArray[i], System.Globalization.NumberStyles.Integer);
                    }
                    catch (System.Exception)
                    {
                        bt[i] = 255;
                    }
                }
                ipb = bt[0];
                if (ipb <= 0 || ipb >= 255 || bt[1] >= 255 || bt[2] >= 255 || bt[3] >= 255)
                {
                    GlobalVars.uchEditProgBuffer[0x474] = 0;
                    GlobalVars.uchEditProgBuffer[0x475] = 0;
                    GlobalVars.uchEditProgBuffer[0x476] = 0;
                    GlobalVars.uchEditProgBuffer[0x477] = 0;
                }
                else
                {
                    Array.Copy(bt, 0, GlobalVars.uchEditProgBuffer, 0x474, 4);
                }

            }
            else
            {
                GlobalVars.uchEditProgBuffer[0x474] = 0;
                GlobalVars.uchEditProgBuffer[0x475] = 0;
                GlobalVars.uchEditProgBuffer[0x476] = 0;
                GlobalVars.uchEditProgBuffer[0x477] = 0;
            }


            // The SMTP text is split before padding. A valid dotted address stores four bytes at
            // 880 to 883, plus the value 32 at 0x374 (884). Anything else stores the padded text
            // over 880 to 911 instead, so the same area holds either form.
            sIPText = tbSmtpServer1.Text;
            cIPBuff3 = new char[] { '.' };
            sIPBuff4 = sIPText.Split(cIPBuff3);


            if (sIPBuff4.Length == 4) //IP ADDRESS FOUND
            {
                for (int i2 = 0; i2 < 4; i2++)
                {
                    try
                    {
                        bt[i2] = Byte.Parse(sIPBuff4[i2], System.Globalization.NumberStyles.Integer);
                    }
                    catch (System.Exception)
                    {
                        bt[i2] = 255;
                    }
                }
                ipb2 = bt[0];
                if (ipb2 <= 0 || ipb2 >= 255 || bt[1] >= 255 || bt[2] >= 255 || bt[3] >= 255)
                {
                    sServer = fill_Str_Space(tbSmtpServer1.Text, tbSmtpServer1.Text.Length, 32);
                    Array.Copy(Module1.convertToUnsighedChararray(sServer), 0, GlobalVars.uchEditProgBuffer, 880, 32);
                }
                else
                {
                    Array.Copy(bt, 0, GlobalVars.uchEditProgBuffer, 880, 4);
                    GlobalVars.uchEditProgBuffer[0x374] = 32;

                }
            }
            else
            {
                sServer = fill_Str_Space(tbSmtpServer1.Text, tbSmtpServer1.Text.Length, 32);
                Array.Copy(Module1.convertToUnsighedChararray(sServer), 0, GlobalVars.uchEditProgBuffer, 880, 32);
				
               
            }
            // The SMTP port goes to 1076 and 1077, low byte first.
            u6 = (uint)Convert.ToUInt16(numSmtpServer1.Value);

            GlobalVars.uchEditProgBuffer[1076] = (byte)u6;
            GlobalVars.uchEditProgBuffer[1077] = (byte)(u6 >> 8);

            // The sender, credentials and recipient fields are 32 bytes each. The sender goes to
            // 976, the SMTP user to 6601 and the password to 6569. The addresses go to 4816, 4848,
            // 4880 and 4912, and the identity to 4944.
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbEmailSender.Text, tbEmailSender.Text.Length, 32)), 0, GlobalVars.uchEditProgBuffer, 976, 32);

            // The auth check box becomes 1 or 0 at 6568.
            if (cbSMPTAuth.Checked == true)
            {
                GlobalVars.uchEditProgBuffer[6568] = 1;
            }
            else
            {
                GlobalVars.uchEditProgBuffer[6568] = 0;
            }
			
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbSMTP1UserName.Text, tbSMTP1UserName.Text.Length, 32)), 0, GlobalVars.uchEditProgBuffer, 6601, 32);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbSMTP1Password.Text, tbSMTP1Password.Text.Length, 32)), 0, GlobalVars.uchEditProgBuffer, 6569, 32);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbEmailAddr1.Text, tbEmailAddr1.Text.Length, 32)), 0, GlobalVars.uchEditProgBuffer, 4816, 32);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbEmailAddr2.Text, tbEmailAddr2.Text.Length, 32)), 0, GlobalVars.uchEditProgBuffer, 4848, 32);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbEmailAddr3.Text, tbEmailAddr3.Text.Length, 32)), 0, GlobalVars.uchEditProgBuffer, 4880, 32);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbEmailAddr4.Text, tbEmailAddr4.Text.Length, 32)), 0, GlobalVars.uchEditProgBuffer, 4912, 32);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbEmailIdentity.Text, tbEmailIdentity.Text.Length, 32)), 0, GlobalVars.uchEditProgBuffer, 4944, 32);

            // For DynDNS, the selection goes to 6653. The host, user and password go to 7608, 7640
            // and 7672, 32 bytes each.
            GlobalVars.uchEditProgBuffer[6653] = (byte)combDynDnsActive.SelectedIndex;
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbDynDNSHostName.Text, tbDynDNSHostName.Text.Length, 32)), 0, GlobalVars.uchEditProgBuffer, 7608, 32);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbDynDNSUserName.Text, tbDynDNSUserName.Text.Length, 32)), 0, GlobalVars.uchEditProgBuffer, 7640, 32);
            Array.Copy(Module1.convertToUnsighedChararray(fill_Str_Space(tbDynDNSPassword.Text, tbDynDNSPassword.Text.Length, 32)), 0, GlobalVars.uchEditProgBuffer, 7672, 32);


            dgvTSM.EndEdit();
            int index2 = 0;
            // MyIndex starts at 4759 and steps 8 until it reaches 4815, giving 7 rows (0 to 6).
            // Each row fills the 8 bytes from MyIndex − 7 to MyIndex: 4752 to 4759 for row 0, up
            // to 4800 to 4807 for row 6.
            MyIndex = 4759;
            do
            {
                // A null enable cell leaves the byte at MyIndex as it was; otherwise the byte
                // becomes 1 or 0.
                if (dgvTSM.Rows[index2].Cells[1].Value != null)
                {
                    if ((bool)dgvTSM.Rows[index2].Cells[1].Value == true)
                    {
                        GlobalVars.uchEditProgBuffer[MyIndex] = 1;
                    }
                    else
                    {
                        GlobalVars.uchEditProgBuffer[MyIndex] = 0;
                    }
                }

                cBuff = new char[]
                {
						':'
                };
                // Each time cell is expected as "a:b". Both parts go through Module1.convertStringToBCD, and only
                // the first byte of each result is stored. A cell with no colon makes tBuff4[1]
                // throw.
                string[] tBuff4 = dgvTSM.Rows[index2].Cells[2].Value.ToString().Split(cBuff);
                bt = Module1.convertStringToBCD(tBuff4[0]);
                GlobalVars.uchEditProgBuffer[MyIndex - 7] = bt[0];
                bt = Module1.convertStringToBCD(tBuff4[1]);
                GlobalVars.uchEditProgBuffer[MyIndex - 6] = bt[0];
                cIPBuff2 = new char[]
                {
						':'
                };
                // Cells 3 and 4 use the same split-and-convert step. Cell 3 fills MyIndex − 5 and
                // − 4, and cell 4 fills MyIndex − 3 and − 2, first part before second.
                string[] tBuff5 = dgvTSM.Rows[index2].Cells[3].Value.ToString().Split(cIPBuff2);
                bt = Module1.convertStringToBCD(tBuff5[0]);
                GlobalVars.uchEditProgBuffer[MyIndex - 5] = bt[0];
                bt = Module1.convertStringToBCD(tBuff5[1]);
                GlobalVars.uchEditProgBuffer[MyIndex - 4] = bt[0];
                cBuff2 = new char[]
                {
						':'
                };
                string[] tBuff6 = dgvTSM.Rows[index2].Cells[4].Value.ToString().Split(cBuff2);
                bt = Module1.convertStringToBCD(tBuff6[0]);
                GlobalVars.uchEditProgBuffer[MyIndex - 3] = bt[0];
                bt = Module1.convertStringToBCD(tBuff6[1]);
                GlobalVars.uchEditProgBuffer[MyIndex - 2] = bt[0];
                // Cells 5 to 12 become bits 0 to 7 of the byte just before MyIndex.
                byte b5 = 0;
                for (j2 = 0; j2 < 8; j2++)
                {
                    if ((bool)dgvTSM.Rows[index2].Cells[j2 + 5].Value == true)
                    {
                        b5 = (byte)(b5 | ((byte)(1 << j2)));
                    }
                }
                GlobalVars.uchEditProgBuffer[MyIndex - 1] = b5;
                index2 = index2 + 1;
                MyIndex = MyIndex + 8;
            }
            while (MyIndex < 4815);


            // The KNX mode selection goes to 6651.
            GlobalVars.uchEditProgBuffer[6651] = (byte)combKnxMod.SelectedIndex;
            // iTemp still holds the last zone's user value. It must start at 0 here because it now
            // collects the KNX bit mask with |=, and leftover bits would be stored with that mask.
            iTemp = 0;
            dgvKNXOutputs.EndEdit();
            // There are 50 KNX outputs, read from grid rows 1 to 50, since unRow is reset to 1 on
            // every pass.
            int index3 = 0;
            do
            {
                string sNaam;
                int iWindIndex;
                ulong wValue;
                byte low;
                byte hi;
                unRow = 1;
               

                sNaam = "";
                // A null name becomes blank text.
                if (dgvKNXOutputs.Rows[index3 + unRow].Cells[1].Value != null)
                {
                    sNaam = dgvKNXOutputs.Rows[index3 + unRow].Cells[1].Value.ToString();
                }

                sNaam = fill_Str_Space(sNaam, sNaam.Length, 16);
                // Each output has a 19-byte record starting at 6656 + 19 × index3. It holds 16
                // name bytes, the cell-2 position at +16, then the cell-3 value at +17 (low) and
                // +18 (high). The 50 records span 6656 to 7605.
                uint u3 = (uint)(index3 * 19);
                Array.Copy(Module1.convertToUnsighedChararray(sNaam), 0, GlobalVars.uchEditProgBuffer, (int)u3 + 6656, 16);

                low = (byte)(((DataGridViewComboBoxCell)dgvKNXOutputs.Rows[index3 + unRow].Cells[2]).Items.IndexOf(dgvKNXOutputs.Rows[index3 + unRow].Cells[2].Value));
                GlobalVars.uchEditProgBuffer[u3 + 6672] = low;

                // Convert.ToUInt16(string) reads decimal text, so "4660" gives 0x1234, stored as
                // 0x34 then 0x12. Text that is not a whole number from 0 to 65535 stores 0.
                string s = dgvKNXOutputs.Rows[index3 + unRow].Cells[3].Value.ToString();
                ushort hex;
                try
                {
                    hex = Convert.ToUInt16(s);
                }
                catch (System.Exception)
                {
                    hex = 0;
                }

                hi = (byte)(hex >> 8);
                u4 = (uint)(index3 * 19);
                GlobalVars.uchEditProgBuffer[u4 + 6674] = hi;


                low = (byte)hex;
                u5 = (uint)(index3 * 19);
                GlobalVars.uchEditProgBuffer[u5 + 6673] = low;
                // Cell 4 becomes a 0/1 flag at 7888 + index3 (7888 to 7937), and the cell-5
                // position goes to 7938 + index3 (7938 to 7987).
                if ((bool)dgvKNXOutputs.Rows[index3 + unRow].Cells[4].Value == true)
                {
                    GlobalVars.uchEditProgBuffer[index3 + 7888] = 1;
                }
                else
                {
                    GlobalVars.uchEditProgBuffer[index3 + 7888] = 0;
                }

                low = (byte)(((DataGridViewComboBoxCell)dgvKNXOutputs.Rows[index3 + unRow].Cells[5]).Items.IndexOf(dgvKNXOutputs.Rows[index3 + unRow].Cells[5].Value));
                GlobalVars.uchEditProgBuffer[index3 + 7938] = low;

                // Both branches end with bit index3 set. For index3 below 32, 1 << index3 is that
                // bit; index 31 gives int.MinValue, which the uint cast turns into 0x80000000.
                // From 32 on, C# uses only the low five bits of an int shift count, so 1 << 40 is
                // 1 << 8 = 256. Shifting that 32 more places in the ulong gives bit 40.
                if (index3 < 32)

                {
                    iWindIndex = 1 << index3;
                    wValue = (uint)iWindIndex;
                }
                else
                {
                    iWindIndex = 1 << index3;
                    wValue = (ulong)iWindIndex << 32;
                }
                // A checked cell 6 sets the output's bit in iTemp.
                if ((bool)dgvKNXOutputs.Rows[index3 + unRow].Cells[6].Value == true)
                {
                    iTemp |= wValue;
                }
                index3 = index3 + 1;
            }
            while (index3 < 50);



            // Seven bytes, low first, from 7989 to 7995 carry bits 0 to 55. With outputs 0 and 40
            // checked, 7989 and 7994 hold 0x01 and the rest hold 0.
            GlobalVars.uchEditProgBuffer[7995] = (byte)(iTemp >> 48);
            GlobalVars.uchEditProgBuffer[7994] = (byte)(iTemp >> 40);
            GlobalVars.uchEditProgBuffer[7993] = (byte)(iTemp >> 32);
            GlobalVars.uchEditProgBuffer[7992] = (byte)(iTemp >> 24);
            GlobalVars.uchEditProgBuffer[7991] = (byte)(iTemp >> 16);
            GlobalVars.uchEditProgBuffer[7990] = (byte)(iTemp >> 8);
            GlobalVars.uchEditProgBuffer[7989] = (byte)iTemp;

            GlobalVars.uchEditProgBuffer[4587] = (byte)combKeySwOpenZone.SelectedIndex;
            GlobalVars.uchEditProgBuffer[6652] = (byte)combAccuDetection.SelectedIndex;
            GlobalVars.uchEditProgBuffer[6654] = (byte)combUWIModule.SelectedIndex;

            // There are eleven I/O modules, in rows 0 to 10.
            dgv_IOModules.EndEdit();

            byte iComboIndex;

            // bTemp holds up to four assigned numbers per module. Column 0 is the module's own
            // number when it is enabled, and columns 1 to 3 come from its three combo cells.
            byte[,] bTemp = new byte[11, 4];
            Array.Clear(bTemp, 0, 11);
            i = 0;
            do
            {

                // An enabled module sets 1 at 4144 + i and records i + 1 (MyIndex − 4143) as its
                // own number. A disabled module stores 0 for both.
                if ((bool)dgv_IOModules.Rows[i].Cells[1].Value == true)
                {
                    MyIndex = i + 4144;
                    GlobalVars.uchEditProgBuffer[MyIndex] = 1;
                    bTemp[i, 0] = (byte)(MyIndex - 4143);
                }
                else
                {
                    MyIndex = i + 4144;
                    GlobalVars.uchEditProgBuffer[MyIndex] = 0;
                    bTemp[i, 0] = 0;
                }
                // Cells 2 and 3 become 0/1 flags 11 and 22 bytes further on, at 4155 to 4165 and
                // 4166 to 4176.
                if ((bool)dgv_IOModules.Rows[i].Cells[2].Value == true)
                {
                    GlobalVars.uchEditProgBuffer[MyIndex + 11] = 1;
                }
                else
                {
                    GlobalVars.uchEditProgBuffer[MyIndex + 11] = 0;
                }
                if ((bool)dgv_IOModules.Rows[i].Cells[3].Value == true)
                {
                    GlobalVars.uchEditProgBuffer[MyIndex + 22] = 1;
                }
                else
                {
                    GlobalVars.uchEditProgBuffer[MyIndex + 22] = 0;
                }

                // The combo positions go to 4177, 4188 and 4199 onward. A position of 2 or more
                // also records position − 1 as an assigned number, so position 3 claims number 2,
                // while positions 0 and 1 claim none.
                iComboIndex = (byte)((DataGridViewComboBoxCell)dgv_IOModules.Rows[i].Cells[4]).Items.IndexOf(dgv_IOModules.Rows[i].Cells[4].Value);
                GlobalVars.uchEditProgBuffer[MyIndex + 33] = (byte)iComboIndex;
                if (iComboIndex >= 2)
                {
                    bTemp[i, 1] = (byte)(iComboIndex - 1);
                }


                iComboIndex = (byte)((DataGridViewComboBoxCell)dgv_IOModules.Rows[i].Cells[5]).Items.IndexOf(dgv_IOModules.Rows[i].Cells[5].Value);
                GlobalVars.uchEditProgBuffer[MyIndex + 44] = (byte)iComboIndex;
                if (iComboIndex >= 2)
                {
                    bTemp[i, 2] = (byte)(iComboIndex - 1);
                }


                iComboIndex = (byte)((DataGridViewComboBoxCell)dgv_IOModules.Rows[i].Cells[6]).Items.IndexOf(dgv_IOModules.Rows[i].Cells[6].Value);
                GlobalVars.uchEditProgBuffer[MyIndex + 55] = (byte)iComboIndex;
                if (iComboIndex >= 2)
                {
                    bTemp[i, 3] = (byte)(iComboIndex - 1);
                }
                i = i + 1;
            }
            while (i < 11);

            // Each nonzero number n claims bTemp2[n − 1]. A second claim on the same slot shows
            // the warning190 text from rm and selects tpExtentions. The loop keeps going, so
            // several clashes show several boxes, and the buffer writes above stay in place. For
            // example, module 1 enabled claims 1; another module's combo at position 2 also claims
            // 1, which triggers the warning.
            byte[] bTemp2 = new byte[11];
            Array.Clear(bTemp2, 0, 11);
            for (i41 = 0; i41 < 11; i41++)
            {
                for (j2 = 0; j2 < 4; j2++)
                {
                    if (bTemp[i41, j2] != 0)
                    {
                        if (bTemp2[bTemp[i41, j2] - 1] == 0)
                        {
                            bTemp2[bTemp[i41, j2] - 1] = bTemp[i41, j2];
                        }
                        else
                        {
                            string stbDefaultMessage;
                            stbDefaultMessage = rm.GetString("warning190");
                            MessageBox.Show(this, stbDefaultMessage, "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            tabControl.SelectedTab = tpExtentions;
                        }
                    }
                }
            }

            // Called after every form value above has been written, passing iSelectedPowerGZone.
            ReadBackPowerGZoneConfig(iSelectedPowerGZone);

        }
        }
}
