/*
 * Exercises the ML programmer dialog offline: new, loaded and saved programming files, grid and
 * field validation, zone import, printing and the auxiliary dialogs. A 50 ms timer runs Answer,
 * which records each message box text and clicks the button named by strAnswer, fills the save
 * dialog with strSaveAs and passes any other dialog to onDialog. Tests set onDialog and strAnswer
 * before the click that opens the dialog. Edit and Enter reproduce a user leaving a grid cell or a
 * field, so the dialog's own validation runs, and refusals are checked by comparing messages with
 * the resolved strings from Said.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using AvMLDlg5;
using Misc;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The ML programmer opened as the start opens it, offline. A timer answers what pops up: message
    /// boxes are noted and closed with strAnswer, the save dialog gets strSaveAs, other dialogs go to
    /// onDialog (by default their OK button). Dispose closes every form a test left open.
    /// </summary>
    public class MLTests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        private readonly ResourceManager rm = new ResourceManager("Misc.MiscRes", typeof(Settings).Assembly);
        private readonly Settings cfg = new Settings();
        /// <summary>
        /// The master code set here is what new programming carries and what a code entry must not
        /// equal.
        /// </summary>
        private readonly Clients.ClientVals client = new Clients.ClientVals { strClientMastercode = "445566" };
        private readonly AvMlDlg dlg;
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// strAnswer is the caption clicked on message boxes; strSaveAs is typed into the save
        /// dialog.
        /// </summary>
        private string strAnswer = "OK", strSaveAs;
        /// <summary>
        /// Default for any other dialog: click its OK; tests replace this to fill in or record a
        /// dialog first.
        /// </summary>
        private Action<Form> onDialog = f => OkOf(f).PerformClick();

        public MLTests()
        {
            StartupDir.PathOf("settings", "default_ML.avm");
            cfg.defaultSettings(cfg);
            dlg = new AvMlDlg(client, cfg, new ResourceManager("Misc.EventRes", typeof(Settings).Assembly), rm);
            dlg.Show();
            answerer.Tick += delegate { Answer(); };
            answerer.Start();
        }

        public void Dispose()
        {
            answerer.Stop();
            // The changed counter is static; resetting it keeps the next test starting at 0, as
            // the first test asserts.
            GlobalVars.iProgChanged = 0;
            // Disposed newest first, so dialogs go before the forms that opened them.
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                f.Dispose();
        }

        private void Answer()
        {
            FileDialog save = Get<FileDialog>("saveFileDialog1");
            // Read from the save dialog's private form field; null until the dialog has been
            // shown.
            Form saveForm = (Form)typeof(FileDialog).GetField("form", Any).GetValue(save);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Help windows are left open so the settings test can count and read them.
                if (f == dlg || !f.Visible || !seen.Add(f) || f is HelpDlg)
                    continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                if (text != null)
                {
                    messages.Add((string)text.GetValue(f));
                    // Sorting on a bool puts matching captions last, so Last takes a button whose
                    // caption is strAnswer, or the last button when none matches; e.g. Cancel on a
                    // Yes, No, Cancel box.
                    Button b = f.Controls.OfType<Button>().OrderBy(c => c.Text.Replace("&", "") == strAnswer).Last();
                    f.BeginInvoke((Action)b.PerformClick);
                }
                else if (f == saveForm)
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(save)).Text = strSaveAs;
                    f.BeginInvoke((Action)((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(save)).PerformClick);
                }
                else
                    f.BeginInvoke(onDialog, f);
            }
            // Hidden forms are dropped, so a form shown again later is answered again.
            seen.RemoveWhere(f => !f.Visible);
        }

        private static Button OkOf(Form f)
        {
            // AcceptButton first; otherwise the first nested button with an OK result or caption,
            // found depth first, and First throws when there is none.
            return (f.AcceptButton as Button) ?? All(f).OfType<Button>().First(b => b.DialogResult == DialogResult.OK || b.Text.Replace("&", "") == "OK");
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth first: each control comes before its children.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        private T Get<T>(string strName)
        {
            // Only fields declared on AvMlDlg itself are found.
            return (T)typeof(AvMlDlg).GetField(strName, Any).GetValue(dlg);
        }

        private void Click(string strName)
        {
            // Only ToolStripItem fields can be clicked this way.
            Get<ToolStripItem>(strName).PerformClick();
        }

        private void Tab(string strPage)
        {
            Get<TabControl>("tabControl").SelectedTab = Get<TabPage>(strPage);
        }

        /// <summary>Types strValue into a grid cell and leaves it, as a user would; true when the grid kept it.</summary>
        private bool Edit(string strGrid, int iRow, int iCol, string strValue)
        {
            DataGridView grid = Get<DataGridView>(strGrid);
            grid.Focus();
            grid.CurrentCell = grid.Rows[iRow].Cells[iCol];
            // BeginEdit and NotifyCurrentCellDirty make the value count as typed, so leaving the
            // cell runs the grid's cell validation.
            grid.BeginEdit(true);
            grid.EditingControl.Text = strValue;
            grid.NotifyCurrentCellDirty(true);
            // Leaving moves to row 2 when editing row 1, otherwise to row 1; when validation
            // cancels, the current cell stays on iRow and false is returned.
            grid.CurrentCell = grid.Rows[iRow == 1 ? 2 : 1].Cells[iCol];
            return grid.CurrentCell.RowIndex != iRow;
        }

        /// <summary>The grid refuses strBad in the cell and then takes strGood.</summary>
        private void Refuses(string strGrid, int iRow, int iCol, string strBad, string strGood)
        {
            // Order matters: the good value must be taken right after the refusal.
            Assert.False(Edit(strGrid, iRow, iCol, strBad), strBad);
            Assert.True(Edit(strGrid, iRow, iCol, strGood), strGood);
        }

        /// <summary>Sets a text field and raises its Validating as leaving it does; true when it was accepted.</summary>
        private bool Enter(string strField, string strValue)
        {
            Control c = Get<Control>(strField);
            c.Text = strValue;
            CancelEventArgs e = new CancelEventArgs();
            // OnValidating is protected, so it is invoked through reflection; a refusing handler
            // sets Cancel.
            typeof(Control).GetMethod("OnValidating", Any).Invoke(c, new object[] { e });
            return !e.Cancel;
        }

        private List<string> Said(params string[] strKeys)
        {
            // Keeps order and repeats, so a whole message sequence can be compared.
            return strKeys.Select(k => rm.GetString(k)).ToList();
        }

        private static byte[] DefaultFile()
        {
            return File.ReadAllBytes(StartupDir.PathOf("settings", "default_ML.avm"));
        }

        [Fact]
        public void NewLoadsTheDefaultProgrammingUnchanged()
        {
            Assert.Equal(0, GlobalVars.iProgChanged);
            Get<ToolStripMenuItem>("nieuwToolStripMenuItem").PerformClick();
            Assert.True(GlobalVars.bProgLoaded);
            Assert.Equal(0, GlobalVars.iProgChanged);
            // The client's master code sits in the edit buffer at 534 for six bytes.
            Assert.Equal("445566", System.Text.Encoding.ASCII.GetString(GlobalVars.uchEditProgBuffer, 534, 6));
            Assert.Empty(messages);
        }

        [Fact]
        public void AnOpenedFileIsSavedBackByteForByte()
        {
            byte[] file = DefaultFile();
            file[8 + 4326] = 192; file[8 + 4327] = 168; file[8 + 4328] = 1; file[8 + 4329] = 10;  // own address
            file[8 + 4992] = 5;                                                                    // output 1 type
            file[8 + 4752] = 0x08; file[8 + 4753] = 0x30;                                          // Sunday disarm 08:30
            Array.Copy(System.Text.Encoding.ASCII.GetBytes("Alice"), 0, file, 8 + 2704, 5);        // user 1 name
            Array.Copy(System.Text.Encoding.ASCII.GetBytes("222333"), 0, file, 8 + 6, 6);          // user 2 code
            string strPath = Path.Combine(Path.GetTempPath(), "ml-test.avm");
            File.WriteAllBytes(strPath, file);
            dlg.load_programmingExt(strPath);
            Tab("tpUsers");
            DataGridView users = Get<DataGridView>("dataGridViewUsers");
            users.Focus();
            // Entering and leaving the masked code cell must not change the stored code.
            users.CurrentCell = users.Rows[2].Cells[2];  // the masked code entered and left unchanged
            users.CurrentCell = users.Rows[3].Cells[2];
            strSaveAs = strPath;
            strAnswer = "Yes";
            // Deleting first makes the comparison read only what the save wrote.
            File.Delete(strPath);
            Click("saveToolStripButton");
            Assert.Equal(file, File.ReadAllBytes(strPath));
            Assert.Equal(0, GlobalVars.iProgChanged);
        }

        [Fact]
        public void ClosingAsksToSaveTheChangedProgramming()
        {
            string strPath = Path.Combine(Path.GetTempPath(), "ml-close.avm");
            File.Delete(strPath);
            Click("nieuwToolStripMenuItem");
            Tab("tpUsers");
            Assert.True(Edit("dataGridViewUsers", 1, 1, "Bob"));
            // Cancel on the save question must keep the dialog open and write nothing; the second
            // close answers Yes and saves to strPath.
            strAnswer = "Cancel";
            dlg.Close();
            Assert.True(dlg.Visible);
            Assert.False(File.Exists(strPath));
            strAnswer = "Yes";
            strSaveAs = strPath;
            dlg.Close();
            // Both closes ask warning14 once each.
            Assert.Equal(Said("warning14", "warning14"), messages);
            byte[] saved = File.ReadAllBytes(strPath);
            // 8 + 2704 is user 1's name, the row 1 cell edited above.
            Assert.Equal("Bob", System.Text.Encoding.ASCII.GetString(saved, 8 + 2704, 3));
        }

        [Fact]
        public void GridValidatorsRefuseBadValues()
        {
            byte[] file = DefaultFile();
            file[8 + 10752] = 1; file[8 + 10756] = 0x42;               // PowerG device 0x42 on zone 1
            byte[] settings = { 1, 0, 2, 30, 0, 2, 0, 1, 5, 0, 0, 1, 7 }; // three settings of it, the last of type 0
            file[8 + 10759] = (byte)settings.Length;
            Array.Copy(settings, 0, file, 8 + 10760, settings.Length);
            string strPath = Path.Combine(Path.GetTempPath(), "ml-powerg.avm");
            File.WriteAllBytes(strPath, file);
            dlg.load_programmingExt(strPath);
            Tab("tpUsers");
            // Row 2's code is refused when not all digits and when equal to the master code
            // 445566.
            Refuses("dataGridViewUsers", 2, 2, "12a4", "1234");
            Refuses("dataGridViewUsers", 2, 2, "445566", "4455");
            Refuses("dataGridView_Keyfob", 1, 2, "12G", "12F");
            Tab("tpZones");
            Refuses("dataGridViewZones", 3, 15, "XYZ", "AB12");
            Get<TabControl>("tabInputs").SelectedTab = Get<TabPage>("tpInputPowerG");
            Refuses("dvgPowerGZoneCfg", 0, 1, "3x", "3");
            Refuses("dvgPowerGZoneCfg", 0, 1, "", "3");
            // 70000 is accepted by the grid itself; the check on reading back is below.
            Assert.True(Edit("dvgPowerGZoneCfg", 1, 1, "70000"));
            Tab("tpSchedules");
            Refuses("dgvTSM", 1, 2, "25:00", "07:30");
            Tab("tpExtentions");
            Refuses("dgvKNXOutputs", 1, 3, "1000", "999");
            // One message per refused value, in the order of the Refuses calls; the accepted
            // values add none.
            Assert.Equal(Said("warning42", "warning186", "warning13", "warning13", "warning204", "warning204", "warning110", "warning158"), messages);
            dlg.read_prog_formSchreen();  // 70000 does not fit: the stored 5 stays, as does the type 0 setting
            // Buffer index n is file byte 8 + n: 10763 is settings[3], 30 in the file and 3 after
            // the edit; 10764 is settings[4], 0; 10768 is settings[8], 5; 10772 is settings[12],
            // 7.
            Assert.Equal(new byte[] { 3, 0, 5, 7 }, new[] { 10763, 10764, 10768, 10772 }.Select(i => GlobalVars.uchEditProgBuffer[i]));
        }

        [Fact]
        public void AClientWithoutMasterCodeIsAskedForItAndItsCodesAreChecked()
        {
            string strPath = Path.Combine(Path.GetTempPath(), "ml-master.avm");
            File.WriteAllBytes(strPath, DefaultFile());
            client.strClientMastercode = "";
            // With no master code on the client, loading opens a dialog asking for it; this
            // onDialog types 445566 into it and clicks OK.
            onDialog = f => { ((MaskedTextBox)f.Controls["mbtMastercode"]).Text = "445566"; OkOf(f).PerformClick(); };
            dlg.load_programmingExt(strPath);
            Tab("tpUsers");
            // Two digits are refused with warning42 alone, so the code checks run with the master
            // code entered.
            Assert.False(Edit("dataGridViewUsers", 2, 2, "12"));
            Assert.Equal(Said("warning42"), messages);
        }

        [Fact]
        public void FieldValidatorsRefuseBadValues()
        {
            Click("nieuwToolStripMenuItem");
            // An empty key is accepted and read back as 16 zero bytes at 7841.
            Assert.True(Enter("tbDC09Key", ""));
            dlg.read_prog_formSchreen();
            Assert.Equal(new byte[16], GlobalVars.uchEditProgBuffer.Skip(7841).Take(16));
            Assert.False(Enter("tbPrive1Tel", "012+45"));
            // The letter w is accepted and stored upper case, while + inside the number is
            // refused.
            Assert.True(Enter("tbPrive1Tel", "0123w45"));
            Assert.Equal("0123W45", Get<TextBox>("tbPrive1Tel").Text);
            Assert.False(Enter("mTBInstallerCode", "12345"));
            Assert.False(Enter("tbEmailAddr3", "nobody"));
            Assert.False(Enter("tbDC09Key", "ABC"));
            Assert.False(Enter("tbDC09Key", new string('G', 32)));
            Get<ComboBox>("combIPDlrProtocol").SelectedIndex = (int)TransmissionProtocol.SIAIP6;
            // The polling value is checked against the protocol chosen just before.
            Get<NumericUpDown>("numPollingLanDailer").Value = 70000;
            Assert.False(Enter("numPollingLanDailer", "70000"));
            ComboBox output = Get<ComboBox>("combUitgangNw1");
            output.SelectedItem = rm.GetString("OutputTypeMySCGI");
            Get<CheckBox>("cbmySCOutput1").Checked = true;
            Assert.True(Get<CheckBox>("cbmySCOutput1").Enabled);
            // Moving the output away from the MySCGI type disables and clears its checkbox.
            output.SelectedIndex = 0;
            Assert.False(Get<CheckBox>("cbmySCOutput1").Enabled || Get<CheckBox>("cbmySCOutput1").Checked);
            // The commissioning text is split on colons, and its second part becomes the user name
            // field.
            Get<Control>("mtbCommisioningData").Text = "123456:USER123:PASSWRD:0000";
            Assert.Equal("USER123", Get<TextBox>("tbSecIpUserN").Text);
            Assert.Equal(Said("warning12", "warning12", "warning42", "warning133", "warning178", "warning179", "warning164", "warning116"), messages);
        }

        [Fact]
        public void SectionNamesKeypadsAndNetworkFollowTheirRules()
        {
            Click("nieuwToolStripMenuItem");
            Tab("tpSections");
            Get<DataGridView>("dgvSectionNames").Rows[1].Cells[1].Value = "Garage";
            // A section name becomes the header of that section's column in the zone and schedule
            // grids.
            Assert.Equal("Garage", Get<DataGridView>("dataGridViewZones").Columns[4].HeaderText);
            Assert.Equal("Garage", Get<DataGridView>("dgvTSM").Columns[6].HeaderText);
            DataGridView keypads = Get<DataGridView>("dgvKeyboardCfg");
            typeof(AvMlDlg).GetMethod("dgvKeyboardCfg_CellClick", Any).Invoke(dlg, new object[] { keypads, new DataGridViewCellEventArgs(1, 3) });
            typeof(AvMlDlg).GetMethod("dgvKeyboardCfg_CellClick", Any).Invoke(dlg, new object[] { keypads, new DataGridViewCellEventArgs(1, -1) });
            // After a click on row 3's cell and then on the column header (row -1), rows 0 to 2
            // are ticked and rows 3 to 7 are not.
            Assert.Equal(new[] { true, true, true, false, false, false, false, false }, keypads.Rows.Cast<DataGridViewRow>().Take(8).Select(r => (bool)r.Cells[1].Value));
            Get<RadioButton>("rbtnIPDHCP").Checked = true;
            Assert.False(Get<Control>("mtbOwnIPaddress").Enabled);
            // The several changes above count as one changed flag.
            Assert.Equal(1, GlobalVars.iProgChanged);

            GlobalVars.uchEditProgBuffer[1237] = 255;  // zone 1's name past the list: the walk test shows the last
            typeof(AvMlDlg).GetMethod("loadWalkTestCfg", Any).Invoke(dlg, new object[] { GlobalVars.uchEditProgBuffer });
            Assert.Equal(Get<DataGridViewComboBoxColumn>("dataGvZone_Text").Items.Cast<object>().Last(), Get<DataGridView>("dgvWalkTest").Rows[0].Cells[1].Value);
            Tab("tpZones");
            DataGridView zones = Get<DataGridView>("dataGridViewZones");
            zones.CurrentCell = zones.Rows[0].Cells[0];
            Clipboard.SetText("1");  // pasted on the template row
            // Pasting on the template row must not throw; nothing else is asserted.
            typeof(AvMlDlg).GetMethod("dataGridViewZones_KeyDown", Any).Invoke(dlg, new object[] { zones, new KeyEventArgs(Keys.Control | Keys.V) });
        }

        [Fact]
        public void ZonesAreImportedFromAZoneFile()
        {
            string strZones = Path.Combine(Path.GetTempPath(), "ml-zones.txt");
            // Two fixed-width records, each a 16-character name followed by flag and number
            // columns.
            File.WriteAllText(strZones, "Front door".PadRight(16) + "x       1 x  x x  30 45" + "Garage".PadRight(16) + "xx      4   x   x  0  0");
            onDialog = f =>
            {
                ((TextBox)f.Controls.Find("tbPath", true)[0]).Text = strZones;
                ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
            };
            strAnswer = "Yes";
            Click("tsbImport");
            // The import reports the number of zones taken, 2, before warning155.
            Assert.Equal(new[] { "2 " + rm.GetString("warning155") }, messages);
            DataGridView zones = Get<DataGridView>("dataGridViewZones");
            Assert.Equal("Front door", zones.Rows[1].Cells[1].Value.ToString().Trim());
            Assert.Equal("Garage", zones.Rows[2].Cells[1].Value.ToString().Trim());
            // Only Garage's record sets the flag that ticks column 4.
            Assert.Equal(true, zones.Rows[2].Cells[4].Value);
            Assert.Equal(false, zones.Rows[1].Cells[4].Value);
            dlg.read_prog_formSchreen();
            // Names are stored 16 bytes each, space padded, from 1281: zone 1 at 1281 and zone 2
            // at 1297.
            Assert.Equal("Front door      Garage          ", System.Text.Encoding.ASCII.GetString(GlobalVars.uchEditProgBuffer, 1281, 32));
        }

        [Fact]
        public void PrintsToThePdfPrinter()
        {
            string strPdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // One second is taken off so a file written in the same second as the start still
            // counts.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Click("nieuwToolStripMenuItem");
            onDialog = f =>
            {
                // The print dialog has the checkbox and gets it ticked; other dialogs in the print
                // path are only confirmed.
                CheckBox prog = f.Controls.Find("checkProgPrint", true).OfType<CheckBox>().FirstOrDefault();
                if (prog != null)
                    prog.Checked = true;
                OkOf(f).PerformClick();
            };
            Click("printToolStripButton");
            Modal.WaitFor(() => Directory.Exists(strPdfDir) && new DirectoryInfo(strPdfDir).GetFiles("*.pdf").Any(f => f.LastWriteTime > start && f.Length > 0), 30000);
        }

        [Fact]
        public void SettingsAboutHelpAndSpeechRecordingOpen()
        {
            List<string> opened = new List<string>();
            // Each dialog is recorded by type name and closed, so the order they opened in can be
            // checked.
            onDialog = f => { opened.Add(f.GetType().Name); f.Close(); };
            Click("instellingenToolStripMenuItem");
            Click("infoToolStripMenuItem1");
            Assert.Equal(new[] { "settingsDlg", "AboutDlg" }, opened);
            Click("cIDCodesToolStripMenuItem");
            Click("sIACodesToolStripMenuItem");
            Click("tsmShortKeys");
            HelpDlg[] help = Application.OpenForms.OfType<HelpDlg>().ToArray();
            // The three help windows stay open because Answer skips them, in the order of the
            // clicks.
            Assert.Equal(3, help.Length);
            Assert.Matches(@"110\s+Fire", help[0].Controls[0].Text);
            Assert.Matches(@"BA\s+Burglary alarm", help[1].Controls[0].Text);
            Assert.Matches(@"Ctrl\+C\s+Copies", help[2].Controls[0].Text);

            string strArgs = StartupDir.PathOf("DSP_REC", "args.txt");
            // A shell script in place of the speech program writes its arguments to args.txt, so
            // the wait can check how it was called.
            File.WriteAllText(StartupDir.PathOf("DSP_REC", "AlphaDSPSpeech.exe"), "#!/bin/sh\necho \"$@\" > '" + strArgs + "'\n");
            Process.Start("chmod", "+x " + StartupDir.PathOf("DSP_REC", "AlphaDSPSpeech.exe")).WaitForExit();
            cfg.iLanguange = 2;
            Click("nieuwToolStripMenuItem");
            Tab("tpSpeech");
            typeof(AvMlDlg).GetMethod("dvgSpeech_CellClick", Any).Invoke(dlg, new object[] { dlg, new DataGridViewCellEventArgs(2, 4) });
            Modal.WaitFor(() => File.Exists(strArgs) && File.ReadAllText(strArgs) == "5 2\n");
        }
    }
}
