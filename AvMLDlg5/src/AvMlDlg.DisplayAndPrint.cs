/*
 * Fills the form's tab pages from the byte buffer GlobalVars.uchEditProgBuffer and turns those
 * pages back into text lines for printing. display_programming reads fixed offsets through small
 * helpers: trimmed text, combo index, clamped number, little-endian word, IP digits, hex time and
 * bit flags. While it does so, the grid change handlers are detached; when it finishes,
 * bProgLoaded is set and iProgChanged is reset. Power G device settings are decoded from an
 * 80-byte record each time a device row is entered. The print handlers build strPrintLines only
 * while printCount is 0, and printLinesPage then draws it page by page, advancing printCount and
 * printPageCount.
 */
namespace AvMLDlg5
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Text;
	using System.Windows.Forms;

	public partial class AvMlDlg : Form
	{
		/// <summary>
		/// Reads iLen bytes at iOffset through Module1.ByteArrayToNullTerminatedString and trims
		/// trailing white space, so space-padded fields show without their padding.
		/// </summary>
		private string progText(int iOffset, int iLen)
		{
			return Module1.ByteArrayToNullTerminatedString(GlobalVars.uchEditProgBuffer, iOffset, iLen).TrimEnd();
		}

		/// <summary>
		/// The stored byte is the combo index itself; a byte at or past the item count leaves the
		/// combo with no selection, e.g. byte 5 with 3 items gives -1.
		/// </summary>
		private void setCombo(ComboBox comb, int iOffset)
		{
			int iVal = GlobalVars.uchEditProgBuffer[iOffset];
			comb.SelectedIndex = (iVal < comb.Items.Count) ? iVal : -1;
		}

		/// <summary>
		/// NumericUpDown.Value throws outside Minimum..Maximum, so the stored value is clamped
		/// first, e.g. 300 with a maximum of 255 shows 255.
		/// </summary>
		private static void setNum(NumericUpDown num, decimal dVal)
		{
			num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, dVal));
		}

		/// <summary>
		/// Returns null for an index at or past the end, so a cell with an unknown stored value
		/// shows empty instead of throwing.
		/// </summary>
		private static object itemAt(IList items, int iVal)
		{
			return (iVal < items.Count) ? items[iVal] : null;
		}

		private ushort progWord(int iOffset)
		{
			// Little-endian: the low byte comes first, e.g. bytes 0x34, 0x12 give 0x1234 = 4660.
			return (ushort)(GlobalVars.uchEditProgBuffer[iOffset] | (GlobalVars.uchEditProgBuffer[iOffset + 1] << 8));
		}

		private string progIP(int iOffset)
		{
			byte[] buf = GlobalVars.uchEditProgBuffer;
			// Each octet becomes three zero-padded digits with no separators, e.g. 192, 168, 1, 5
			// give "192168001005".
			return string.Format("{0:D3}{1:D3}{2:D3}{3:D3}", buf[iOffset], buf[iOffset + 1], buf[iOffset + 2], buf[iOffset + 3]);
		}

		private string progTime(int iOffset)
		{
			// Hex formatting shows each byte's two nibbles as digits, so bytes 0x08, 0x30 show as
			// "08:30".
			return string.Format("{0:X2}:{1:X2}", GlobalVars.uchEditProgBuffer[iOffset], GlobalVars.uchEditProgBuffer[iOffset + 1]);
		}

		private void setBits(byte uchVal, params CheckBox[] boxes)
		{
			// Box i follows bit i, e.g. 0x05 checks the first and third boxes and clears the rest.
			for (int i = 0; i < boxes.Length; i++)
				boxes[i].Checked = (uchVal & (1 << i)) != 0;
		}

		/// <summary>
		/// Shows GlobalVars.uchEditProgBuffer on every tab, at the offsets read_prog_formSchreen
		/// writes them to. The grid handlers that ask about fill-all rows are detached meanwhile.
		/// </summary>
		public void display_programming()
		{
			byte[] buf = GlobalVars.uchEditProgBuffer;
			int i, k;

			// Filling cells would raise CellValueChanged; the handlers are removed here and
			// re-added in finally, so each stays attached exactly once even after an exception.
			dataGridViewUsers.CellValueChanged -= new DataGridViewCellEventHandler(dataGridViewUsers_CellValueChanged);
			dataGridViewZones.CellValueChanged -= new DataGridViewCellEventHandler(dataGridViewZones_CellValueChanged);
			dgvKNXOutputs.CellValueChanged -= new DataGridViewCellEventHandler(dgvKNXOutputs_CellValueChanged);
			dgvSectionNames.CellValueChanged -= new DataGridViewCellEventHandler(dgvSectionNames_CellValueChanged);
			try
			{
				GlobalVars.bProgLoaded = true;
				// User 90's code is the master code; the code checks compare it with the client's.
				GlobalVars.strProgMastercode = Encoding.ASCII.GetString(buf, 534, 6);

				// Users: row 0 fills all rows, user n is row n.
				dataGridViewUsers.Rows.Clear();
				dataGridViewUsers.Rows.Add(new object[] { "", rm.GetString("ALL"), "" });
				dataGridViewUsers.Rows[0].Cells[1].ReadOnly = true;
				dataGridViewUsers.Rows[0].Cells[2].ReadOnly = true;
				dataGridViewUsers.Rows[0].DefaultCellStyle.BackColor = Color.GreenYellow;
				for (i = 0; i < 90; i++)
				{
					// User n (i = n-1) has a 16-byte name at 2704+i*16 and a 6-byte code at i*6;
					// user 1 reads name 2704..2719 and code 0..5.
					int iRow = dataGridViewUsers.Rows.Add(new object[] { Convert.ToString(i + 1), progText(2704 + i * 16, 16), Encoding.ASCII.GetString(buf, i * 6, 6) });
					DataGridViewRow row = dataGridViewUsers.Rows[iRow];
					for (k = 0; k < 8; k++)
						row.Cells[k + 3].Value = (buf[612 + i] & (1 << k)) != 0;
					int iLevel = buf[711 + i];
					// A stored level of 7 is shown as combo entry 6, the same as level 6.
					if (iLevel == 7)
						iLevel = 6;
					row.Cells[11].Value = itemAt(comboBoxColNivo.Items, iLevel);
					for (k = 0; k < 7; k++)
						row.Cells[k + 12].Value = (buf[4450 + i] & (1 << k)) != 0;
				}

				mTBInstallerCode.Text = Encoding.ASCII.GetString(buf, 600, 6).Trim();
				mtbDownloadCode.Text = Encoding.ASCII.GetString(buf, 606, 6).Trim();

				// Key fobs: name at 2501, wireless ID big-endian at 2469.
				dataGridView_Keyfob.Rows.Clear();
				for (i = 0; i < 8; i++)
				{
					// User 1's fob ID is bytes 2469..2472, shown as hex without leading zeros,
					// e.g. 00 12 AB CD gives "12ABCD".
					int iId = (buf[2469 + i * 4] << 24) | (buf[2470 + i * 4] << 16) | (buf[2471 + i * 4] << 8) | buf[2472 + i * 4];
					dataGridView_Keyfob.Rows.Add(new object[] { Convert.ToString(i + 1), progText(2501 + i * 16, 16), string.Format("{0:X}", iId) });
				}

				// Zone names 1..44 and 45..100 are combo entries 27..126.
				for (i = 0; i < 100; i++)
				{
					string strName = (i < 44) ? progText(1281 + i * 16, 16) : progText(5056 + (i - 44) * 16, 16);
					// An empty stored name keeps the existing combo entry; dataGvZone_Text must
					// hold at least 127 entries for index 27+i.
					if (strName.Length > 0)
						dataGvZone_Text.Items[27 + i] = strName;
				}
				dataGridViewZones.Rows.Clear();
				// The fill-all row is labelled with the last entry of the zone-name list.
				dataGridViewZones.Rows.Add(new object[] { "", dataGvZone_Text.Items[dataGvZone_Text.Items.Count - 1] });
				dataGridViewZones.Rows[0].Cells[1].ReadOnly = true;
				dataGridViewZones.Rows[0].DefaultCellStyle.BackColor = Color.GreenYellow;
				// For zones 1..44 each field is a base offset plus i; at zone 45 each base gets
				// its own shift, e.g. the name index moves from 1237+i to 3719+1237+i, so zone 45
				// (i=44) reads byte 5000.
				int b1 = 0, b2 = 0, b3 = 0, b4 = 0, b5 = 0, b6 = 0, b7 = 0, bTijd = 0;
				for (i = 0; i < 100; i++)
				{
					if (i == 44)
					{
						b1 = 3719; b2 = 3923; b3 = 3935; b4 = 3947; b5 = 3971; b6 = 3983; b7 = 3995; bTijd = 4051;
					}
					int iName = buf[b1 + i + 1237];
					// Out-of-range name indexes are clamped to the last entry, and that clamped
					// value is what iZoneNameIndex keeps.
					if (iName >= dataGvZone_Text.Items.Count)
						iName = dataGvZone_Text.Items.Count - 1;
					iZoneNameIndex[i] = iName;
					int iKind = buf[b6 + i + 2205];
					// For the first 12 zones a stored kind above 5 is shown one entry lower, e.g.
					// stored 6 selects entry 5.
					if (i < 12 && iKind > 5)
						iKind--;
					// Three mask bytes per zone: zone 44 (i=43) ends at 2465..2467, and zone 45
					// (i=44) reads 44*4+4051+2117 = 6344..6346.
					int iUsers = (i < 44) ? 2293 + i * 4 : i * 4 + bTijd + 2117;
					int iRow = dataGridViewZones.Rows.Add();
					DataGridViewRow row = dataGridViewZones.Rows[iRow];
					row.Cells[0].Value = Convert.ToString(i + 1);
					row.Cells[1].Value = dataGvZone_Text.Items[iName];
					row.Cells[2].Value = itemAt(dataGvZone_Type.Items, buf[b2 + i + 1985]);
					for (k = 0; k < 8; k++)
						row.Cells[k + 3].Value = (buf[b7 + i + 2249] & (1 << k)) != 0;
					row.Cells[11].Value = itemAt(dataGvZone_DoorBel.Items, buf[b3 + i + 2029]);
					row.Cells[12].Value = itemAt(dataGvZone_Bypass.Items, buf[b4 + i + 2073]);
					row.Cells[13].Value = itemAt(dataGvZone_Inactivity.Items, buf[b5 + i + 2161]);
					row.Cells[14].Value = itemAt(dataGvZone_Kenmerk.Items, iKind);
					// The three bytes form a big-endian 24-bit value shown in hex.
					row.Cells[15].Value = string.Format("{0:X}", (buf[iUsers] << 16) | (buf[iUsers + 1] << 8) | buf[iUsers + 2]);
				}

				// Diallers
				tbMB1Tel.Text = progText(944, 16);
				tbMB2Tel.Text = progText(960, 16);
				mtbMB1AccountNbr.Text = progText(1104, 16);
				mtbMB2AccountNbr.Text = progText(1120, 16);
				setCombo(combMB1Protocol, 1080);
				setCombo(combMB2Protocol, 1081);
				setCombo(combMB1CallTry, 1096);
				setCombo(combMB2CallTry, 1097);
				setCombo(combMB1Meldingen, 1232);
				// The arrays let private dialler n (i = n-1) read its number at 816+i*16, protocol
				// at 1072+i, messages at 4316+i and call tries at 1088+i.
				TextBox[] tbPrive = { tbPrive1Tel, tbPrive2Tel, tbPrive3Tel, tbPrive4Tel };
				ComboBox[] combProt = { combPrive1Protocol, combPrive2Protocol, combPrive3Protocol, combPrive4Protocol };
				ComboBox[] combMeld = { combPrive1Meldingen, combPrive2Meldingen, combPrive3Meldingen, combPrive4Meldingen };
				ComboBox[] combTry = { combPrive1CallTry, combPrive2CallTry, combPrive3CallTry, combPrive4CallTry };
				for (i = 0; i < 4; i++)
				{
					tbPrive[i].Text = progText(816 + i * 16, 16);
					setCombo(combProt[i], 1072 + i);
					setCombo(combMeld[i], 4316 + i);
					setCombo(combTry[i], 1088 + i);
				}
				tbSMSNbr.Text = progText(2658, 16);
				setCombo(combOpnemen, 2674);
				setCombo(combPriveAccep, 2675);
				setCombo(combTstMelding, 2655);
				mbTijdTestmelding.Text = progTime(2656);
				setCombo(combTelBewaking, 2645);
				setCombo(combGSMMODE, 4449);

				// System
				setCombo(combAlarmSirene, 2629);
				setCombo(combStoringBuzzer, 2631);
				setCombo(combLSWalkTest, 814);
				setCombo(combWirelesSirene, 7840);
				ComboBox[] combOut = { combUitgangNw1, combUitgangNw2, combUitgangNw3, combUitgangNw4, combUitgangNw5, combUitgangNw6, combUitgangNw7, combUitgangNw8 };
				for (i = 0; i < 8; i++)
					setCombo(combOut[i], 4992 + i);
				setBits(buf[7988], cbmySCOutput1, cbmySCOutput2, cbmySCOutput3, cbmySCOutput4, cbmySCOutput5, cbmySCOutput6, cbmySCOutput7, cbmySCOutput8);
				setCombo(combVerInschak, 2635);
				setCombo(combBypass, 2636);
				setCombo(combAutoreset, 2637);
				setCombo(combPA, 2638);
				setCombo(combDwangCode, 2639);
				setCombo(combAuxKnop, 2642);
				setCombo(combLCDverl, 2643);
				setCombo(combInschkHist, 2644);
				setCombo(combJamming, 2682);
				tbHuisID.Text = progText(2687, 16);
				setCombo(comboProxreader, 2681);
				setCombo(combInleerOptions, 810);
				setCombo(combNbrDigitsCode, 812);
				setCombo(combExitEntryType, 813);
				setCombo(combInstallerAccess, 811);
				setCombo(combAlarmSuperV, 815);
				setCombo(combLSDoorbel, 1228);
				setCombo(combAVIPGRPS, 6655);
				setCombo(combDoorBellCBD, 7873);
				setBits(buf[2640], cbPartInSection1, cbPartInSection2, cbPartInSection3, cbPartInSection4, cbPartInSection5, cbPartInSection6, cbPartInSection7, cbPartInSection8);
				setBits(buf[2641], cbTotalInSection1, cbTotalInSection2, cbTotalInSection3, cbTotalInSection4, cbTotalInSection5, cbTotalInSection6, cbTotalInSection7, cbTotalInSection8);

				// Keypads: the number of keypads less one at 2676.
				dgvKeyboardCfg.Rows.Clear();
				for (i = 0; i < 8; i++)
				{
					int iRow = dgvKeyboardCfg.Rows.Add();
					DataGridViewRow row = dgvKeyboardCfg.Rows[iRow];
					row.Cells[0].Value = Convert.ToString(i + 1);
					// A keypad is checked when its index is at most the stored value, e.g. stored
					// 2 checks keypads 1..3.
					row.Cells[1].Value = i <= buf[2676];
					for (k = 0; k < 8; k++)
						row.Cells[k + 2].Value = (buf[4288 + i] & (1 << k)) != 0;
					row.Cells[10].Value = itemAt(dgvKeyBoardCfgType.Items, buf[4296 + i]);
					row.Cells[11].Value = itemAt(dgvKeyBordCfgBuzzer.Items, buf[4576 + i]);
				}

				setCombo(combVolume, 1234);
				setCombo(combSpraak, 1235);
				setCombo(combDeurbel, 1236);
				setCombo(CombZomerWinter, 4314);
				setCombo(combNTPActive, 1144);
				setCombo(combEOLRes, 4315);
				setCombo(combUseHomeAway, 4586);
				setCombo(combCloudOnOff, 7607);
				setBits(buf[6649], cbLedASection1, cbLedASection2, cbLedASection3, cbLedASection4, cbLedASection5, cbLedASection6, cbLedASection7, cbLedASection8);
				setBits(buf[6650], cbLedBSection1, cbLedBSection2, cbLedBSection3, cbLedBSection4, cbLedBSection5, cbLedBSection6, cbLedBSection7, cbLedBSection8);

				setNum(numAlarmHerst, buf[2646]);
				setNum(numInactiviteit, buf[2647]);
				setNum(numSuperVisie, buf[2648]);
				setNum(numSireneTijd, buf[2652]);
				setNum(numSireneVertraging, progWord(4553));
				NumericUpDown[] numOut = { numTijdUitgang1, numTijdUitgang2, numTijdUitgang3, numTijdUitgang4, numTijdUitgang5, numTijdUitgang6, numTijdUitgang7, numTijdUitgang8 };
				for (i = 0; i < 8; i++)
					setNum(numOut[i], progWord(i < 4 ? 4555 + i * 2 : 1216 + (i - 4) * 2));
				NumericUpDown[] numIn = { numInloopTijd1, numInloopTijd2, numInloopTijd3, numInloopTijd4, numInloopTijd5 };
				NumericUpDown[] numUit = { numUitloopTijd1, numUitloopTijd2, numUitloopTijd3, numUitloopTijd4, numUitloopTijd5 };
				for (i = 0; i < 5; i++)
				{
					setNum(numIn[i], buf[4309 + i]);
					setNum(numUit[i], buf[4304 + i]);
				}
				setNum(numMainsFailDelay, buf[4585]);

				dgvSectionNames.Rows.Clear();
				for (i = 0; i < 8; i++)
					dgvSectionNames.Rows.Add(new object[] { Convert.ToString(i + 1), progText(7704 + i * 16, 16) });
				updateSectionNames();

				// Network
				rbtnIPDHCP.Checked = buf[4563] == 1;
				rbtnIPFixed.Checked = buf[4563] != 1;
				// Six bytes as twelve hex digits with no separators.
				mtbMacAddress.Text = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}", buf[4320], buf[4321], buf[4322], buf[4323], buf[4324], buf[4325]);
				mtbOwnIPaddress.Text = progIP(4326);
				mtbOwnSubNetMask.Text = progIP(4330);
				mtbOwnDefaultGateway.Text = progIP(4334);
				mtbDNS1.Text = progIP(1152);
				mtbDNS2.Text = progIP(1156);
				rbAppAan.Checked = buf[4584] == 1;
				rbAppOff.Checked = buf[4584] != 1;
				tbAppKey.Text = progText(1200, 16);
				setNum(numAppPort, progWord(4571));
				setCombo(combGI, 4815);
				setCombo(combGITCPUDP, 7874);
				tbGIEncryptionKey.Text = progText(4976, 16);
				setNum(numGILocalPort, progWord(4812));
				setNum(numGIUpdateTime, buf[4814]);

				// IP dialler
				setNum(numIPLocalPortDailer, progWord(4338));
				setCombo(combIPdailMeldingen, 4445);
				setCombo(combIPDlrProtocol, 4573);
				tbSecIpUserN.Text = progText(1168, 8);
				tbSecIpPassW.Text = progText(1184, 8);
				StringBuilder sbKey = new StringBuilder();
				for (i = 0; i < 16; i++)
					sbKey.Append(string.Format("{0:X2}", buf[7841 + i]));
				tbDC09Key.Text = sbKey.ToString();
				setCombo(combIPDailerUDPTCP, 7875);
				rbLanDailerActive.Checked = buf[4340] == 1;
				rbLanDailerNotActive.Checked = buf[4340] != 1;
				rbIPStandaardMedLan.Checked = buf[4574] == 0;
				rbIPStandMedGPRS.Checked = buf[4574] != 0;
				mtbLanDailerIP.Text = progIP(4341);
				setNum(numRemPortLanDailer, progWord(4345));
				mtbAccountNbrLanDailer.Text = progText(4347, 6);
				// Two little-endian words form a 32-bit value, low word first, e.g. 0x0001 at 4355
				// and 0x0002 at 4357 give 0x00020001 = 131073.
				setNum(numPollingLanDailer, (uint)(progWord(4355) | (progWord(4357) << 16)));
				setNum(numLanDailerTestReport, progWord(4359));
				// The backup dialler counts as active only for the value 2.
				rbGPRSDailerBackup.Checked = buf[4361] == 2;
				rbGPRSDailerNotactive.Checked = buf[4361] != 2;
				rbIPBackupMedLan.Checked = buf[4575] == 0;
				rbIPBackupMedGPRS.Checked = buf[4575] != 0;
				mtbGPRSDailerIP.Text = progIP(4362);
				setNum(numRemPortGPRSDailer, progWord(4366));
				mtbAccountNbrGPRSDailer.Text = progText(4368, 6);
				setNum(numPollingGPRSDailer, (uint)(progWord(4376) | (progWord(4378) << 16)));
				setNum(numGPRSDailerTestReport, progWord(4380));
				rbGPRSAlwaysActiveYes.Checked = buf[4382] == 1;
				rbGPRSAlwaysActiveNo.Checked = buf[4382] != 1;
				rbRoamingYes.Checked = buf[4383] == 1;
				rbRoamingNo.Checked = buf[4383] != 1;
				mtbSimPin.Text = progText(4384, 4);
				tbAPN.Text = progText(4388, 25);
				tbUserNameGRPS.Text = progText(4413, 16);
				tbPassGPRS.Text = progText(4429, 16);
				rbRemoteServAan.Checked = buf[4564] == 0;
				rbRemoteServUit.Checked = buf[4564] != 0;
				mtbRemoteServiceIP.Text = progIP(4565);
				setNum(numRemoteServPort, progWord(4569));
				tbNTPSrv1.Text = progText(1008, 32);
				tbNTPSrv2.Text = progText(1040, 32);

				// The SMTP server is an address (4 bytes and a space at 884) or a name.
				bool bSmtpIP = buf[884] == 32;
				for (i = 880; i < 884 && bSmtpIP; i++)
					bSmtpIP = buf[i] < 32 || buf[i] > 126;
				if (bSmtpIP)
					tbSmtpServer1.Text = string.Format("{0}.{1}.{2}.{3}", buf[880], buf[881], buf[882], buf[883]);
				else
					tbSmtpServer1.Text = progText(880, 32);
				setNum(numSmtpServer1, progWord(1076));
				tbEmailSender.Text = progText(976, 32);
				cbSMPTAuth.Checked = buf[6568] == 1;
				tbSMTP1UserName.Text = progText(6601, 32);
				tbSMTP1Password.Text = progText(6569, 32);
				tbEmailAddr1.Text = progText(4816, 32);
				tbEmailAddr2.Text = progText(4848, 32);
				tbEmailAddr3.Text = progText(4880, 32);
				tbEmailAddr4.Text = progText(4912, 32);
				tbEmailIdentity.Text = progText(4944, 32);
				setCombo(combDynDnsActive, 6653);
				tbDynDNSHostName.Text = progText(7608, 32);
				tbDynDNSUserName.Text = progText(7640, 32);
				tbDynDNSPassword.Text = progText(7672, 32);

				// Time schedule: 8 bytes a day from 4752, Sunday first.
				dgvTSM.Rows.Clear();
				// Resource keys, looked up through rm for each row label.
				string[] strDays = { "strSunday", "strMonday", "strTuesday", "strWednesday", "strThursday", "strFriday", "strSaturday" };
				for (i = 0; i < 7; i++)
				{
					// Each day's 8-byte record holds three times at +0, +2 and +4, eight flag bits
					// at +6 and the enable byte at +7.
					int iRec = 4752 + i * 8;
					int iRow = dgvTSM.Rows.Add(new object[] { rm.GetString(strDays[i]), buf[iRec + 7] == 1, progTime(iRec), progTime(iRec + 2), progTime(iRec + 4) });
					for (k = 0; k < 8; k++)
						dgvTSM.Rows[iRow].Cells[k + 5].Value = (buf[iRec + 6] & (1 << k)) != 0;
				}

				// KNX outputs: row 0 fills all rows, output n is row n.
				setCombo(combKnxMod, 6651);
				// Seven bytes from 7989 build a little-endian 56-bit mask with buf[7989] lowest,
				// so output 9 (i=8) is bit 0 of buf[7990].
				ulong ulAppMask = 0;
				for (i = 6; i >= 0; i--)
					ulAppMask = (ulAppMask << 8) | buf[7989 + i];
				dgvKNXOutputs.Rows.Clear();
				dgvKNXOutputs.Rows.Add(new object[] { "", rm.GetString("ALL") });
				dgvKNXOutputs.Rows[0].Cells[1].ReadOnly = true;
				dgvKNXOutputs.Rows[0].DefaultCellStyle.BackColor = Color.GreenYellow;
				for (i = 0; i < 50; i++)
				{
					// 19-byte records: a 16-byte name, the type byte at +16 and a word at +17, so
					// output 2 starts at 6675.
					int iRec = 6656 + i * 19;
					dgvKNXOutputs.Rows.Add(new object[] { Convert.ToString(i + 1), progText(iRec, 16), itemAt(dgvKNXColType.Items, buf[iRec + 16]),
						Convert.ToString(progWord(iRec + 17)), buf[7888 + i] == 1, itemAt(dgvKNXColTrigger.Items, buf[7938 + i]), (ulAppMask & (1UL << i)) != 0 });
				}

				setCombo(combKeySwOpenZone, 4587);
				setCombo(combAccuDetection, 6652);
				setCombo(combUWIModule, 6654);

				// IO modules: the rows and their own combo cells are made by the constructor.
				for (i = 0; i < 11; i++)
				{
					DataGridViewRow row = dgv_IOModules.Rows[i];
					row.Cells[0].Value = Convert.ToString(i + 1);
					row.Cells[1].Value = buf[4144 + i] == 1;
					row.Cells[2].Value = buf[4155 + i] == 1;
					row.Cells[3].Value = buf[4166 + i] == 1;
					for (k = 0; k < 3; k++)
						row.Cells[4 + k].Value = itemAt(ioExpComboBoxes[i, k].Items, buf[4177 + i + k * 11]);
				}

				// 255 is the "no device" value that makes dgvPowerGZones_RowEnter skip reading
				// back into a record.
				iSelectedPowerGZone = 255;
				dvgPowerGZoneCfg.Rows.Clear();
				DisplayPowerGConfig();
				if (dgvPowerGZones.Rows.Count > 0)
				{
					iSelectedPowerGZone = 0;
					showPowerGZoneConfig(0);
				}
				displaySysConfig();
			}
			catch (Exception ex)
			{
				// On any exception the pages keep whatever was filled before the failure.
				MessageBox.Show(this, rm.GetString("strProgNotShown") + "\n" + ex.Message, "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// Reset even after a failure, so loading the display itself never counts as an
				// edit.
				GlobalVars.iProgChanged = 0;
				dataGridViewUsers.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewUsers_CellValueChanged);
				dataGridViewZones.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewZones_CellValueChanged);
				dgvKNXOutputs.CellValueChanged += new DataGridViewCellEventHandler(dgvKNXOutputs_CellValueChanged);
				dgvSectionNames.CellValueChanged += new DataGridViewCellEventHandler(dgvSectionNames_CellValueChanged);
			}
		}
		/// <summary>
		/// Keeps the edits of the device left, then shows the settings of the device entered.
		/// </summary>
		private void dgvPowerGZones_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Skips the read-back when nothing was selected or the old index no longer exists in
			// the grid.
			if (iSelectedPowerGZone != 255 && iSelectedPowerGZone < dgvPowerGZones.Rows.Count)
				ReadBackPowerGZoneConfig(iSelectedPowerGZone);
			iSelectedPowerGZone = e.RowIndex;
			showPowerGZoneConfig(e.RowIndex);
		}

		/// <summary>
		/// One grid row per setting of the device's record, in buffer order, as
		/// ReadBackPowerGZoneConfig reads them back: a text cell for numbers, a combo cell for
		/// choices (stored 1-based for kinds 3, 5 and 13, kind 4 stores its third choice as 0xFF).
		/// </summary>
		private void showPowerGZoneConfig(int iRow)
		{
			byte[] buf = GlobalVars.uchEditProgBuffer;
			dvgPowerGZoneCfg.Rows.Clear();
			// Cell 4 holds the 1-based device number; device 3 has its length byte at 160+10759 =
			// 10919 and its settings from 10920.
			int iOffsetItem = (Convert.ToInt16(dgvPowerGZones.Rows[iRow].Cells[4].Value.ToString()) - 1) * 80;
			int iOffset = iOffsetItem + 10760;
			int i = 0;
			// The length byte counts the bytes of settings, and each setting is a 2-byte
			// little-endian type, a size byte, then a value of that size, e.g. 05 00 01 03 is type
			// 5 with value 3 and advances i by 4.
			while (i < buf[iOffsetItem + 10759])
			{
				int usDevType = buf[iOffset + i] | (buf[iOffset + i + 1] << 8);
				int iNrBytes = buf[iOffset + i + 2];
				i += 3;
				// Any size other than 2 reads just one byte, yet i still skips the whole stated
				// size.
				int iVal = (iNrBytes == 2) ? (buf[iOffset + i] | (buf[iOffset + i + 1] << 8)) : buf[iOffset + i];
				i += iNrBytes;
				DataGridViewRow row = new DataGridViewRow();
				row.Cells.Add(new DataGridViewTextBoxCell());
				// Type 0 or a type beyond cfgDbPowerG has no description, so its raw number and
				// value are shown read-only.
				if (usDevType == 0 || usDevType > cfgDbPowerG.Length)
				{
					row.Cells[0].Value = Convert.ToString(usDevType);
					row.Cells.Add(new DataGridViewTextBoxCell());
					row.Cells[1].Value = Convert.ToString(iVal);
					row.ReadOnly = true;
				}
				else
				{
					POWER_G_DEV_CFG_STR cfgDev = cfgDbPowerG[usDevType - 1];
					row.Cells[0].Value = cfgDev.strName;
					int iKind = cfgDev.iParamType - 1;
					// Kinds 0, 1 and 13 (iParamType 1, 2 and 14) are free numbers shown as text;
					// every other kind is a choice list.
					if (iKind == 0 || iKind == 1 || iKind == 13)
					{
						row.Cells.Add(new DataGridViewTextBoxCell());
						row.Cells[1].Value = Convert.ToString(iVal);
					}
					else
					{
						DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
						// With no item list of its own, the choices are "1" to "16".
						if (cfgDev.strItems.Length > 0)
							cell.Items.AddRange(cfgDev.strItems);
						else
							for (int n = 1; n <= 16; n++)
								cell.Items.Add(Convert.ToString(n));
						int iIndex = iVal;
						// Kind 3: 0xFF selects item 2, any other value v selects item v-1, e.g. 1
						// selects item 0.
						if (iKind == 3)
							iIndex = (iVal == 0xFF) ? 2 : iVal - 1;
						else if (iKind == 2 || iKind == 4 || iKind == 12)
							iIndex = iVal - 1;
						row.Cells.Add(cell);
						// A 1-based value of 0 gives index -1, which leaves the cell empty.
						cell.Value = (iIndex >= 0) ? itemAt(cell.Items, iIndex) : null;
					}
				}
				dvgPowerGZoneCfg.Rows.Add(row);
			}
		}

		// ---------------------------------------------------------------- printing

		private string[] strPrintLines;

		/// <summary>
		/// Adds a header of visible column titles joined by " | ", then rows iFrom..iTo inclusive,
		/// clipped to the row count, then a blank line.
		/// </summary>
		private static void addGridLines(System.Collections.Generic.List<string> lines, DataGridView grid, int iFrom, int iTo)
		{
			StringBuilder sb = new StringBuilder();
			foreach (DataGridViewColumn col in grid.Columns)
				if (col.Visible)
					sb.Append(col.HeaderText).Append(" | ");
			lines.Add(sb.ToString());
			// Passing Rows.Count as iTo still stops at the last row because of the r < Count test.
			for (int r = Math.Max(0, iFrom); r <= iTo && r < grid.Rows.Count; r++)
			{
				sb.Length = 0;
				foreach (DataGridViewColumn col in grid.Columns)
					if (col.Visible)
					{
						object value = grid.Rows[r].Cells[col.Index].FormattedValue;
						// Check-box values print as "X" or "-"; all others print their formatted
						// text.
						sb.Append((value is bool) ? ((bool)value ? "X" : "-") : Convert.ToString(value)).Append(" | ");
					}
				lines.Add(sb.ToString());
			}
			lines.Add("");
		}

		private void addPageLines(System.Collections.Generic.List<string> lines, Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				// Plain buttons carry no setting and are left out.
				if (c is ButtonBase && !(c is CheckBox) && !(c is RadioButton))
					continue;
				if (c is CheckBox)
					lines.Add(c.Text + ": " + rm.GetString(((CheckBox)c).Checked ? "yes1" : "no1"));
				else if (c is RadioButton)
				{
					// Only the checked radio button of a group is printed, by its text.
					if (((RadioButton)c).Checked)
						lines.Add(c.Text);
				}
				else if (c is TextBoxBase || c is ComboBox || c is NumericUpDown)
					lines.Add(c.Name + ": " + c.Text);
				else if (!(c is DataGridView))
					addPageLines(lines, c);
			}
			// Every recursion level, nested containers included, ends with a blank line.
			lines.Add("");
		}

		private string[] progPrintLines()
		{
			System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
			// Sections follow this fixed order, each included only when its flag is set.
			if (bPrintClientDetails)
			{
				Clients.ClientVals c = selectedClient;
				lines.AddRange(new string[] { c.strClientName, c.strClientContact, c.strClientAdres, c.strClientZipcode + " " + c.strClientCity, c.strClientPhoneNbr, c.strClientRemark, "" });
			}
			if (bPrintUsers)
				addGridLines(lines, dataGridViewUsers, connectCfg.iUserPrintStart, connectCfg.iUserPrintEnd);
			if (bPrintZones)
				addGridLines(lines, dataGridViewZones, connectCfg.iInputPrintStart, connectCfg.iInputPrintEnd);
			if (bPrintProg)
			{
				addPageLines(lines, tpSystem);
				addGridLines(lines, dgvSectionNames, 0, 7);
				addGridLines(lines, dgvKeyboardCfg, 0, 7);
				addPageLines(lines, tpSections);
			}
			if (bPrintProg2)
			{
				addPageLines(lines, tpOutputs);
				addGridLines(lines, dgvTSM, 0, 6);
				addGridLines(lines, dataGridView_Keyfob, 0, 7);
			}
			if (bPrintDailers)
				addPageLines(lines, tpDiallers);
			if (bPrintIpcfg)
			{
				addPageLines(lines, tpNetwork);
				addPageLines(lines, tpIPDialler);
			}
			if (bPrintKNX)
				addGridLines(lines, dgvKNXOutputs, connectCfg.iKNXOutputPrintStart, connectCfg.iKNXOutputPrintEnd);
			if (bPrintSysConfig)
			{
				addGridLines(lines, dgv_IOModules, 0, 10);
				addGridLines(lines, dgvSysViewIO, 0, dgvSysViewIO.Rows.Count);
				addGridLines(lines, dgvSysViewOther, 0, dgvSysViewOther.Rows.Count);
			}
			if (bPrintPowerG)
				addGridLines(lines, dgvPowerGZones, 0, dgvPowerGZones.Rows.Count);
			if (bPrintLog)
				for (int i = Math.Max(0, connectCfg.iLogPrintStart); i <= connectCfg.iLogPrintEnd && i < GlobalVars.logBoek.Length; i++)
					if (GlobalVars.logBoek[i] != null)
						lines.Add(string.Join("  ", GlobalVars.logBoek[i]));
			return lines.ToArray();
		}

		/// <summary>
		/// Prints strPrintLines from line printCount on, one page per call, with the page number
		/// printPageCount at the foot.
		/// </summary>
		private void printLinesPage(PrintPageEventArgs e)
		{
			using (Font font = new Font("Courier New", 8F))
			{
				float fLine = font.GetHeight(e.Graphics);
				float y = e.MarginBounds.Top;
				// A line is drawn only if its full height still fits above the bottom margin.
				while (printCount < strPrintLines.Length && y + fLine <= e.MarginBounds.Bottom)
				{
					e.Graphics.DrawString(strPrintLines[printCount], font, Brushes.Black, e.MarginBounds.Left, y);
					y += fLine;
					printCount++;
				}
				// The page number is drawn at the right margin, one line below the bottom margin.
				e.Graphics.DrawString(Convert.ToString(printPageCount), font, Brushes.Black, e.MarginBounds.Right, e.MarginBounds.Bottom + fLine);
			}
			printPageCount++;
			// While lines remain, PrintDocument calls the PrintPage handler again for the next
			// page.
			e.HasMorePages = printCount < strPrintLines.Length;
		}

		/// <summary>Prints what selectPrintMLDlg selected (the bPrint flags).</summary>
		private void pd_PrintLog(object sender, PrintPageEventArgs e)
		{
			// Lines are built only on the first page; later pages reuse the same array.
			if (printCount == 0)
				strPrintLines = progPrintLines();
			printLinesPage(e);
		}

		private void pd_PrintDiag(object sender, PrintPageEventArgs e)
		{
			if (printCount == 0)
				strPrintLines = rtbDiagLog.Lines;
			printLinesPage(e);
		}

		private void pd_WalkTestRes(object sender, PrintPageEventArgs e)
		{
			if (printCount == 0)
			{
				System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
				addGridLines(lines, dgvSectionsWalkTest, 0, dgvSectionsWalkTest.Rows.Count);
				// The header names two columns, but each row adds a third field, the name of the
				// row's background color.
				lines.Add(dgvWalkTest.Columns[0].HeaderText + " | " + dgvWalkTest.Columns[1].HeaderText);
				foreach (DataGridViewRow row in dgvWalkTest.Rows)
					if (row.Visible)
						lines.Add(Convert.ToString(row.Cells[0].Value) + " | " + Convert.ToString(row.Cells[1].Value) + " | " + row.DefaultCellStyle.BackColor.Name);
				strPrintLines = lines.ToArray();
			}
			printLinesPage(e);
		}
	}
}
