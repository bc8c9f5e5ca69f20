/*
 * Runs Program's start-up gate and programmer selection against real settings and device files in
 * the startup directory. Gate runs checkLicence while a 100 ms timer waits for a visible LicDlg.
 * When the dialog appears, the timer presses the private button that answer names. The returned
 * mode shows which branch was taken: 1 for lite, 2 for a demo or full run, 0 when the dialog is
 * cancelled. Each test gets fresh default settings from the constructor, because xUnit builds a
 * new instance per test.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using AvMLDlg5;
using Misc;
using Xunit;

namespace Tests
{
    /// <summary>The licence gate of the start, each branch once; LicDlg is answered by a timer.</summary>
    public class StartTests
    {
        private readonly ResourceManager rm = new ResourceManager("Misc.MiscRes", typeof(Settings).Assembly);
        private readonly Settings cfg = new Settings();

        public StartTests()
        {
            // Makes sure the settings directory exists before any test reads or writes it.
            StartupDir.PathOf("settings");
            cfg.defaultSettings(cfg);
        }

        /// <summary>Runs the gate; when LicDlg shows, answer gets it and presses one of its buttons.</summary>
        private int Gate(Func<LicDlg, string> answer)
        {
            bool bShown = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                LicDlg dlg = Application.OpenForms.OfType<LicDlg>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                // Stopping at once means the button is pressed only once, even if the dialog stays
                // open a little longer.
                timer.Stop();
                bShown = true;
                // The button is read from LicDlg's private field of the given name and clicked
                // inside the dialog's own message loop.
                Button button = (Button)typeof(LicDlg).GetField(answer(dlg), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
                button.PerformClick();
            };
            timer.Start();
            int iMode = Program.checkLicence(cfg, rm);
            timer.Stop();
            // With a null answer the dialog must never appear. With an answer it must have
            // appeared, or the test would otherwise hang on a dialog nobody answers.
            Assert.Equal(answer != null, bShown);
            return iMode;
        }

        private static T Field<T>(LicDlg dlg, string strName)
        {
            return (T)typeof(LicDlg).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
        }

        [Fact]
        public void LiteAndARunningDemoPassWithoutTheDialog()
        {
            cfg.strLicName = "Lite version";
            // A lite licence passes the gate without the dialog and gives mode 1.
            Assert.Equal(1, Gate(null));
            cfg.strLicName = "Demo version";
            // A demo started 29 days ago is still running and gives mode 2; 31 days, in the next
            // test, counts as expired.
            cfg.strInstDate = DateTime.Today.AddDays(-29).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            Assert.Equal(2, Gate(null));
        }

        [Fact]
        public void AnExpiredDemoShowsTheDialogWithDemoDisabledAndIsSaved()
        {
            cfg.strLicName = "Demo version";
            cfg.strInstDate = DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            bool bDemo = true;
            // Cancelling the dialog for an expired demo gives mode 0. The demo button is read
            // while the dialog is open.
            Assert.Equal(0, Gate(dlg => { bDemo = Field<Button>(dlg, "btnDemo").Enabled; return "btnCancel"; }));
            Assert.False(bDemo);
            Settings back = new Settings();
            // The expired state is read from disk, showing that the gate saves it before the
            // dialog is cancelled.
            back.readSettings(rm, back);
            Assert.Equal("Demo Expired", back.strLicName);
        }

        [Fact]
        public void AMadeUpKeyIsRefusedAndTheDemoChosenInsteadOpensFullMode()
        {
            cfg.strLicName = "Installer";
            cfg.strLicKey = "1234-5678";
            // The invented key sends the gate to the dialog; choosing the demo there gives mode 2
            // and a demo licence name.
            Assert.Equal(2, Gate(dlg => "btnDemo"));
            Assert.Equal("Demo version", cfg.strLicName);
        }

        [Fact]
        public void TheClientsDeviceTypePicksTheProgrammerWithTheClientsFile()
        {
            ResourceManager eventRm = new ResourceManager("Misc.EventRes", typeof(Settings).Assembly);
            byte[] file = System.IO.File.ReadAllBytes(StartupDir.PathOf("settings", "default_ML.avm"));
            // The name is written into a copy of the default file in the data directory, so the
            // default file itself is left unchanged.
            System.Text.Encoding.ASCII.GetBytes("Alice").CopyTo(file, 8 + 2704);  // user 1 name
            string strFile = StartupDir.PathOf("data", "start-test.avm");
            System.IO.File.WriteAllBytes(strFile, file);
            using (Form ml = Program.openProgrammer(new Clients.ClientVals { iClientDeveiceType = 2, strClientName = "Shop", strClientFilename = strFile, strClientMastercode = "445566" }, cfg, rm, eventRm))
            {
                DataGridView users = (DataGridView)ml.Controls.Find("dataGridViewUsers", true)[0];
                // Row 1 of the users grid shows the name written into the copy, trimmed of
                // padding.
                Assert.Equal("Alice", ((string)users.Rows[1].Cells[1].Value).Trim());
                // The client's name must appear in the programmer's status bar.
                Assert.Contains(ml.Controls.OfType<StatusStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()), i => i.Text == "Shop");
            }
            using (Form dlm = Program.openProgrammer(new Clients.ClientVals { iClientDeveiceType = 5, strClientName = "Depot", strClientFilename = StartupDir.PathOf("settings", "default_DLM600.dlm") }, cfg, rm, eventRm))
                Assert.IsType<DLM600.DLM600Dlg>(dlm);
            // Device type 1 opens no programmer and returns null.
            Assert.Null(Program.openProgrammer(new Clients.ClientVals { iClientDeveiceType = 1 }, cfg, rm, eventRm));
        }
    }
}
