/*
 * Runs the DLM600 programmer dialog against a socat pseudo-terminal, behind which a mono process
 * answers as the unit. The constructor opens the dialog non-modally and starts a timer that
 * answers each modal form on top of it. Each answer presses Yes or the accept or OK button and
 * records the message text or form type in shown. Tests start a socat session per connect with
 * StandIn and Connect. They then click toolbar buttons and poll private fields through
 * Modal.WaitFor until the dialog reaches the expected state. Dispose stops the timer, kills
 * remaining socat processes and removes the pty links.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Clients;
using DLM600;
using Misc;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The DLM600 programmer opened as the start opens it, against the DLM600 stand-in behind a socat pty
    /// (/dev/ttyUSB12 direct, /dev/ttyUSB13 modem). Every dialog it shows is answered as a user would
    /// (OK, Yes, Save) and its text kept in shown.
    /// </summary>
    public class DLM600Tests : IDisposable
    {
        private const string Direct = "/dev/ttyUSB12", Modem = "/dev/ttyUSB13";
        private readonly List<Process> standIns = new List<Process>();
        private readonly List<string> shown = new List<string>();
        /// <summary>
        /// Forms timer, so its ticks run on the thread of the dialog's message loop and can reach
        /// its forms.
        /// </summary>
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Image file passed to the process behind the pty; it is deleted per test so every run
        /// starts from the same image.
        /// </summary>
        private readonly string strImage = StartupDir.PathOf("data", "standin.img");
        private readonly Settings cfg = new Settings();
        private readonly ResourceManager rm = new ResourceManager("Misc.MiscRes", typeof(Settings).Assembly);
        /// <summary>
        /// Shared with the dialog; tests change its code, call method or file name before
        /// connecting.
        /// </summary>
        private readonly ClientVals client = new ClientVals { strClientName = "Test", iClientCallMethod = 0, strClientDeviceNbr = "5551234" };
        private DLM600Dlg dlg;

        public DLM600Tests()
        {
            cfg.defaultSettings(cfg);
            cfg.strDefaultDirectComPort = Direct;
            cfg.strDefaultModemComPort = Modem;
            // xUnit makes a new instance for each test, so each gets a fresh image, dialog and
            // timer.
            File.Delete(strImage);
            dlg = Open(client);
            answerer.Tick += delegate
            {
                // The newest visible modal form other than the main dialog; non-modal forms such
                // as the help pages are left open.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o != dlg && o.Visible && o.Modal);
                if (f == null)
                    return;
                FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Message boxes record their text; any other dialog records its class name, e.g.
                // "settingsDlg".
                shown.Add(fi != null ? (string)fi.GetValue(f) : f.GetType().Name);
                Button accept = f.AcceptButton as Button;
                // A Yes button wins over the accept button, and an OK button is used only when the
                // form has no accept button.
                foreach (Control c in All(f))
                    if (c is Button && (((Button)c).DialogResult == DialogResult.Yes || accept == null && ((Button)c).DialogResult == DialogResult.OK))
                        accept = (Button)c;
                // Clicked later on the form's own thread, so the tick returns before the modal
                // call that showed the form ends.
                f.BeginInvoke((Action)accept.PerformClick);
            };
            answerer.Start();
        }

        public void Dispose()
        {
            answerer.Stop();
            // Processes are killed only while still running; a session that ended on disconnect
            // has already exited.
            foreach (Process p in standIns)
                if (!p.HasExited)
                    p.Kill();
            File.Delete(Direct);
            File.Delete(Modem);
            dlg.Dispose();
        }

        private DLM600Dlg Open(ClientVals c)
        {
            DLM600Dlg d = new DLM600Dlg(cfg, rm, new ResourceManager("DLM600.DLM600Res", typeof(DLM600Dlg).Assembly), c);
            d.Show();
            return d;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth first, each control before its children, so buttons inside panels and group
            // boxes are found too.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        private T Get<T>(string strName, object o = null)
        {
            // Reads a private field of the given dialog, or of the main one when o is null; used
            // for the second dialog in the load test.
            return (T)typeof(DLM600Dlg).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o ?? dlg);
        }

        private void Call(string strHandler, object args)
        {
            // Calls a private event handler with the main dialog as sender.
            typeof(DLM600Dlg).GetMethod(strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { dlg, args });
        }

        private void Click(string strButton)
        {
            Get<ToolStripButton>(strButton).PerformClick();
        }

        /// <summary>One session of the stand-in: socat waits for the port to be opened, then starts it.</summary>
        private void StandIn(string strMode, string strDev)
        {
            File.Delete(strDev);
            // waitslave makes socat wait until the pty is opened before running EXEC, so the mono
            // process starts when the dialog connects. raw,echo=0 pass bytes unchanged.
            standIns.Add(Process.Start("socat", "pty,link=" + strDev + ",raw,echo=0,waitslave \"EXEC:mono " + StartupDir.Panels + " DLM600 " + strMode + " " + strImage + "\""));
            // The link must exist before Connect is clicked, or the dialog would find no port.
            Modal.WaitFor(() => File.Exists(strDev));
        }

        private void Connect(string strMode, string strDev)
        {
            StandIn(strMode, strDev);
            Click("toolStripBtnConnect");
            // Returns only once the private bConnected flag is true, so later steps see a live
            // link.
            Modal.WaitFor(() => Get<bool>("bConnected"));
        }

        private void Transfer(string strButton)
        {
            Click(strButton);
            // A transfer counts as done when the state byte is back at 12 and Upload is enabled
            // again.
            Modal.WaitFor(() => Get<byte>("uchSerialCommState") == 12 && Get<ToolStripButton>("toolStripBtnUpload").Enabled);
        }

        /// <summary>Types a value into a cell of row 0 and moves on to another column, as a user does.</summary>
        private void Type(string strGrid, int iColumn, string strValue, int iNextColumn)
        {
            DataGridView grid = Grid(strGrid);
            grid.CurrentCell = grid.Rows[0].Cells[iColumn];
            // Opens the cell editor and writes to it directly. Moving the current cell then
            // commits the text and runs the grid's validation. If validation cancels, the current
            // cell stays where it was.
            grid.BeginEdit(true);
            grid.EditingControl.Text = strValue;
            grid.CurrentCell = grid.Rows[0].Cells[iNextColumn];
        }

        private DataGridView Grid(string strName)
        {
            return Get<DataGridView>(strName);
        }

        [Fact]
        public void ConnectDirectRefusesAWrongInstallerCodeThenShowsLiveStatusAndDisconnects()
        {
            // Client code 9999 makes the connect fail with warning26 and leaves bConnected false.
            client.strClientInstallercode = "9999";
            StandIn("direct", Direct);
            Click("toolStripBtnConnect");
            Modal.WaitFor(() => shown.Contains(rm.GetString("warning26")));
            Assert.False(Get<bool>("bConnected"));

            // The code is changed in the dialog's own ConnectCfg, which the next connect uses.
            Get<ConnectCfg>("connectCfg").strInstallerCode = "1234";
            Connect("direct", Direct);
            Assert.StartsWith("DLM600 stand-in", Get<ToolStripStatusLabel>("toolStripLbVersion").Text);
            // The second tab shows live values; the wait ends when mains voltage reads 230 V.
            Get<TabControl>("tabControl").SelectedIndex = 1;
            Modal.WaitFor(() => Get<Label>("lb230VVoltage").Text == "230 V");
            Assert.Equal(rm.GetString("txtClosed"), Get<Label>("lbStatusInput1").Text);
            Assert.Equal("13.2 V", Get<Label>("lbAccuVoltage").Text);

            Click("toolStripBttnDisconnect");
            // The port type is not named here, so IsOpen is read through reflection.
            object port = Get<object>("serialPort");
            Assert.False((bool)port.GetType().GetProperty("IsOpen").GetValue(port));
            Assert.True(Get<ToolStripButton>("toolStripBtnConnect").Enabled);
            Assert.Equal(rm.GetString("info6"), Get<ToolStripStatusLabel>("statusBarL1").Text);
        }

        [Fact]
        public void ConnectsThroughAModem()
        {
            // Call method 1 makes the dialog use the modem port set in cfg, Modem.
            client.iClientCallMethod = 1;
            Connect("modem", Modem);
            Assert.Equal(rm.GetString("info3"), Get<ToolStripStatusLabel>("statusBarL1").Text);
        }

        [Fact]
        public void AnEditUploadedIsKeptByTheUnitAndAWrongOutputIsRefused()
        {
            client.strClientFilename = StartupDir.PathOf("data", "download.dlm");
            File.Delete(client.strClientFilename);
            Connect("direct", Direct);
            Transfer("toolStripBtnDownl");
            DataGridView zones = Grid("dataGridViewZones");
            // A download fills 7 zone rows and writes an 8200-byte file at the client's file name.
            Assert.Equal(7, zones.Rows.Count);
            Assert.Equal("MAINS", zones.Rows[4].Cells[1].Value);
            Assert.Equal(8200, new FileInfo(client.strClientFilename).Length);

            // 1X3 is refused with warning50 and the cell stays in column 5; 123 is accepted and
            // the cell moves to 6.
            Type("dataGridViewZones", 5, "1X3", 6);
            Assert.Contains(rm.GetString("warning50"), shown);
            Assert.Equal(5, zones.CurrentCell.ColumnIndex);
            Type("dataGridViewZones", 5, "123", 6);
            Assert.Equal(6, zones.CurrentCell.ColumnIndex);
            Type("dataGridViewZones", 1, "Front door", 2);
            Type("dataGridViewDailer", 1, "0123456", 2);
            Get<ComboBox>("combUitgang1").SelectedIndex = 1;
            Transfer("toolStripBtnUpload");

            // Changed only in the grid after the upload; the next download brings back what the
            // unit kept.
            zones.Rows[0].Cells[1].Value = "OTHER";
            Transfer("toolStripBtnDownl");
            Assert.Contains(rm.GetString("warning7"), shown);
            // The name comes back upper-cased as FRONT DOOR, together with 123, the dialer number
            // and output index 1.
            Assert.Equal("FRONT DOOR", zones.Rows[0].Cells[1].Value);
            Assert.Equal("123", zones.Rows[0].Cells[5].Value);
            Assert.Equal("0123456", Grid("dataGridViewDailer").Rows[0].Cells[1].Value);
            Assert.Equal(1, Get<ComboBox>("combUitgang1").SelectedIndex);
        }

        [Fact]
        public void NewLoadsTheDefaultAndASavedFileLoadsAtStart()
        {
            client.strClientFilename = StartupDir.PathOf("data", "saved.dlm");
            File.Delete(client.strClientFilename);
            Click("nieuwToolStripButton");
            Assert.True(Get<bool>("bProgLoaded"));
            Assert.Equal("1234", Get<MaskedTextBox>("mTBInstallerCode").Text);
            Grid("dataGridViewZones").Rows[0].Cells[1].Value = "HALL";
            // A null name cell is saved and reads back as an empty string in the second dialog.
            Grid("dataGridViewZones").Rows[1].Cells[1].Value = null;
            Click("saveToolStripButton");
            Assert.False(Get<bool>("bProgChanged"));

            // Only the file name is set, so the second dialog loads the saved file at start; 0 is
            // the result expected on success.
            DLM600Dlg second = Open(new ClientVals { strClientFilename = client.strClientFilename });
            Assert.Equal(0, second.LoadStartUpProgramming());
            Assert.Equal("HALL", ((DataGridView)Get<DataGridView>("dataGridViewZones", second)).Rows[0].Cells[1].Value);
            Assert.Equal("", ((DataGridView)Get<DataGridView>("dataGridViewZones", second)).Rows[1].Cells[1].Value);
            Assert.EndsWith(client.strClientFilename, second.Text);
            second.Dispose();
        }

        [Fact]
        public void TheLogWalksBackFromItsStoredSlotWithinTheLog()
        {
            Click("nieuwToolStripButton");
            byte[] edit = Get<byte[]>("uchEditProgBuffer");
            // Bytes at these offsets of the edit buffer are set, the buffer is encoded into the
            // raw buffer and then displayed. The first two log rows must then read Power up and
            // Mains failure.
            edit[3170] = 250;
            edit[3182] = edit[3183] = 1;
            edit[5672] = 1;
            edit[5673] = 2;
            Module1.encodeProgramming(edit, Get<byte[]>("uchRawProgBuffer"), 7);
            dlg.display_programming();
            Assert.Equal("Power up", Grid("dgvLog").Rows[0].Cells[1].Value);
            Assert.Equal("Mains failure", Grid("dgvLog").Rows[1].Cells[1].Value);
        }

        [Fact]
        public void AStateHandedOverFromAnotherThreadReachesTheDialog()
        {
            MethodInfo handle = typeof(DLM600Dlg).GetMethod("handleSerialComm", BindingFlags.NonPublic | BindingFlags.Instance);
            // Called from a new thread with OVERIDESTATE and 12; the state byte must reach 12 on
            // the dialog within the given wait.
            new Thread(() => handle.Invoke(dlg, new object[] { SERIALPROTSRC.OVERIDESTATE, null, 12 })).Start();
            Modal.WaitFor(() => Get<byte>("uchSerialCommState") == 12, 5000);
        }

        [Fact]
        public void PrintsToThePdfPrinter()
        {
            string strPdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // One second early, so a PDF stamped within the same second still counts as new.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Click("nieuwToolStripButton");
            Click("printToolStripButton");
            // Passes once a non-empty PDF newer than start appears in $HOME/PDF, within the given
            // wait.
            Modal.WaitFor(() => Directory.Exists(strPdfDir) && new DirectoryInfo(strPdfDir).GetFiles("*.pdf").Any(f => f.LastWriteTime > start && f.Length > 0), 30000);
        }

        [Fact]
        public void SettingsAboutAndHelpPagesOpen()
        {
            Get<ToolStripMenuItem>("instellingenToolStripMenuItem").PerformClick();
            Get<ToolStripMenuItem>("infoToolStripMenuItem1").PerformClick();
            // Both dialogs are modal, so the timer closes them and records their class names.
            Assert.Contains("settingsDlg", shown);
            Assert.Contains("AboutDlg", shown);
            Get<ToolStripMenuItem>("sIACIDCodesToolStripMenuItem").PerformClick();
            Get<ToolStripMenuItem>("toolStripMenuItem5").PerformClick();
            // Help pages open non-modally and stay open for the checks; they are closed at the
            // end.
            List<Form> help = Application.OpenForms.Cast<Form>().Where(f => f is HelpDlg).ToList();
            Assert.Equal(2, help.Count);
            Assert.Matches(@"BA\s+Burglary alarm", help[0].Controls[0].Text);
            Assert.Matches(@"110\s+Fire", help[1].Controls[0].Text);
            help.ForEach(f => f.Close());
        }

        [Fact]
        public void RecordingStartsTheSpeechToolWithSlotAndLanguage()
        {
            string strArgs = StartupDir.PathOf("DSP_REC", "args.txt");
            // A shell script takes the place of the speech tool and writes its arguments to
            // args.txt.
            File.WriteAllText(StartupDir.PathOf("DSP_REC", "AlphaDSPSpeech.exe"), "#!/bin/sh\necho \"$@\" > '" + strArgs + "'\n");
            Process.Start("chmod", "+x " + StartupDir.PathOf("DSP_REC", "AlphaDSPSpeech.exe")).WaitForExit();
            cfg.iLanguange = 1;
            Click("nieuwToolStripButton");
            DataGridView speech = Grid("dvgSpeech");
            Call("dvgSpeech_CellClick", new DataGridViewCellEventArgs(3, -1));
            Call("dvgSpeech_CellClick", new DataGridViewCellEventArgs(5, -1));
            // Row 2 gets item 128 of the alarm text list; the click on column 3 of that row starts
            // the tool.
            speech.Rows[2].Cells[2].Value = Get<DataGridViewComboBoxColumn>("dgv_speech_Text_Alarm").Items[128];
            Call("dvgSpeech_CellClick", new DataGridViewCellEventArgs(3, 2));
            // Expects the slot 2 and the language 1 from cfg; echo adds the trailing newline.
            Modal.WaitFor(() => File.Exists(strArgs) && File.ReadAllText(strArgs) == "2 1\n");
        }
    }
}
