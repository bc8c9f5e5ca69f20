namespace AvMLDlg5
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO.IsolatedStorage;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;

    public partial class AvMlDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts the form into its disconnected state: it blanks the display, version fields and
        /// LEDs, stops the IP timer, closes the IP link for connection types 3 and 4, stops the
        /// walk test, and re-enables the connect and update controls while disabling the transfer
        /// buttons.
        /// </summary>
        public void disconnect_from_panel()
        {
	        statusBarL1.Text = rm.GetString("info6"); 
	
	        GlobalVars.PNTR_tbLcd.Text="";                       
	        toolStripStatusVersionML.Text="";
	        tbCurrentFirmwareVer.Text="";
	        // The LED array is zeroed before ML_HandleLeds runs, so that call works on an
	        // all-cleared array.
	        Array.Clear(GlobalVars.uchLedData, 0, GlobalVars.uchLedData.Length);
            ML_HandleLeds();
	        // Resets the connected device type to 0.
	        GlobalVars.uchConnectedDevType = 0;
	        tmrIpComm.Enabled=false;
        	
        	// Disconnect 
	        GlobalVars.iUpDownloading = 0;
            if (ptrIpCom != null)
            {
                // Only connection types 3 and 4 shut down the IP link here; for any other type
                // ptrIpCom is left untouched.
                if ((GlobalVars.uchConnectionType == 3) || (GlobalVars.uchConnectionType == 4))
                {
                    // Send Disconnect command
                    if (GlobalVars.bConnected == true)
                        ptrIpCom.sendIPCommand(324);
                    ptrIpCom.IPCommClose();
                    // Disposing the IP comm
                    System.IDisposable disposable = ptrIpCom as System.IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                    // Setting the field to null makes the null check above skip this block on a
                    // later call.
                    ptrIpCom = null;
                    tmrIpComm.Enabled = false;
                }
            }
		
            StopWalktest();

	        // Once bDiagCfgLoaded is set and bConnected is cleared, the toolbar shows the
	        // disconnected state: Connect is on, and Disconnect, Download and Upload are off.
	        bDiagCfgLoaded=true;
	        GlobalVars.bConnected=false;
	        toolStripBtnConnect.Enabled = true;
            toolStripBttnDisconnect.Enabled = false;
            toolStripBtnDownl.Enabled = false;
            toolStripBtnUpload.Enabled = false;
	        bRemoteKeyPadOn=false;

            tbLcd.Text = "";
            // The LED array is cleared a second time, after StopWalktest has run.
            Array.Clear(GlobalVars.uchLedData, 0, GlobalVars.uchLedData.Length);
	        lbRTDState.Text = rm.GetString("txtRTD1");
        	
	        btnFirmwareUpdate.Enabled=true;
	        btnUWIupdate.Enabled=true;
	        btnUpdateIOs.Enabled = true;
        }
        
        public void load_programmingExt(string strPath)
        {
            // The path is stored before Module1.LoadProgFile runs, so it reads the file through
            // GlobalVars.strFileName and not through strPath.
            GlobalVars.strFileName = strPath;
            // The display and master-code prompt run only when LoadProgFile returns 0; with any
            // other result the screen stays as it was, though strFileName already holds the new
            // path.
            if (Module1.LoadProgFile(GlobalVars.uchProgBuffer) == 0)
            {
                display_programming();
                // A client without a master code is asked for it; the code checks run when it is the programming's.
                if (selectedClient.strClientMastercode == "")
                {
                    using (Misc.GetMasterCodeDlg dlgCode = new Misc.GetMasterCodeDlg(6))
                    {
                        dlgCode.ShowDialog();
                        // The "??" keeps the client's master code an empty string rather than null
                        // when the dialog gives no code.
                        selectedClient.strClientMastercode = dlgCode.strPntrCode ?? "";
                    }
                }
            }
        }
	
	
        /// <summary>
        /// Fills the two system-view grids. The I/O grid is built from the 5-byte module records in
        /// uchEditProgBuffer and the dgv_IOModules settings; the other grid is built from the
        /// keypad grid and four combo boxes.
        /// </summary>
        private void displaySysConfig() 
        {
            dgvSysViewIO.Rows.Clear();

            // s is the index of the next row to be added to dgvSysViewIO, exp is the module
            // number, and adr is the last byte of that module's 5-byte record.
            int s = 0, exp = 0, adr = 4214;

            // adr runs 4214, 4219, … 4264, so the loop covers 11 modules (exp 0 to 10), reading
            // bytes adr-4 to adr each time.
            do
            {
                // Each row starts with "no1" in column 3 and the module number in column 2; the
                // branches below overwrite these.
                dgvSysViewIO.Rows.Add(new object[] { Convert.ToString(exp + 1), rm.GetString("strDevTIOmod"), Convert.ToString(exp + 1), rm.GetString("no1") });

                if ((bool)dgv_IOModules.Rows[exp].Cells[1].Value == true) //TB installed when == true
                {
                    //Installed
                    dgvSysViewIO.Rows[s].Cells[3].Value = rm.GetString("yes1");
                    //Address description
                    dgvSysViewIO.Rows[s].Cells[2].Value = rm.GetString("txtExpAddres") + " " + (dgv_IOModules.Rows[exp].Cells[0].Value);
                    //Address
                    String sAdrSection;
                    // The address is blank when both bytes are 0; otherwise it shows both bytes
                    // joined by a dot. For example, bytes 3 and 7 give "3.7".
                    if (GlobalVars.uchEditProgBuffer[adr - 1] == 0 && GlobalVars.uchEditProgBuffer[adr] == 0)
                        sAdrSection = "";
                    else
                    {
                        sAdrSection = (String.Format("{00:d1}", GlobalVars.uchEditProgBuffer[adr - 1]));
                        sAdrSection += (".");
                        sAdrSection += (String.Format("{00:d1}", GlobalVars.uchEditProgBuffer[adr]));
                    }
                    dgvSysViewIO.Rows[s].Cells[4].Value = sAdrSection;
                    //Terminal
                    if (GlobalVars.uchEditProgBuffer[adr - 4] == 0 && GlobalVars.uchEditProgBuffer[adr - 3] == 0 && GlobalVars.uchEditProgBuffer[adr - 2] == 0)
                        sAdrSection = "";
                    else
                    {
                    	sAdrSection=(Convert.ToString(GlobalVars.uchEditProgBuffer[adr - 4]));
	                    sAdrSection+=("-");
	                    sAdrSection+=(Convert.ToString(GlobalVars.uchEditProgBuffer[adr - 3]));
	                    sAdrSection+=("-");
	                    // The top bit of byte adr-2 is masked off here. For example, bytes 1, 2
	                    // and 133 give "1-2-5".
	                    sAdrSection+=(Convert.ToString((GlobalVars.uchEditProgBuffer[adr - 2] & 127)));	//Clears out expansion status
                    }
                    dgvSysViewIO.Rows[s].Cells[5].Value = sAdrSection;
                }
                else
                {
                    dgvSysViewIO.Rows[s].Cells[2].Value = rm.GetString("strNA");
                    dgvSysViewIO.Rows[s].Cells[4].Value = "";
                    dgvSysViewIO.Rows[s].Cells[5].Value = "";
                    dgvSysViewIO.Rows[s].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                }
                s++;        //adds a row for the expansion module
                // Bit 7 of byte adr-2 decides whether three expansion rows follow. It is read for
                // every module, whether or not the module is marked installed.
                int expTB = (GlobalVars.uchEditProgBuffer[adr - 2] >> 7);
                if (expTB == 1) //TB expansion 1 installed when == 1
                {
                    dgvSysViewIO.Rows.Add(new object[] { "", rm.GetString("strDevTIOmodExp") + " 1", Convert.ToString(exp + 1), rm.GetString("no1") });
                    // Index 0 of the combo's item list counts as not fitted. A value missing from
                    // the list gives -1, and the byte cast turns that into 255, so it takes the
                    // else branch.
                    if ((byte)((DataGridViewComboBoxCell)dgv_IOModules.Rows[exp].Cells[4]).Items.IndexOf(dgv_IOModules.Rows[exp].Cells[4].Value) == 0)
                    {
                        dgvSysViewIO.Rows[s].Cells[2].Value = rm.GetString("strNA");
                        dgvSysViewIO.Rows[s].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    }
                    else
                    {
                        dgvSysViewIO.Rows[s].Cells[2].Value = dgv_IOModules.Rows[exp].Cells[4].Value.ToString();
                        dgvSysViewIO.Rows[s].Cells[3].Value = rm.GetString("yes1");
                    }
                    // s is advanced after each added row so that it stays equal to the index of
                    // the next row.
                    s++;
                    dgvSysViewIO.Rows.Add(new object[] { "", rm.GetString("strDevTIOmodExp") + " 2", Convert.ToString(exp + 1), rm.GetString("no1") });
                    if ((byte)((DataGridViewComboBoxCell)dgv_IOModules.Rows[exp].Cells[5]).Items.IndexOf(dgv_IOModules.Rows[exp].Cells[5].Value) == 0)
                    {
                        dgvSysViewIO.Rows[s].Cells[2].Value = rm.GetString("strNA");
                        dgvSysViewIO.Rows[s].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    }
                    else
                    {
                        dgvSysViewIO.Rows[s].Cells[2].Value = dgv_IOModules.Rows[exp].Cells[5].Value.ToString();
                        dgvSysViewIO.Rows[s].Cells[3].Value = rm.GetString("yes1");
                    }
                    s++;
                    dgvSysViewIO.Rows.Add(new object[] { "", rm.GetString("strDevTIOmodExp") + " 3", Convert.ToString(exp + 1), rm.GetString("no1") });
                    if ((byte)((DataGridViewComboBoxCell)dgv_IOModules.Rows[exp].Cells[6]).Items.IndexOf(dgv_IOModules.Rows[exp].Cells[6].Value) == 0)
                    {
                        dgvSysViewIO.Rows[s].Cells[2].Value = rm.GetString("strNA");
                        dgvSysViewIO.Rows[s].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    }
                    else
                    {
                        dgvSysViewIO.Rows[s].Cells[2].Value = dgv_IOModules.Rows[exp].Cells[6].Value.ToString();
                        dgvSysViewIO.Rows[s].Cells[3].Value = rm.GetString("yes1");
                    }
                    s++;
                }
                exp++;
                // Steps to the next module's 5-byte record.
                adr += 5;
            } while (adr < 4269);
            //Keypad - Display Bus stuff
            //                    (Column Index) [Row Index]

            dgvSysViewOther.Rows.Clear();
            // The eight keypad rows take indices 0 to 7 because the grid was just cleared. Each
            // row's installed state comes from the same row of dgvKeyboardCfg.
            for (int i = 0; i < 8; i++)
            {
                dgvSysViewOther.Rows.Add(new object[] { Convert.ToString(i + 1), rm.GetString("strDevTKeypad"), Convert.ToString(i + 1) });
                if ((bool)dgvKeyboardCfg.Rows[i].Cells[1].Value == true) //Keyboard installed when == true
                {
                    //Installed
                    dgvSysViewOther.Rows[i].Cells[3].Value = rm.GetString("yes1");
                }
                else
                {
                    dgvSysViewOther.Rows[i].Cells[3].Value = rm.GetString("no1");
                    dgvSysViewOther.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                }
            }
                // The fixed indices 8 to 11 used for the next four rows hold only because exactly
                // eight keypad rows come first; changing the loop count would shift them.
                dgvSysViewOther.Rows.Add(new object[] { Convert.ToString(1), rm.GetString("strDevTUWI"), Convert.ToString(1), rm.GetString("no1") });
                if (combUWIModule.SelectedIndex == 1)
                {
                    dgvSysViewOther.Rows[8].Cells[3].Value = rm.GetString("yes1");
                }
                else
                {
                    dgvSysViewOther.Rows[8].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                }
                dgvSysViewOther.Rows.Add(new object[] { Convert.ToString(1), rm.GetString("strDevTProxReader"), Convert.ToString(1), rm.GetString("no1") });
                // The proximity reader counts as installed at SelectedIndex 0, while the UWI,
                // AlphaCom and KNX rows use index 1.
                if (comboProxreader.SelectedIndex == 0)
                {
                    dgvSysViewOther.Rows[9].Cells[3].Value = rm.GetString("yes1");
                }
                else
                {
                    dgvSysViewOther.Rows[9].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                }
                dgvSysViewOther.Rows.Add(new object[] { Convert.ToString(1), rm.GetString("strDevTAlphaCom"), Convert.ToString(1), rm.GetString("no1") });
                if (combAVIPGRPS.SelectedIndex == 1)
                {
                    dgvSysViewOther.Rows[10].Cells[3].Value = rm.GetString("yes1");
                }
                else
                {
                    dgvSysViewOther.Rows[10].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                }
                dgvSysViewOther.Rows.Add(new object[] { Convert.ToString(1), rm.GetString("strDevTKNX"), Convert.ToString(1), rm.GetString("no1") });
                if (combKnxMod.SelectedIndex == 1)
                {
                    dgvSysViewOther.Rows[11].Cells[3].Value = rm.GetString("yes1");
                }
                else
                {
                    dgvSysViewOther.Rows[11].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                }
        }

        private void saveToolStripButton_Click(object sender, System.EventArgs e)
        {
            // A save is allowed only when no up/download is running.
            if (GlobalVars.iUpDownloading == 0)
            {
                // With no file name yet, the dialog opens in the data folder under the startup
                // path; otherwise the current file name is filled in.
                if (GlobalVars.strFileName.Trim().Length == 0)
                    saveFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath + "\\data\\";
                else
                    saveFileDialog1.FileName = GlobalVars.strFileName;

                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The chosen path becomes the current file and is shown in the window title
                    // before anything is written.
                    GlobalVars.strFileName = saveFileDialog1.FileName;
                    this.Text = "AlphaTool || AlphaVision ML - " + GlobalVars.strFileName;

                    // The form controls are read back into the edit buffer first. Module1.PrepareProgBuffer then
                    // works on that buffer with the software version, and Module1.SaveProgFile writes
                    // uchProgBuffer, so this order must stay.
                    read_prog_formSchreen();
                    Module1.PrepareProgBuffer(GlobalVars.uchEditProgBuffer, GlobalVars.usMLSWVersion);

                    Module1.SaveProgFile(GlobalVars.uchProgBuffer);
                    // The changed flag is cleared once SaveProgFile has been called.
                    GlobalVars.iProgChanged = 0;
                }
            }
        }
    }
}
