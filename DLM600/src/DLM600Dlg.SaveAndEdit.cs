/*
 * Copies the dialog's grids and controls into the fixed-offset byte buffer uchEditProgBuffer, then
 * hands it to Module1 to be encoded into uchRawProgBuffer and written to a file. A save happens
 * from the save button, or on closing when the user agrees to save unsaved changes. The text and
 * cell change handlers set bProgChanged; a save or a successful default load clears it, and
 * closing and the new-program menu check it before edits are dropped. loadDefault_Prog reads a
 * default file into the raw buffer and shows it, and it is also offered when a tab after the
 * second is selected with no program loaded. Validating handlers keep focus on malformed codes and
 * relay cells, the output-function combos lock their type combos, and the print button builds a
 * PrintDocument after an option dialog.
 */
namespace DLM600
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing.Printing;
	using System.Threading;
	using System.Resources;
	using System.Globalization;

	public partial class DLM600Dlg : Form
	{
		//
		private void saveToolStripButton_Click(object sender, EventArgs e)
		{
			//
			if(bProgLoaded == false)
			{
				// Saving needs a loaded program, and is refused with this warning when there is
				// none. During an upload or download the click is ignored without any message.
				MessageBox.Show(rm.GetString("print24"),"AlphaTool",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;
			}
			//
			if(bUpDownloading == true)
				return;
			//
			if(selectedClient.strCurrentFileName != null && selectedClient.strCurrentFileName.Trim() !="")
			{
				// The dialog starts from the file last saved for this client, then the client's
				// own file name, and otherwise the data folder under the application directory.
				saveFileDialog1.InitialDirectory = selectedClient.strCurrentFileName;
				saveFileDialog1.FileName = selectedClient.strCurrentFileName;
			}
			else if(selectedClient.strClientFilename.Trim() !="")
			{
				saveFileDialog1.InitialDirectory = selectedClient.strClientFilename;
				saveFileDialog1.FileName = selectedClient.strClientFilename;
			}
			else
			{
				saveFileDialog1.InitialDirectory = Application.StartupPath + @"\data";
			}
			//
			if(saveFileDialog1.ShowDialog() != DialogResult.OK)
				return;
			//
			selectedClient.strCurrentFileName = saveFileDialog1.FileName;
			// The chosen path is recorded and shown in the title before anything is written.
			this.Text = "AlphaTool || DLM600 - "+selectedClient.strCurrentFileName;
			//
			//Schreen values to MCU_prog;
			read_prog_formSchreen();
			//
			Random rnd = new Random();
			// Screen values must be copied into uchEditProgBuffer first, so the buffer handed to
			// encodeProgramming is current. A new random byte is passed on each save.
			Module1.encodeProgramming(uchEditProgBuffer,uchRawProgBuffer,(byte)rnd.Next());
			// The encoded raw buffer is what gets written, not the edit buffer. bProgChanged is
			// cleared only after this call returns.
			Module1.saveProgramming(uchRawProgBuffer,selectedClient.strCurrentFileName,rm);
			//
			bProgChanged = false;
			//
		}
		//
		private void read_prog_formSchreen()
		{
			// Writes the on-screen settings into uchEditProgBuffer at fixed offsets; bytes not
			// written here keep what the buffer already held. Rows are read by position, so the
			// zone and speech grids need at least 7 rows and the dialer grid at least 8.
			int i,k,n,c;
			int d;
			int x;
			int i_start;
			string str;
			string[] dailerStr;
			int itmp;
			byte[] dtmp;
			//
			//
			//
			dataGridViewZones.EndEdit();
			dvgSpeech.EndEdit();
			// EndEdit commits any cell still being edited, so its Value holds the typed text and
			// not the old value.
			dataGridViewDailer.EndEdit();
			//
			//
			str =null;
			//
			i=0;
			while(i<7)
			{
				//
				//naam
				str = fill_Str_Space(Convert.ToString(dataGridViewZones.Rows[i].Cells[1].Value),
					Convert.ToString(dataGridViewZones.Rows[i].Cells[1].Value).Length,16);
			
				// Each of the 7 zones owns a 36-byte record starting at i*36. It holds the name at
				// +1..+16, type +18, flags +19, LED texts +20 and +22, relay texts +24 and +27,
				// check mask +34 and aspect +35. For example, zone 1 writes its name to bytes
				// 37..52.
				n = i*36;
				Array.Copy(Module1.convertToUnsighedChararray(str),0,
					uchEditProgBuffer,n+1,16);
				//
				//type
				DataGridViewComboBoxCell cmbcell =
					dataGridViewZones.Rows[i].Cells[2] as DataGridViewComboBoxCell;
		
				// A combo cell's value is stored as its index in Items. A value not in the list
				// gives -1, which the unchecked byte cast turns into 255.
				uchEditProgBuffer[n+18 ] 
					=(byte)(cmbcell.Items.IndexOf(dataGridViewZones.Rows[i].Cells[2].Value));
				//
				//acustische	
				d=0;
				// These check cells must hold a bool, because a null Value makes the unboxing cast
				// throw. Column 3 sets bit 0 and column 6 sets bit 1, so both ticked gives 3.
				if(((bool)dataGridViewZones.Rows[i].Cells[3].Value)==true)
					d=1;
				//
				if(((bool)dataGridViewZones.Rows[i].Cells[6].Value)==true)
					d=d|2;
				//
				uchEditProgBuffer[n+19] = (byte)d;
				//
				try
				{
					//front led
					str = fill_Str_Space(Convert.ToString(dataGridViewZones.Rows[i].Cells[4].Value),
						Convert.ToString(dataGridViewZones.Rows[i].Cells[4].Value).Length,2);
					// The LED and relay texts are padded to 2 and 3 characters. Any exception in
					// this block is swallowed, and the slots not yet reached keep their old bytes.
					Array.Copy(Module1.convertToUnsighedChararray(str),0,
						uchEditProgBuffer,n+20,2);
		
					//front rele
					str = fill_Str_Space(Convert.ToString(dataGridViewZones.Rows[i].Cells[5].Value),
						Convert.ToString(dataGridViewZones.Rows[i].Cells[5].Value).Length,3);
					
					Array.Copy(Module1.convertToUnsighedChararray(str),0,
						uchEditProgBuffer,n+24,3);
		
					//backdoor led
					str = fill_Str_Space(Convert.ToString(dataGridViewZones.Rows[i].Cells[7].Value),
						Convert.ToString(dataGridViewZones.Rows[i].Cells[7].Value).Length,2);
					Array.Copy(Module1.convertToUnsighedChararray(str),0,
						uchEditProgBuffer,n+22,2);
		
					//backdoor rele
					str = fill_Str_Space(Convert.ToString(dataGridViewZones.Rows[i].Cells[8].Value),
						Convert.ToString(dataGridViewZones.Rows[i].Cells[8].Value).Length,3);
					
					Array.Copy(Module1.convertToUnsighedChararray(str),0,
						uchEditProgBuffer,n+27,3);
				}
				catch(Exception ex)
				{
				}
				//
				//Check
				x=0;
				k=0;
				do
				{
				
					// Columns 9 to 16 become bits 0 to 7 of one byte; for example, ticks in
					// columns 9 and 11 give 1 + 4 = 5.
					if(((bool)dataGridViewZones.Rows[i].Cells[k+9].Value)==true)
						x=x+(1<<k);
					k++;
				}while(k<8);
				//
				n=i*36;
				uchEditProgBuffer[n+34] = (byte)x;
			
				//Aspect
				//
				DataGridViewComboBoxCell acell =
					dataGridViewZones.Rows[i].Cells[17] as DataGridViewComboBoxCell;
		
				uchEditProgBuffer[n+35 ] 
					=(byte)(acell.Items.IndexOf(dataGridViewZones.Rows[i].Cells[17].Value));
				
				i++;
			}
			//
			i=0;
			// Speech settings for zone i sit in the same 36-byte record at offsets 30..33. i_start
			// runs 31, 67, ..., 247, which gives 7 passes before it reaches 283.
			i_start = 31;		
			do
			{
				//
				DataGridViewComboBoxCell cmbflash =
					dvgSpeech.Rows[i].Cells[2] as DataGridViewComboBoxCell;
				dvgSpeech.Rows[i].Cells[2].Value.ToString();
				
				// Unlike the other combos, this value is matched as a string, so a null Value
				// throws.
				itmp = cmbflash.Items.IndexOf(dvgSpeech.Rows[i].Cells[2].Value.ToString());
				//FLASH CD
				k=0;
				// Indices of 127 or more are split into a flag byte of 1 and the index minus 126.
				// For example, index 130 stores 1 and 4, while index 5 stores 0 and 5.
				if(itmp>=127)
				{
					k=1;
					itmp=itmp-126;
				}
				uchEditProgBuffer[i_start-1]=(byte)k;
				uchEditProgBuffer[i_start]=(byte)itmp;
				
				DataGridViewComboBoxCell cmb =
					dvgSpeech.Rows[i].Cells[4] as DataGridViewComboBoxCell;
		
				itmp =cmb.Items.IndexOf(dvgSpeech.Rows[i].Cells[4].Value);
				//MESSAGE CD
				k=0;
				if(itmp>=127)
				{
					k=1;
					itmp=itmp-126;
				}
				uchEditProgBuffer[i_start+1]=(byte)k;
				uchEditProgBuffer[i_start+2]=(byte)itmp;
				i=i+1;
				i_start=i_start+36;
			}while(i_start<283);
			//
			k=0;
			if(this.cbSpeechInstalled.Checked == true)
				k=1;
			// The speech-installed box is a single 0/1 byte outside the zone records.
			uchEditProgBuffer[1287]=(byte)k;
			
			//dialing
			dataGridViewDailer.EndEdit();
			i=0;
			// Dialer entries are 26 bytes apart, with i_start at 703, 729, ..., 885, which gives 8
			// passes. The name goes 17 bytes before i_start, and the protocol, attempts and
			// test-report indices go at +6, +7 and +8.
			i_start = 703;
			do
			{
				//Name
				if(dataGridViewDailer.Rows[i].Cells[1].Value != null )
					str = fill_Str_Space(dataGridViewDailer.Rows[i].Cells[1].Value.ToString(),
						dataGridViewDailer.Rows[i].Cells[1].Value.ToString().Length,16);
				else
				{
					// An empty cell still writes 16 spaces, so the old name bytes are overwritten.
					str ="";
					str = fill_Str_Space(str,0,16);
				}
				//
				Array.Copy(Module1.convertToUnsighedChararray(str),0,
					uchEditProgBuffer,i_start-17,16);
				//
				//phonenumber
				if(dataGridViewDailer.Rows[i].Cells[2].Value != null )
					str = fill_Str_Space(dataGridViewDailer.Rows[i].Cells[2].Value.ToString(),
						dataGridViewDailer.Rows[i].Cells[2].Value.ToString().Length,16);
				else
				{
					str ="";
					str = fill_Str_Space(str,0,16);
				}
				// The number is padded to 16 characters, but only its first 6 characters are
				// copied into the buffer.
				Array.Copy(Module1.convertToUnsighedChararray(str),0,
					uchEditProgBuffer,i_start,6);
				//
				//Protocol
				DataGridViewComboBoxCell cmbProtocol =
					dataGridViewDailer.Rows[i].Cells[3] as DataGridViewComboBoxCell;
		
				uchEditProgBuffer[i_start+6 ] 
					=(byte)(cmbProtocol.Items.IndexOf(dataGridViewDailer.Rows[i].Cells[3].Value));
				//Attempts
				DataGridViewComboBoxCell cmbAttempts =
					dataGridViewDailer.Rows[i].Cells[4] as DataGridViewComboBoxCell;
		
				uchEditProgBuffer[i_start+7 ]
					=(byte)(cmbAttempts.Items.IndexOf(dataGridViewDailer.Rows[i].Cells[4].Value));
				//Test report
				DataGridViewComboBoxCell cmbTest =
					dataGridViewDailer.Rows[i].Cells[5] as DataGridViewComboBoxCell;
		
				uchEditProgBuffer[i_start+8 ] 
					=(byte)(cmbTest.Items.IndexOf(dataGridViewDailer.Rows[i].Cells[5].Value));
				
				i++;
				i_start = i_start+26;
			}while(i_start<911);
			//
			//dialer name
			str = fill_Str_Space(this.tbDailerName.Text, this.tbDailerName.Text.Length,16);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1265,16);
			//
			//answ speec
			c = this.combAnswerSpeech.SelectedIndex;
			uchEditProgBuffer[1283]=(byte)(c);
			//answ data
			c = this.combAnswerData.SelectedIndex;
			uchEditProgBuffer[1284]=(byte)(c);
			//telephone line test in minutes  
			c = System.Convert.ToInt32(this.numTestInterval.Value);
			// The byte cast keeps only the low 8 bits; for example, 300 would be stored as 44.
			uchEditProgBuffer[1250]=(byte)(c);
			//
			str = this.mtbPrefix1.Text;
			str = fill_Str_Space(str,this.mtbPrefix1.Text.Length,3);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1363,3);
			//
			//OC 1|2|3|4 function
			uchEditProgBuffer[1104]= (byte)this.combUitgang1.SelectedIndex;
			uchEditProgBuffer[1108]= (byte)this.combUitgang2.SelectedIndex;
			uchEditProgBuffer[1112]= (byte)this.combUitgang3.SelectedIndex;
			uchEditProgBuffer[1116]= (byte)this.combUitgang4.SelectedIndex;
			//OC 1|2|3|4 Type
			uchEditProgBuffer[1105]= (byte)this.combOutpTypeOC1.SelectedIndex;
			uchEditProgBuffer[1109]= (byte)this.combOutpTypeOC2.SelectedIndex;
			uchEditProgBuffer[1113]= (byte)this.combOutpTypeOC3.SelectedIndex;
			uchEditProgBuffer[1117]= (byte)this.combOutpTypeOC4.SelectedIndex;
			
			//OC 1|2|3|4 Timer 
			k =System.Convert.ToInt32(this.numOC1Timer.Value);
			// Each of the four outputs uses a 4-byte group at 1104, 1108, 1112 and 1116: function,
			// type, then a timer stored high byte first. For example, 300 is written as 0x01 then
			// 0x2C, and bits above 16 are dropped.
			uchEditProgBuffer[1106]=(byte)((k>>8)&0xFF);
			uchEditProgBuffer[1107]=(byte)((k>>0)&0xFF);
			
			k =System.Convert.ToInt32(this.numOC2Timer.Value);
			uchEditProgBuffer[1110]=(byte)((k>>8)&0xFF);
			uchEditProgBuffer[1111]=(byte)((k>>0)&0xFF);

			k =System.Convert.ToInt32(this.numOC3Timer.Value);
			uchEditProgBuffer[1114]=(byte)((k>>8)&0xFF);
			uchEditProgBuffer[1115]=(byte)((k>>0)&0xFF);
			
			k =System.Convert.ToInt32(this.numOC4Timer.Value);
			uchEditProgBuffer[1118]=(byte)((k>>8)&0xFF);
			uchEditProgBuffer[1119]=(byte)((k>>0)&0xFF);
			//
			//batterij 0 Ah ,18 Ah
			k=this.combAccu.SelectedIndex;
			uchEditProgBuffer[1249]=(byte)(k);
			//                                                                            
			//installer Code.
			Array.Copy(System.Text.Encoding.UTF8.GetBytes(mTBInstallerCode.Text),0,
				uchEditProgBuffer,1251,4);
			//download Code.
			Array.Copy(System.Text.Encoding.UTF8.GetBytes(mtbDownloadCode.Text),0,
				uchEditProgBuffer,1258,4);
			//net spanningung 0|5|10 Volts
			c= System.Convert.ToInt32(this.numMainsFail.Value);
			uchEditProgBuffer[1285]=(byte)(c);
			//
			//power monitoring
			if(this.cbEnaMonPower.Checked == true) //  Power monitor disable == 0x01
				uchEditProgBuffer[1455]=0x01;
			else
				uchEditProgBuffer[1455]=0xA1;
			//
			i = this.comboBLanguage.SelectedIndex;
			uchEditProgBuffer[1286]= (byte)i;
			//
			i = this.combDailerMode.SelectedIndex;
			uchEditProgBuffer[1288]= (byte)i;
			//
			//SIM Pin
			str = this.mtbSimPin.Text;
			str = fill_Str_Space(str,this.mtbSimPin.Text.Length,4);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1355,4);
			
			//apn name
			str = this.tbAPN.Text;
			// Text fields are space-padded to their slot width and longer text is cut; for
			// example, an APN of 40 characters keeps only its first 32.
			str = fill_Str_Space(str,this.tbAPN.Text.Length,32);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1289,32);
			
			//User Name
			str =this.tbGPRSUserName.Text; 
			str = fill_Str_Space(str,this.tbGPRSUserName.Text.Length,16);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1321,16);
			
			//password
			str = this.tbGPRSPassWord.Text;
			str = fill_Str_Space(str,this.tbGPRSPassWord.Text.Length,16);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1338,16);
			
			uchEditProgBuffer[1361]= (byte)this.combRoming.SelectedIndex;
		
			uchEditProgBuffer[1453] = (byte)this.combRS485Bus.SelectedIndex;
			uchEditProgBuffer[1454] = (byte)this.combRS485Acceptance.SelectedIndex;
			
			//
			c =0;
			// Dialer 1's state byte is 1 when it is active, otherwise 0.
			if(this.rbDailer1Active.Checked == true)
				c = 1;
			uchEditProgBuffer[1400]=(byte)(c&0xFF);
			//
			dailerStr =this.mtbDailer1IP.Text.Split('.');
			// Each dotted part is parsed as a byte, and surrounding whitespace is allowed. A
			// missing part, non-numeric text or a value over 255 stores 0 in that slot. Only the
			// first 4 bytes of the 32-byte array are used.
			dtmp = new byte [32];
			i=0;
			while(i<4)
			{
				try
				{
					dtmp[i]=byte.Parse(dailerStr[i],System.Globalization.NumberStyles.Integer);
				}
				catch(Exception ex)
				{
					dtmp[i] =0;
				}
				i++;
			}
			Array.Copy(dtmp,0,
				uchEditProgBuffer,1380,4);
			//
			i= Convert.ToUInt16(this.numRemPortDailer1.Value);
			// Convert.ToUInt16 throws OverflowException for values outside 0..65535. The port is
			// stored high byte first.
			uchEditProgBuffer[1384]=(byte) ((i>>8)&0xFF);
			uchEditProgBuffer[1385]=(byte) ((i>>0)&0xFF);
			//
			i= System.Convert.ToUInt16(this.numLocalPortDailer1.Value);
			uchEditProgBuffer[1388]=(byte) ((i>>8)&0xFF);
			uchEditProgBuffer[1389]=(byte) ((i>>0)&0xFF);
			//
			str = this.mtbAccountNbrDailer1.Text;
			str = fill_Str_Space(str,this.mtbAccountNbrDailer1.Text.Length,4);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1390,4);
			//
			i = System.Convert.ToUInt16(this.numPollingDailer1.Value);
			uchEditProgBuffer[1396]=(byte) ((i>>8)&0xFF);
			uchEditProgBuffer[1397]=(byte) ((i>>0)&0xFF);
			//
			i = System.Convert.ToUInt16(this.numDailer1TestReport.Value);
			uchEditProgBuffer[1402]=(byte) ((i>>8)&0xFF);
			uchEditProgBuffer[1403]=(byte) ((i>>0)&0xFF);
			//
			str = this.tbDailer1_SiaTestRep.Text;
			// The copy length comes from the trimmed text, but the copy itself starts from the
			// untrimmed text. For example, " A" has trimmed length 1, so only its leading space is
			// copied and the slot becomes two spaces.
			str = fill_Str_Space(str,this.tbDailer1_SiaTestRep.Text.Trim().Length,2);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1404,2);
			//
			//
			str = this.tbDailer1SiaDailerRest.Text;
			str = fill_Str_Space(str,this.tbDailer1SiaDailerRest.Text.Trim().Length,2);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1406,2);
			//
			//
			i = System.Convert.ToUInt16(this.numDailer1FailDelay.Value);
			uchEditProgBuffer[1408]=(byte) ((i>>8)&0xFF);
			uchEditProgBuffer[1409]=(byte) ((i>>0)&0xFF);
			//
			//
			str = this.tbDailer1SiaDailerFail.Text;
			str = fill_Str_Space(str,this.tbDailer1SiaDailerFail.Text.Trim().Length,2);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1410,2);
			//
			//dailer 2
			c =0;
			// Dialer 2 has three states: 1 when active, 3 when rbDailer2Dubbel is checked, and 0
			// otherwise.
			if(this.rbDailer2Active.Checked == true)
				c =1;
			else if(this.rbDailer2Dubbel.Checked == true)
				c =3;
			uchEditProgBuffer[1436]=(byte)(c&0xFF);
			//
			dailerStr =this.mtbDailer2IP.Text.Split('.');
			// This uses the same parsing rules as dialer 1, and the result goes to bytes
			// 1416..1419.
			dtmp = new byte [32];
			i=0;
			while(i<4)
			{
				try
				{
					dtmp[i]=byte.Parse(dailerStr[i],System.Globalization.NumberStyles.Integer);
				}
				catch(Exception ex)
				{
					dtmp[i] =0;
				}
				i++;
			}
			Array.Copy(dtmp,0,
				uchEditProgBuffer,1416,4);
			//
			i= System.Convert.ToUInt16(this.numRemPortDailer2.Value);
			uchEditProgBuffer[1420]=(byte) ((i>>8)&0xFF);
			uchEditProgBuffer[1421]=(byte) ((i>>0)&0xFF);
			//
			i= System.Convert.ToUInt16(this.numLocalPortDailer2.Value);
			uchEditProgBuffer[1424]=(byte) ((i>>8)&0xFF);
			uchEditProgBuffer[1425]=(byte) ((i>>0)&0xFF);
			//
			str = this.mtbAccountNbrDailer2.Text;
			str = fill_Str_Space(str,this.mtbAccountNbrDailer2.Text.Length,4);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1426,4);
			//
			i = System.Convert.ToUInt16(this.numPollingDailer2.Value);
			uchEditProgBuffer[1432]=(byte) ((i>>8)&0xFF);
			uchEditProgBuffer[1433]=(byte) ((i>>0)&0xFF);
			//
			i = System.Convert.ToUInt16(this.numDailer2TestReport.Value);
			uchEditProgBuffer[1438]=(byte) ((i>>8)&0xFF);
			uchEditProgBuffer[1439]=(byte) ((i>>0)&0xFF);
			//
			//
			str = this.tbDailer2_SiaTestRep.Text;
			str = fill_Str_Space(str,this.tbDailer2_SiaTestRep.Text.Trim().Length,2);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1440,2);
			//
			//
			str = this.tbDailer2SiaDailerRest.Text;
			str = fill_Str_Space(str,this.tbDailer2SiaDailerRest.Text.Trim().Length,2);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1442,2);
			//
			//
			i = System.Convert.ToUInt16(this.numDailer2FailDelay.Value);
			uchEditProgBuffer[1444]=(byte) ((i>>8)&0xFF);
			uchEditProgBuffer[1445]=(byte) ((i>>0)&0xFF);
			//
			//
			str = this.tbDailer2SiaDailerFail.Text;
			str = fill_Str_Space(str,this.tbDailer2SiaDailerFail.Text.Trim().Length,2);
			Array.Copy(Module1.convertToUnsighedChararray(str),0,
				uchEditProgBuffer,1446,2);
			//
			//
		}
		//
		private string fill_Str_Space(string str,int ilen,int iTotalLen)
		{
			// Returns exactly iTotalLen characters: the first ilen characters of str, capped at
			// iTotalLen, followed by padding. For example, ("AB", 2, 4) gives "AB  ".
			int i;
			char[] xtr = new char[iTotalLen];
			
			//
			if(ilen > iTotalLen)
				ilen = iTotalLen;
			
			try
			{
				// Exceptions are swallowed, and Array.Copy checks its arguments before copying
				// anything. So a null str, or an ilen longer than str, yields all spaces.
				Array.Copy(str.ToCharArray(),xtr,ilen);
			}
			catch(Exception ex)
			{
				
			}
			i=0;
			if(i<iTotalLen)
			{
				do
				{
					// Unfilled slots hold the zero character, which this test turns into spaces.
					// Control characters and char values of 254 and above are replaced too; for
					// example, a tab becomes a space.
					if((xtr[i]<=32) || (xtr[i]>=254))
						xtr[i] = ' ';
					i++;
				}while(i<iTotalLen);
			}
			return new string(xtr);
			
		}
		//
		private int check_phoneNbr_valid(string str)
		{
			// Returns 0 when every character is a digit, '-', '*', '#' or capital 'W', and returns
			// 1 at the first other character. An empty string returns 0, and a null string throws
			// on ToCharArray.
			char uc;
			int i,iEnd;
			
			//
			char[] xtr = str.ToCharArray();
		
			i=0;
			iEnd = xtr.Length;
			if(i<iEnd)
			{
				do
				{
					uc = xtr[i];
					if((uc>='0') && (uc<='9'))
					{
					}
					else if( (uc == '-') || (uc =='*') || (uc  =='#' ) || (uc =='W'))
					{
					}
					else
						return 1;
					i++;
				}while(i<iEnd);
			}
			return 0;
		}
		//
		public void loadDefault_Prog()
		{
			//
			string strFileName = Application.StartupPath+
				@"\settings\"+rm.GetString("defaultProgFile_DLM600");
			//
			if(Module1.read(uchRawProgBuffer,strFileName,8200,rm)== 0)
			{
				// The default file name comes from the resource set and is looked up in the
				// settings folder. The screen is refreshed and the change flag cleared only when
				// read returns 0 and byte 1 is 'G'; otherwise the screen and bProgChanged are left
				// as they were.
				if(uchRawProgBuffer[1] == 'G')
				{
					display_programming();
					bProgChanged = false;
					//
				}
			}
			//
				
		}
		//
		private void mtbDownloadCode_Validating(object sender, CancelEventArgs e)
		{
			//
			if(this.mtbDownloadCode.Text.Length !=4)
			{
				//
				MessageBox.Show(this,rm.GetString("warning11"),"AlphaTool",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Cancelling Validating keeps focus in the box until the code has exactly 4
				// characters. The save path copies the first 4 UTF-8 bytes of this text, and
				// Array.Copy throws if there are fewer.
				e.Cancel = true;
			}
			
		}
		//
		private void input_TextChanged(object sender, EventArgs e)
		{
			//
			bProgChanged = true;
			//
		}
		//
	
		private void dataGridView_CellValueChanged(object sender,DataGridViewCellEventArgs e)
		{
			//
			bProgChanged = true;
			//
		}
		//
		private void DLM600Dlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			//
			dataGridViewDailer.EndEdit();
			// Edits are committed first, so pending cell edits raise CellValueChanged and set
			// bProgChanged before it is tested.
			dataGridViewZones.EndEdit();
			dvgSpeech.EndEdit();
			//
			if(bProgChanged == true)
			{
				//
				DialogResult dlgRes;
				//
				dlgRes = MessageBox.Show(this,rm.GetString("warning14"),"AlphaTool",
					MessageBoxButtons.YesNoCancel,MessageBoxIcon.Exclamation);
				//
				if(dlgRes == DialogResult.Yes)
				{
					//
					if(selectedClient.strCurrentFileName != null && selectedClient.strCurrentFileName.Trim() !="")
					{
						// The folder is chosen the same way as for the save button, but no file
						// name is preset.
						this.saveFileDialog1.InitialDirectory = selectedClient.strCurrentFileName;
					}
					else if(selectedClient.strClientFilename.Trim() !="")
					{
						saveFileDialog1.InitialDirectory = selectedClient.strClientFilename;
					}
					else
					{
						saveFileDialog1.InitialDirectory = Application.StartupPath +@"\data";
					}
					//
					if (saveFileDialog1.ShowDialog() == DialogResult.OK)
					{
						//
						selectedClient.strCurrentFileName = saveFileDialog1.FileName;
						// This is the same save sequence as the save button. Cancelling this file
						// dialog still lets the form close without saving.
						this.Text ="AlphaTool || DLM600 - "+selectedClient.strCurrentFileName;
						//Schreen values to MCU_prog;
						read_prog_formSchreen();
						//
						Random rnd = new Random();
						Module1.encodeProgramming(uchEditProgBuffer,uchRawProgBuffer,(byte)rnd.Next());
						Module1.saveProgramming(uchRawProgBuffer,selectedClient.strCurrentFileName,rm);
						//
						bProgChanged = false;
					}
				}
				else if(dlgRes == DialogResult.Cancel)
				{
					// Only Cancel stops the close, and it also skips closeConnection. Yes and No
					// both end in closeConnection.
					e.Cancel = true;
					return;
				}
			}
			//
			closeConnection();	
			
		}
		//
		private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
		{
			//
			iAlliveCnt = 0;
			//
			if(e.TabPageIndex == 1)
			{
				// Every tab change attempt resets iAlliveCnt, even one that is then cancelled. Tab
				// 1 opens only while bConnected is true.
				if(bConnected == false)
				{
					e.Cancel = true;
					return;
				}
			}
			//
			if(bProgLoaded == false)
			{
				// Tabs after index 1 need a program. Agreeing loads the default, and the tab opens
				// even if that load does not succeed. Tab 5 calls loadSpeechTab on every
				// selection.
				if(e.TabPageIndex >1)
				{
					//
					if(MessageBox.Show(rm.GetString("warning43"),"AlphaTool",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
					{
						//
						this.loadDefault_Prog();
					}
					else 
					{
						//
						e.Cancel = true;
						return;
					}
				}
			}
			//
			if(e.TabPageIndex == 5)
				this.loadSpeechTab();
			//
		}
		//
		//print zone document
		private void printToolStripButton_Click(object sender, EventArgs e)
		{
			//
			//
			if(bProgLoaded==true)
			{
				//
				//Set Print Dialog
				selectPrintDLM600Dlg selectprintdlg = new selectPrintDLM600Dlg(rm,connectCfg);
				//dialog returns Connect-Config-Variables(also passes pointer)
				selectprintdlg.ShowDialog();
				// The option dialog receives connectCfg, and its choices are read back from
				// connectCfg below. The dialog is disposed whatever the answer.
				if(selectprintdlg.DialogResult == DialogResult.OK)
				{
					//
					PrintDocument pd = new PrintDocument();
					// Pages are produced by pd_PrintLog when Print runs.
					pd.PrintPage +=new PrintPageEventHandler(pd_PrintLog);
					pd.DefaultPageSettings.Landscape = false;
					//
					this.dataGridViewDailer.EndEdit();
					this.dataGridViewZones.EndEdit();
					this.dvgSpeech.EndEdit();
					//
					printPreviewDlg.Name ="AlphaTool";
					printPreviewDlg.WindowState = FormWindowState.Maximized;
					printPreviewDlg.Document = pd;
					//
					printCount = 0;
					// The counters are reset before each new job.
					printPageCount = 1;

					printPreviewDlg.PrintPreviewControl.Zoom = 1;
					
					//Sel print log style
					if(connectCfg.bPrintClient == true)
					{	
						//
					}
					else
					{
						// Landscape is used only when the client page is not selected and the
						// inputs page is; every other choice prints portrait.
						if(connectCfg.bPrintInputs == true)
							pd.DefaultPageSettings.Landscape = true;
						//
					}
					//					
					pd.DocumentName ="AlphaTool";
					//
					printDialog.Document = pd;
					
					// Printing starts only when the printer dialog is confirmed.
					if (printDialog.ShowDialog() == DialogResult.OK)
					{
						pd.Print();
					}
				}
				selectprintdlg.Dispose();
			}
			else
			{
				//Geen programming
				MessageBox.Show(this,rm.GetString("print24"),"AlphaTool",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//
		public void setStatusBarClientName(string strName)
		{
			// Shows the given client name in the status strip.
			toolStripStatusLbClientnaam.Text = strName;
		}
		//
		
		private void nieuwToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//
			if(bProgChanged == true)
			{
				//
				if(MessageBox.Show(this,rm.GetString("warning46"),"AlphaTool",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation)==DialogResult.Yes)
				{
					//Nieuwe programmering laden
					loadDefault_Prog();
					// With unsaved edits, the user must confirm before the default program
					// replaces them. The title is reset whether or not the load succeeds.
					this.Text ="AlphaTool || DLM600";
				}
			}
			else
			{
				//Nieuwe programmering laden
				loadDefault_Prog();
				this.Text ="AlphaTool || DLM600";
			}
		}
		//
		private void combUitgang1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Function index 2 forces the output type to index 2 and locks the type combo. Any
			// other function unlocks it but keeps the current type.
			if(combUitgang1.SelectedIndex == 2)
			{
				//
				combOutpTypeOC1.SelectedIndex = 2;
				combOutpTypeOC1.Enabled = false;
			}
			else
			{
				//
				combOutpTypeOC1.Enabled = true;
			} //
		}
		//
		private void combUitgang2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Output 2 follows the same rule as output 1.
			if(combUitgang2.SelectedIndex == 2)
			{
				//
				combOutpTypeOC2.SelectedIndex = 2;
				combOutpTypeOC2.Enabled = false;
			}
			else
			{
				//
				combOutpTypeOC2.Enabled = true;
			} //
		}
		//
		private void combUitgang3_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Output 3 follows the same rule as output 1.
			if(combUitgang3.SelectedIndex == 2)
			{
				//
				combOutpTypeOC3.SelectedIndex = 2;
				combOutpTypeOC3.Enabled = false;
			}
			else
			{
				//
				combOutpTypeOC3.Enabled = true;
			} //
		}
		//
		private void mTBInstallerCode_Validating(object sender, CancelEventArgs e)
		{
			//
			if(this.mTBInstallerCode.Text.Length !=4)
			{
				//
				MessageBox.Show(this,rm.GetString("warning11"),"AlphaTool",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// This uses the same 4-character rule as the download code, for the same 4-byte
				// copy on save.
				e.Cancel = true;
			}
		}
		//
		//
		private void dataGridViewZones_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			//
			string str  =null;
			// Zone names (column 1) and LED texts (columns 4 and 7) are upper-cased in place.
			// Relay texts (columns 5 and 8) must be empty, or 3 characters starting with two
			// digits.
			string str2 =null;
			string str3 =null;
			char[] uc;
			char ucc;
			//
			//Check zone naam
			if(e.ColumnIndex == 1)
			{
				//
				this.dataGridViewZones.EndEdit();
				try
				{
					str = this.dataGridViewZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
				}
				catch(Exception x)
				{
					// An empty cell has a null Value, so ToString throws and the cell is accepted
					// unchanged.
					return;
				}
				
				if(str.Length>0)
				{
					//
					str =str.ToUpper(); 
					this.dataGridViewZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = str;
				}
			}
			else if(e.ColumnIndex == 4 || e.ColumnIndex==7)
			{
				//
				this.dataGridViewZones.EndEdit();
				try
				{
					str3 = this.dataGridViewZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
				}
				catch(Exception x)
				{
					return;
				}
				
				if(str3.Length>0)
				{
					//
					str3 =str3.ToUpper(); 
					this.dataGridViewZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = str3;
				}
			}
			//
			//Check OUTPUT
			else if(e.ColumnIndex ==5 || e.ColumnIndex==8)
			{
				//
				this.dataGridViewZones.EndEdit();
				try
				{
					str2 = this.dataGridViewZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
				}
				catch(Exception x)
				{
					// Here a null Value counts as empty and is accepted.
					str2 ="";
				}
				if(str2.Length != 3 && str2.Length !=0)
				{
					//
					MessageBox.Show(this,rm.GetString("warning49"),"AlphaTool",MessageBoxButtons.OK,MessageBoxIcon.Error);
					e.Cancel = true;
				}
				//
				else if(str2.Length >0)
				{
					//
					uc = str2.ToCharArray();
					// Only the first two characters are checked. For example, "12A" passes, while
					// "1A2" shows warning50 and keeps the cell in edit.
					ucc =uc[0];
					//
					if(ucc >= '0' &&  ucc <= '9')
					{
						//
						ucc = uc[1];
						if(ucc >= '0' && ucc <= '9')
						{
							//
							return;
						}
					}
					//
					MessageBox.Show(this,rm.GetString("warning50"),"AlphaTool",MessageBoxButtons.OK,MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}
			}
		}

	}
}
