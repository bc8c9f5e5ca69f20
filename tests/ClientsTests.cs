/*
 * Drives the client list dialog through whole user sessions and checks what it shows, stores and
 * hands back. Each test seeds a private copy of the client database with sqlite3, then calls Run
 * with a queue of steps keyed by form type. A WinForms timer on the modal loop runs each step when
 * its form is on top, answers every message box with reply and records its text in shown. Steps
 * reach private controls and handlers through reflection (Get, GetMethod). Assertions then compare
 * recorded names, grid cells, messages or the picked ClientVals with the expected values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Clients;
using Misc;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The client list as the programmers use it: ClientsDlg shown modally on a copy of the empty
    /// database, driven step by step from a timer; each message box is noted and answered with reply.
    /// </summary>
    public class ClientsTests
    {
        /// <summary>
        /// Expected message and header texts are read from the same resources the dialog uses, so
        /// the asserts follow the current language.
        /// </summary>
        private static readonly ResourceManager rm = new ResourceManager("Clients.ClientsRes", typeof(ClientsDlg).Assembly);
        private readonly Settings cfg = new Settings();
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own GUID-named copy of
        /// the database and sees only the rows it seeds.
        /// </summary>
        private readonly string strDb = StartupDir.PathOf("data", Guid.NewGuid().ToString("N") + ".mdb");
        /// <summary>
        /// The dialog writes the chosen client into this object; the select tests read it back
        /// after Run.
        /// </summary>
        private readonly ClientVals picked = new ClientVals();
        private readonly List<string> shown = new List<string>();
        /// <summary>
        /// Answer given to every message box. A step may change it, so later boxes in the same Run
        /// get a different answer.
        /// </summary>
        private DialogResult reply = DialogResult.OK;
        /// <summary>
        /// Passed unchanged as the last constructor argument of ClientsDlg; only the lite test sets
        /// it to 1.
        /// </summary>
        private int iLite;

        public ClientsTests()
        {
            cfg.defaultSettings(cfg);
            File.Copy(StartupDir.PathOf("data", "clients.mdb"), strDb);
        }

        /// <summary>
        /// Inserts one client row with the sqlite3 command line and waits for it to exit, so the
        /// row is in the file before the dialog opens. Values sit inside single quotes. The other
        /// columns are fixed: codes 123456 and 654321, alpha phone 0301234, port 1025, key KEY.
        /// FILE is the lowercased name, e.g. "Zeeman" gives "zeeman". The select test expects these
        /// values.
        /// </summary>
        private void Seed(string strName, int iType, string strContact, string strPlace, string strRemark)
        {
            Process.Start("sqlite3", "\"" + strDb + "\" \"INSERT INTO CLIENTS (CLIENT, CONTACT, ADDRESS, ZIPCODE, PLACE, PHONE, ALPHA_PHONE, IP_ADDRESS, INST_CODE, DOWNL_CODE, CALLMETHOD, DeveiceType, FILE, REMARK, REM_IP_PORT, IP_KEY) VALUES ('" +
                strName + "', '" + strContact + "', 'Dorpstraat 1', '1234AB', '" + strPlace + "', '030123', '0301234', '127.0.0.1', '123456', '654321', 0, " + iType + ", '" + strName.ToLower() + "', '" + strRemark + "', '1025', 'KEY')\"").WaitForExit();
        }

        private static T Get<T>(object form, string strName)
        {
            // Reads a private instance field by name; a misspelt name makes GetField return null
            // and the call throw.
            return (T)form.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static KeyValuePair<Type, Action<Form>> On<T>(Action<T> step) where T : Form
        {
            // Keys the step by its exact form type so Run can wait for that form; the wrapper
            // casts the top form back to T.
            return new KeyValuePair<Type, Action<Form>>(typeof(T), f => step((T)f));
        }

        private static string[] Names(ClientsDlg dlg)
        {
            // Cell 1 holds the client name, so this gives the list in grid order.
            return Get<DataGridView>(dlg, "dataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();
        }

        /// <summary>Shows ClientsDlg; each step runs once the top form is of its type; the list closes after the last.</summary>
        private DialogResult Run(DialogType type, params KeyValuePair<Type, Action<Form>>[] steps)
        {
            // The second argument is the database copy and the last is iLite; picked receives the
            // chosen row.
            ClientsDlg dlg = new ClientsDlg(cfg, strDb, 1, type, picked, iLite);
            Queue<KeyValuePair<Type, Action<Form>>> todo = new Queue<KeyValuePair<Type, Action<Form>>>(steps);
            // Set between BeginInvoke and the start of the step, so a second tick cannot dispatch
            // another step to the same form in that gap.
            bool bPending = false;
            // Counts ticks as a time limit: 400 ticks of 50 ms is about 20 seconds before the top
            // form is closed.
            int iTicks = 0;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The newest open form is taken as the one the user would see; nested modal
                // dialogs and message boxes open last.
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                // Only a message box form has the private field msgbox_text; a null here means the
                // top form is a normal dialog.
                FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (++iTicks > 400)
                    top.Close();
                else if (text != null)
                {
                    shown.Add((string)text.GetValue(top));
                    // Setting DialogResult on a modal form closes it, so the message box returns
                    // reply to the code that showed it.
                    top.DialogResult = reply;
                }
                else if (!bPending && todo.Count > 0 && top.GetType() == todo.Peek().Key && top.Visible)
                {
                    Action<Form> step = todo.Dequeue().Value;
                    bPending = true;
                    // The step runs after the tick returns. A step that opens a modal dialog then
                    // blocks in its own call while the timer keeps ticking. Steps for the inner
                    // dialog can run during that time. bPending is cleared before the step starts,
                    // so those inner steps are not held back.
                    top.BeginInvoke((Action)(() => { bPending = false; step(top); }));
                }
                else if (!bPending && todo.Count == 0 && top == dlg)
                    dlg.Close();
            };
            timer.Start();
            // Blocks in the modal loop; all the ticks above run inside it.
            DialogResult result = dlg.ShowDialog();
            timer.Dispose();
            // Fails the test when the time limit was hit instead of the steps finishing.
            Assert.True(iTicks <= 400, "the dialogs did not finish");
            return result;
        }

        [Fact]
        public void ListShowsTheDialogsTypeSortedByNameWithTheCodesHidden()
        {
            // Seeds device types 2, 2, 5 and 0, so each dialog type is expected to list a
            // different subset.
            Seed("Zeeman", 2, "Jan", "Utrecht", "");
            Seed("Bakker", 2, "Piet", "Delft", "");
            Seed("Visser", 5, "Kees", "Gouda", "");
            Seed("Akker", 0, "Anna", "Breda", "");
            var lists = new Dictionary<DialogType, string[]>();
            foreach (DialogType type in new[] { DialogType.ML, DialogType.DLM600, DialogType.ALL, DialogType.ESELECT_CLIENT })
                Run(type, On<ClientsDlg>(d =>
                {
                    lists[type] = Names(d);
                    DataGridView grid = Get<DataGridView>(d, "dataGridView");
                    // Visible columns are 1–8, 13 and 14. Column 0 and cells 9–12 stay hidden: the
                    // two codes, call method and device type, as the other tests map those cells.
                    Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 13, 14 }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index));
                    Assert.Equal(rm.GetString("ClientDB_COL11"), grid.Columns[13].HeaderText);
                }));
            // ML lists the two type-2 clients, DLM600 the type-5 one, and ALL and ESELECT_CLIENT
            // list all four. Each list is sorted by name.
            Assert.Equal(new[] { "Bakker", "Zeeman" }, lists[DialogType.ML]);
            Assert.Equal(new[] { "Visser" }, lists[DialogType.DLM600]);
            Assert.Equal(new[] { "Akker", "Bakker", "Visser", "Zeeman" }, lists[DialogType.ALL]);
            Assert.Equal(lists[DialogType.ALL], lists[DialogType.ESELECT_CLIENT]);
        }

        [Fact]
        public void NewClientIsCheckedFieldByFieldThenStored()
        {
            Seed("Zeeman", 2, "Jan", "Utrecht", "");
            string[] names = null;
            DataGridViewRow row = null;
            // Each EditClientDlg step fills in one more required field and clicks OK again. shown
            // must end with exactly the five messages asserted below, in that order.
            Run(DialogType.ML,
                On<ClientsDlg>(d => Get<ToolStripButton>(d, "toolStripButtonNew").PerformClick()),
                On<EditClientDlg>(f => Get<Button>(f, "buttonOk").PerformClick()),
                On<EditClientDlg>(f =>
                {
                    // The apostrophe in O'Brien must come through the save intact; the names
                    // assert checks it.
                    Get<TextBox>(f, "textBoxName").Text = "O'Brien";
                    Get<MaskedTextBox>(f, "maskedTextBoxInstallerCode").Text = "";
                    Get<Button>(f, "buttonOk").PerformClick();
                }),
                On<EditClientDlg>(f =>
                {
                    Get<MaskedTextBox>(f, "maskedTextBoxInstallerCode").Text = "112233";
                    Get<MaskedTextBox>(f, "maskedTextBoxDownloadcode").Text = "";
                    Get<Button>(f, "buttonOk").PerformClick();
                }),
                On<EditClientDlg>(f =>
                {
                    Get<MaskedTextBox>(f, "maskedTextBoxDownloadcode").Text = "445566";
                    Get<Button>(f, "buttonOk").PerformClick();
                }),
                On<EditClientDlg>(f =>
                {
                    var check = new CancelEventArgs();
                    Get<TextBox>(f, "textBoxDeviceNbr").Text = "030-12x";
                    // Validating only fires on a focus change, so the handler is invoked directly
                    // with a null sender and the args checked for Cancel.
                    f.GetType().GetMethod("textBoxDeviceNbr_Validating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, check });
                    Assert.True(check.Cancel);
                    // A lower-case w with comma and hash passes, while x is refused; the stored
                    // value below is upper-cased to 030-12W,#.
                    Get<TextBox>(f, "textBoxDeviceNbr").Text = "030-12w,#";
                    f.GetType().GetMethod("textBoxDeviceNbr_Validating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, check = new CancelEventArgs() });
                    Assert.False(check.Cancel);
                    Get<TextBox>(f, "textBoxFilename").Text = "obrien";
                    Get<Button>(f, "buttonOk").PerformClick();
                }),
                On<ClientsDlg>(d =>
                {
                    names = Names(d);
                    row = Get<DataGridView>(d, "dataGridView").Rows[0];
                }));
            Assert.Equal(new[] { "warningClnt16", "warningClnt17", "warningClnt18", "warningClnt19", "warningClnt12" }.Select(rm.GetString), shown);
            Assert.Equal(new[] { "O'Brien", "Zeeman" }, names);
            // Row 0 is O'Brien, which sorts before Zeeman. Cells 7 and 9–14 hold device number,
            // both codes, call method 0, device type 2, file name and a single space.
            Assert.Equal(new object[] { "030-12W,#", "112233", "445566", 0L, 2L, "obrien", " " }, new[] { 7, 9, 10, 11, 12, 13, 14 }.Select(i => row.Cells[i].Value));
        }

        [Fact]
        public void XlClientIsSavedWithTheDefaultCodes()
        {
            DataGridViewRow row = null;
            // The client is created in the ML list with device type index 4. A second Run in the
            // XL list then reads the stored row.
            Run(DialogType.ML,
                On<ClientsDlg>(d => Get<ToolStripButton>(d, "toolStripButtonNew").PerformClick()),
                On<EditClientDlg>(f =>
                {
                    Get<TextBox>(f, "textBoxName").Text = "Xander";
                    Get<TextBox>(f, "textBoxFilename").Text = "xander";
                    Get<ComboBox>(f, "combDeveiceType").SelectedIndex = 4;
                    Get<Button>(f, "buttonOk").PerformClick();
                }));
            Run(DialogType.XL, On<ClientsDlg>(d => row = Get<DataGridView>(d, "dataGridView").Rows[0]));
            Assert.Empty(shown);
            // The installer code reads 123456 and the download code 000000 although neither was
            // typed; type is stored as 4.
            Assert.Equal(new object[] { "123456", "000000", 4L }, new[] { 9, 10, 12 }.Select(i => row.Cells[i].Value));
        }

        [Fact]
        public void LiteClientGetsTheConnectionsOfTheChosenType()
        {
            bool[] enabled = null;
            DataGridViewRow row = null;
            iLite = 1;
            Run(DialogType.ML,
                On<ClientsDlg>(d => Get<ToolStripButton>(d, "toolStripButtonNew").PerformClick()),
                On<EditClientDlg>(f =>
                {
                    Get<TextBox>(f, "textBoxName").Text = "Lite";
                    Get<TextBox>(f, "textBoxFilename").Text = "lite";
                    // Switching to 1 and back to 0 makes the change handler run for index 0,
                    // whatever index the combo starts at.
                    Get<ComboBox>(f, "combDeveiceType").SelectedIndex = 1;
                    Get<ComboBox>(f, "combDeveiceType").SelectedIndex = 0;
                    enabled = new[] { Get<TextBox>(f, "tbIpKey").Enabled, Get<MaskedTextBox>(f, "maskedTextBoxDownloadcode").Enabled };
                    Get<Button>(f, "buttonOk").PerformClick();
                }),
                On<ClientsDlg>(d => row = Get<DataGridView>(d, "dataGridView").Rows[0]));
            Assert.Empty(shown);
            // With iLite = 1 and index 0, the IP key box is disabled and the download code box
            // stays enabled.
            Assert.Equal(new[] { false, true }, enabled);
            // The row stores call method 3 and device type 2 for that choice.
            Assert.Equal(new object[] { 3L, 2L }, new[] { 11, 12 }.Select(i => row.Cells[i].Value));
        }

        [Fact]
        public void EditChangesTheChosenClientOnly()
        {
            Seed("Zeeman", 2, "Jan", "Utrecht", "");
            Seed("Bakker", 2, "Piet", "Delft", "");
            string[] places = null;
            Run(DialogType.ML,
                On<ClientsDlg>(d =>
                {
                    DataGridView grid = Get<DataGridView>(d, "dataGridView");
                    // Rows are sorted, so row 1 is Zeeman; the edit form must open on that client,
                    // not on row 0.
                    grid.CurrentCell = grid.Rows[1].Cells[1];
                    Get<ToolStripButton>(d, "toolStripButtonEdit").PerformClick();
                }),
                On<EditClientDlg>(f =>
                {
                    Assert.Equal("Zeeman", Get<TextBox>(f, "textBoxName").Text);
                    Get<TextBox>(f, "textBoxCity").Text = "Gouda";
                    Get<Button>(f, "buttonOk").PerformClick();
                }),
                On<ClientsDlg>(d => places = Get<DataGridView>(d, "dataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[5].Value).ToArray()));
            Assert.Empty(shown);
            // Only Zeeman's place changes to Gouda; Bakker keeps Delft.
            Assert.Equal(new[] { "Bakker Delft", "Zeeman Gouda" }, places);
        }

        [Fact]
        public void RemoveAsksFirstAndDeletesOnYes()
        {
            Seed("Zeeman", 2, "Jan", "Utrecht", "");
            Seed("Bakker", 2, "Piet", "Delft", "");
            var lists = new List<string[]>();
            Action<ClientsDlg> remove = d =>
            {
                DataGridView grid = Get<DataGridView>(d, "dataGridView");
                grid.CurrentCell = grid.Rows[1].Cells[1];
                Get<ToolStripButton>(d, "toolStripButtonRemove").PerformClick();
                lists.Add(Names(d));
                // Changed after the click, so the first confirmation is answered No and the
                // second, in the next step, Yes.
                reply = DialogResult.Yes;
            };
            reply = DialogResult.No;
            Run(DialogType.ML, On(remove), On(remove));
            Assert.Equal(new[] { rm.GetString("warningClnt15"), rm.GetString("warningClnt15") }, shown);
            // The No answer leaves both rows; after Yes, Zeeman (row 1) is gone.
            Assert.Equal(new[] { "Bakker", "Zeeman" }, lists[0]);
            Assert.Equal(new[] { "Bakker" }, lists[1]);
        }

        [Fact]
        public void SearchLooksInTheChosenColumnOfTheDialogsType()
        {
            Seed("Zeeman", 2, "Jan", "Utrecht", "oude centrale");
            Seed("Bakker", 2, "Piet", "Delft", "nieuw");
            Seed("Jansen", 5, "Anna", "Utrecht", "oud");
            var found = new List<string[]>();
            Action<ClientsDlg, int, string> search = (d, iColumn, strKeyword) =>
            {
                // The combo index chooses the column searched: 0 name, 1 contact, 2 place and 3
                // remark, by the seeded values and the results below.
                Get<ToolStripComboBox>(d, "toolStripComboBoxSerach").SelectedIndex = iColumn;
                Get<ToolStripTextBox>(d, "toolStripTextBoxKeyword").Text = strKeyword;
                Get<ToolStripButton>(d, "toolStripButtonSearch").PerformClick();
                found.Add(Names(d));
            };
            Run(DialogType.ML, On<ClientsDlg>(d =>
            {
                // Each search runs over the whole list, not the previous result. KER finds Bakker
                // case-insensitively, an finds Jan's row, and utrecht and oud find Zeeman. Jansen,
                // type 5, never shows in ML.
                search(d, 0, "KER");
                search(d, 1, "an");
                search(d, 2, "utrecht");
                search(d, 3, "oud");
            }));
            Assert.Equal(new[] { new[] { "Bakker" }, new[] { "Zeeman" }, new[] { "Zeeman" }, new[] { "Zeeman" } }, found);
        }

        [Fact]
        public void SelectAndDoubleClickCopyTheRowIntoTheCallersClient()
        {
            Seed("Zeeman", 2, "Jan", "Utrecht", "alarm");
            Seed("Bakker", 5, "Piet", "Delft", "");
            // Only Zeeman has a zeeman.bin file. His file name comes back as a full path under
            // data, while Bakker's comes back as the plain "bakker".
            File.WriteAllText(StartupDir.PathOf("data", "zeeman.bin"), "");
            Assert.Equal(DialogResult.OK, Run(DialogType.ALL, On<ClientsDlg>(d =>
            {
                DataGridView grid = Get<DataGridView>(d, "dataGridView");
                // Type ALL lists both clients; row 1 is Zeeman and the Select button copies it
                // into picked.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                Get<ToolStripButton>(d, "toolStripButtonSelect").PerformClick();
            })));
            Assert.Equal(new object[] { "Zeeman", "Jan", "Utrecht", "0301234", "123456", "654321", 0, 2, "alarm", "1025", "KEY", Application.StartupPath + "\\data\\zeeman.bin" },
                new object[] { picked.strClientName, picked.strClientContact, picked.strClientCity, picked.strClientDeviceNbr, picked.strClientInstallercode, picked.strClientDownloadcode,
                    picked.iClientCallMethod, picked.iClientDeveiceType, picked.strClientRemark, picked.strClientRemPort, picked.strIpKey, picked.strClientFilename });

            // The double-click handler is called with null args and copies the current row, which
            // is row 0, Bakker, in a fresh list.
            Assert.Equal(DialogResult.OK, Run(DialogType.ALL, On<ClientsDlg>(d =>
                d.GetType().GetMethod("dataGridView_CellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { null, null }))));
            Assert.Equal("Bakker", picked.strClientName);
            Assert.Equal(5, picked.iClientDeveiceType);
            Assert.Equal("bakker", picked.strClientFilename);
        }
    }
}
