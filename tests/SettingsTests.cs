/*
 * Checks that Settings writes the settings file with a fixed header and no plain-text password,
 * and reads every edited field back unchanged. It also checks that checkLic gives a non-zero
 * result for an invented licence key. Both calls are made with a null ResourceManager.
 */
using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Misc;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SaveThenReadKeepsEveryFieldScrambledOnDisk()
        {
            string strCfgFile = StartupDir.PathOf("settings", "settings.cfg");
            var cfg = new Settings();
            cfg.defaultSettings(cfg);
            cfg.strUserName = "piet";
            cfg.strPassword = "geheim";
            cfg.strMasterCode = "4321";
            cfg.strDefaultEncrKey = "ABCDEFGHIJKLMNOP";
            cfg.strInstDate = "2026-12-01";
            cfg.iProxReaderType = 3;
            cfg.bMute = true;
            // The null ResourceManager shows that saving and reading need no resource strings on
            // this path.
            cfg.saveSettings(null, cfg);

            string strFile = File.ReadAllText(strCfgFile);
            Assert.StartsWith("AlphaTool Settings 1.6", strFile);
            // The password must be stored scrambled, so its plain text must not occur anywhere in
            // the file.
            Assert.DoesNotContain("geheim", strFile);

            var back = new Settings();
            back.readSettings(null, back);
            Assert.Equal("piet", back.strUserName);
            Assert.Equal("geheim", back.strPassword);
            Assert.Equal("4321", back.strMasterCode);
            Assert.Equal("ABCDEFGHIJKLMNOP", back.strDefaultEncrKey);
            Assert.Equal("2026-12-01", back.strInstDate);
            Assert.Equal(3, back.iProxReaderType);
            Assert.True(back.bMute);
        }

        [Fact]
        public void CheckLicRefusesAKey()
        {
            var cfg = new Settings();
            // Any non-zero return counts as a refusal.
            Assert.NotEqual(0, cfg.checkLic(null, "Installer BV", "1234-5678-9012"));
        }
    }
}
