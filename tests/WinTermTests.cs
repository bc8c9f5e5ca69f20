/*
 * Drives WintermDlg end to end against a panel program reached through a socat pseudo-terminal
 * pair, with one end linked at strPort and the other handed to the panel along with an image file.
 * A test starts the panel with StartPanel, then opens the dialog with Start, or with ChoosePort to
 * also connect. It types with Keys and polls the terminal text through Pump until an expected line
 * shows. Meanwhile the answerer timer records and closes message boxes and fills in file and font
 * dialogs. Private fields of the dialog and of Mono's dialog classes are reached by reflection
 * through Field, and Dispose kills every started process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WinTerm;
using Xunit;

namespace Tests
{
    /// <summary>
    /// WintermDlg against the terminal panel stand-in at the far end of a socat pty pair linked as
    /// /dev/ttyUSB1. Modal dialogs are answered from a timer: message boxes are recorded and closed,
    /// file dialogs get strAnswerFile, the font dialog gets fontAnswer.
    /// </summary>
    public class WinTermTests : IDisposable
    {
        private const string strPort = "/dev/ttyUSB1";
        /// <summary>
        /// Reading StartupDir.Root here builds the linked folders before any test runs; Root caches
        /// its result, so the copy and link happen once per process.
        /// </summary>
        private readonly string strDir = Path.Combine(StartupDir.Root, "winterm");
        private readonly List<Process> procs = new List<Process>();
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped, which
        /// happens inside Pump, DoEvents and the modal loops of dialogs; that is how Answer can
        /// reach a modal dialog that blocks the test.
        /// </summary>
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 200 };
        private WintermDlg dlg;
        private string strAnswerFile;
        private Font fontAnswer;

        public WinTermTests()
        {
            Directory.CreateDirectory(strDir);
            // Removing the stored settings makes each test start with no saved port or font unless
            // the test itself stores them first.
            File.Delete(StartupDir.PathOf("settings", "winterm.cfg"));
            answerer.Tick += Answer;
            answerer.Start();
        }

        public void Dispose()
        {
            answerer.Dispose();
            if (dlg != null) dlg.Close();
            foreach (Process p in procs)
            {
                // The list holds socat and the panel, and both must be gone before the next test
                // creates the same links again.
                if (!p.HasExited) p.Kill();
                p.WaitForExit();
            }
        }

        private string PanelImage { get { return Path.Combine(strDir, "panel.bin"); } }

        private void StartPanel(byte[] uchImage, string strOptions = "")
        {
            File.WriteAllBytes(PanelImage, uchImage);
            string strFar = Path.Combine(strDir, "far");
            procs.Add(Process.Start("socat", "pty,raw,echo=0,link=" + strPort + " pty,raw,echo=0,link=" + strFar));
            // socat creates both links asynchronously, so wait up to 5 s for them before the panel
            // is told to open the far end.
            Assert.True(Pump(() => File.Exists(strPort) && File.Exists(strFar), 5000));
            // This is procs[1]; TransferGivesUpWhenThePanelDoesNotAnswer kills it by that index.
            procs.Add(Process.Start("mono", "\"" + StartupDir.Panels + "\" Terminal " + strFar + " " + PanelImage + " " + strOptions));
            Thread.Sleep(1500);
        }

        private WintermDlg Start()
        {
            // A second call acts as the next program start, so the new dialog reads whatever the
            // previous one stored.
            if (dlg != null) dlg.Close();
            dlg = new WintermDlg(0);
            // Mono's file dialogs start in the last folder used, which may be gone.
            ((FileDialog)Field(dlg, "saveFileDlg")).InitialDirectory = strDir;
            ((FileDialog)Field(dlg, "openFileDlg")).InitialDirectory = strDir;
            dlg.Show();
            // Pumping for 300 ms lets load-time work, such as reopening a saved port and showing
            // its warnings, finish before the test goes on.
            Pump(() => false, 300);
            return dlg;
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                // Mono's message box is found by its internal type name and its text read from a
                // private field; only one box is handled per tick.
                if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    messages.Add((string)Field(f, "msgbox_text"));
                    f.Close();
                    return;
                }
            }
            if (dlg == null) return;
            foreach (string strName in new[] { "saveFileDlg", "openFileDlg", "fontDlg" })
            {
                CommonDialog cd = (CommonDialog)Field(dlg, strName);
                // The dialog's window sits in a private field; when it is null or hidden, that
                // dialog is not open, and it is skipped.
                Form form = (Form)Field(cd, "form");
                if (form == null || !form.Visible) continue;
                if (cd is FontDialog)
                {
                    ((FontDialog)cd).Font = fontAnswer;
                    ((Button)Field(cd, "okButton")).PerformClick();
                }
                else
                {
                    ((ComboBox)Field(cd, "fileNameComboBox")).Text = strAnswerFile;
                    ((Button)Field(cd, "openSaveButton")).PerformClick();
                }
            }
        }

        private static object Field(object o, string strName)
        {
            // GetField with NonPublic does not return private fields declared on base classes, so
            // each base type is searched in turn; a renamed field fails with
            // MissingFieldException.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(strName);
        }

        private static bool Pump(Func<bool> until, int iMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(iMs);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Returns the final state of the condition so callers can assert it; with () => false
            // it is only a pumping delay.
            return until();
        }

        private void Keys(params Keys[] keys)
        {
            // Invoking the private KeyDown handler avoids needing keyboard focus, and the 100 ms
            // pump after each key lets serial traffic and screen updates happen in order.
            MethodInfo mi = typeof(WintermDlg).GetMethod("MainDlg_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (Keys k in keys)
            {
                mi.Invoke(dlg, new object[] { dlg, new KeyEventArgs(k) });
                Pump(() => false, 100);
            }
        }

        private string Screen { get { return ((RichTextBox)Field(dlg, "rtbTerminalWin")).Text; } }

        private ToolStripComboBox PortBox { get { return (ToolStripComboBox)Field(dlg, "toolStripCombComPort"); } }

        private void ChoosePort()
        {
            Start();
            // Setting SelectedItem is what opens the port; messages are cleared afterwards so
            // later Assert.Empty checks only see boxes shown after connecting.
            PortBox.SelectedItem = strPort;
            Assert.Equal("Connected", ((ToolStripStatusLabel)Field(dlg, "toolStripLBConnection")).Text);
            messages.Clear();
        }

        private static byte[] Binary(int iLen)
        {
            byte[] uch = new byte[iLen];
            // The cast wraps, e.g. i = 0 gives 255, i = 1 gives 248, and i = 37 gives -4, stored
            // as 252; since 7 and 256 share no factor, the pattern repeats only every 256 bytes.
            for (int i = 0; i < iLen; i++) uch[i] = (byte)(255 - i * 7);
            return uch;
        }

        [Fact]
        public void ChosenPortIsReopenedAtTheNextStart()
        {
            StartPanel(Binary(256));
            ChoosePort();

            // The first dialog connected and chose the port; the new one must reopen it with no
            // warning and show it in the box.
            Start();
            Assert.Empty(messages);
            Assert.Equal(strPort, PortBox.Text);
            Keys(System.Windows.Forms.Keys.Enter);
            Assert.True(Pump(() => Screen.Contains("TERMINAL MODE"), 3000), Screen);
        }

        [Fact]
        public void KeysReachThePanelAndItsTextAndCursorShow()
        {
            StartPanel(Binary(256));
            ChoosePort();
            Keys(System.Windows.Forms.Keys.Enter);
            Assert.True(Pump(() => Screen.Contains("TERMINAL MODE"), 3000), Screen);
            Keys(System.Windows.Forms.Keys.A, System.Windows.Forms.Keys.B, System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Back);
            Assert.True(Pump(() => Screen.Split('\n')[12].StartsWith("> a c "), 3000), Screen);
            // Rows lie 81 characters apart in the text, so 12 * 81 + 3 = 975 is row 12, column 3,
            // just after "> a", where Left and Back left the cursor.
            Assert.Equal(12 * 81 + 3, ((RichTextBox)Field(dlg, "rtbTerminalWin")).SelectionStart);
            Keys(System.Windows.Forms.Keys.Enter);
            Assert.True(Pump(() => Screen.Contains("Unknown command: a c"), 3000), Screen);
        }

        [Fact]
        public void ChosenFontIsKept()
        {
            Start();
            fontAnswer = new Font("Liberation Mono", 8);
            ((ToolStripButton)Field(dlg, "toolStripBtnFont")).PerformClick();
            Start();
            Font f = ((RichTextBox)Field(dlg, "rtbTerminalWin")).Font;
            Assert.Equal("Liberation Mono", f.Name);
            Assert.Equal(8, f.Size);
        }

        [Theory]
        [InlineData("")]
        [InlineData("bad=2")] // block 2 comes first with a wrong sum, then again
        public void SaveWritesThePanelsProgrammingToABinFile(string strPanelOptions)
        {
            // 2048 bytes make 16 blocks of 128, enough for the bad=2 case to hit block 2.
            byte[] uchImage = Binary(2048);
            StartPanel(uchImage, strPanelOptions);
            ChoosePort();
            strAnswerFile = Path.Combine(strDir, "saved.bin");
            File.Delete(strAnswerFile);
            // Choosing 1 in the panel's menu makes it send its image, and the save dialog that
            // follows is answered with strAnswerFile.
            Keys(System.Windows.Forms.Keys.D1, System.Windows.Forms.Keys.Enter);
            Assert.True(Pump(() => Screen.Contains("Programming sent to the PC."), 15000), Screen);
            Assert.Equal(uchImage, File.ReadAllBytes(strAnswerFile));
            Assert.Empty(messages);
        }

        [Theory]
        [InlineData(129)]
        [InlineData(9000)]
        public void RestoreSendsEveryByteOfABinaryFile(int iLen)
        {
            // The panel asks once: block 1 must answer its first NAK.
            StartPanel(Binary(2048), "naks=1");
            ChoosePort();
            strAnswerFile = Path.Combine(strDir, "restore.bin");
            File.WriteAllBytes(strAnswerFile, Binary(iLen));
            Keys(System.Windows.Forms.Keys.D2, System.Windows.Forms.Keys.Enter);
            Assert.True(Pump(() => Screen.Contains("Programming received from the PC."), 15000), Screen);
            byte[] uchPanel = File.ReadAllBytes(PanelImage);
            // The panel stores whole 128-byte blocks: 129 bytes give (129 + 127) / 128 * 128 =
            // 256, and 9000 give 71 blocks, 9088 bytes.
            Assert.Equal((iLen + 127) / 128 * 128, uchPanel.Length);
            // Only the first iLen bytes are compared, because the content of the padding is not
            // checked.
            Assert.Equal(Binary(iLen), uchPanel.Take(iLen).ToArray());
            Assert.Empty(messages);
        }

        [Fact]
        public void TransferGivesUpWhenThePanelDoesNotAnswer()
        {
            StartPanel(Binary(256));
            ChoosePort();
            strAnswerFile = Path.Combine(strDir, "restore.bin");
            File.WriteAllBytes(strAnswerFile, Binary(128));
            // The panel announces a restore, then stops.
            procs[1].Kill();
            // Once the panel has exited, nothing reads the far end, and the test writes to it in
            // the panel's place.
            procs[1].WaitForExit();
            using (FileStream fs = new FileStream(Path.Combine(strDir, "far"), FileMode.Open, FileAccess.Write))
                fs.Write(new byte[] { 0x02, 0x02, 0x02, 0x12 }, 0, 4);
            // Waits up to 15 s for the dialog to give up on its own and report it in a message
            // box.
            Assert.True(Pump(() => messages.Count > 0, 15000));
            Assert.Equal("The panel does not answer: the transfer is stopped.", messages[0]);
        }

        [Fact]
        public void WithoutThePanelThePortFailsWithAWarning()
        {
            // A stored port is written while no pty pair or panel is started in this test, so the
            // dialog tries to open it at load.
            File.WriteAllText(StartupDir.PathOf("settings", "winterm.cfg"), strPort + "\n\n\n0\n");
            Start();
            Assert.True(Pump(() => messages.Count > 0, 3000));
            Assert.StartsWith("The serial port cannot be opened", messages[0]);
            Assert.Equal("Not connected", ((ToolStripStatusLabel)Field(dlg, "toolStripLBConnection")).Text);
        }
    }
}
