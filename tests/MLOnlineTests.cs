using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AvMLDlg5;
using Misc;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The ML programmer opened as the start opens it, against the ML panel stand-ins (Panels.exe MLUdp
    /// and MLSerial) whose programming is the default file with user 1 (111111) and zones 1 to 3 in use
    /// (1 and 2 in section 1, 3 in section 2). Dialogs are answered by a timer: message boxes are noted
    /// and answered from answers (else Yes or OK), the connect dialog gets strDownloadCode and OK, the
    /// save dialog strFile.
    /// </summary>
    public class MLOnlineTests : IDisposable
    {
        /// <summary>
        /// Shared across instances: each test instance takes the next value, so its UDP port, panel
        /// image and client file differ from the others'. The listening test draws one more for its
        /// own port.
        /// </summary>
        private static int iNextPort = 6950;
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Taken once per instance from the static counter, e.g. 6950 for the first instance and
        /// 6951 for the next; the file names below include it.
        /// </summary>
        private readonly int iPort = iNextPort++;
        private readonly Clients.ClientVals client = new Clients.ClientVals();
        private readonly Settings cfg = new Settings();
        private readonly ResourceManager rm = new ResourceManager("Misc.MiscRes", typeof(Settings).Assembly);
        private readonly List<Process> stubs = new List<Process>();
        private readonly List<string> messages = new List<string>(), stubLines = new List<string>();
        /// <summary>
        /// Keyed by the resolved message text, not the resource key; the value is the button
        /// caption to click. Texts without an entry get Yes.
        /// </summary>
        private readonly Dictionary<string, string> answers = new Dictionary<string, string>();
        /// <summary>
        /// Forms already handled, so each popup is answered only once; the save dialog's form is
        /// taken out again when hidden so a later save is answered too.
        /// </summary>
        private readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so Answer runs only while a message loop
        /// runs: inside Pump or a modal dialog's loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer tmrDialogs = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly AvMlDlg dlg;
        private readonly string strImage, strFile;
        private string strDownloadCode = "000000";
        private bool bSearch;
        /// <summary>
        /// Deadline for the InfoDlg card wait, set on its first sighting.
        /// </summary>
        private DateTime infoTimeout;

        public MLOnlineTests()
        {
            tmrDialogs.Tick += delegate { Answer(); };
            byte[] uchFile = File.ReadAllBytes(StartupDir.PathOf("settings", "default_ML.avm"));
            // Same offset form as the other writes; this code is what the downloads later read
            // back from the user grid's row 1.
            Encoding.ASCII.GetBytes("111111").CopyTo(uchFile, 8);
            uchFile[8 + 711] = 1;
            byte[] uchSections = { 1, 1, 2 };
            // Index i covers zones 1 to 3: one byte is set to 1 and the other gets the section
            // from uchSections, giving 1, 1, 2.
            for (int i = 0; i < 3; i++)
            {
                uchFile[8 + 2205 + i] = 1;
                uchFile[8 + 2249 + i] = uchSections[i];
            }
            strImage = StartupDir.PathOf("data", "panel" + iPort + ".avm");
            strFile = StartupDir.PathOf("data", "client" + iPort + ".avm");
            File.WriteAllBytes(strImage, uchFile);
            cfg.defaultSettings(cfg);
            client.iClientDeveiceType = 2;
            // Call method 3 is the one the UDP tests use; the serial tests switch to 0 and the
            // listening test to 4.
            client.iClientCallMethod = 3;
            client.strClientIPAddress = "127.0.0.1";
            client.strClientRemPort = iPort.ToString();
            client.strClientFilename = strFile;
            client.strClientMastercode = "445566";
            dlg = new AvMlDlg(client, cfg, new ResourceManager("Misc.EventRes", typeof(Settings).Assembly), rm);
            dlg.Show();
            // Started only after Show, so popups raised from here on are answered.
            tmrDialogs.Start();
        }

        public void Dispose()
        {
            try
            {
                // Disconnecting first keeps the close from running against a live link.
                dlg.disconnect_from_panel();
                // Closing asks warning14 when the programming has changed; No lets the dialog
                // close without a save dialog.
                answers[rm.GetString("warning14")] = "No";
                dlg.Close();
            }
            finally
            {
                // The timer goes before the leftover forms are closed, so Answer cannot act on
                // forms that are being torn down.
                tmrDialogs.Dispose();
                // ToArray takes a snapshot, because closing a form changes Application.OpenForms
                // while it is walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != dlg).ToArray())
                    f.Close();
                dlg.Dispose();
                // TERM, so socat takes its links away
                foreach (Process p in stubs)
                    if (!p.HasExited)
                        Process.Start("kill", p.Id.ToString()).WaitForExit();
            }
        }

        /// <summary>Starts Panels.exe with strArgs (in DiscoveryNet's misc-resp if bInResp) and waits (10 s at most) for its first line.</summary>
        private Process Stub(string strArgs, bool bInResp = false)
        {
            // With bInResp the start info comes from DiscoveryNet.PanelsInResp; otherwise
            // Panels.exe runs under mono with standard output redirected so its lines can be read.
            Process p = Process.Start(bInResp ? DiscoveryNet.PanelsInResp(strArgs)
                : new ProcessStartInfo("mono", StartupDir.Panels + " " + strArgs) { UseShellExecute = false, RedirectStandardOutput = true });
            // Registered before the wait, so Dispose still ends the process if the assertion
            // fails.
            stubs.Add(p);
            Assert.True(p.StandardOutput.ReadLineAsync().Wait(10000), strArgs);
            // Reads until the stream ends, keeping the pipe drained; later lines are only checked
            // by the listening test.
            System.Threading.Tasks.Task.Run(() => { for (string s; (s = p.StandardOutput.ReadLine()) != null; ) lock (stubLines) stubLines.Add(s); });
            return p;
        }

        private Process UdpPanel(string strOptions = "", bool bInResp = false)
        {
            // The port and the code 000000 match what the client and connect dialog use;
            // strOptions adds extras such as sw=480 or call=<port>.
            return Stub("MLUdp " + iPort + " 000000 1234567890123456 1.1 123456 image=" + strImage + " " + strOptions, bInResp);
        }

        private static object Field(object o, string strName)
        {
            // GetField with instance flags does not return private fields declared on a base type,
            // so each type up the chain is asked in turn; null means no type has the field.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(strName, Any);
                if (fi != null)
                    return fi.GetValue(o);
            }
            return null;
        }

        private T Field<T>(string strName)
        {
            return (T)Field(dlg, strName);
        }

        private void Answer()
        {
            // The save dialog's private form field tells the save window apart from other forms;
            // it is null until the dialog has been shown.
            FileDialog save = Field<FileDialog>("saveFileDialog1");
            Form saveForm = (Form)Field(save, "form");
            // Forgetting the hidden save form lets the next save be answered again.
            if (saveForm != null && !saveForm.Visible)
                seen.Remove(saveForm);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Checked before the seen test, so it runs on every tick: the first sighting sets
                // the 15 s deadline and later ticks close the dialog once it has passed.
                if (f is InfoDlg && f.Visible)
                {
                    // the card reader's wait: closed if no card comes within 15 s
                    if (seen.Add(f))
                        infoTimeout = DateTime.Now.AddSeconds(15);
                    else if (DateTime.Now > infoTimeout)
                        f.Close();
                }
                // Also on every tick, so the first device found is picked whenever the search
                // dialog is up.
                if (f is IPDiscovery.IPDiscoveryDlg)
                    DiscoveryNet.PickFirst(f);
                // Progress and connecting dialogs are left alone; the cancel test clicks the
                // connecting dialog itself.
                if (f == dlg || !f.Visible || !seen.Add(f) || f is ProgressDlg || f is ConnectingDlg)
                    continue;
                // Message boxes are recognised by their msgbox_text field; their text is recorded
                // before any button is chosen.
                FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                if (text != null)
                {
                    string strText = (string)text.GetValue(f);
                    messages.Add(strText);
                    string strWant = answers.ContainsKey(strText) ? answers[strText] : "Yes";
                    Button[] buttons = f.Controls.OfType<Button>().ToArray();
                    // Falls back from the wanted caption to OK and then to the first button, all
                    // compared with the & mnemonic removed; e.g. a box with only OK asked for Yes
                    // gets OK.
                    Button b = buttons.FirstOrDefault(c => c.Text.Replace("&", "") == strWant) ?? buttons.FirstOrDefault(c => c.Text.Replace("&", "") == "OK") ?? buttons[0];
                    // Posted rather than clicked here, so the click runs after this tick returns,
                    // inside the box's own modal loop.
                    f.BeginInvoke((Action)b.PerformClick);
                }
                else if (f is connectDlg)
                {
                    ((MaskedTextBox)Field(f, "mbDownloadCode")).Text = strDownloadCode;
                    // a search first, if asked: its dialog is answered by clicking the first device found
                    f.BeginInvoke((Action)(() =>
                    {
                        if (bSearch)
                            ((Button)Field(f, "btnIPSearch")).PerformClick();
                        ((Button)Field(f, "btnOk")).PerformClick();
                    }));
                }
                else if (f == saveForm)
                {
                    ((ComboBox)Field(save, "fileNameComboBox")).Text = strFile;
                    // The file name is set first, then the save button's click is posted in the
                    // same way as the message box clicks.
                    f.BeginInvoke((Action)((Button)Field(save, "openSaveButton")).PerformClick);
                }
            }
        }

        private void Click(string strName)
        {
            // Reflection finds PerformClick on whatever the field holds, because ToolStripItem and
            // Button have no shared base that declares it.
            object o = Field<object>(strName);
            o.GetType().GetMethod("PerformClick").Invoke(o, null);
        }

        /// <summary>Runs the form's messages until bDone, failing after 30 s.</summary>
        private void Pump(Func<bool> bDone)
        {
            // Sleeps 20 ms between checks; DoEvents runs the pending messages, including the timer
            // ticks that answer dialogs.
            for (DateTime end = DateTime.Now.AddSeconds(30); !bDone(); Thread.Sleep(20))
            {
                // The failure message lists every message box text seen so far, which shows where
                // a flow stopped.
                Assert.True(DateTime.Now < end, "timed out; messages: " + string.Join(" | ", messages));
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Compares against the resolved string; messages is cleared only by Transfer and one test,
        /// so earlier boxes still count.
        /// </summary>
        private bool Said(string strKey) => messages.Contains(rm.GetString(strKey));

        /// <summary>A socat pty pair: strDev for the programmer, the returned far end for a stand-in.</summary>
        private string PtyPair(string strDev, string strName)
        {
            string strLink = StartupDir.PathOf("data", strName);
            // Old links are deleted so the wait below sees only the ones the new socat creates.
            File.Delete(strLink);
            File.Delete(strDev);
            // The socat process joins stubs so Dispose ends it and the links go away.
            stubs.Add(Process.Start("socat", "pty,raw,echo=0,link=" + strDev + " pty,raw,echo=0,link=" + strLink));
            Pump(() => File.Exists(strLink) && File.Exists(strDev));
            return strLink;
        }

        private string Status
        {
            get { return Field<ToolStripStatusLabel>("statusBarL1").Text; }
        }

        private void Connect()
        {
            Click("toolStripBtnConnect");
            // Two waits: the shared connected flag, then the status text info3, which comes later.
            Pump(() => GlobalVars.bConnected);
            Pump(() => Status == rm.GetString("info3"));
        }

        private void Transfer(string strButton, string strDone)
        {
            // Clearing first keeps a previous info4 or info5 from ending the wait at once.
            messages.Clear();
            Click(strButton);
            Pump(() => Said(strDone));
        }

        private DataGridView Users
        {
            get { return Field<DataGridView>("dataGridViewUsers"); }
        }

        [Fact]
        public void IpLinkRefusesAWrongCodeKeepsAnUploadedEditAndDisconnects()
        {
            UdpPanel();
            client.strClientIPAddress = "no-such-panel.invalid";
            Click("toolStripBtnConnect");
            Pump(() => Said("warning47"));
            GlobalVars.strCurrentIPAddress = "127.0.0.1";
            strDownloadCode = "999999";
            Click("toolStripBtnConnect");
            Pump(() => Said("warning1"));
            Assert.Equal(rm.GetString("info6"), Status);
            Assert.False(GlobalVars.bConnected);

            strDownloadCode = "000000";
            Connect();
            Assert.Equal("505", Field<ToolStripStatusLabel>("toolStripStatusVersionML").Text);
            Transfer("toolStripBtnDownl", "info4");
            Assert.Equal("111111", Users.Rows[1].Cells[2].Value);
            // Anna is uploaded, then the grid is changed to Bob and the programming downloaded
            // again; reading Anna back shows the panel kept the upload.
            Users.Rows[2].Cells[1].Value = "Anna";
            Transfer("toolStripBtnUpload", "info5");
            // The upload also raises warning10 and warning166, both answered Yes by default.
            Assert.True(Said("warning10") && Said("warning166"));
            Users.Rows[2].Cells[1].Value = "Bob";
            Transfer("toolStripBtnDownl", "info4");
            Assert.Equal("Anna", Users.Rows[2].Cells[1].Value.ToString().Trim());
            // Bytes 2 and 3 of the saved file hold the version high byte first: 505 is 0x01F9, so
            // 1 and 249.
            Assert.Equal(505, (File.ReadAllBytes(strFile)[2] << 8) | File.ReadAllBytes(strFile)[3]);

            Click("toolStripBttnDisconnect");
            Assert.Equal(rm.GetString("info6"), Status);
            Assert.True(Field<ToolStripButton>("toolStripBtnConnect").Enabled);
            Assert.False(Field<ToolStripButton>("toolStripBtnUpload").Enabled);
        }

        [Fact]
        public void IpSearchFillsInTheFoundPanelsAddressAndPort()
        {
            using (var net = new DiscoveryNet(iPort))
            {
                UdpPanel("", true);
                client.strClientRemPort = "6900";
                bSearch = true;
                net.Run(() =>
                {
                    Connect();
                    Click("toolStripBttnDisconnect");
                });
            }
        }

        [Fact]
        public void UploadWarnsOfOtherVersionsAndRefusesOldPanels()
        {
            UdpPanel();
            byte[] uchFile = File.ReadAllBytes(strImage);
            // No to both version warnings makes each upload stop at the warning.
            answers[rm.GetString("warning129")] = answers[rm.GetString("warning130")] = "No";
            foreach (int iVersion in new[] { 510, 500 })
            {
                uchFile[2] = (byte)(iVersion >> 8);
                uchFile[3] = (byte)iVersion;
                File.WriteAllBytes(strFile, uchFile);
                dlg.load_programmingExt(strFile);
                Connect();
                Transfer("toolStripBtnUpload", iVersion > 505 ? "warning129" : "warning130");
                Click("toolStripBttnDisconnect");
            }
            // After both declined uploads no transfer may be left marked as running.
            Assert.Equal(0, GlobalVars.iUpDownloading);

            stubs[0].Kill();
            stubs.Clear();
            UdpPanel("sw=480");
            Connect();
            Transfer("toolStripBtnUpload", "warning191");
            Assert.False(Said("warning129") || Said("warning130"));
        }

        [Fact]
        public void RemoteKeypadArmsWithLcdAndLedsAndALostPanelEndsTheLink()
        {
            Process panel = UdpPanel();
            Connect();
            Field<TabControl>("tabControl").SelectedTab = Field<TabPage>("tpDiag");
            Click("btnRKStart");
            Pump(() => Field<TextBox>("tbLcd").Text.StartsWith("Disarmed"));
            // Six presses of key 1 and Arm; the LCD is then waited for to show Armed.
            foreach (string strKey in new[] { "kbButton1", "kbButton1", "kbButton1", "kbButton1", "kbButton1", "kbButton1", "btnArm" })
                Click(strKey);
            Pump(() => Field<TextBox>("tbLcd").Text.StartsWith("Armed"));
            Pump(() => Field<PictureBox>("pictureBoxLockClose").Visible && !Field<PictureBox>("pictureBoxLockOpen").Visible);
            Assert.NotNull(Field<PictureBox>("pictureBoxLockClose").Image);
            Click("btnMute");
            Assert.True(GlobalVars.bMute);
            Click("btnMute");
            Assert.False(GlobalVars.bMute);

            // The retry counter and alive timer are set by reflection so the keep-alive runs at
            // once: first the counter is waited to 4 while the panel answers, then, after the
            // kill, the lost-link message warning5 is waited for.
            FieldInfo retries = typeof(AvMlDlg).GetField("uchIPRetryCnt", Any), alive = typeof(AvMlDlg).GetField("uchAliveTimer", Any);
            retries.SetValue(dlg, (byte)2);
            alive.SetValue(dlg, (byte)1);
            Pump(() => (byte)retries.GetValue(dlg) == 4);
            panel.Kill();
            retries.SetValue(dlg, (byte)1);
            alive.SetValue(dlg, (byte)1);
            Pump(() => Said("warning5"));
            Assert.False(GlobalVars.bConnected);
            // A lost link also empties the LCD text.
            Assert.Equal("", Field<TextBox>("tbLcd").Text);
        }

        [Fact]
        public void WalkTestFollowsTheZonesAndTheDebugLogShowsTheMaskedLines()
        {
            UdpPanel();
            Connect();
            Transfer("toolStripBtnDownl", "info4");
            Field<TabControl>("tabControl").SelectedTab = Field<TabPage>("tpData");
            TabControl diag = Field<TabControl>("tabCDiag");
            diag.SelectedIndex = 1;
            DataGridView zones = Field<DataGridView>("dgvWalkTest"), sections = Field<DataGridView>("dgvSectionsWalkTest");
            // Rows 0 to 2 are the three zones the image puts in use; the section grid also shows
            // rows 0 to 2.
            Assert.Equal(new[] { 0, 1, 2 }, zones.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Index));
            Assert.Equal(new[] { 0, 1, 2 }, sections.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Index));
            Click("btnStartWalkTest");
            // Zones 1 and 2 are in section 1, so once row 1 shows txt8 their zone rows must be
            // hidden; row 2 covers section 2 and zone 3.
            Pump(() => (string)sections.Rows[1].Cells[3].Value == rm.GetString("txt8"));
            Assert.False(zones.Rows[0].Visible || zones.Rows[1].Visible);
            Pump(() => (string)sections.Rows[2].Cells[3].Value == rm.GetString("txt8"));
            Click("btnStopWalktest");
            Assert.True(Field<Button>("btnStartWalkTest").Enabled);
            Click("btnResetWalkTest");
            // Reset brings the three zone rows back.
            Assert.Equal(3, zones.Rows.Cast<DataGridViewRow>().Count(r => r.Visible));

            diag.SelectedIndex = 0;
            // The same state is waited for before and after the checkbox change, so the diagnostic
            // start is sent only once the link is in that state.
            Pump(() => Field<byte>("uchIPCommState") == 17);
            Field<CheckBox>("cbRTDLog").Checked = true;
            Pump(() => Field<byte>("uchIPCommState") == 17);
            Click("btnDiagStart");
            RichTextBox log = Field<RichTextBox>("rtbDiagLog");
            Pump(() => log.Text.Contains("Log: debug mask 00000001"));
            Click("btnDiagStop");
            Assert.Equal(rm.GetString("txtRTD1"), Field<Label>("lbRTDState").Text);
            Click("btnDiagReset");
            Assert.Equal("", log.Text);
        }

        [Fact]
        public void ListeningTheProgrammerIsCalledByThePanelAndDownloads()
        {
            int iListen = iNextPort++;
            // An empty local port must give warning47, and so must a port another process already
            // holds.
            cfg.strLocalIPportIn = "";
            client.iClientCallMethod = 4;
            Click("toolStripBtnConnect");
            Pump(() => Said("warning47"));
            cfg.strLocalIPportIn = iListen.ToString();
            Process taken = Process.Start("socat", "-u UDP-RECV:" + iListen + " /dev/null");  // the port in use
            // Gives socat time to bind the port before the connect.
            Thread.Sleep(500);
            messages.Clear();
            Click("toolStripBtnConnect");
            Pump(() => Said("warning47"));
            taken.Kill();
            taken.WaitForExit();
            UdpPanel("call=" + iListen);
            Connect();
            Transfer("toolStripBtnDownl", "info4");
            Assert.Equal("111111", Users.Rows[1].Cells[2].Value);
            Click("toolStripBttnDisconnect");
            Pump(() => { lock (stubLines) return stubLines.Contains("MLUdp: command 0x0144"); });
            Assert.True(Field<ToolStripButton>("toolStripBtnConnect").Enabled);
        }

        [Fact]
        public void CancelWhileConnectingEndsASerialConnect()
        {
            PtyPair("/dev/ttyUSB32", "mlpanel32");
            client.iClientCallMethod = 0;
            cfg.strDefaultDirectComPort = "/dev/ttyUSB32";
            Click("toolStripBtnConnect");
            ConnectingDlg connecting = null;
            Pump(() => (connecting = Application.OpenForms.OfType<ConnectingDlg>().FirstOrDefault(f => f.Visible)) != null);
            ((Button)Field(connecting, "btnCancel")).PerformClick();
            Assert.False(connecting.Visible);
            // Cancel must close the port and stop the one-second connect timer.
            Assert.False(GlobalVars.bPortOpen || GlobalVars.PNTR_timer1secInitConn.Enabled);
            Assert.True(Field<ToolStripButton>("toolStripBtnConnect").Enabled);
        }

        [Fact]
        public void SerialLinkRefusesAWrongCodeThenTransfersAndSendsKeys()
        {
            string strLink = PtyPair("/dev/ttyUSB30", "mlpanel30");
            Stub("MLSerial " + strLink + " " + strImage);
            client.iClientCallMethod = 0;
            cfg.strDefaultDirectComPort = "/dev/ttyUSB30";

            strDownloadCode = "999999";
            Click("toolStripBtnConnect");
            Pump(() => Said("warning1"));
            Assert.False(GlobalVars.bConnected);
            strDownloadCode = "000000";
            Connect();
            Transfer("toolStripBtnDownl", "info4");
            Assert.Equal("111111", Users.Rows[1].Cells[2].Value);
            Users.Rows[3].Cells[1].Value = "Carl";
            Transfer("toolStripBtnUpload", "info5");
            Field<TabControl>("tabControl").SelectedTab = Field<TabPage>("tpDiag");
            Click("kbButton1");
            Pump(() => Field<TextBox>("tbLcd").Text.Contains("Code: *"));
            Click("toolStripBttnDisconnect");
            Assert.Equal(rm.GetString("info6"), Status);
            // User names are 16 bytes each from 8 + 2704 (user 1), so row 3's name is two entries
            // further: 8 + 2704 + 32 = 2744, read for 4 bytes.
            Assert.Equal("Carl", Encoding.ASCII.GetString(File.ReadAllBytes(strImage), 8 + 2704 + 2 * 16, 4));
        }

        [Fact]
        public void FirmwareGoesToThePanelAndToTheModules()
        {
            UdpPanel();
            Connect();
            string strMot = StartupDir.PathOf("data", "fw.mot"), strHex = StartupDir.PathOf("data", "fw.hex");
            StringBuilder mot = new StringBuilder(), hex = new StringBuilder();
            for (int i = 0; i < 40; i++)
            {
                // 40 records of 16 data bytes at address i * 16, e.g. i = 17 gives 0x01 and 0x10,
                // address 0x0110 = 272. The S1 count 0x13 = 19 covers 2 address bytes, 16 data
                // bytes and the checksum.
                byte[] uchRec = { 0x13, (byte)(i >> 4), (byte)(i << 4), 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };
                // S1 checksum: low byte of the ones' complement of the sum of count, address and
                // data.
                mot.Append("S1" + BitConverter.ToString(uchRec).Replace("-", "") + ((~uchRec.Sum(b => b)) & 0xFF).ToString("X2") + "\r\n");
                uchRec[0] = 0x10;
                // The same bytes as an Intel HEX data record: count 0x10, address, type 00, data
                // and a two's complement checksum; type 00 adds nothing to the sum.
                hex.Append(":" + BitConverter.ToString(uchRec, 0, 3).Replace("-", "") + "00" + BitConverter.ToString(uchRec, 3).Replace("-", "") + ((-uchRec.Sum(b => b)) & 0xFF).ToString("X2") + "\r\n");
            }
            // Each file ends with its format's end record.
            File.WriteAllText(strMot, mot + "S9030000FC\r\n");
            File.WriteAllText(strHex, hex + ":00000001FF\r\n");
            Field<TabControl>("tabControl").SelectedTab = Field<TabPage>("tpFirmware");
            Field<TextBox>("tbFirmwarePath").Text = strMot;
            Transfer("btnFirmwareUpdate", "info5");
            Field<TextBox>("tbFirmwarePath").Text = strHex;
            Transfer("btnIOUWIupdate", "info5");
            // After both updates the update button must be usable again and Cancel idle.
            Assert.True(Field<Button>("btnFirmwareUpdate").Enabled);
            Assert.False(Field<Button>("btnCancel").Enabled);
        }

        [Fact]
        public void CardOnTheReaderBecomesTheUsersCode()
        {
            string strLink = PtyPair("/dev/ttyUSB31", "reader31");
            Stub("CardReader " + strLink + " 2 00A3F1");
            cfg.iProxReaderType = 2;
            cfg.strProxReaderComPort = "ttyUSB31";
            dlg.loadDefault_Prog();
            typeof(AvMlDlg).GetMethod("dataGridViewUsers_CellDoubleClick", Any).Invoke(dlg, new object[] { Users, new DataGridViewCellEventArgs(2, 5) });
            Assert.Equal("154010", Users.Rows[5].Cells[2].Value);
            // Frames are fed straight to the serial handler for row 6; neither bad frame may set a
            // code.
            typeof(AvMlDlg).GetField("iClickedUserCode", Any).SetValue(dlg, 6);
            foreach (string strFrame in new[] { "%01", "%01000101700000" + "0010000" + "00A3F1" + "ZZZZ\r" })  // short, CRC not hex
                typeof(AvMlDlg).GetMethod("SetSerRfidData", Any).Invoke(dlg, new object[] { Encoding.ASCII.GetBytes(strFrame), strFrame.Length });
            Assert.NotEqual("154010", Users.Rows[6].Cells[2].Value);
        }
    }
}
