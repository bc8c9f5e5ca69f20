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
                timer.Stop();
                bShown = true;
                Button button = (Button)typeof(LicDlg).GetField(answer(dlg), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
                button.PerformClick();
            };
            timer.Start();
            int iMode = Program.checkLicence(cfg, rm);
            timer.Stop();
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
            Assert.Equal(1, Gate(null));
            cfg.strLicName = "Demo version";
            cfg.strInstDate = DateTime.Today.AddDays(-29).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            Assert.Equal(2, Gate(null));
        }

        [Fact]
        public void AnExpiredDemoShowsTheDialogWithDemoDisabledAndIsSaved()
        {
            cfg.strLicName = "Demo version";
            cfg.strInstDate = DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            bool bDemo = true;
            Assert.Equal(0, Gate(dlg => { bDemo = Field<Button>(dlg, "btnDemo").Enabled; return "btnCancel"; }));
            Assert.False(bDemo);
            Settings back = new Settings();
            back.readSettings(rm, back);
            Assert.Equal("Demo Expired", back.strLicName);
        }

        [Fact]
        public void AMadeUpKeyIsRefusedAndTheDemoChosenInsteadOpensFullMode()
        {
            cfg.strLicName = "Installer";
            cfg.strLicKey = "1234-5678";
            Assert.Equal(2, Gate(dlg => "btnDemo"));
            Assert.Equal("Demo version", cfg.strLicName);
        }
    }
}
