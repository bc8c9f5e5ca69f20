/*
 * Turns user input on the keypad tab into single key codes for SendKeyML, and connects to or
 * disconnects from the panel over ptrIpCom. Typed digits, '#' and '*' are sent from KeyPress, and
 * Enter and the arrow keys are sent from KeyDown. KeyDown and KeyUp also flatten the matching
 * on-screen button while the key is held and restore it afterwards, which gives visual feedback.
 * bShiftKey is shared between the two handlers so Shift+3 and Shift+8 light the '#' and '*'
 * buttons. The connect and disconnect paths share ptrIpCom, dlgConnecting, tmrIpComm and
 * uchLedData, and they swap which toolbar buttons are enabled.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.IO.Ports;
using Misc;
using Clients;




namespace LiteML
{
    public partial class AvMlDlgLite : Form
    {
        void infoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Shows the About dialog modally, passing the licence name and version held in cfg.
            new AboutDlg(rm, cfg, cfg.strLicName, cfg.strVersion).ShowDialog();
        }

        private void AvMlDlgLite_Load(object sender, EventArgs e)
        {
            // The status strip shows the licence name from cfg as soon as the form loads.
            toolStriplbLicTo.Text = cfg.strLicName;
           
        }

        void instellingenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal settings dialog; it gets the same cfg instance the rest of the form reads.
            new SettingsMLLiteDlg(cfg, rm).ShowDialog();
        }
        void afsluitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        void toolStripBtnConnect_Click(object sender, EventArgs e)
        {
            connect_to_panel();
        }
        
        /// <summary>
        /// Only characters that produce a printable code reach this handler, so the digits, '#' and
        /// '*' are sent here and not from KeyDown. KeyDown only changes their button style, so each
        /// key is sent once.
        /// </summary>
        private void AvMlDlgLite_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tabControl.SelectedTab == tabPage1)
            {
                if (e.KeyChar == '0' || e.KeyChar == '1' || e.KeyChar == '2' || e.KeyChar == '3' || e.KeyChar == '4' ||
                        e.KeyChar == '5' || e.KeyChar == '6' || e.KeyChar == '7' || e.KeyChar == '8' || e.KeyChar == '9' ||
                        e.KeyChar == '#' || e.KeyChar == '*')
                {
                    // Every accepted character is ASCII below 128, so the cast to sbyte keeps its
                    // value; for example, '7' becomes 55.
                    SendKeyML((sbyte)e.KeyChar); 
                } 

                // All keys are marked handled while the keypad tab is selected, including ones not
                // sent, so typed characters do not reach a focused control there.
                e.Handled = true;
            } 
        }
        /// <summary>
        /// Each function button sends one character code, and KeyDown sends the same codes for the
        /// arrow keys and Enter: Left '-', Right '+', Down 'o', Up 'i', Enter 'O'.
        /// </summary>
        private void btnPart_Click(object sender, EventArgs e)
        {
            SendKeyML((sbyte)'-'); 
        }
        private void btnArm_Click(object sender, EventArgs e)
        {
            SendKeyML((sbyte)'+'); 
        }
        private void btnDisarm_Click(object sender, EventArgs e)
        {
            SendKeyML((sbyte)'o'); 
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            SendKeyML((sbyte)'i'); 
        }
        
        

        private void btnOk_Click(object sender, EventArgs e)
        {
            SendKeyML((sbyte)'O'); 
        }

        /// <summary>
        /// Runs on every key press, including auto-repeat, so a held arrow key or Enter can send
        /// its code more than once. KeyUp undoes the Flat style set here.
        /// </summary>
        private void AvMlDlgLite_KeyDown(object sender, KeyEventArgs e)
        {
            if (tabControl.SelectedTab == tabPage1)
            {
                switch (e.KeyCode)
                {
                    case Keys.Enter :
                        // Enter is sent here because its KeyPress character, a carriage return, is
                        // not in the list KeyPress accepts.
                        btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat; 
                        SendKeyML((sbyte)'O'); 
                        break;

                    case Keys.ShiftKey:
                        // Remembers that Shift is down until KeyUp clears it, so the D3 and D8
                        // cases below can tell '#' and '*' apart from '3' and '8'.
                        bShiftKey = true;
                        break;

                    #region Arrow keys
                    // Each arrow key flattens the on-screen button that sends the same code, and
                    // then sends that code.
                    case Keys.Left:
                        btnPart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        SendKeyML((sbyte)'-');
                        break;
                    case Keys.Up:
                        btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        SendKeyML((sbyte)'i');
                        break;
                    case Keys.Right:
                        btnArm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        SendKeyML((sbyte)'+');
                        break;
                    case Keys.Down:
                        btnDisarm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        SendKeyML((sbyte)'o');
                        break;
                    #endregion

                    #region Numbers keys
                    //
                    // 0123456789
                    //
                    case Keys.D0:
                    // The digit cases only change the button style; the digit itself is sent by
                    // KeyPress.
                    case Keys.NumPad0:
                        kbButton0.FlatStyle = System.Windows.Forms.FlatStyle.Flat; 
                        break;
                    case Keys.D1:
                    case Keys.NumPad1:
                        kbButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat; 
                        break;
                    case Keys.D2:
                    case Keys.NumPad2:
                        kbButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat; 
                        break;

                    case Keys.D3:
                        // With Shift held, the top-row 3 key is treated as '#', which matches the
                        // character KeyPress receives where Shift+3 types '#'.
                        if (bShiftKey == true)
                            kbuttonHekje.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        else
                            kbButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat; 
                        break;
                    case Keys.NumPad3:
                        // The numeric keypad 3 has no shifted meaning here, so it always lights
                        // kbButton3.
                        kbButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat; 
                        break;

                    case Keys.D4:
                    case Keys.NumPad4:
                        kbButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        break;
                    case Keys.D5:
                    case Keys.NumPad5:
                        kbButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        break;
                    case Keys.D6:
                    case Keys.NumPad6:
                        kbButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        break;
                    case Keys.D7:
                    case Keys.NumPad7:
                        kbButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        break;

                    case Keys.D8:
                        // The same rule as D3: Shift+8 lights the '*' button instead of '8'.
                        if (bShiftKey == true) 
                            kbuttonSter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        else
                            kbButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        break;
                    case Keys.NumPad8:
                        kbButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        break;

                    case Keys.D9:
                    case Keys.NumPad9:
                        kbButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat; 
                    break;

                    case Keys.Multiply:
                        // The numeric keypad '*' lights the star button; KeyPress sends the '*'
                        // itself.
                        kbuttonSter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        break;
                     
                     #endregion
                }

                e.Handled = true;
            } 
        }

        /// <summary>
        /// Restores every button style that KeyDown made Flat, using the same key-to-button
        /// mapping.
        /// </summary>
        private void AvMlDlgLite_KeyUp(object sender, KeyEventArgs e)
        {
            if (tabControl.SelectedTab == tabPage1)
            {
                switch (e.KeyCode)
                {

                    case Keys.Enter :
                        btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;

                    case Keys.ShiftKey:
                        // Clearing the flag here keeps a later unshifted 3 or 8 from lighting '#'
                        // or '*'.
                        bShiftKey = false;
                        break;

                    #region Arrow keys
                    case Keys.Left:
                        btnPart.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;
                    case Keys.Up:
                        btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;
                    case Keys.Right:
                        btnArm.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;
                    case Keys.Down:
                        btnDisarm.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;
                    #endregion

                    #region Numbers keys
                    //
                    // 0123456789
                    //
                    case Keys.D0:
                    case Keys.NumPad0:
                        kbButton0.FlatStyle = System.Windows.Forms.FlatStyle.Standard; 
                        break;
                    case Keys.D1:
                    case Keys.NumPad1:
                        kbButton1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;
                    case Keys.D2:
                    case Keys.NumPad2:
                        kbButton2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;

                    case Keys.D3:
                        // Shift may be released first, so both buttons the key can press are
                        // restored.
                        kbuttonHekje.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        kbButton3.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;
                    case Keys.NumPad3:
                        kbButton3.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;

                    case Keys.D4:
                    case Keys.NumPad4:
                        kbButton4.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;
                    case Keys.D5:
                    case Keys.NumPad5:
                        kbButton5.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;
                    case Keys.D6:
                    case Keys.NumPad6:
                        kbButton6.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;
                    case Keys.D7:
                    case Keys.NumPad7:
                        kbButton7.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;

                    case Keys.D8:
                        // The same reason as the D3 case above: both buttons are restored because
                        // Shift may be released before 8.
                        kbuttonSter.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        kbButton8.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;
                    case Keys.NumPad8:
                        kbButton8.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;

                    case Keys.D9:
                    case Keys.NumPad9:
                        kbButton9.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;

                    case Keys.Multiply:
                        kbuttonSter.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        break;
                     
                     #endregion
                }
                // Marks the key handled on the keypad tab, matching the KeyDown handler.
                e.Handled = true;
            } 
        }

        /// <summary>
        /// The on-screen digit, '*' and '#' buttons send the same codes that KeyPress sends for the
        /// typed characters.
        /// </summary>
        private void kbButton1_Click(object sender, EventArgs e)
        {
            SendKeyML((sbyte)'1');
        }

        private void kbButton2_Click(object sender, EventArgs e)
        {
            SendKeyML((sbyte)'2');
        }

        private void kbButton3_Click(object sender, EventArgs e)
        {
        SendKeyML((sbyte)'3');
        }

        private void kbButton4_Click(object sender, EventArgs e)
        {
        SendKeyML((sbyte)'4');
        }

        private void kbButton5_Click(object sender, EventArgs e)
        {
        SendKeyML((sbyte)'5');
        }

        private void kbButton6_Click(object sender, EventArgs e)
        {
        SendKeyML((sbyte)'6');
        }

        private void kbButton7_Click(object sender, EventArgs e)
        {
        SendKeyML((sbyte)'7');
        }

        private void kbButton8_Click(object sender, EventArgs e)
        {
        SendKeyML((sbyte)'8');
        }

        private void kbButton9_Click(object sender, EventArgs e)
        {
        SendKeyML((sbyte)'9');
        }

        private void kbuttonSter_Click(object sender, EventArgs e)
        {
        SendKeyML((sbyte)'*');
        }

        private void kbButton0_Click(object sender, EventArgs e)
        {
        SendKeyML((sbyte)'0');
        }

        private void kbuttonHekje_Click(object sender, EventArgs e)
        {
        SendKeyML((sbyte)'#');
        }
        void toolStripBttnDisconnect_Click(object sender, EventArgs e)
        {
            // Closes the "connecting" window if a connect attempt left one open, before the link
            // is torn down.
            if (this.dlgConnecting != null)
            {
                this.dlgConnecting.Close();
            }
         
            // disconnect_from_panel also clears uchLedData and calls ML_HandleLeds, so the LED
            // display is left blank afterwards.
            disconnect_from_panel();
            //clear led data
            Array.Clear(uchLedData, 0, uchLedData.Length);
            ML_HandleLeds();
        }

       void toolStripBtnUpload_Click(object sender, EventArgs e)
        {
            // An upload starts only when no transfer is running: SetIpCommState gets state 30.
            // Otherwise a warning is shown and nothing changes.
            if (ptrIpCom.bUpDownloading == false)
            {
                SetIpCommState(30);
            }
            else
            {
                MessageBox.Show(this, rm.GetString("warning8"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            } 
        }

        void connect_to_panel()
        {
            // iConectTO is reset to 600 on every connect attempt, even when the link is already up
            // and the attempt is refused.
            iConectTO = 600;
            // Only one connection at a time: if ptrIpCom is already marked connected, the user
            // gets a warning instead of a new dialog.
            if (ptrIpCom.bConnected == false)
            {	
                // The dialog receives currentConCfg, and the address and port are read from that
                // same object after the dialog returns OK.
                connectDlg ipdlg = new connectDlg(4, 6, currentConCfg, cfg, rm);
                // Switches to the first tab before the dialog is shown.
                this.tabControl.SelectedIndex = 0; 
                
                if( ipdlg.ShowDialog() == DialogResult.OK)
                {
                    // The link is marked connected before ipConnect is called, so the duplicate
                    // check above refuses a second attempt from that point.
                    ptrIpCom.bConnected = true; 
                    ptrIpCom.ipConnect(currentConCfg.strIPAddr,currentConCfg.iRemport);
                    // The "connecting" window is modeless and owned by this form;
                    // closeConnectingDlg or the disconnect button closes it.
                    dlgConnecting = new ConnectingDlg(2, rm, this);
                    dlgConnecting.Owner = this;
                    dlgConnecting.Show(); 
                    
                    // Once a connection is requested, only Disconnect is enabled, so Connect
                    // cannot be pressed again.
                    toolStripBttnDisconnect.Enabled = true;
                    toolStripBtnConnect.Enabled = false;
                }  
            }
            else
                MessageBox.Show(this,rm.GetString("warning3"),"AlphaTool",MessageBoxButtons.OK,MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Public, so code outside this file can close the "connecting" window once the connection
        /// attempt is settled.
        /// </summary>
        public void closeConnectingDlg()
        {
            dlgConnecting.Close();
        }
      
        public void disconnect_from_panel()
        {
            const bool bConnected = true;
            // Resets uchIPCommState to 0, then clears the status text, the LCD text, the version
            // label and the LED data before the link is closed.
            uchIPCommState = 0;
            statusBarL1.Text = rm.GetString("info6");
            tbLcd.Text = ""; 
            toolStripStatusVersionML.Text = "";
            //clear logical leds data
            
            Array.Clear(uchLedData, 0, uchLedData.Length);
            ML_HandleLeds(); 
            //disconnec from panel
            tmrIpComm.Enabled = false;
            if(ptrIpCom != null)
            {
                // Command 324 is sent, and the link closed, only when ptrIpCom is still marked
                // connected.
                if(ptrIpCom.bConnected == bConnected)
                {
                
                    
                    ptrIpCom.sendIPCommand(324);
                    ptrIpCom.IPCommClose();
                    tmrIpComm.Enabled = false;
                }
            }
                // Hides any progress dialog that is still showing.
                if(dlgProgress != null)
                {
                    dlgProgress.Hide();
                }
                // Clears the connected flag, which lets connect_to_panel open a new connection.
                ptrIpCom.bConnected = false;

                // Returns the toolbar to its idle state: Disconnect and Upload are disabled, and
                // Connect is enabled.
                toolStripBttnDisconnect.Enabled = false;
                toolStripBtnUpload.Enabled = false;
                toolStripBtnConnect.Enabled = true;
        }
    }
}
