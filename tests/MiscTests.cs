using System;
using System.Collections.Generic;
using System.IO;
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
    /// box on top is recorded and answered with reply. The dialog is closed after the last step.
    /// </summary>
    internal class Modal
    {
        public readonly List<string> shown = new List<string>();
        public DialogResult reply = DialogResult.OK;

        public DialogResult Run(Form dlg, params Action[] steps)
        {
            int iStep = 0, iTicks = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count == 0)
                    return;
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    shown.Add((string)text.GetValue(top));
                    top.DialogResult = reply;
                }
                else if (iStep == steps.Length || ++iTicks > 100)
                    dlg.Close();
                else
                    steps[iStep++]();
            };
            timer.Start();
            DialogResult result = dlg.ShowDialog();
            timer.Dispose();
            return result;
        }

        public static T Ctl<T>(Form form, string strName) where T : Control
        {
            return (T)form.Controls.Find(strName, true)[0];
        }

        public static void Click(Form form, string strName)
        {
            Ctl<Button>(form, strName).PerformClick();
        }
    }

    public class MiscTests
    {
        private static readonly ResourceManager rm = new ResourceManager("Misc.MiscRes", typeof(Settings).Assembly);
        private readonly Modal modal = new Modal();

        private static Settings Defaults()
        {
            var cfg = new Settings();
            cfg.defaultSettings(cfg);
            return cfg;
        }

        [Fact]
        public void MissingSettingsFileGivesTheDefaultsAndWritesThem()
        {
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
        public void MasterCodeTakesFourOrSixDigits()
        {
            foreach (int iDigits in new[] { 4, 6 })
            {
                var dlg = new GetMasterCodeDlg(iDigits);
                modal.Run(dlg, () => { Modal.Ctl<MaskedTextBox>(dlg, "mbtMastercode").Text = "12345678"; Modal.Click(dlg, "btnOk"); });
                Assert.Equal("12345678".Substring(0, iDigits), dlg.strPntrCode);
            }
        }
    }
}
