using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using LiteML;
using Misc;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The lite programmer opened as the start opens it, against its own ML panel stand-in
    /// (Panels.exe MLUdp) on a port of its own. Dialogs that pop up are answered by a timer: message
    /// boxes are noted and closed with the button in strAnswer, other dialogs go to onDialog. A dialog
    /// left open 30 s, or an exception in a handler, is noted and the dialog closed, so no run stalls.
    /// </summary>
    public class LiteMLTests : IDisposable
    {
        /// <summary>
        /// Each instance takes the next port, 6930, then 6931 and so on, so one test's stub never
        /// answers another's dialog.
        /// </summary>
        private static int iNextPort = 6930;
        private readonly int iPort = iNextPort++;
        private readonly List<Process> stubs = new List<Process>();
        private readonly Settings cfg = new Settings();
        private readonly ResourceManager rm = new ResourceManager("Misc.MiscRes", typeof(Settings).Assembly);
        private readonly AvMlDlgLite dlg;
        private readonly System.Windows.Forms.Timer tmrDialogs = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Forms open before this test; Answer leaves them alone and Dispose does not dispose them.
        /// </summary>
        private readonly HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        /// <summary>
        /// When each popup was first met; a form already in here is not answered again, only
        /// checked against the 30 s limit.
        /// </summary>
        private readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
        /// <summary>
        /// Only the first exception is kept, since every writer uses ??.
        /// </summary>
        private Exception error;
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Button text chosen on message boxes, compared with &amp; removed.
        /// </summary>
        private string strAnswer = "OK";
        private Action<Form> onDialog = f => { };

        public LiteMLTests()
        {
            // The constructor returns only once the stub has printed its ready line.
            Stub("MLUdp " + iPort, "listening");
            // Starts from the defaults, then points the connection at the stub and sets the
            // download and master codes the stub works with.
            cfg.defaultSettings(cfg);
            cfg.strSavedIpAddr = "127.0.0.1";
            cfg.iSavedRemotePort = (ushort)iPort;
            cfg.strDownlCode = "000000";
            cfg.strMasterCode = "123456";
            dlg = new AvMlDlgLite(cfg, rm, new ResourceManager("Misc.EventRes", typeof(Settings).Assembly), null);
            dlg.Show();
            tmrDialogs.Tick += delegate { Answer(); };
            tmrDialogs.Start();
            // Exceptions that handlers let escape on the form thread go through ThreadException to
            // Noted instead of stopping the run.
            Application.ThreadException += Noted;
        }

        public void Dispose()
        {
            // Closing may ask for confirmation; "Yes" lets the close go through.
            strAnswer = "Yes";
            try
            {
                dlg.Close();
            }
            finally
            {
                tmrDialogs.Stop();
                Application.ThreadException -= Noted;
                // ToArray takes a snapshot first because disposing forms changes OpenForms; the
                // dialog is added in case Close left it open.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).Concat(new[] { dlg }).ToArray())
                    f.Dispose();
                foreach (Process p in stubs)
                    try { p.Kill(); } catch (InvalidOperationException) { }
            }
            // Asserted after all cleanup, so a noted error fails the test without leaving forms or
            // processes behind.
            Assert.True(error == null, "" + error);
        }

        private void Noted(object sender, ThreadExceptionEventArgs e)
        {
            error = error ?? e.Exception;
        }

        private void Stub(string strArgs, string strReady)
        {
            // Output is read line by line; ready is set on the first line that contains strReady.
            Process p = new Process { StartInfo = new ProcessStartInfo("mono", StartupDir.Panels + " " + strArgs) { UseShellExecute = false, RedirectStandardOutput = true } };
            ManualResetEvent ready = new ManualResetEvent(false);
            p.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains(strReady)) ready.Set(); };
            p.Start();
            // Listed before the wait, so Dispose also kills a stub that failed to get ready.
            stubs.Add(p);
            p.BeginOutputReadLine();
            // Up to 10 s; on timeout the process is killed and the assert fails with its
            // arguments.
            bool bReady = ready.WaitOne(10000);
            if (!bReady)
                p.Kill();
            Assert.True(bReady, strArgs);
        }

        private void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // The main dialog, hidden forms and forms open before the test are never answered.
                if (f == dlg || !f.Visible || before.Contains(f))
                    continue;
                // Progress and connecting dialogs, and forms already handled, are only timed; one
                // still open 30 s after it was first seen is noted as a TimeoutException and
                // closed.
                if (seen.ContainsKey(f) || f is ProgressDlg || f is ConnectingDlg)
                {
                    if (!seen.ContainsKey(f))
                        seen[f] = DateTime.Now;
                    else if (DateTime.Now > seen[f].AddSeconds(30))
                    {
                        error = error ?? new TimeoutException(f.GetType().Name + " left open");
                        f.Close();
                    }
                    continue;
                }
                seen[f] = DateTime.Now;
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    messages.Add((string)text.GetValue(f));
                    // OrderBy on a bool puts the matching button last: with &Yes and &No and
                    // strAnswer "Yes", the keys are true and false, so No sorts first and Last
                    // gives Yes; with no match, the last button in control order is taken.
                    Button b = f.Controls.OfType<Button>().OrderBy(c => c.Text.Replace("&", "") == strAnswer).Last();
                    // BeginInvoke defers the click until the tick has returned, rather than
                    // closing the box from inside the timer's handler.
                    f.BeginInvoke((Action)b.PerformClick);
                }
                else
                    f.BeginInvoke((Action)delegate
                    {
                        // An exception from onDialog is noted and the dialog closed, so a broken
                        // handler ends in a failure rather than an open dialog.
                        try { onDialog(f); }
                        catch (Exception e) { Noted(f, new ThreadExceptionEventArgs(e)); f.Close(); }
                    });
            }
        }

        private static void Press(Form f, string strButton)
        {
            ((Button)f.Controls.Find(strButton, true)[0]).PerformClick();
        }

        private T Field<T>(string strName)
        {
            // Public and private instance fields are both searched; an unknown name makes GetField
            // return null, and GetValue then throws.
            return (T)typeof(AvMlDlgLite).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(dlg);
        }

        private void Click(string strName)
        {
            // Toolbar entries are ToolStripItems and others Buttons; anything else fails the cast.
            object o = Field<object>(strName);
            if (o is ToolStripItem)
                ((ToolStripItem)o).PerformClick();
            else
                ((Button)o).PerformClick();
        }

        private void Pump(Func<bool> bDone)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!bDone())
            {
                // Checked before each DoEvents, so a noted error fails at once, with the messages
                // seen so far in the failure text.
                Assert.True(DateTime.Now < end && error == null, "timed out; messages: " + string.Join(" | ", messages) + "; " + error);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private bool Said(string strKey)
        {
            // Compares with the resource text, so the message must match it exactly.
            return messages.Contains(rm.GetString(strKey));
        }

        private DataGridView Users
        {
            get { return Field<DataGridView>("dataGridViewUsers"); }
        }

        /// <summary>Connect, codes from the settings, and wait for the download to be shown.</summary>
        private void Connect()
        {
            // Cleared first, so Said sees only this connection's messages; the info4 shown on
            // download ends up first in the list.
            messages.Clear();
            // The code dialog that appears on connect is confirmed with the codes already set in
            // the settings.
            onDialog = f => Press(f, "btnOk");
            Click("toolStripBtnConnect");
            Pump(() => Said("info4"));
        }

        private void Disconnect()
        {
            Click("toolStripBttnDisconnect");
            // The status label reads info6 right after the click, without pumping.
            Assert.Equal(rm.GetString("info6"), Field<ToolStripStatusLabel>("statusBarL1").Text);
        }

        [Fact]
        public void WrongDownloadCodeIsRefused()
        {
            // A download code the stub does not accept must end in warning24, with the dialog back
            // in its disconnected state.
            cfg.strDownlCode = "999999";
            strAnswer = "Cancel";
            onDialog = f => Press(f, "btnOk");
            Click("toolStripBtnConnect");
            Pump(() => Said("warning24"));
            Assert.Equal(rm.GetString("info6"), Field<ToolStripStatusLabel>("statusBarL1").Text);
            Assert.True(Field<ToolStripButton>("toolStripBtnConnect").Enabled);
        }

        [Fact]
        public void KeypadArmsThePanelAndTheLogbookShowsItAtTheNextDownload()
        {
            Connect();
            // The stub's user 1 is Owner with code 111111; the name is padded, hence Trim.
            Assert.Equal("Owner", Users.Rows[1].Cells[1].Value.ToString().Trim());
            Assert.Equal("111111", Users.Rows[1].Cells[2].Value);
            Assert.Equal("505", Field<ToolStripStatusLabel>("toolStripStatusVersionML").Text);

            // Four presses of 2 are not a valid code, so arming shows "Wrong code"; six presses of
            // 1 give Owner's 111111, which arms.
            foreach (string strKey in new[] { "kbButton2", "kbButton2", "kbButton2", "kbButton2", "btnArm" })
                Click(strKey);
            Pump(() => Field<TextBox>("tbLcd").Text.Contains("Wrong code"));
            for (int i = 0; i < 6; i++)
                Click("kbButton1");
            Click("btnArm");
            Pump(() => Field<TextBox>("tbLcd").Text.StartsWith("Armed"));
            Pump(() => Field<PictureBox>("pictureBoxLockClose").Visible && !Field<PictureBox>("pictureBoxLockOpen").Visible);

            Disconnect();
            // A fresh download brings the new log: newest first, the arming, then the wrong code,
            // with today's date in dd-MM-yy.
            Connect();
            DataGridView log = Field<DataGridView>("dataGridViewLogBoek");
            Assert.Equal("250", log.Rows[0].Cells[0].Value);
            Assert.StartsWith("Armed Owner, Section 1", (string)log.Rows[0].Cells[3].Value);
            Assert.StartsWith("Wrong code entered Keypad", (string)log.Rows[1].Cells[3].Value);
            Assert.Equal(DateTime.Now.ToString("dd-MM-yy"), log.Rows[0].Cells[1].Value);

            byte[] uchProg = Field<byte[]>("uchEditProgBuffer");  // newest record in the last slot, pointer 250
            // The 10 bytes at 8202 are copied to 10682, 2480 bytes further, and the byte at 0x1FF0
            // set to 250; after redisplay the arming must still be the first row.
            Array.Copy(uchProg, 8202, uchProg, 10682, 10);
            uchProg[0x1FF0] = 250;
            dlg.display_programming();
            Assert.StartsWith("Armed Owner, Section 1", (string)log.Rows[0].Cells[3].Value);
        }

        [Fact]
        public void DownloadGivesUpWhenThePanelStopsAnswering()
        {
            onDialog = f => Press(f, "btnOk");
            Click("toolStripBtnConnect");
            // The stub is killed once the state field reads 0x18, so the panel stops answering
            // part way; warning34 must follow.
            Pump(() => Field<byte>("uchIPCommState") == 0x18);
            stubs[0].Kill();
            Pump(() => Said("warning34"));
        }

        [Fact]
        public void EditsAreUploadedAndComeBackAtTheNextDownload()
        {
            Connect();
            Users.Rows[2].Cells[1].Value = "Anna";
            Users.Rows[2].Cells[2].Value = "2580";
            Users.Rows[2].Cells[4].Value = true;
            // Row 2 gets a name, a four-digit code, a flag in cell 4 and the value 3 in cell 11;
            // all must survive an upload and a new download.
            Users.Rows[2].Cells[11].Value = "3";
            Field<TextBox>("tbPrive1Tel").Text = "0612345678";
            Field<ComboBox>("combPrive1Protocol").SelectedIndex = 2;
            Field<ComboBox>("combPrive1Meldingen").SelectedIndex = 6;
            // An address of 42 characters is typed; only the first 32, the 30 letters and "@e",
            // come back.
            Field<TextBox>("tbEmailAddr1").Text = new string('a', 30) + "@example.com";
            DataGridView tsm = Field<DataGridView>("dgvTSM");
            tsm.Rows[1].Cells[1].Value = true;
            tsm.CurrentCell = tsm.Rows[1].Cells[2];  // typed into the cell's masked box
            tsm.EditingControl.Text = "2530";
            tsm.CurrentCell = tsm.Rows[2].Cells[2];
            // 2530 is refused with warning110, and the current cell stays on row 1; 0730 is then
            // accepted and the move succeeds.
            Assert.True(Said("warning110") && tsm.CurrentCell.RowIndex == 1);
            tsm.EditingControl.Text = "0730";
            tsm.CurrentCell = tsm.Rows[2].Cells[2];
            tsm.Rows[1].Cells[6].Value = true;
            Click("toolStripBtnUpload");
            Pump(() => Said("info5"));

            Disconnect();
            Connect();
            Assert.Equal("Anna", Users.Rows[2].Cells[1].Value.ToString().Trim());
            // The four-digit code comes back padded with zeros to six digits.
            Assert.Equal("258000", Users.Rows[2].Cells[2].Value);
            Assert.Equal(true, Users.Rows[2].Cells[4].Value);
            Assert.Equal(false, Users.Rows[2].Cells[3].Value);
            Assert.Equal("3", Users.Rows[2].Cells[11].Value);
            Assert.Equal("0612345678", Field<TextBox>("tbPrive1Tel").Text);
            Assert.Equal(2, Field<ComboBox>("combPrive1Protocol").SelectedIndex);
            Assert.Equal(6, Field<ComboBox>("combPrive1Meldingen").SelectedIndex);
            Assert.Equal(new string('a', 30) + "@e", Field<TextBox>("tbEmailAddr1").Text);
            Assert.Equal(true, tsm.Rows[1].Cells[1].Value);
            // The time typed as 0730 comes back formatted as 07:30.
            Assert.Equal("07:30", tsm.Rows[1].Cells[2].Value);
            Assert.Equal(true, tsm.Rows[1].Cells[6].Value);
        }

        [Fact]
        public void DuplicateOrMalformedUserCodeIsRefused()
        {
            Connect();
            // Selects the third tab before the user codes are edited.
            Field<TabControl>("tabControl").SelectedIndex = 2;
            foreach (string strCode in new[] { "111111", "12a4", "12345" })
            {
                // Each code is typed into row 3's code cell, and moving to row 4 makes the grid
                // validate it.
                Users.CurrentCell = Users.Rows[3].Cells[2];
                Users.BeginEdit(true);
                Users.EditingControl.Text = strCode;
                Users.CurrentCell = Users.Rows[4].Cells[2];
            }
            // Skip(1) drops the info4 from Connect: 111111 duplicates Owner's code and gives
            // warning186, while 12a4 and 12345 give warning11.
            Assert.Equal(new[] { rm.GetString("warning186"), rm.GetString("warning11"), rm.GetString("warning11") }, messages.Skip(1));
            // Each refused code keeps the current cell on row 3.
            Assert.Equal(3, Users.CurrentCell.RowIndex);
        }

        [Fact]
        public void SettingsDialogAndInstallerCodeDialogSaveTheirValues()
        {
            onDialog = f =>
            {
                if (f is SettingsMLLiteDlg)
                {
                    ((ComboBox)f.Controls.Find("combRfIDreaderType", true)[0]).SelectedIndex = 2;
                    // The installer code dialog opens while this handler still runs, and the timer
                    // hands it to the same onDialog, which takes the second branch.
                    Press(f, "btnSetInstallerCode");
                    Press(f, "bttnOk");
                    return;
                }
                MaskedTextBox code = (MaskedTextBox)f.Controls.Find("mtbInstallerCode", true)[0];
                // 999999 gives warning151, the only message expected; 123456 is cfg's master code
                // and lets the new code be entered.
                code.Text = "999999";
                Press(f, "btnOk");
                code.Text = "123456";
                Press(f, "btnOk");
                code.Text = "2468";
                // 2468 is saved padded to six digits, 246800.
                Press(f, "btnSave");
            };
            Field<ToolStripMenuItem>("instellingenToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { rm.GetString("warning151") }, messages);
            Assert.Equal(2, cfg.iProxReaderType);
            Assert.Equal("246800", cfg.strInstallerCode);
        }

        [Fact]
        public void CardOnTheReaderBecomesTheUsersCode()
        {
            string strLink = Path.Combine(StartupDir.Root, "reader21");
            File.Delete(strLink);
            File.Delete("/dev/ttyUSB21");
            // socat links a pty pair as /dev/ttyUSB21 and as reader21; old links are deleted first
            // so Pump waits for the new ones.
            Process socat = Process.Start("socat", "pty,raw,echo=0,link=/dev/ttyUSB21 pty,raw,echo=0,link=" + strLink);
            stubs.Add(socat);
            Pump(() => File.Exists(strLink) && File.Exists("/dev/ttyUSB21"));
            // The card reader stub writes to the other end of the pair, the end that is not
            // ttyUSB21.
            Stub("CardReader " + strLink + " 2 00A3F1", "CardReader");
            cfg.iProxReaderType = 2;
            cfg.strProxReaderComPort = "ttyUSB21";
            Connect();
            onDialog = f => { };
            // Row -1 is the header; only row 5 must get the card's code.
            foreach (int iRow in new[] { -1, 5 })  // the header first: no read
                typeof(AvMlDlgLite).GetMethod("dataGridViewUsers_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dlg, new object[] { Users, new DataGridViewCellEventArgs(2, iRow) });
            Assert.Equal("154010", Users.Rows[5].Cells[2].Value);
        }

        [Fact]
        public void ClientListGivesTheConnectionOfAnMlClientOnly()
        {
            cfg.strDbPath = StartupDir.PathOf("data", "lite.mdb");
            File.Copy(StartupDir.PathOf("data", "clients.mdb"), cfg.strDbPath, true);
            Process.Start("sqlite3", "\"" + cfg.strDbPath + "\" \"INSERT INTO CLIENTS (CLIENT, CONTACT, ADDRESS, ZIPCODE, PLACE, PHONE, ALPHA_PHONE, IP_ADDRESS, INST_CODE, DOWNL_CODE, CALLMETHOD, DeveiceType, FILE, REMARK, REM_IP_PORT, IP_KEY) VALUES " +
                "('Dialer', '', '', '', '', '', '', '10.1.1.1', '', '111111', 0, 5, '', '', '1', ''), ('Home', '', '', '', '', '', '', '127.0.0.1', '', '000000', 0, 2, '', '', '" + iPort + "', '1234567890123456')\"").WaitForExit(10000);
            // Port 1 means Connect can only reach the stub if picking Home set the port from the
            // client list.
            cfg.iSavedRemotePort = 1;
            string strPick = "Dialer";
            onDialog = f =>
            {
                DataGridView list = (DataGridView)f.Controls.Find("dataGridView", true)[0];
                list.CurrentCell = list.Rows.Cast<DataGridViewRow>().First(r => strPick.Equals(r.Cells[1].Value)).Cells[1];
                ((ToolStrip)f.Controls.Find("toolStrip", true)[0]).Items["toolStripButtonSelect"].PerformClick();
            };
            Click("toolStripButtonClient");
            // Picking Dialer is refused with warning44.
            Assert.Equal(new[] { rm.GetString("warning44") }, messages);
            strPick = "Home";
            Click("toolStripButtonClient");
            Connect();
            Assert.Equal(rm.GetString("info3"), Field<ToolStripStatusLabel>("statusBarL1").Text);
        }

        [Fact]
        public void PrintsTheProgrammingToThePdfPrinter()
        {
            string strPdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // A second back, so a PDF stamped within the same second still counts.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Click("printToolStripButton");
            // Printing before any download only shows print24.
            Assert.Equal(new[] { rm.GetString("print24") }, messages);
            Connect();
            // The print dialog is confirmed with its accept button, or else the first button whose
            // result is OK.
            onDialog = f => (f.AcceptButton as Button ?? f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK)).PerformClick();
            Click("printToolStripButton");
            Pump(() => Directory.Exists(strPdfDir) && new DirectoryInfo(strPdfDir).GetFiles("*.pdf").Any(f => f.LastWriteTime > start && f.Length > 0));
        }

        [Fact]
        public void AReplyArrivingAfterDisconnectIsNotTakenForALostConnection()
        {
            Connect();
            Disconnect();
            byte[] uchLate = new byte[64];
            // Only two bytes of the 64-byte buffer are set, then the buffer is handed straight to
            // the handler as if it had been received; after the disconnect it must not give
            // warning5.
            uchLate[30] = 0x01;
            uchLate[31] = 0x44;
            dlg.HandleIpCommML(uchLate, uchLate.Length);
            Assert.False(Said("warning5"));
        }

        [Fact]
        public void IdleConnectionIsCutOffAfterItsTime()
        {
            Connect();
            // Sets the private iConectTO field to 1; warning208 must follow, with the dialog
            // disconnected and the disconnect button disabled.
            typeof(AvMlDlgLite).GetField("iConectTO", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dlg, 1);
            Pump(() => Said("warning208"));
            Assert.Equal(rm.GetString("info6"), Field<ToolStripStatusLabel>("statusBarL1").Text);
            Assert.False(Field<ToolStripButton>("toolStripBttnDisconnect").Enabled);
        }
    }
}
