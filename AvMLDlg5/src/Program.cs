using System;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Clients;
using Misc;

namespace AvMLDlg5
{
    /// <summary>
    /// The start of the suite: settings, the licence gate, the client, and the programmer for the
    /// client's device.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ResourceManager rm = new ResourceManager("Misc.MiscRes", typeof(Settings).Assembly);
            ResourceManager eventRm = new ResourceManager("Misc.EventRes", typeof(Settings).Assembly);
            Settings cfg = new Settings();
            cfg.readSettings(rm, cfg);
            cfg.strVersion = GlobalVars.strVersion;
            cfg.strDbPath = Application.StartupPath + "\\data\\clients.mdb";
            setCulture(cfg.iLanguange);

            switch (checkLicence(cfg, rm))
            {
                case 1:
                    Application.Run(new LiteML.AvMlDlgLite(cfg, rm, eventRm, null));
                    break;
                case 2:
                    ClientVals client = new ClientVals();
                    while (new ClientsDlg(cfg, cfg.strDbPath, cfg.iLanguange, DialogType.ALL, client, 0).ShowDialog() == DialogResult.OK)
                    {
                        Form programmer = openProgrammer(client, cfg, rm, eventRm);
                        if (programmer != null)
                        {
                            Application.Run(programmer);
                            break;
                        }
                        MessageBox.Show(rm.GetString("warningStart1"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
            }
        }

        /// <summary>
        /// The licence gate: 0 ends the program, 1 opens lite mode, 2 full mode. A demo runs
        /// GlobalVars.iDaysTrail days from its install date; anything else asks LicDlg, whose
        /// choice is saved and gated again.
        /// </summary>
        public static int checkLicence(Settings cfg, ResourceManager rm)
        {
            while (true)
            {
                if (cfg.strLicName == "Lite version")
                    return 1;
                if (cfg.strLicName == "Demo version")
                {
                    DateTime dtInst;
                    if (DateTime.TryParseExact(cfg.strInstDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtInst)
                        && DateTime.Today < dtInst.AddDays(GlobalVars.iDaysTrail))
                        return 2;
                    cfg.strLicName = "Demo Expired";
                    cfg.saveSettings(rm, cfg);
                }
                else if (cfg.checkLic(rm, cfg.strLicName, cfg.strLicKey) == 0)
                    return 2;

                if (new LicDlg(rm, cfg).ShowDialog() != DialogResult.OK)
                    return 0;
                cfg.saveSettings(rm, cfg);
                setCulture(cfg.iLanguange);
            }
        }

        /// <summary>
        /// The programmer of the client's device type (2 ML, 5 DLM600) with the client's file
        /// loaded; null for a device that has no programmer here.
        /// </summary>
        public static Form openProgrammer(ClientVals client, Settings cfg, ResourceManager rm, ResourceManager eventRm)
        {
            if (client.iClientDeveiceType == 2)
            {
                AvMlDlg ml = new AvMlDlg(client, cfg, eventRm, rm);
                ml.setStatusBarClientName(client.strClientName);
                if (File.Exists(client.strClientFilename))
                    ml.load_programmingExt(client.strClientFilename);
                return ml;
            }
            if (client.iClientDeveiceType == 5)
            {
                DLM600.DLM600Dlg dlm = new DLM600.DLM600Dlg(cfg, rm, new ResourceManager("DLM600.DLM600Res", typeof(DLM600.DLM600Dlg).Assembly), client);
                dlm.setStatusBarClientName(client.strClientName);
                dlm.LoadStartUpProgramming();
                return dlm;
            }
            return null;
        }

        /// <summary>The UI culture for the language setting, as ClientsDlg sets it.</summary>
        private static void setCulture(int iLanguange)
        {
            string[] strCultures = { "en", "", "da", "pl", "it" };
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(iLanguange > 0 && iLanguange < strCultures.Length ? strCultures[iLanguange] : "en");
        }
    }
}
