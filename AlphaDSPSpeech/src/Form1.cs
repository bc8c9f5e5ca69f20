/*
 * Records, imports and plays back mono wave samples, each stored as a numbered slot file under a
 * Custom folder on a removable drive. The constructor reads an optional slot and language from the
 * command line and sets the UI culture before the layout is built. Form1_Load then fills the drive
 * and slot lists. Recording goes through the Windows MCI string interface on one shared alias: the
 * start handler opens it and the stop handler stops, saves and closes it, also finishing the path
 * the start handler left in strPath. Import checks a chosen file's header before copying it over
 * the slot file, and playback loads that same slot file into one shared SoundPlayer.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Media;
using System.Runtime.InteropServices;

namespace AlphaDSPSpeech
{
    public partial class Form1 : Form
    {
        //Defines the parameter for RIFF
        //[8] "WAVE" == RIFF wave file
        //[20] 1 (1, 0) == PCM (uncompressed)
        //[22] 1 (1, 0) == MONO (1 channel)
        //[24] Sample Rate
        int iTextIndexParm;
        /// <summary>
        /// Set to 1 only when the first command-line argument parses to a slot from 0 to 127; the
        /// slot selector is then locked to that slot.
        /// </summary>
        int iFoundTextParm;

        /// <summary>
        /// Created once in Form1_Load and reused by every play and stop click, so Stop halts
        /// whatever the last Play started.
        /// </summary>
        SoundPlayer simpleSound;
        /// <summary>
        /// Each GetString call looks up text for the thread's current UI culture, which the
        /// argument constructor sets before this manager is created.
        /// </summary>
        ResourceManager rm;

        // sample selected for recording
        private string strPath;

        #region DllImport/resource stuff

        /// <summary>
        /// Sends an MCI command string and returns 0 on success or an error code for
        /// mciGetErrorString; no reply text is wanted here, so a return length of 0 is passed.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int mciSendString(string lpstrCommand, string lpstrReturnString, int uReturnLength, int hwndCallback);

        /// <summary>
        /// Fills the buffer with readable text for a non-zero mciSendString result; every caller
        /// passes a 256-character buffer and that same length.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciGetErrorString")]
        public static extern bool mciGetErrorString(int dwError, StringBuilder lpstrBuffer, int uLength);
        #endregion
        #region constructors and loader
        /// <summary>
        /// Used when there are no arguments: slot 0 is preselected and the slot list stays unlocked
        /// because iFoundTextParm keeps its default of 0.
        /// </summary>
        public Form1()
        {
            rm = new ResourceManager("AlphaDSPSpeech.Localization", Assembly.GetExecutingAssembly());

            InitializeComponent();
            iTextIndexParm = 0;
        }
        /// <summary>
        /// args[0] is the slot index and args[1] a language code from 1 to 4. Text that is not a
        /// number, or is outside Int16 range, makes Convert throw and falls back to 0; a slot
        /// outside 0 to 127 falls back to 0 as well.
        /// </summary>
        public Form1(string[] args)
        {
            int iLanguage = 0;
            iFoundTextParm = 0;

            if (args.Length > 0)
            {
                try
                {
                    iTextIndexParm = Convert.ToInt16(args[0]);
                    if (iTextIndexParm >= 0 && iTextIndexParm < 128)
                        iFoundTextParm = 1;
                    else
                        iTextIndexParm = 0;
                }
                catch (Exception)
                {
                    iTextIndexParm = 0;
                }
            }

            if (args.Length > 1)
            {
                try
                {
                    iLanguage = Convert.ToInt16(args[1]);
                }
                catch (Exception)
                {
                    iLanguage = 0;
                }
            }

            // Language 1 selects the invariant culture, so the neutral resources are used; 2, 3
            // and 4 select Danish, Polish and Italian, and any other value, including 0 when no
            // argument is given, selects English.
            if (iLanguage == 1)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("");
            }
            else if (iLanguage == 2)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("da", true);
            }
            else if (iLanguage == 3)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl", true);
            }
            else if (iLanguage == 4)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("it", true);
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en", true);
            }

            // The culture has to be set before these two lines, because InitializeComponent
            // applies the localized layout resources through ApplyResources for the current UI
            // culture.
            rm = new ResourceManager("AlphaDSPSpeech.Localization", Assembly.GetExecutingAssembly());
            InitializeComponent();

        }

        private void Form1_Load(object sender, EventArgs e)
        {
            DriveInfo[] allDrives = DriveInfo.GetDrives();

            foreach (DriveInfo d in allDrives)
            {
                // Only removable drives are offered, and the first one found is selected below.
                if (d.DriveType.ToString().Contains("Removable"))
                    combDrive.Items.Add(d.Name);
            }

            if (combDrive.Items.Count == 0)
            {
                MessageBox.Show(rm.GetString("Msg1"), rm.GetString("TextAppName"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // With no removable drive, combDrive has no selection for the handlers that use
                // SelectedItem, so their buttons are off.
                btnStartRec.Enabled = false;
                btnCopy.Enabled = false;
                btnPlay.Enabled = false;
            }
            else
            {
                combDrive.SelectedIndex = 0;
            }

            // Fills exactly 128 entries, so a list index equals the slot number used in the
            // wavN.wav file names.
            for (int iCount = 0; iCount < 128; iCount++)
            {
                combTextIndex.Items.Add(rm.GetString("Text1") + " " + Convert.ToString(iCount));
            }

            // The constructor keeps the slot argument between 0 and 127.
            combTextIndex.SelectedIndex = iTextIndexParm;

            // A slot given on the command line cannot be changed in the form.
            if (iFoundTextParm == 1)
            {
                combTextIndex.Enabled = false;
            }

            // Nothing is recording or playing yet, so only the start buttons are usable.
            btnStopRec.Enabled = false;
            btnStopPlayback.Enabled = false;

            simpleSound = new SoundPlayer();

        }
        #endregion

        private void btnStartRec_Click(object sender, EventArgs e)
        {
            int iRetVal = 0;
            int iAverageBytesPerSec =0;
            int iBlockAlign = 0;
            int iBitsPerSample =16; //RIFF() bits pro sample
            int iChannelsNumb =1; // RIFF() channel
            int iSamplesPerSec = 16000; //RIFF () Frequenz
            string strCommand="";
            string strStatus = "";

            StringBuilder lpstrRet = new StringBuilder(256);

            // This is the field, not a local, because btnStopRec appends the file name. For
            // example, drive "E:\" gives "E:\Custom" here, and with slot 5 selected it becomes
            // "E:\Custom\wav5.wav" after stopping.
            strPath = combDrive.SelectedItem.ToString() + "Custom";

            if (!Directory.Exists(strPath))
            {
                try
                {
                    Directory.CreateDirectory(strPath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Can't create directory!" + ex.Message, rm.GetString("TextAppName"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // For 16-bit mono at 16000 Hz this gives 16 * 1 * 16000 / 8 = 32000 bytes per second,
            // and the line below gives a block alignment of 16 / 8 = 2 bytes.
            iAverageBytesPerSec = (((iBitsPerSample * iChannelsNumb) * iSamplesPerSec) / 8);
            iBlockAlign = (iBitsPerSample * iChannelsNumb) / 8;
            //WAVE FILE RIFF
            //open wave audio file for recording
            strCommand = "set recsound bitspersample " + Convert.ToString(iBitsPerSample) + 
                        " channels " + Convert.ToString(iChannelsNumb);
            strCommand = strCommand + " alignment " + Convert.ToString(iBlockAlign) + 
                        " samplespersec " + Convert.ToString(iSamplesPerSec) +
                        " bytespersec " + Convert.ToString(iAverageBytesPerSec);
            strCommand = strCommand + " format tag pcm wait";            
            
            // Opens a new waveaudio device under the alias recsound; every later command in both
            // record handlers refers to this alias, so it must be open before the format command
            // is sent.
            iRetVal = mciSendString("open new Type waveaudio Alias recsound", "", 0, 0);
            // Check if operation failed
            if (iRetVal != 0)
            {
                mciGetErrorString(iRetVal, lpstrRet, 256);
                MessageBox.Show(rm.GetString("Msg3") + "\n\r" + lpstrRet.ToString(), "AlphaTool DSP speech recorder",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }            
            
            // set to correct audio quality
            iRetVal = mciSendString(strCommand, strStatus, 0, 0);
            // Check if operation failed
            if (iRetVal != 0)
            {
                // A failing format command is only reported; recording still goes on with whatever
                // format the device has.
                mciGetErrorString(iRetVal, lpstrRet, 256);
                MessageBox.Show(lpstrRet.ToString());
            }
            
            // start recording
            iRetVal = mciSendString("record recsound",  "", 0, 0);
            // Check if operation failed
            if (iRetVal != 0)
            {
                mciGetErrorString(iRetVal, lpstrRet, 256);
                MessageBox.Show(rm.GetString("Msg4") + "\n\r" + lpstrRet.ToString(), rm.GetString("TextAppName"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // close the device, so the next Start can open the alias again
                mciSendString("close recsound", "", 0, 0);
                return;
            }

            // enable/disable controls
            btnStopRec.Enabled = true;
            // Start stays disabled while recording, so the alias is not opened a second time; Stop
            // is enabled only after record succeeded, so the stop handler finds strPath already
            // set.
            btnStartRec.Enabled = false;
            tbStatusRec.Text = rm.GetString("Text4");
        }

        private void btnStopRec_Click(object sender, EventArgs e)
        {
            int iRetVal=0;
            StringBuilder lpstrRet = new StringBuilder(256);

            // enable/disable controls
            btnStartRec.Enabled = true;
            btnStopRec.Enabled = false;

            // Complete the complete sanmple file path
            strPath = strPath + "\\wav" + Convert.ToString(combTextIndex.SelectedIndex) + ".wav";

            // stop recording
            iRetVal = mciSendString("stop recsound", "", 0, 0);
            // A failure at any step is only reported, and the save and close commands still run,
            // so the alias is released even when stop or save fails.
            if (iRetVal != 0)
            {
                mciGetErrorString(iRetVal, lpstrRet, 256);
                MessageBox.Show(rm.GetString("Msg6") + "\n\r" + lpstrRet.ToString(), rm.GetString("TextAppName"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // and save to file
            iRetVal = mciSendString("save recsound \"" + strPath + "\"", "", 0, 0);
            // The path is quoted in the save command so that names with spaces stay one argument;
            // a non-zero result means the slot file was not written.
            if (iRetVal != 0)
            {
                mciGetErrorString(iRetVal, lpstrRet, 256);
                MessageBox.Show(rm.GetString("Msg4") + "\n\r" + lpstrRet.ToString(), "AlphaTool DSP speech recorder",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // close wave file and device
            iRetVal = mciSendString("close recsound ", "", 0, 0);
            // The status text changes even when a step above failed.
            tbStatusRec.Text = rm.GetString("Text5");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The path is taken only when the dialog is confirmed and CheckWaveFile returns 0;
            // otherwise tbPath keeps its earlier text.
            if ((openFileDialog.ShowDialog() == DialogResult.OK) &&
                (CheckWaveFile(openFileDialog.FileName) == 0) )
            {
                tbPath.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Reads the first 128 bytes and returns 0 only if every check passes, otherwise 1. All
        /// checks run, so one bad file can raise several messages. Bytes left unfilled by a short
        /// read stay 0.
        /// </summary>
        private int CheckWaveFile(string strPath)
        {
            FileStream f;
            int iRetVal = 0;
            byte[] uchHeader = new byte[128];


            f = File.OpenRead(strPath);
            f.Read(uchHeader, 0, 128);
            f.Close();

            // Bytes 8 to 11 are compared one by one as character codes.
            if (((uchHeader[8] != 87) ||
                 (uchHeader[9] != 65) ||
                 (uchHeader[10] != 86) ||
                 (uchHeader[11] != 69)))
            {
                iRetVal = 1;
                MessageBox.Show(rm.GetString("Msg10"), rm.GetString("TextAppName"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Only the low byte of each two-byte field is compared; the high byte is not checked.
            if (uchHeader[20] != 1)
            {
                iRetVal = 1;
                MessageBox.Show(rm.GetString("Msg11"), rm.GetString("TextAppName"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if(uchHeader[22] != 1)
            {
                iRetVal = 1;
                MessageBox.Show(rm.GetString("Msg12"), rm.GetString("TextAppName"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Byte 24 is taken as the high byte and byte 25 as the low byte, so bytes 1 and 2 give
            // 2 | (1 << 8) = 258. The case labels below are matched against this combined value.
            int iSampleRate = uchHeader[25] | (uchHeader[24] << 8);

            // Any value other than these five labels rejects the file.
            switch (iSampleRate)
            {
                case 8790:
                case 16415:
                case 32830:
                case 32939:
                case 32955:
                    break;
                default:
                    iRetVal = 1;
                    MessageBox.Show("No valid wave file, unsupported sample rate.", 
                        rm.GetString("TextAppName"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }

            return iRetVal;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // This local hides the strPath field, so an import does not disturb the path the
            // record handlers are building.
            string strPath;

            strPath = combDrive.SelectedItem.ToString() + "Custom";

            // The caption shows Text2 during the copy and Text3 afterwards, including when the
            // copy fails.
            btnCopy.Text = rm.GetString("Text2");

            if (!Directory.Exists(strPath))
            {
                try
                {
                    Directory.CreateDirectory(strPath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show( rm.GetString("Msg2") + ex.Message, rm.GetString("TextAppName"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            strPath = strPath + "\\wav" + Convert.ToString(combTextIndex.SelectedIndex) + ".wav";

            try
            {
                // Overwrites any existing slot file; an empty or missing source path throws and is
                // reported in the catch below.
                File.Copy(tbPath.Text, strPath, true);
            }
            catch (Exception)
            {
                MessageBox.Show(rm.GetString("Msg7"), rm.GetString("TextAppName"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            btnCopy.Text = rm.GetString("Text3");
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            // Builds the same Custom\wavN.wav name that the record and copy handlers write, so
            // this plays whatever was last recorded or copied into the selected slot.
            string strPath = combDrive.SelectedItem.ToString() + "Custom\\wav" + Convert.ToString(combTextIndex.SelectedIndex) + ".wav";

            if (!File.Exists(strPath))
            {
                MessageBox.Show(rm.GetString("Msg8"), rm.GetString("TextAppName"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
            else
            {
                try
                {
                    simpleSound.SoundLocation = strPath;
                    // Load reads the file synchronously, so an unreadable file fails here and is
                    // reported before Play starts asynchronous playback.
                    simpleSound.Load();
                    simpleSound.Play();
                }
                catch(Exception)
                {
                    MessageBox.Show(rm.GetString("Msg9"), rm.GetString("TextAppName"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The buttons are not reset when the sound ends by itself; only the stop handler
            // enables Play again.
            btnStopPlayback.Enabled = true;
            btnPlay.Enabled = false;
        }

        private void btnStopPlayback_Click(object sender, EventArgs e)
        {
            btnStopPlayback.Enabled = false;
            btnPlay.Enabled = true;
            // Stops the shared player, which ends any sound the last Play started.
            simpleSound.Stop();
        }

    }
}
