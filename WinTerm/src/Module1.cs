using System;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace WinTerm
{
    public class Module1
    {
        /// <summary>
        /// Ticks of timerXModem since a transfer was started; the tick handler counts it up.
        /// </summary>
        public static int iXModemTickCntr = 0;

        /// <summary>
        /// winterm.cfg lies beside the suite's settings.cfg: one line each for the port, font name,
        /// font style and font size; an empty line reads back as not set.
        /// </summary>
        public static void readSettings(Settings cfg, ResourceManager rm)
        {
            string strPath = Application.StartupPath + "\\settings\\winterm.cfg";

            try
            {
                StreamReader srCfg = File.OpenText(strPath);
                cfg.strComPort = emptyToNull(srCfg.ReadLine());
                cfg.strFontName = emptyToNull(srCfg.ReadLine());
                cfg.strFontStyle = emptyToNull(srCfg.ReadLine());
                cfg.dbFontSize = Convert.ToDouble(srCfg.ReadLine(), CultureInfo.InvariantCulture);
                srCfg.Close();
            }
            catch (Exception)
            {
                // no settings yet: the defaults stay
            }
        }

        public static void saveSettings(Settings cfg, ResourceManager rm)
        {
            string strPath = Application.StartupPath + "\\settings";

            Directory.CreateDirectory(strPath);
            StreamWriter swCfg = new StreamWriter(strPath + "\\winterm.cfg");
            swCfg.WriteLine(cfg.strComPort);
            swCfg.WriteLine(cfg.strFontName);
            swCfg.WriteLine(cfg.strFontStyle);
            swCfg.WriteLine(cfg.dbFontSize.ToString(CultureInfo.InvariantCulture));
            swCfg.Close();
        }

        private static string emptyToNull(string str)
        {
            return String.IsNullOrEmpty(str) ? null : str;
        }
    }
}
