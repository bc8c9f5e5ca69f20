/*
 * Drives the program's modal dialogs from xUnit tests and checks what they leave behind in
 * Settings, ConnectCfg, the settings file and imported zone records. Modal shows the dialog with
 * ShowDialog and uses a 100 ms timer to post one scripted step at a time. The same timer answers
 * any message box with reply and records its text in shown. Because xUnit creates a new MiscTests
 * instance per test, each test starts with an empty shown list. Runs within one test add to it in
 * order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Misc;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Shows a dialog as the program does (ShowDialog) and takes one step per timer tick; each message
    /// box on top is recorded and answered with reply. The dialog is closed after the last step. A step
    /// that throws, or a run past 20 s, closes every form the run opened and fails; the dialog is disposed.
    /// </summary>
    internal class Modal
    {
        /// <summary>
        /// Message box texts in the order they were answered; this accumulates across every Run on
        /// the same instance.
        /// </summary>
        public readonly List<string> shown = new List<string>();
        /// <summary>
        /// Result given to each message box; set it before Run when the dialog asks a question
        /// whose answer matters.
        /// </summary>
        public DialogResult reply = DialogResult.OK;

        public DialogResult Run(Form dlg, params Action[] steps)
        {
            // Snapshot of forms that existed before the run, so closeAll only closes forms this
            // run opened.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            DateTime end = DateTime.Now.AddSeconds(20);
            Exception failure = null;
            int iStep = 0;
            bool bBusy = false;
            Timer timer = new Timer { Interval = 100 };
            // Closes the run's leftover forms newest first with Cancel, so child dialogs go before
            // the ones that opened them.
            Action closeAll = () =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).Reverse().ToList())
                {
                    f.DialogResult = DialogResult.Cancel;
                    f.Close();
                }
            };
            // Mono fires no tick while a tick handler runs, so each step is posted to run outside the
            // tick, and a message box that the step opens is still answered.
            timer.Tick += (s, e) =>
            {
                // The last open form is taken as the one on top; a message box opened by a step
                // therefore shadows dlg until it is answered.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                // A top form with a non-public msgbox_text field is treated as a message box; any
                // other form yields null here.
                FieldInfo text = top == null ? null : top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Failure and timeout are checked before anything else, so a thrown step stops the
                // script on the next tick instead of running later steps.
                if (failure != null || DateTime.Now > end)
                {
                    failure = failure ?? new TimeoutException("dialog still open after 20 s, step " + iStep);
                    closeAll();
                }
                else if (text != null)
                {
                    // Setting DialogResult on a modal form closes it, so the box goes away after
                    // its text is recorded.
                    shown.Add((string)text.GetValue(top));
                    top.DialogResult = reply;
                }
                else if (top == dlg && !bBusy)
                {
                    // After the last step, dlg closes on a later tick. Its DialogResult is
                    // whatever the steps left, for example OK after a button set it, or Cancel by
                    // default.
                    if (iStep == steps.Length)
                        dlg.Close();
                    else
                    {
                        bBusy = true;
                        Action step = steps[iStep++];
                        dlg.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                step();
                            }
                            catch (Exception ex)
                            {
                                failure = ex;
                            }
                            bBusy = false;
                        }));
                    }
                }
            };
            try
            {
                timer.Start();
                DialogResult result = dlg.ShowDialog();
                // A failure recorded by a step or a timeout turns into an exception wrapping the
                // cause, even if ShowDialog returned normally.
                if (failure != null)
                    throw new Exception("dialog run failed", failure);
                return result;
            }
            finally
            {
                // The timer is disposed first so no tick can post a step to a dialog being torn
                // down.
                timer.Dispose();
                closeAll();
                dlg.Dispose();
            }
        }

        /// <summary>Runs the messages until bDone, failing after iMs.</summary>
        public static void WaitFor(Func<bool> bDone, int iMs = 20000)
        {
            // Pumps messages with DoEvents every 20 ms until bDone is true; the Assert fails the
            // test once iMs have elapsed.
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            while (!bDone())
            {
                Assert.True(sw.ElapsedMilliseconds < iMs, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static T Ctl<T>(Form form, string strName) where T : Control
        {
            // The search includes nested containers; if no control has that name, indexing [0]
            // throws.
            return (T)form.Controls.Find(strName, true)[0];
        }

        public static void Click(Form form, string strName)
        {
            Ctl<Button>(form, strName).PerformClick();
        }
    }

    public class MiscTests
    {
        /// <summary>
        /// Resource strings are read from the tested assembly, so expected warnings match what the
        /// dialogs display.
        /// </summary>
        private static readonly ResourceManager rm = new ResourceManager("Misc.MiscRes", typeof(Settings).Assembly);
        private readonly Modal modal = new Modal();

        private static Settings Defaults()
        {
            var cfg = new Settings();
            // defaultSettings is called on the object with itself as the target to fill in the
            // default values.
            cfg.defaultSettings(cfg);
            return cfg;
        }

        [Fact]
        public void MissingSettingsFileGivesTheDefaultsAndWritesThem()
        {
            // The file is deleted first so readSettings must build the defaults and write them to
            // disk.
            string strCfgFile = StartupDir.PathOf("settings", "settings.cfg");
            File.Delete(strCfgFile);
            var cfg = new Settings();
            cfg.readSettings(rm, cfg);
            Assert.Equal("admin", cfg.strUserName);
            Assert.Equal("AT&F", cfg.strModemInit);
            Assert.Equal(6900, cfg.iSavedRemotePort);
            Assert.True(File.Exists(strCfgFile));
        }

        [Fact]
        public void SettingsDialogWantsAUserNameThenSavesTheFile()
        {
            StartupDir.PathOf("settings");
            Settings cfg = Defaults();
            var dlg = new settingsDlg(rm, cfg, 0);
            bool bStayed = false;
            // The first step enters a blank user name; the message box it raises is answered
            // before the second step runs. The second step records whether the dialog stayed open
            // after that refusal.
            modal.Run(dlg,
                () => { Modal.Ctl<TextBox>(dlg, "tbUsername").Text = "  "; Modal.Click(dlg, "bttnOk"); },
                () => bStayed = dlg.Visible,
                () =>
                {
                    // The padding around the name checks that the saved user name is trimmed to
                    // "jan".
                    Modal.Ctl<TextBox>(dlg, "tbUsername").Text = " jan ";
                    Modal.Ctl<TextBox>(dlg, "tbPassword").Text = "geheim";
                    Modal.Ctl<ComboBox>(dlg, "combLanguange").SelectedIndex = 2;
                    Modal.Ctl<NumericUpDown>(dlg, "numUitBelTijd").Value = 30;
                    Modal.Ctl<ComboBox>(dlg, "combRfIDreaderType").SelectedIndex = 3;
                    Modal.Click(dlg, "bttnOk");
                });
            Assert.True(bStayed);
            Assert.Equal(new[] { rm.GetString("warning21") }, modal.shown);
            // Guards against a missing resource key: two null strings would also make the previous
            // Equal pass.
            Assert.NotNull(modal.shown[0]);
            var back = new Settings();
            back.readSettings(rm, back);
            Assert.Equal("jan", back.strUserName);
            Assert.Equal("geheim", back.strPassword);
            Assert.Equal(2, back.iLanguange);
            Assert.Equal(30, back.iUitBelTijd);
            Assert.Equal(3, back.iProxReaderType);
            // The port was not changed in the dialog, so this value comes through the save and
            // reread untouched.
            Assert.Equal("COM1", back.strProxReaderComPort);
        }

        [Fact]
        public void LicenceKeyIsRefusedThenTheLiteVersionIsChosen()
        {
            Settings cfg = Defaults();
            var dlg = new LicDlg(rm, cfg);
            bool bStayed = false;
            DialogResult result = modal.Run(dlg,
                () =>
                {
                    Modal.Ctl<TextBox>(dlg, "tbName").Text = "Installer BV";
                    // A made-up key is expected to be refused with a warning while the dialog
                    // stays open. The second step then picks the lite version.
                    Modal.Ctl<MaskedTextBox>(dlg, "mtbLicKey").Text = "ABCD1234EFGH5678";
                    Modal.Ctl<ComboBox>(dlg, "combLanguage").SelectedIndex = 3;
                    Modal.Click(dlg, "btnOk");
                },
                () => { bStayed = dlg.Visible; Modal.Click(dlg, "btnLiteVersion"); });
            Assert.True(bStayed);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(new[] { rm.GetString("warning36") }, modal.shown);
            Assert.Equal("Lite version", cfg.strLicName);
            // Choosing the lite version clears any key typed earlier, while the language picked in
            // the first step is kept.
            Assert.Equal("", cfg.strLicKey);
            Assert.Equal(3, cfg.iLanguange);
        }

        [Fact]
        public void DemoStartsTheTrialOnlyOnce()
        {
            Settings cfg = Defaults();
            var dlg = new LicDlg(rm, cfg);
            Assert.Equal(DialogResult.OK, modal.Run(dlg, () => Modal.Click(dlg, "btnDemo")));
            Assert.Equal("Demo version", cfg.strLicName);
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), cfg.strInstDate);
            // A fresh dialog on the same cfg sees the recorded trial start and offers no second
            // demo.
            using (var again = new LicDlg(rm, cfg))
                Assert.False(Modal.Ctl<Button>(again, "btnDemo").Enabled);
        }

        [Fact]
        public void MasterCodeTakesFourOrSixDigits()
        {
            foreach (int iDigits in new[] { 4, 6 })
            {
                var dlg = new GetMasterCodeDlg(iDigits);
                // Eight digits are typed; the dialog is expected to keep only the first iDigits,
                // so 4 gives "1234" and 6 gives "123456".
                modal.Run(dlg, () => { Modal.Ctl<MaskedTextBox>(dlg, "mbtMastercode").Text = "12345678"; Modal.Click(dlg, "btnOk"); });
                Assert.Equal("12345678".Substring(0, iDigits), dlg.strPntrCode);
            }
        }

        /// <summary>A 39-byte zone record: name, section marks, type digit, eight flag marks, entry and exit time.</summary>
        private static string Zone(string strName, string strSections, char chType, string strFlags, string strEntry, string strExit)
        {
            // Field widths are 16 + 8 + 1 + 8 + 3 + 3 = 39. Each section or flag position is
            // marked with 'x' or a space, and the times are three characters, space or zero
            // padded.
            return strName.PadRight(16) + strSections + chType + strFlags + strEntry + strExit;
        }

        private DialogResult Import(string strFile, ImportNGCfgDlg dlg)
        {
            // Types the path and presses OK in one step, so a message box raised by OK is answered
            // before the dialog closes.
            return modal.Run(dlg, () => { Modal.Ctl<TextBox>(dlg, "tbPath").Text = strFile; Modal.Click(dlg, "btnOk"); });
        }

        [Fact]
        public void ZoneImportReadsTheRecordsUpToTheFirstBadOne()
        {
            string strFile = Path.GetTempFileName();
            // The third record has type digit '9' and is expected to end the import, leaving the
            // first two records.
            File.WriteAllText(strFile, Zone("Voordeur", "x x     ", '3', "x x x x ", " 30", "045")
                + Zone("Keuken", "       x", '0', " x  x  x", "010", "  5") + Zone("Kapot", "x x     ", '9', "        ", "000", "000"), Encoding.ASCII);
            // Yes answers the confirmation that reports the record count, here "2 " followed by
            // the warning155 text.
            modal.reply = DialogResult.Yes;
            var dlg = new ImportNGCfgDlg(rm);
            try
            {
                Assert.Equal(DialogResult.OK, Import(strFile, dlg));
            }
            finally
            {
                File.Delete(strFile);
            }
            Assert.Equal(new[] { "2 " + rm.GetString("warning155") }, modal.shown);
            ZoneImport[] zones = dlg.GetZones();
            Assert.Equal(2, zones.Length);
            // The name is returned with its 16-character padding intact.
            Assert.Equal("Voordeur        ", zones[0].strName);
            // Sections "x x     " mark positions 0 and 2, giving 1 + 4 = 5. In the next record "
            // x" marks position 7, giving 128.
            Assert.Equal(5, zones[0].uchSection);
            Assert.Equal(3, zones[0].uchType);
            // Flags "x x x x " mark positions 0, 2, 4 and 6, which the asserts tie to direct,
            // 24-hour, EOL and doorbell. The other four flags stay false.
            Assert.True(zones[0].bDirectZone && zones[0].b24HourZone && zones[0].bEOL && zones[0].bDoorbell);
            Assert.False(zones[0].bDelayedZone || zones[0].bNormalyClosed || zones[0].bKluisZone || zones[0].bBypassAllowed);
            // Entry " 30" reads as 30 and exit "045" as 45. In the next record exit "  5" reads as
            // 5.
            Assert.Equal(30, zones[0].iEntryTime);
            Assert.Equal(45, zones[0].iExitTime);
            // Zone numbers are zero based: the second record gets 1.
            Assert.Equal(1, zones[1].iNbr);
            Assert.Equal(128, zones[1].uchSection);
            Assert.True(zones[1].bDelayedZone && zones[1].bEOL && zones[1].bBypassAllowed);
            Assert.Equal(5, zones[1].iExitTime);
        }

        [Fact]
        public void ZoneImportWarnsOfAMissingOrTooLargeFile()
        {
            string strLarge = Path.GetTempFileName();
            // 8193 bytes is one over 8192, so the file is expected to be refused as too large.
            File.WriteAllBytes(strLarge, new byte[8193]);
            try
            {
                // A path that does not exist comes first, so warning153 is recorded before
                // warning154 in shown.
                Import(strLarge + ".missing", new ImportNGCfgDlg(rm));
                Import(strLarge, new ImportNGCfgDlg(rm));
            }
            finally
            {
                File.Delete(strLarge);
            }
            Assert.Equal(new[] { rm.GetString("warning153"), rm.GetString("warning154") }, modal.shown);
        }

        [Fact]
        public void PrintSelectionWritesTheFlagsAndRanges()
        {
            var connectCfg = new ConnectCfg();
            var dlg = new selectPrintMLDlg(rm, connectCfg);
            // One step turns the log print off, turns the KNX print on, sets the user range to
            // 5..20 and the KNX end to 10, then prints.
            DialogResult result = modal.Run(dlg, () =>
            {
                Modal.Ctl<CheckBox>(dlg, "checkLogPrint").Checked = false;
                Modal.Ctl<CheckBox>(dlg, "cbKNX").Checked = true;
                Modal.Ctl<NumericUpDown>(dlg, "numUserStart").Value = 5;
                Modal.Ctl<NumericUpDown>(dlg, "numUserEnd").Value = 20;
                Modal.Ctl<NumericUpDown>(dlg, "numKNXend").Value = 10;
                Modal.Click(dlg, "bPrint");
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.False(connectCfg.bLogPrint);
            Assert.True(connectCfg.bProgPrint && connectCfg.bClientPrint && connectCfg.bCodesPrint && connectCfg.bKNXPrint);
            // Ranges not touched keep their values: inputs 1..100, log 1..250 and KNX start 1.
            Assert.Equal(new[] { 5, 20, 1, 100, 1, 250, 1, 10 }, new[] { connectCfg.iUserPrintStart, connectCfg.iUserPrintEnd, connectCfg.iInputPrintStart,
                connectCfg.iInputPrintEnd, connectCfg.iLogPrintStart, connectCfg.iLogPrintEnd, connectCfg.iKNXOutputPrintStart, connectCfg.iKNXOutputPrintEnd });
        }
    }
}
