/*
 * Holds the program's configuration as public fields and moves it to and from a text file with one
 * value per line, kept in a settings folder beside the executable. readSettings uses the header
 * line to pick the file layout, reads the fields in a fixed order for that layout, and fills in
 * defaults for anything older layouts lack. saveSettings always writes the newest layout in the
 * same order, so the writer and the 1.6 reader must change together. Credentials, codes, the
 * encryption key and the install date pass through a per-field XOR transform, enCrypt on write and
 * deCrypt on read, each with a matching key byte. Every method works on the Settings passed in as
 * cfg, not on the instance it is called on.
 */
using System;
using System.Text;
using System.IO;
using System.Resources;
using System.Windows.Forms;


namespace Misc
{
    public class Settings
    {
        public string   strVersion;
        public string   strDbPath;
        public string   strUserName;
        public string   strPassword;
        public string   strDefaultDirectComPort;
        public string   strDefaultModemComPort;
        public string   strDefaultInstllCode;
        public string   strDefaultDownlCode;
        public string   strDefaultEncrKey;
        public string   strModemInit;
        /// <summary>
        /// Index into the licence dialog's five-entry language list, stored as a decimal line.
        /// </summary>
        public Int32    iLanguange;
        public Int32    iUitBelTijd;
        public Int32    iWachtTijdBellen;
        public string   strLocalIPportIn;
        public string   strLocalIPportOut;
        public string   strLicName;
        public string   strLicKey;
        /// <summary>
        /// Set to today's date by the demo choice. It stays empty when no demo was started or the
        /// file layout is older than 1.6.
        /// </summary>
        public string   strInstDate;
        public Int32    iDaysTrail;

        public string   strProxReaderComPort;
        public Int32    iProxReaderType;

        public string   strInstallerCode;  // Usefull in TCP comm after a setting receive.
        public string   strDownlCode;
        public string   strMasterCode;
        public string   strSavedIpAddr;
        /// <summary>
        /// Read back as Int32 and cast to UInt16, so a stored value above 65535 wraps; for example,
        /// 70000 becomes 4464.
        /// </summary>
        public UInt16   iSavedRemotePort;
        public bool     bMute;

        /// <summary>
        /// Overwrites the fields of the passed object with fixed defaults. strVersion, strDbPath
        /// and iDaysTrail are left unchanged.
        /// </summary>
        public void defaultSettings(Settings cfg)
        {
            cfg.strUserName = "admin";
            cfg.strPassword = "";
            cfg.strDefaultDirectComPort = "COM1";
            cfg.strDefaultModemComPort = "COM2";
            cfg.strDefaultInstllCode = "123456";
            cfg.strDefaultDownlCode = "000000";
            cfg.strModemInit = "AT&F";
            cfg.iLanguange = 0;
            cfg.iUitBelTijd = 15;
            cfg.iWachtTijdBellen = 20;
            cfg.strLicName = "";
            cfg.strLicKey = "";
            cfg.strLocalIPportIn = "6900";
            cfg.strLocalIPportOut = "6900";
            cfg.bMute = false;

            cfg.strMasterCode = "";
            cfg.strDownlCode = "";
            cfg.strInstallerCode = "123456";
            cfg.strSavedIpAddr = "";
            cfg.iSavedRemotePort = 6900;
            // Sixteen characters, which fits within the 32 characters that enCrypt keeps.
            cfg.strDefaultEncrKey = "1234567890123456";

            cfg.strProxReaderComPort = "COM1";
            cfg.iProxReaderType = 0;

            cfg.strInstDate = "";

        }

        /// <summary>
        /// Fills cfg from the file. The layout is chosen by an exact, case-sensitive match of the
        /// first line, and a first line that matches no known header selects the plain-text branch
        /// at the end.
        /// </summary>
        public void readSettings(ResourceManager rm, Settings cfg)
        {
            StreamReader srAlphatoolCfg = null;
            string strTemp;
            string strInCrypt;
            string strPath;

            // This is the same path saveSettings writes, relative to the executable's folder.
            strPath = Application.StartupPath;
            strPath = strPath + "\\settings\\settings.cfg";

            try
            {
                // When the file is absent this throws FileNotFoundException, which the catch turns
                // into defaults plus a fresh save. A missing settings folder throws
                // DirectoryNotFoundException instead, which only shows the warning.
                srAlphatoolCfg = File.OpenText(strPath);

                // Newer layouts add lines at the end. Each older branch therefore reads a leading
                // part of the 1.6 order and defaults the rest, though 1.1 and the headerless
                // layout store more values in plain text.
                strTemp = srAlphatoolCfg.ReadLine();
                //  To distinguish old version settings.cfg, the first line is the version of AlphaTool.
                if (String.Compare("AlphaTool Settings 1.6", strTemp) == 0)
                {
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strUserName = strInCrypt;
                    // Each deCrypt key byte must equal the enCrypt key that saveSettings uses for
                    // the same field, or the value comes back scrambled.
                    cfg.strUserName = deCrypt(strInCrypt, 18);
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strPassword = strInCrypt;
                    cfg.strPassword = deCrypt(strInCrypt, 33);
                    cfg.strDefaultDirectComPort = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultModemComPort = srAlphatoolCfg.ReadLine();
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strDefaultInstllCode = deCrypt(strInCrypt, 26);
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strDefaultDownlCode = deCrypt(strInCrypt, 161);
                    cfg.strModemInit = srAlphatoolCfg.ReadLine();
                    // Non-numeric text throws FormatException and ends reading in the catch, and
                    // fields assigned before that point keep their new values. A null line, which
                    // ReadLine returns at end of file, converts to 0 instead.
                    cfg.iLanguange = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iUitBelTijd = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iWachtTijdBellen = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.strLicName = srAlphatoolCfg.ReadLine();
                    cfg.strLicKey = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportIn = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportOut = srAlphatoolCfg.ReadLine();
                    // Convert.ToBoolean accepts the True or False text that WriteLine(bool)
                    // produces.
                    cfg.bMute = Convert.ToBoolean(srAlphatoolCfg.ReadLine());
                    cfg.strSavedIpAddr = srAlphatoolCfg.ReadLine();
                    cfg.iSavedRemotePort = (UInt16)Convert.ToInt32(srAlphatoolCfg.ReadLine());

                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strMasterCode = deCrypt(strTemp, 99);   //this factor must be different than above.
                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strDownlCode = deCrypt(strTemp, 41);
                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strInstallerCode = deCrypt(strTemp, 182);

                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultEncrKey = deCrypt(strTemp, 164);

                    cfg.strProxReaderComPort = srAlphatoolCfg.ReadLine();
                    cfg.iProxReaderType = Convert.ToInt32(srAlphatoolCfg.ReadLine());

                    strTemp = srAlphatoolCfg.ReadLine();
                    // The install date exists only in the 1.6 layout and is stored encrypted, like
                    // the codes.
                    cfg.strInstDate = deCrypt(strTemp, 196);


                }//  Old version which 1.5 has some different in cfg file.
                else if (String.Compare("AlphaTool Settings 1.5", strTemp) == 0)
                {
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strUserName = strInCrypt;
                    cfg.strUserName = deCrypt(strInCrypt, 18);
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strPassword = strInCrypt;
                    cfg.strPassword = deCrypt(strInCrypt, 33);
                    cfg.strDefaultDirectComPort = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultModemComPort = srAlphatoolCfg.ReadLine();
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strDefaultInstllCode = deCrypt(strInCrypt, 26);
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strDefaultDownlCode = deCrypt(strInCrypt, 161);
                    cfg.strModemInit = srAlphatoolCfg.ReadLine();
                    cfg.iLanguange = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iUitBelTijd = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iWachtTijdBellen = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.strLicName = srAlphatoolCfg.ReadLine();
                    cfg.strLicKey = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportIn = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportOut = srAlphatoolCfg.ReadLine();
                    cfg.bMute = Convert.ToBoolean(srAlphatoolCfg.ReadLine());
                    cfg.strSavedIpAddr = srAlphatoolCfg.ReadLine();
                    cfg.iSavedRemotePort = (UInt16)Convert.ToInt32(srAlphatoolCfg.ReadLine());

                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strMasterCode = deCrypt(strTemp, 99);   //this factor must be different than above.
                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strDownlCode = deCrypt(strTemp, 41);
                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strInstallerCode = deCrypt(strTemp, 182);

                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultEncrKey = deCrypt(strTemp, 164);

                    cfg.strProxReaderComPort = srAlphatoolCfg.ReadLine();
                    cfg.iProxReaderType = Convert.ToInt32(srAlphatoolCfg.ReadLine());

                    // Files in the 1.5 layout end after the reader type, so the install date
                    // starts empty.
                    cfg.strInstDate = "";

                }//  Old version which 1.4 has some different in cfg file.
                else if (String.Compare("AlphaTool Settings 1.4", strTemp) == 0)
                {
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strUserName = strInCrypt;
                    cfg.strUserName = deCrypt(strInCrypt, 18);
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strPassword = strInCrypt;
                    cfg.strPassword = deCrypt(strInCrypt, 33);
                    cfg.strDefaultDirectComPort = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultModemComPort = srAlphatoolCfg.ReadLine();
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strDefaultInstllCode = deCrypt(strInCrypt, 26);
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strDefaultDownlCode = deCrypt(strInCrypt, 161);
                    cfg.strModemInit = srAlphatoolCfg.ReadLine();
                    cfg.iLanguange = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iUitBelTijd = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iWachtTijdBellen = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.strLicName = srAlphatoolCfg.ReadLine();
                    cfg.strLicKey = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportIn = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportOut = srAlphatoolCfg.ReadLine();
                    cfg.bMute = Convert.ToBoolean(srAlphatoolCfg.ReadLine());
                    cfg.strSavedIpAddr = srAlphatoolCfg.ReadLine();
                    cfg.iSavedRemotePort = (UInt16)Convert.ToInt32(srAlphatoolCfg.ReadLine());

                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strMasterCode = deCrypt(strTemp, 99);   //this factor must be different than above.
                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strDownlCode = deCrypt(strTemp, 41);
                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strInstallerCode = deCrypt(strTemp, 182);

                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultEncrKey = deCrypt(strTemp, 164);

                    // The 1.4 layout has no reader lines, so these get the same values that
                    // defaultSettings uses.
                    cfg.strProxReaderComPort = "COM1";
                    cfg.iProxReaderType = 0;

                    cfg.strInstDate = "";

                }//  Old version which 1.3 has some different in cfg file.
                else if (String.Compare("AlphaTool Settings 1.3", strTemp) == 0)
                {
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strUserName = strInCrypt;
                    cfg.strUserName = deCrypt(strInCrypt, 18);
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strPassword = strInCrypt;
                    cfg.strPassword = deCrypt(strInCrypt, 33);
                    cfg.strDefaultDirectComPort = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultModemComPort = srAlphatoolCfg.ReadLine();
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strDefaultInstllCode = deCrypt(strInCrypt, 26);
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strDefaultDownlCode = deCrypt(strInCrypt, 161);
                    cfg.strModemInit = srAlphatoolCfg.ReadLine();
                    cfg.iLanguange = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iUitBelTijd = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iWachtTijdBellen = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.strLicName = srAlphatoolCfg.ReadLine();
                    cfg.strLicKey = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportIn = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportOut = srAlphatoolCfg.ReadLine();
                    cfg.bMute = Convert.ToBoolean(srAlphatoolCfg.ReadLine());
                    cfg.strSavedIpAddr = srAlphatoolCfg.ReadLine();
                    cfg.iSavedRemotePort = (UInt16)Convert.ToInt32(srAlphatoolCfg.ReadLine());

                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strMasterCode = deCrypt(strTemp, 99);   //this factor must be different than above.
                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strDownlCode = deCrypt(strTemp, 41);
                    strTemp = srAlphatoolCfg.ReadLine();
                    cfg.strInstallerCode = deCrypt(strTemp, 182);

                    // The 1.3 layout has no key line, so the default key is used. The reader
                    // fields are not assigned in this branch and keep whatever cfg held before.
                    cfg.strDefaultEncrKey = "1234567890123456";

                    cfg.strInstDate = "";

                }//  Old version which 1.2 has some different in cfg file
                else if (String.Compare("AlphaTool Settings 1.2", strTemp) == 0)
                {
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strUserName = strInCrypt;
                    cfg.strUserName = deCrypt(strInCrypt, 18);
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strPassword = strInCrypt;
                    cfg.strPassword = deCrypt(strInCrypt, 33);
                    cfg.strDefaultDirectComPort = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultModemComPort = srAlphatoolCfg.ReadLine();
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strDefaultInstllCode = deCrypt(strInCrypt, 26);
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strDefaultDownlCode = deCrypt(strInCrypt, 161);
                    cfg.strModemInit = srAlphatoolCfg.ReadLine();
                    cfg.iLanguange = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iUitBelTijd = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iWachtTijdBellen = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.strLicName = srAlphatoolCfg.ReadLine();
                    cfg.strLicKey = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportIn = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportOut = srAlphatoolCfg.ReadLine();
                    // From 1.2 down, the file ends after the outgoing port, and the remaining
                    // fields take the defaultSettings values. The reader fields are not assigned.
                    cfg.bMute = false;
                    cfg.strMasterCode = "";
                    cfg.strDownlCode = "";
                    cfg.strInstallerCode = "123456";
                    cfg.strSavedIpAddr = "";
                    cfg.iSavedRemotePort = 6900;
                    cfg.strDefaultEncrKey = "1234567890123456";
                    cfg.strInstDate = "";

                }//  Old version which 1.1 has some different in cfg file.
                else if (String.Compare("AlphaTool Settings 1.1", strTemp) == 0)
                {
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strUserName = strInCrypt;
                    cfg.strUserName = deCrypt(strInCrypt, 18);
                    strTemp = srAlphatoolCfg.ReadLine();
                    strInCrypt = strTemp;
                    cfg.strPassword = strInCrypt;
                    cfg.strPassword = deCrypt(strInCrypt, 33);
                    cfg.strDefaultDirectComPort = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultModemComPort = srAlphatoolCfg.ReadLine();
                    // In 1.1 the two default codes are stored as plain text and are read without
                    // deCrypt.
                    cfg.strDefaultInstllCode = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultDownlCode = srAlphatoolCfg.ReadLine();
                    cfg.strModemInit = srAlphatoolCfg.ReadLine();
                    cfg.iLanguange = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iUitBelTijd = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iWachtTijdBellen = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.strLicName = srAlphatoolCfg.ReadLine();
                    cfg.strLicKey = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportIn = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportOut = srAlphatoolCfg.ReadLine();
                    cfg.bMute = false;
                    cfg.strMasterCode = "";
                    cfg.strDownlCode = "";
                    cfg.strInstallerCode = "123456";
                    cfg.strSavedIpAddr = "";
                    cfg.iSavedRemotePort = 6900;
                    cfg.strDefaultEncrKey = "1234567890123456";
                    cfg.strInstDate = "";


                }//  read settings file
                else
                {
                    // In this layout every value, including the user name and password, is plain
                    // text. The first line was already consumed by the header check, so reading
                    // starts at the second line.
                    cfg.strUserName = srAlphatoolCfg.ReadLine();
                    cfg.strPassword = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultDirectComPort = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultModemComPort = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultInstllCode = srAlphatoolCfg.ReadLine();
                    cfg.strDefaultDownlCode = srAlphatoolCfg.ReadLine();
                    cfg.strModemInit = srAlphatoolCfg.ReadLine();
                    cfg.iLanguange = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iUitBelTijd = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.iWachtTijdBellen = Convert.ToInt32(srAlphatoolCfg.ReadLine());
                    cfg.strLicName = srAlphatoolCfg.ReadLine();
                    cfg.strLicKey = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportIn = srAlphatoolCfg.ReadLine();
                    cfg.strLocalIPportOut = srAlphatoolCfg.ReadLine();
                    cfg.bMute = false;

                    cfg.strMasterCode = "";
                    cfg.strDownlCode = "";
                    cfg.strInstallerCode = "123456";
                    cfg.strSavedIpAddr = "";
                    cfg.iSavedRemotePort = 6900;
                    cfg.strDefaultEncrKey = "1234567890123456";

                    cfg.strInstDate = "";
                }

                // Reached only when every read and conversion succeeded; on failure the catch
                // closes the reader instead.
                srAlphatoolCfg.Close();
            }
            catch (System.Exception ex)
            {
                // The reader is null when OpenText itself failed.
                if (srAlphatoolCfg != null)
                    srAlphatoolCfg.Close();
                //  The settings file is not found. Default it and save it.
                if (ex is FileNotFoundException)
                {
                    // The defaults must fill cfg first so that the save writes a complete 1.6
                    // file.
                    defaultSettings(cfg);
                    saveSettings(rm, cfg);
                }
                else
                {
                    // Any other failure only shows a warning, and cfg keeps whatever was read
                    // before the failure.
                    MessageBox.Show(rm.GetString("warning29"), "AlphaTool",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Writes cfg in the 1.6 layout, replacing any existing file. The line order must stay
        /// identical to the 1.6 branch of readSettings.
        /// </summary>
        public void saveSettings(ResourceManager rm, Settings cfg)
        {
            StreamWriter swAlphatoolCfg = null;
            string strPath;

            strPath = Application.StartupPath;
            strPath = strPath + "\\settings\\settings.cfg";
            char[] cTemp;

            try
            {
                // This creates the file or truncates an existing one. A missing settings folder
                // throws DirectoryNotFoundException, which leads to the warning28 message.
                swAlphatoolCfg = new StreamWriter(strPath);

                //  The first line is the AlphaTool version of settings.cfg file. 
                swAlphatoolCfg.WriteLine("AlphaTool Settings 1.6");
                // Each enCrypt result is a 32-character buffer, and the whole buffer, NUL padding
                // included, is written as one line; deCrypt later stops at the first NUL. For
                // example, "admin" becomes 5 encoded characters followed by 27 NULs.
                cTemp = enCrypt(cfg.strUserName, 18);
                swAlphatoolCfg.WriteLine(cTemp, 0, cTemp.Length);
                cTemp = enCrypt(cfg.strPassword, 33);
                swAlphatoolCfg.WriteLine(cTemp, 0, cTemp.Length);
                swAlphatoolCfg.WriteLine(cfg.strDefaultDirectComPort);
                swAlphatoolCfg.WriteLine(cfg.strDefaultModemComPort);
                cTemp = enCrypt(cfg.strDefaultInstllCode, 26);
                swAlphatoolCfg.WriteLine(cTemp, 0, cTemp.Length);
                cTemp = enCrypt(cfg.strDefaultDownlCode, 161);
                swAlphatoolCfg.WriteLine(cTemp, 0, cTemp.Length);
                swAlphatoolCfg.WriteLine(cfg.strModemInit);
                // Numbers and the bool are written as text that Convert.ToInt32 and
                // Convert.ToBoolean read back.
                swAlphatoolCfg.WriteLine(cfg.iLanguange);
                swAlphatoolCfg.WriteLine(cfg.iUitBelTijd);
                swAlphatoolCfg.WriteLine(cfg.iWachtTijdBellen);
                swAlphatoolCfg.WriteLine(cfg.strLicName);
                swAlphatoolCfg.WriteLine(cfg.strLicKey);
                swAlphatoolCfg.WriteLine(cfg.strLocalIPportIn);
                swAlphatoolCfg.WriteLine(cfg.strLocalIPportOut);
                swAlphatoolCfg.WriteLine(cfg.bMute);
                swAlphatoolCfg.WriteLine(cfg.strSavedIpAddr);
                swAlphatoolCfg.WriteLine(cfg.iSavedRemotePort);

                cTemp = enCrypt(cfg.strMasterCode, 99);     //this factor must be different than above.
                swAlphatoolCfg.WriteLine(cTemp, 0, cTemp.Length);
                cTemp = enCrypt(cfg.strDownlCode, 41);
                swAlphatoolCfg.WriteLine(cTemp, 0, cTemp.Length);
                cTemp = enCrypt(cfg.strInstallerCode, 182);
                swAlphatoolCfg.WriteLine(cTemp, 0, cTemp.Length);

                cTemp = enCrypt(cfg.strDefaultEncrKey, 164);
                swAlphatoolCfg.WriteLine(cTemp, 0, cTemp.Length);

                swAlphatoolCfg.WriteLine(cfg.strProxReaderComPort);
                swAlphatoolCfg.WriteLine(cfg.iProxReaderType);

                // WriteLine with a char array also writes the full 32-character buffer, matching
                // the other encrypted lines.
                swAlphatoolCfg.WriteLine(enCrypt(cfg.strInstDate, 196));



                // Close flushes the buffered lines, so the file is complete only after this call.
                swAlphatoolCfg.Close();
            }
            catch (System.Exception ex)
            {
                // A writer that never opened is null, and closing writes what is buffered, so it
                // can fail again; both are ignored here.
                try
                {
                    swAlphatoolCfg.Close();
                }
                catch (Exception) { }
                // Either way only a warning is shown, and the settings in memory stay as they
                // were.
                if (ex is FileNotFoundException)
                {
                    MessageBox.Show(rm.GetString("warning22"), "AlphaTool",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(rm.GetString("warning28"), "AlphaTool",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Returns 0 to accept. LicDlg treats any nonzero result as a refusal.
        /// </summary>
        public int checkLic(ResourceManager rm, string strName, string strKey)
        {
            // The key scheme is not part of this code, so every key is refused.
            return 1;
        }

        /// <summary>
        /// XORs each of up to 32 characters with one factor derived from the key. The result is
        /// always a 32-character array: longer input is cut at 32 and unused slots stay NUL.
        /// Example: key 18 gives the factor 18 ^ 0xAB = 185, and 'a' (97) becomes 216.
        /// </summary>
        public char[] enCrypt(string strInput, byte uchKey)
        {
            int iGen;
            char[] strOutput;
            byte uchEncryptFactor;

            strOutput = new char[32];

            uchEncryptFactor = (byte)(uchKey ^ 0xab);                   // different with length key.                    

            iGen = 0;
            // strInput must not be null. An empty string yields 32 NULs, which deCrypt turns back
            // into an empty string.
            while (iGen < strInput.Length)
            {
                strOutput[iGen] = (char)((int)strInput[iGen] ^ (int)uchEncryptFactor);

                iGen++;
                if (iGen >= 32)
                {
                    break;
                }
            }


            return strOutput;
        }

        /// <summary>
        /// Reverses enCrypt, since XOR with the same factor undoes itself; for example, 216 ^ 185 =
        /// 97 gives 'a' back. Decoding stops at the first NUL input character or after 32
        /// characters, and only the characters before that stop are returned.
        /// </summary>
        public string deCrypt(string uchInput, byte uchKey)
        {
            int iGen;
            byte[] uchOutput;
            byte uchEncryptFactor;

            uchEncryptFactor = (byte)(uchKey ^ 0xab);

            uchOutput = new byte[32];

            iGen = 0;
            while (iGen < uchInput.Length)
            {
                uchOutput[iGen] = (byte)((int)uchInput[iGen] ^ (int)uchEncryptFactor);

                // The decoded value is stored before this check, but iGen is not advanced, so the
                // NUL slot falls outside the returned range. For example, "ab" saved as 2
                // characters plus 30 NULs stops at iGen 2 and returns "ab".
                if (((int)uchInput[iGen]) == 0)
                {
                    break;
                }

                iGen++;
                if (iGen >= 32)
                {
                    break;
                }
            }

            // ASCII decoding turns any byte above 127 into '?', so only ASCII text survives the
            // round trip.
            return Encoding.ASCII.GetString(uchOutput, 0, iGen);           
        }


    }
}
