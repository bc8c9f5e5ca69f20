/*
 * Builds the main configuration dialog. The constructor first stores the settings, both resource
 * managers and the selected client in fields and in the static GlobalVars. It then creates the
 * designer controls and fills every combo list and status icon from resource strings and images.
 * Next it publishes controls, timers and the serial port through GlobalVars, and resets the
 * connection, receive and walk-test state. If any step throws, the form is disposed and the
 * exception rethrown. DisposeComponents releases the designer's component container.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using System.Collections.Generic;
using System.Resources;

using IPDiscovery;
using Clients;
using Misc;

namespace AvMLDlg5
{
    public partial class AvMlDlg : Form
    {
        /// <summary>
        /// globalRm supplies most texts and all status images, while thisEventRm supplies the KNX
        /// and event texts and is also passed to the Power-G data generator. Both managers and the
        /// client are kept in fields and copied into GlobalVars, so other code reads the same
        /// instances this dialog uses.
        /// </summary>
        public AvMlDlg(Clients.ClientVals thisSelectedClient, Misc.Settings myCfg, System.Resources.ResourceManager thisEventRm, System.Resources.ResourceManager globalRm)
        {
            try
            {
                // The fields and GlobalVars entries are set before InitializeComponent, so they
                // already hold values while the designer code runs.
                cfg = myCfg;
                rm = globalRm;
                GlobalVars.rm = globalRm;
                eventRm = thisEventRm;
                selectedClient = thisSelectedClient;
                GlobalVars.selectedClient = thisSelectedClient;
                // Every control used below is created here, so any statement that touches a
                // control must stay after this call.
                InitializeComponent();
                GlobalVars.bProgLoaded = false;
                usProxReaderMsgCntr = 1;

                // Clears the connection target left in the shared statics, so a new dialog starts
                // with no address, port, phone number or codes.
                GlobalVars.strCurrentIPAddress = "";
                GlobalVars.strCurrentComPort = "";
                GlobalVars.strCurrentPhoneNumber = "";
                GlobalVars.strDownloadcode = "";
                GlobalVars.strInstallercode = "";
                GlobalVars.iCurrentRemotePort = 0;
                connectCfg = new ConnectCfg();

                rowSepColor = Color.FromArgb(217, 255, 160);

                // Applied with true to the zones, users and speech grids, the large grids of the
                // dialog.
                DoubleBuffered(dataGridViewZones, true);
                DoubleBuffered(dataGridViewUsers, true);
                DoubleBuffered(dvgSpeech, true);

                /////////Add zones to combobox for zone texts ///////////

                dataGvZone_Text.Items.Clear();
                // There are 27 named entries in a fixed order that does not follow their key
                // numbers. A cell stores a position in this list, so reordering the entries
                // changes what each stored position means.
                dataGvZone_Text.Items.AddRange(new object[] {  rm.GetString("zoneName2"),
													     rm.GetString("zoneName21"),
                                                         rm.GetString("zoneName8"),
                                                         rm.GetString("zoneName19"),
													     rm.GetString("zoneName12"),
                                                         rm.GetString("zoneName4"),
														 rm.GetString("zoneName9"),
														 rm.GetString("zoneName14"),
														 rm.GetString("zoneName15"),
														 rm.GetString("zoneName17"),
														 rm.GetString("zoneName23"),
														 rm.GetString("zoneName7"),
														 rm.GetString("zoneName3"),
														 rm.GetString("zoneName18"),
														 rm.GetString("zoneName6"),
														 rm.GetString("zoneName16"),
														 rm.GetString("zoneName10"),
														 rm.GetString("zoneName11"),
                                                         rm.GetString("zoneName22"),
                                                         rm.GetString("zoneName30"),
                                                         rm.GetString("zoneName31"),
                                                         rm.GetString("zoneName32"),
														 rm.GetString("zoneName5"),
														 rm.GetString("zoneName24"),
                                                         rm.GetString("zoneName13"),
                                                         rm.GetString("zoneName20"),
                                                         rm.GetString("zoneName1")
                                                         });

                // Adds 100 numbered entries, zoneName25 followed by 1 to 100, at positions 27 to
                // 126. The closing zoneName29 entry lands at position 127, giving 128 items in
                // all.
                for (ushort i = 0; i < 100; i++)
                {
                    dataGvZone_Text.Items.Add(rm.GetString("zoneName25") + " " + System.Convert.ToString(i + 1));
                }
                dataGvZone_Text.Items.Add(rm.GetString("zoneName29"));

                /////////Add zones to combobox for zone kenmerk ///////////
                dataGvZone_Kenmerk.Items.Clear();
                // There are eight named characteristics, followed by 16 KNX inputs taken from the
                // event resources. KNX input 1 therefore sits at position 8 and input 16 at
                // position 23.
                dataGvZone_Kenmerk.Items.AddRange(new object[] { rm.GetString("zoneKenmerk1"),
                                                                 rm.GetString("zoneKenmerk7"),
                                                                 rm.GetString("zoneKenmerk4"),
                                                                 rm.GetString("zoneKenmerk6"),
                                                                 rm.GetString("zoneKenmerk5"),
                                                                 rm.GetString("zoneKenmerk2"),
                                                                 rm.GetString("zoneKenmerk8"),
                                                                 rm.GetString("zoneKenmerk9")
                                                                });

                for (ushort i = 0; i < 16; i++)
                {
                    dataGvZone_Kenmerk.Items.Add(eventRm.GetString("strKnxInput") + " " + System.Convert.ToString(i + 1));
                }

                /////////Add zones to combobox for zone type ///////////
                dataGvZone_Type.Items.Clear();

                // The 23 zone types are listed in a fixed order that differs from their key
                // numbers, for example zoneType13 comes fourth. The list position, not the key,
                // identifies each item.
                dataGvZone_Type.Items.AddRange(new object[] {  rm.GetString("zoneType1"),
                                                                rm.GetString("zoneType2"),
                                                                rm.GetString("zoneType3"),
													            rm.GetString("zoneType13"),
													            rm.GetString("zoneType14"),
													            rm.GetString("zoneType15"),
                                                                rm.GetString("zoneType21"),
                                                                rm.GetString("zoneType4"),
                                                                rm.GetString("zoneType5"),
                                                                rm.GetString("zoneType6"),
                                                                rm.GetString("zoneType7"),
                                                                rm.GetString("zoneType8"), 
                                                                rm.GetString("zoneType9"),
                                                                rm.GetString("zoneType10"), 
														        rm.GetString("zoneType16"), 
                                                                rm.GetString("zoneType11"), 
                                                                rm.GetString("zoneType17"),
                                                                rm.GetString("zoneType18"),
                                                                rm.GetString("zoneType19"),
                                                                rm.GetString("zoneType12"),
                                                                rm.GetString("zoneType20"),
                                                                rm.GetString("zoneType22"),
                                                                rm.GetString("zoneType23")
                                                                });

                /////////////Add items to doorbel /////////////
                dataGvZone_DoorBel.Items.Clear();
                // Yes comes before no at position 0, and the bypass column below uses the same
                // order.
                dataGvZone_DoorBel.Items.AddRange(new object[] {  rm.GetString("yes1"),
                                                                rm.GetString("no1")
                                                                 });

                /////////////Add items to Bypass /////////////
                dataGvZone_Bypass.Items.Clear();
                dataGvZone_Bypass.Items.AddRange(new object[] {  rm.GetString("yes1"),
                                                                 rm.GetString("no1")
                                                                 });

                /////////////Add items to inacctive column /////////////
                dataGvZone_Inactivity.Items.Clear();
                // On is at position 0 and off at position 1.
                dataGvZone_Inactivity.Items.AddRange(new object[] { rm.GetString("on1"),
                                                                    rm.GetString("off1")
                                                                    });

                /////////Add Active not active to combobox for users //////////
                comboBoxColNivo.Items[0] = rm.GetString("userLevelNotactive");


                /////////Add zones to combobox for outputs ///////////
                for (ushort i = 0; i < 100; i++)
                {
                    // combUitgangNw1 is not cleared first, so any items it already holds stay
                    // ahead of the 100 follows-input entries. The three special types follow, at
                    // positions 100 to 102 when the box starts empty.
                    combUitgangNw1.Items.Add(rm.GetString("OutputTypeFolowsInput") + " " + System.Convert.ToString(i + 1));

                }
                combUitgangNw1.Items.Add(rm.GetString("OutputTypeDoorBell"));
                combUitgangNw1.Items.Add(rm.GetString("OutputTypeAlarmAndFire"));
                combUitgangNw1.Items.Add(rm.GetString("OutputTypeMySCGI"));

                // The finished list of the first output box is copied into an array, so the other
                // seven boxes receive the identical item set in the identical order.
                object[] items = new object[combUitgangNw1.Items.Count];
                combUitgangNw1.Items.CopyTo(items, 0);

                combUitgangNw2.Items.Clear();
                combUitgangNw2.Items.AddRange(items);

                combUitgangNw3.Items.Clear();
                combUitgangNw3.Items.AddRange(items);

                combUitgangNw4.Items.Clear();
                combUitgangNw4.Items.AddRange(items);

                combUitgangNw5.Items.Clear();
                combUitgangNw5.Items.AddRange(items);

                combUitgangNw6.Items.Clear();
                combUitgangNw6.Items.AddRange(items);

                combUitgangNw7.Items.Clear();
                combUitgangNw7.Items.AddRange(items);

                combUitgangNw8.Items.Clear();
                combUitgangNw8.Items.AddRange(items);

                /////////Add types to combobox for remote panel ///////////
                dgvKeyBoardCfgType.Items.Clear();
                // There are four remote panel types.
                dgvKeyBoardCfgType.Items.AddRange(new object[] {   rm.GetString("keyBoardType1"),
                                                                   rm.GetString("keyBoardType2"),
                                                                   rm.GetString("keyBoardType3"),
                                                                   rm.GetString("keyBoardType4")
                                                                   });
                // All status images start hidden. They are only loaded here and collected in
                // keyBoardLogos below.
                pictureBoxLockClose.Image = rm.GetObject("lock_Red_ML") as System.Drawing.Image;
                pictureBoxLockClose.Visible = false;

                pictureBoxHome.Image = rm.GetObject("Home_Red_ML") as System.Drawing.Image;
                pictureBoxHome.Visible = false;

                pictureBoxLockOpen.Image = rm.GetObject("LockOpen_Green_ML") as System.Drawing.Image;
                pictureBoxLockOpen.Visible = false;

                pictureBoxAtGreen.Image = rm.GetObject("AT_Green_ML") as System.Drawing.Image;
                pictureBoxAtGreen.Visible = false;

                pictureBoxAtRed.Image = rm.GetObject("AT_Red_ML") as System.Drawing.Image;
                pictureBoxAtRed.Visible = false;

                pictureBoxAntenna.Image = rm.GetObject("Antenna_Green_ML") as System.Drawing.Image;
                pictureBoxAntenna.Visible = false;

                pictureBoxPhone.Image = rm.GetObject("Phone_Green_ML") as System.Drawing.Image;
                pictureBoxPhone.Visible = false;

                pictureBoxOk.Image = rm.GetObject("OK_Green_ML") as System.Drawing.Image;
                pictureBoxOk.Visible = false;

                pictureBoxMains.Image = rm.GetObject("Mains_Green_ML") as System.Drawing.Image;
                pictureBoxMains.Visible = false;

                pictureBoxInfo.Image = rm.GetObject("Info_Red_ML") as System.Drawing.Image;
                pictureBoxInfo.Visible = false;

                pictureBoxSection1.Image = rm.GetObject("1_Red_ML") as System.Drawing.Image;
                pictureBoxSection1.Visible = false;

                pictureBoxSection2.Image = rm.GetObject("2_Red_ML") as System.Drawing.Image;
                pictureBoxSection2.Visible = false;

                pictureBoxSection3.Image = rm.GetObject("3_Red_ML") as System.Drawing.Image;
                pictureBoxSection3.Visible = false;

                pictureBoxSection4.Image = rm.GetObject("4_Red_ML") as System.Drawing.Image;
                pictureBoxSection4.Visible = false;

                pictureBoxSection5.Image = rm.GetObject("5_Red_ML") as System.Drawing.Image;
                pictureBoxSection5.Visible = false;

                pictureBoxSection6.Image = rm.GetObject("6_Red_ML") as System.Drawing.Image;
                pictureBoxSection6.Visible = false;

                pictureBoxSection7.Image = rm.GetObject("7_Red_ML") as System.Drawing.Image;
                pictureBoxSection7.Visible = false;

                pictureBoxSection8.Image = rm.GetObject("8_Red_ML") as System.Drawing.Image;
                pictureBoxSection8.Visible = false;

                // The 22 slots are indexed by status position. Slots 2, 4, 5 and 20 hold null, so
                // code that walks the array must skip empty slots. Section images are stored in
                // swapped pairs: slot 6 is section 2, slot 7 is section 1, and so on up to slot
                // 13, which is section 7.
                keyBoardLogos = new PictureBox[22];
                keyBoardLogos[0] = pictureBoxHome;
                keyBoardLogos[1] = pictureBoxLockClose;
                keyBoardLogos[2] = null;
                keyBoardLogos[3] = pictureBoxLockOpen;
                keyBoardLogos[4] = null;
                keyBoardLogos[5] = null;
                keyBoardLogos[6] = pictureBoxSection2;
                keyBoardLogos[7] = pictureBoxSection1;
                keyBoardLogos[8] = pictureBoxSection4;
                keyBoardLogos[9] = pictureBoxSection3;
                keyBoardLogos[10] = pictureBoxSection6;
                keyBoardLogos[11] = pictureBoxSection5;
                keyBoardLogos[12] = pictureBoxSection8;
                keyBoardLogos[13] = pictureBoxSection7;
                keyBoardLogos[14] = pictureBoxAtRed;
                keyBoardLogos[15] = pictureBoxAtGreen;
                keyBoardLogos[16] = pictureBoxPhone;
                keyBoardLogos[17] = pictureBoxAntenna;
                keyBoardLogos[18] = pictureBoxMains;
                keyBoardLogos[19] = pictureBoxOk;
                keyBoardLogos[20] = null;
                keyBoardLogos[21] = pictureBoxInfo;

                dgvKeyBordCfgBuzzer.Items.Clear();
                // Seven buzzer configurations are added.
                dgvKeyBordCfgBuzzer.Items.AddRange(new object[] {   rm.GetString("buzzerConfig1"),
                                                                     rm.GetString("buzzerConfig2"),
                                                                     rm.GetString("buzzerConfig3"),
                                                                     rm.GetString("buzzerConfig4"),
                                                                     rm.GetString("buzzerConfig5"),
                                                                     rm.GetString("buzzerConfig6"),
                                                                     rm.GetString("buzzerConfig7"),
                                                                    });
                ////// Add Knx Outs /////////
                dgvKNXColType.Items.Clear();
                // The KNX output types come from one comma-separated resource string. The
                // follows-input entries therefore start right after however many parts it splits
                // into. For example, five parts put follows input 1 at position 5 and the
                // not-active entry at 105.
                string[] strKnxOuts = eventRm.GetString("strOutputTypeKnx").Split(',');
                dgvKNXColType.Items.AddRange(strKnxOuts);
                for (ushort i = 0; i < 100; i++)
                {
                    dgvKNXColType.Items.Add(rm.GetString("OutputTypeFolowsInput") + " " + System.Convert.ToString(i + 1));
                }
                dgvKNXColType.Items.Add(eventRm.GetString("strOutputTypeKnxNotActive"));

                dgvKNXColTrigger.Items.Clear();
                // The three triggers are always, activated and deactivated, in that order.
                dgvKNXColTrigger.Items.Add(rm.GetString("combKNXTriggerAlways"));
                dgvKNXColTrigger.Items.Add(rm.GetString("combKNXTriggerActivated"));
                dgvKNXColTrigger.Items.Add(rm.GetString("combKNXTriggerDeactivated"));

                // The form, the progress dialog, the serial port, the display controls and the
                // timers are published as statics, so code outside this form can update the
                // display and control the timers. The controls exist only after
                // InitializeComponent, which is why this block comes late.
                GlobalVars.parentML = this;
                GlobalVars.dlgProgress = new Misc.ProgressDlg(rm);
                GlobalVars.currentSerialport = serialPort;

                GlobalVars.PNTR_tbLcd = tbLcd;
                GlobalVars.PNTR_statusBarL1 = statusBarL1;
                GlobalVars.PNTR_statusBarLbVersion = toolStripStatusVersionML;
                GlobalVars.PNTR_PictureB1 = pictureB1;
                GlobalVars.PNTR_timer10sec = timer10sec;
                GlobalVars.PNTR_timerWachtTijdBellen = timer20sec;
                GlobalVars.PNTR_timer1secInitConn = timer1Sec_initConnection;
                GlobalVars.PNTR_timer1SecInitSer = timerInitSerial;
                GlobalVars.PNTR_timer1SecCloseSer = timerSerialClose;
                GlobalVars.PNTR_timer1secTick = timer1Sec;
                // The delegate is created once and kept in a field, so serial data can be handed
                // to SetSerialData through it. The RFID delegate below works the same way for
                // SetSerRfidData.
                myDelegateSerialData = new SetSerialDataDelegate(SetSerialData);

                GlobalVars.PNTR_timer_Protocol = timer_Protocol;
                GlobalVars.PNTR_timer2mConnectionAllive = timerConnection_2m;
                // The local baud rate starts at 19200. The receive length, start flag, modem flag
                // and checksum error counter all start at zero, so no partial frame carries over.
                GlobalVars.iBaudRateLocal = 19200;
                uchReceiveLen = 0;
                uchStartReceived = 0;
                uchModemConnected = 0;
                GlobalVars.bCloseSerport = false;
                GlobalVars.uchConnectionType = 99;
                GlobalVars.iChecksumErrorCnt = 0;

                // Both index arrays hold 100 entries, the same count as the numbered zone names
                // generated above.
                iZoneNameIndex = new int[100];
                iZoneNameIndexCopyPaste = new int[100];
                // The working version starts as the ML software version.
                GlobalVars.usSwVersion = GlobalVars.usMLSWVersion;

                // Only Connect is enabled at start. Disconnect, download and upload stay disabled.
                toolStripBtnConnect.Enabled = true;
                toolStripBttnDisconnect.Enabled = false;
                toolStripBtnDownl.Enabled = false;
                toolStripBtnUpload.Enabled = false;

                myDelegateSerRfidData = new SetSerRfidDataDelegate(SetSerRfidData);
                bRemoteKeyPadOn = false;

                bDiagCfgLoaded = false;
                walkTestZoneCfg = new WalkTestCfg[100];
                // The diagnostic buffer holds 32 * 1024 + 8 bytes, which is 32776.
                uchDiagCfgBuffer = new byte[32 * 1024 + 8];

                bWalkTestActive = false;
                bDiagCfgLoaded = false;
                bWalkTestInitalZoneState = false;

                // Each field is masked as four groups of three digits, for an address such as
                // 192.168.001.010.
                mtbOwnIPaddress.Mask = "000\\.000\\.000\\.000";
                mtbOwnSubNetMask.Mask = "000\\.000\\.000\\.000";
                mtbOwnDefaultGateway.Mask = "000\\.000\\.000\\.000";
                mtbDNS1.Mask = "000\\.000\\.000\\.000";
                mtbDNS2.Mask = "000\\.000\\.000\\.000";
                mtbLanDailerIP.Mask = "000\\.000\\.000\\.000";
                mtbGPRSDailerIP.Mask = "000\\.000\\.000\\.000";
                mtbRemoteServiceIP.Mask = "000\\.000\\.000\\.000";

                // The installer and download codes are shown with the system password character
                // instead of plain digits.
                mTBInstallerCode.UseSystemPasswordChar = true;
                mtbDownloadCode.UseSystemPasswordChar = true;

                // IO Modules
                uchIOAddresUsed = new byte[11];
                uchTmpInuse = new byte[11];
                uchExpAddresses = new byte[11, 3];

                dgvC_IO_Exp1.Items.Clear();
                dgvC_IO_Exp2.Items.Clear();
                dgvC_IO_Exp3.Items.Clear();

                // Each grid position needs its own combo cell instance, so an 11 by 3 array of
                // cells is built, one per module row and expansion column.
                ioExpComboBoxes = new DataGridViewComboBoxCell[11, 3];
                ioExpComboBoxes[0, 0] = new DataGridViewComboBoxCell();
                // The first cell's list is not-present, not-assigned, then address 1 to 11, giving
                // 13 items. Address n therefore sits at position n + 1, for example address 3 at
                // position 4.
                ioExpComboBoxes[0, 0].Items.Add(rm.GetString("txtExpNotPresent"));
                ioExpComboBoxes[0, 0].Items.Add(rm.GetString("txtExpNotAsigend"));
                for (ushort i = 1; i <= 11; i++)
                {
                    string s = rm.GetString("txtExpAddres") + " " + System.Convert.ToString(i);
                    ioExpComboBoxes[0, 0].Items.Add(s);
                }
                ioExpComboBoxes[0, 1] = new DataGridViewComboBoxCell();
                // The other cells copy the first cell's items instead of rebuilding them, so every
                // cell offers the same 13 entries in the same order, each in its own collection.
                ioExpComboBoxes[0, 1].Items.AddRange(ioExpComboBoxes[0, 0].Items);
                ioExpComboBoxes[0, 2] = new DataGridViewComboBoxCell();
                ioExpComboBoxes[0, 2].Items.AddRange(ioExpComboBoxes[0, 0].Items);
                // The 11 rows must exist before the custom cells are placed into columns 4, 5 and
                // 6 of each row.
                dgv_IOModules.Rows.Add(11);
                for (int index = 1; index < 11; index++)
                {
                    ioExpComboBoxes[index, 0] = new DataGridViewComboBoxCell();
                    ioExpComboBoxes[index, 1] = new DataGridViewComboBoxCell();
                    ioExpComboBoxes[index, 2] = new DataGridViewComboBoxCell();
                    ioExpComboBoxes[index, 0].Items.AddRange(ioExpComboBoxes[0, 0].Items);
                    ioExpComboBoxes[index, 1].Items.AddRange(ioExpComboBoxes[0, 0].Items);
                    ioExpComboBoxes[index, 2].Items.AddRange(ioExpComboBoxes[0, 0].Items);
                }
                for (int ii = 0; ii < 11; ii++)
                {
                    // Row ii receives the three cells built for module ii, one per expansion
                    // column.
                    dgv_IOModules[4, ii] = ioExpComboBoxes[ii, 0];
                    dgv_IOModules[5, ii] = ioExpComboBoxes[ii, 1];
                    dgv_IOModules[6, ii] = ioExpComboBoxes[ii, 2];
                }
                // No IO cell error is flagged at start, and the selected Power-G zone starts at
                // 255.
                bIOCellError = false;
                iSelectedPowerGZone = 255;
                // 103 Power-G device entries are allocated, then filled by Module1.GenerateData
                // using the event resource strings.
                cfgDbPowerG = new POWER_G_DEV_CFG_STR[103];
                Module1.GenerateData(cfgDbPowerG, eventRm);
                // The program-changed counter is reset after all lists are built.
                GlobalVars.iProgChanged = 0;
            }
            catch (Exception)
            {
                // Disposing the partly built form releases its controls and components before the
                // exception leaves the constructor. The bare throw keeps the original stack trace.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void DisposeComponents()
        {
            // The designer leaves components null when it adds nothing to the container, so the
            // check avoids calling Dispose on null.
            if (components != null)
            {
                components.Dispose();
            }
        }
    }
}
