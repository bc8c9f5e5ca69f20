/*
 * Drives the recorder form Form1 through its buttons and lists, and checks the clips it writes,
 * the messages it shows and the state of its controls. Open makes a fresh folder under /media,
 * shows the form inside Answering and selects that folder in combDrive. Later steps go through
 * Click, which also runs inside Answering, so any modal box a click opens is closed by the timer
 * and its text lands in lstMessages. A test that browses sets strBrowseFile before clicking, and
 * the timer types it into the file dialog. Dispose removes the form and the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using AlphaDSPSpeech;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The recorder's jobs on its form as the programmers start it ("slot language"), with a folder
    /// of its own under /media as the removable drive. Message boxes and the file dialog are answered
    /// by a timer on the form's thread; each message box's text is kept in lstMessages.
    /// </summary>
    public class DspSpeechTests : IDisposable
    {
        /// <summary>
        /// Used for every reflective read of private instance fields, on Form1, FileDialog and the
        /// message box forms alike.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly ResourceManager rm = new ResourceManager("AlphaDSPSpeech.Localization", typeof(Form1).Assembly);
        /// <summary>
        /// Message texts in the order the timer met the boxes; tests compare it whole or clear it
        /// between steps.
        /// </summary>
        private readonly List<string> lstMessages = new List<string>();
        private string strDrive;
        /// <summary>
        /// File name for the next file dialog; the timer sets it back to null once used, so one
        /// dialog is answered per setting.
        /// </summary>
        private string strBrowseFile;
        private Form1 form;

        /// <summary>
        /// The test host runs a shadow copy of the program, and Mono looks for the recorder stand-in
        /// (libwinmm.so, the dllmap's target) beside it, so the build's copy is put there too.
        /// </summary>
        static DspSpeechTests()
        {
            string strLib = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "libwinmm.so");
            // Location is the shadow-copied assembly and CodeBase the build output, so the library
            // is copied from the second to the first, only when it is not there yet.
            if (!File.Exists(strLib))
                File.Copy(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath), "libwinmm.so"), strLib);
        }

        public void Dispose()
        {
            // Either field can still be null when a test failed before Open, or never called it.
            if (form != null)
                form.Dispose();
            // Deleted recursively, which also removes the Custom folder the form writes clips
            // into.
            if (strDrive != null)
                Directory.Delete(strDrive, true);
        }

        private Form1 Open(params string[] args)
        {
            // A new GUID per test keeps runs apart; the trailing slash has to match how the drive
            // list spells its entries, since IndexOf below compares the exact string.
            strDrive = "/media/dsp-test-" + Guid.NewGuid().ToString("N") + "/";
            Directory.CreateDirectory(strDrive);
            form = new Form1(args);
            // Shown inside Answering because showing the form can already raise a message box, as
            // NoRemovableDriveShowsMsg1 expects with Msg1.
            Answering(form.Show);
            ComboBox combDrive = Get<ComboBox>("combDrive");
            // If the folder is not listed, IndexOf gives -1 and the combo box is left with no
            // selection.
            combDrive.SelectedIndex = combDrive.Items.IndexOf(strDrive);
            return form;
        }

        private T Get<T>(string strName) where T : Control
        {
            // Find searches nested controls; Single throws when the name matches none or several,
            // so a renamed control fails loudly.
            return (T)form.Controls.Find(strName, true).Single();
        }

        private string ClipOf(int iSlot)
        {
            // The form keeps slot clips as Custom/wavN.wav under the drive; for slot 7 on drive
            // /media/dsp-test-x/ that is /media/dsp-test-x/Custom/wav7.wav.
            return Path.Combine(strDrive, "Custom", "wav" + iSlot + ".wav");
        }

        private void Click(string strButton)
        {
            Answering(Get<Button>(strButton).PerformClick);
        }

        /// <summary>Runs the action while a timer closes each message box and answers the file dialog.</summary>
        private void Answering(Action action)
        {
            // A Windows Forms timer ticks on the form's thread, and it still fires while a message
            // box or file dialog runs its own modal loop inside the action.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // A form that has the private field msgbox_text is taken for a message box:
                    // its text is kept and the form closed.
                    FieldInfo text = open.GetType().GetField("msgbox_text", Private);
                    if (text != null)
                    {
                        lstMessages.Add((string)text.GetValue(open));
                        open.Close();
                    }
                }
                if (form != null && strBrowseFile != null)
                {
                    var dialog = (OpenFileDialog)typeof(Form1).GetField("openFileDialog", Private).GetValue(form);
                    var dialogForm = (Form)typeof(FileDialog).GetField("form", Private).GetValue(dialog);
                    // The dialog form only counts once it is visible; before that, the tick leaves
                    // strBrowseFile set and tries again 50 ms later.
                    if (dialogForm.Visible)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = strBrowseFile;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                        strBrowseFile = null;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed even when the action throws, so no timer keeps closing boxes during
                // later steps or other tests.
                timer.Dispose();
            }
        }

        private string WriteWave(string strName, short sChannels, int iRate)
        {
            string strFile = Path.Combine(strDrive, strName);
            using (var w = new BinaryWriter(File.Create(strFile)))
            {
                // Writes a 44-byte PCM header, RIFF size 36 + 3200, a 16-byte fmt chunk and format
                // 1, then 3200 zero bytes of data; at 16000 Hz mono 16-bit that is 1600 samples,
                // 0.1 s.
                w.Write("RIFF".ToCharArray()); w.Write(36 + 3200); w.Write("WAVEfmt ".ToCharArray());
                // The byte rate is rate × 2 × channels: 44100 stereo gives 176400, 16000 mono
                // gives 32000.
                w.Write(16); w.Write((short)1); w.Write(sChannels); w.Write(iRate); w.Write(iRate * 2 * sChannels);
                w.Write((short)(2 * sChannels)); w.Write((short)16); w.Write("data".ToCharArray()); w.Write(3200);
                w.Write(new byte[3200]);
            }
            return strFile;
        }

        [Fact]
        public void DriveAndSlotListsLockTheGivenSlot()
        {
            // The first argument picks the slot; out of 128 entries, index 5 is selected and the
            // list is locked.
            Open("5", "0");
            ComboBox combTextIndex = Get<ComboBox>("combTextIndex");
            Assert.Contains(strDrive, Get<ComboBox>("combDrive").Items.Cast<string>());
            Assert.Equal(128, combTextIndex.Items.Count);
            Assert.Equal(5, combTextIndex.SelectedIndex);
            Assert.False(combTextIndex.Enabled);
            Assert.Empty(lstMessages);

            form.Dispose();
            // With no arguments the form starts at slot 0 and the slot list stays editable.
            form = new Form1(new string[0]);
            Answering(form.Show);
            Assert.Equal(0, Get<ComboBox>("combTextIndex").SelectedIndex);
            Assert.True(Get<ComboBox>("combTextIndex").Enabled);
        }

        [Fact]
        public void RecordThenStopSavesTheSlotsClipAsSixteenKiloHertzMono()
        {
            Open("7", "0");
            Click("btnStartRec");
            Assert.Equal(rm.GetString("Text4"), Get<TextBox>("tbStatusRec").Text);
            // Half a second at 32000 bytes per second is about 16000 bytes, the low end of the
            // range checked below.
            Thread.Sleep(500);
            Click("btnStopRec");

            Assert.Empty(lstMessages);
            Assert.Equal(rm.GetString("Text5"), Get<TextBox>("tbStatusRec").Text);
            byte[] clip = File.ReadAllBytes(ClipOf(7));
            // Standard WAV header offsets: channels at 22, sample rate at 24, bits per sample at
            // 34, data size at 40.
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(clip, 0, 4));
            Assert.Equal(1, BitConverter.ToInt16(clip, 22));
            Assert.Equal(16000, BitConverter.ToInt32(clip, 24));
            Assert.Equal(16, BitConverter.ToInt16(clip, 34));
            int iData = BitConverter.ToInt32(clip, 40);
            Assert.InRange(iData, 16000, 64000);
            // The file is exactly the 44-byte header plus the data, so no other chunk is written.
            Assert.Equal(44 + iData, clip.Length);

            // A second recording replaces the clip: the device was closed and opens again. Playing
            // the slot meanwhile leaves the recording's folder alone.
            Click("btnStartRec");
            // Start, play and stop follow each other with no pause, so the new clip is shorter
            // than the first and must have replaced it.
            Click("btnPlay");
            Click("btnStopRec");
            Assert.Empty(lstMessages);
            Assert.True(new FileInfo(ClipOf(7)).Length < clip.Length);
        }

        [Fact]
        public void BrowseRejectsAWrongFormatWithItsMessagesAndTakesAGoodFile()
        {
            Open("3", "0");
            // A stereo 44100 Hz file is refused with two boxes, Msg12 and then a fixed English
            // text, and the path box stays empty.
            strBrowseFile = WriteWave("stereo.wav", 2, 44100);
            Click("btnBrowse");
            Assert.Equal(new[] { rm.GetString("Msg12"), "No valid wave file, unsupported sample rate." }, lstMessages);
            Assert.Equal("", Get<TextBox>("tbPath").Text);

            lstMessages.Clear();
            strBrowseFile = WriteWave("good.wav", 1, 16000);
            Click("btnBrowse");
            Assert.Empty(lstMessages);
            Assert.Equal(Path.Combine(strDrive, "good.wav"), Get<TextBox>("tbPath").Text);
        }

        [Fact]
        public void CopyPutsTheFileIntoTheSlot()
        {
            Open("3", "0");
            Get<TextBox>("tbPath").Text = WriteWave("good.wav", 1, 16000);
            Click("btnCopy");
            Assert.Empty(lstMessages);
            // The slot's clip must be a byte-for-byte copy of the chosen file.
            Assert.Equal(File.ReadAllBytes(Path.Combine(strDrive, "good.wav")), File.ReadAllBytes(ClipOf(3)));
            Assert.Equal(rm.GetString("Text3"), Get<Button>("btnCopy").Text);

            // A path to a file that does not exist gives Msg7 alone.
            Get<TextBox>("tbPath").Text = Path.Combine(strDrive, "missing.wav");
            Click("btnCopy");
            Assert.Equal(new[] { rm.GetString("Msg7") }, lstMessages);
        }

        [Fact]
        public void PlayPlaysTheSlotsClipAndReportsAnEmptySlot()
        {
            Open("9", "0");
            Click("btnPlay");
            // Playing an empty slot only reports Msg8 and leaves the play button enabled.
            Assert.Equal(new[] { rm.GetString("Msg8") }, lstMessages);
            Assert.True(Get<Button>("btnPlay").Enabled);

            lstMessages.Clear();
            Directory.CreateDirectory(Path.Combine(strDrive, "Custom"));
            File.Copy(WriteWave("good.wav", 1, 16000), ClipOf(9));
            Click("btnPlay");
            Assert.Empty(lstMessages);
            // While a clip plays, the play button is disabled until stop enables it again.
            Assert.False(Get<Button>("btnPlay").Enabled);
            Click("btnStopPlayback");
            Assert.True(Get<Button>("btnPlay").Enabled);
        }

        [Fact]
        public void NoRemovableDriveShowsMsg1()
        {
            // Any folder under /media would be listed as a drive, so the test needs the directory
            // to be empty.
            Assert.True(Directory.GetDirectories("/media").Length == 0, "this test needs /media without folders");
            form = new Form1(new[] { "5", "0" });
            Answering(form.Show);
            Assert.Equal(new[] { rm.GetString("Msg1") }, lstMessages);
            Assert.Empty(Get<ComboBox>("combDrive").Items);
            // With no drive selected, the three clicks have only to finish without an exception
            // escaping.
            Click("btnStartRec");
            Click("btnCopy");
            Click("btnPlay");
        }
    }
}
