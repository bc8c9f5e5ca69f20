using System;
using System.IO;
using System.Resources;
using AvMLDlg5;
using Misc;
using Xunit;

namespace Tests
{
    public class MLTests
    {
        private static AvMlDlg NewDlg()
        {
            StartupDir.PathOf("settings", "default_ML.avm");
            var rm = new ResourceManager("Misc.MiscRes", typeof(Settings).Assembly);
            var cfg = new Settings();
            cfg.defaultSettings(cfg);
            return new AvMlDlg(new Clients.ClientVals(), cfg, new ResourceManager("Misc.EventRes", typeof(Settings).Assembly), rm);
        }

        [Fact]
        public void NewLoadsTheDefaultProgrammingUnchanged()
        {
            using (AvMlDlg dlg = NewDlg())
            {
                dlg.loadDefault_Prog();
                Assert.True(GlobalVars.bProgLoaded);
                Assert.Equal(0, GlobalVars.iProgChanged);
                Assert.Equal("445566", System.Text.Encoding.ASCII.GetString(GlobalVars.uchEditProgBuffer, 534, 6));
            }
        }

        [Fact]
        public void AnOpenedFileIsSavedBackByteForByte()
        {
            byte[] file = File.ReadAllBytes(StartupDir.PathOf("settings", "default_ML.avm"));
            file[8 + 4326] = 192; file[8 + 4327] = 168; file[8 + 4328] = 1; file[8 + 4329] = 10;  // own address
            file[8 + 4992] = 5;                                                                    // output 1 type
            file[8 + 4752] = 0x08; file[8 + 4753] = 0x30;                                          // Sunday disarm 08:30
            Array.Copy(System.Text.Encoding.ASCII.GetBytes("Alice"), 0, file, 8 + 2704, 5);        // user 1 name
            string strPath = Path.Combine(Path.GetTempPath(), "ml-test.avm");
            File.WriteAllBytes(strPath, file);
            using (AvMlDlg dlg = NewDlg())
            {
                dlg.load_programmingExt(strPath);
                dlg.read_prog_formSchreen();
                Module1.PrepareProgBuffer(GlobalVars.uchEditProgBuffer, 505);
                GlobalVars.strFileName = strPath;
                Assert.Equal(0, Module1.SaveProgFile(GlobalVars.uchProgBuffer));
            }
            Assert.Equal(file, File.ReadAllBytes(strPath));
        }
    }
}
