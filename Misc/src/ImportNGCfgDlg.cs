/*
 * A modal dialog that imports alarm zone settings from a binary file. The Browse button or direct
 * typing fills the path box. OK then checks that the file exists and has read copy it into a fresh
 * 8 KiB buffer. processData turns the buffer's leading valid 39-byte records, up to 96 of them,
 * into ZoneImport objects. After the user confirms the count, the dialog closes with
 * DialogResult.OK, and the caller fetches the array through GetZones. All warning texts come from
 * the ResourceManager passed to the constructor, which the OK path uses without a null check.
 */
namespace Misc
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;

    public class ImportNGCfgDlg : Form
    {
        private OpenFileDialog openFileDlg;
        private Label label3;
        private TextBox tbPath;
        private Button btnOk;
        private Button btnCancel;
        private Button btnBrowse;
        private Label label4;
        private TextBox textBox1;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Looked up by key ("warning153", "warning154", "warning155") in btnOk_Click and read; a
        /// null manager makes those message boxes throw.
        /// </summary>
        private ResourceManager rm = null;
        /// <summary>
        /// Overwritten on each OK press that reads a file successfully, even when the result is
        /// empty; otherwise it keeps its previous value.
        /// </summary>
        private ZoneImport[] importZones;
        private Container components;

        public ImportNGCfgDlg(ResourceManager myRm)
        {
            rm = myRm;
            this.InitializeComponent();
        }
        /// <summary>
        /// Each byte becomes the char with the same code. Zero bytes become spaces so padded names
        /// have no embedded NULs. Nothing is trimmed.
        /// </summary>
        private string convertToString(byte[] uchBuf, int iStart, int iLen)
        {
            // For example, bytes 65, 66, 0 give "AB ". The caller must keep iStart + iLen inside
            // uchBuf; the furthest read in processData ends at 95 * 39 + 39 = 3744.
            char[] chars = new char[iLen];

            for (int i = 0; i < iLen; i++)
            {
                chars[i] = (char)uchBuf[i + iStart];

                if (chars[i] == 0)
                    chars[i] = ' ';
            }

            return new string(chars);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This returns null until OK has been pressed with a readable file.
        /// </summary>
        public ZoneImport[] GetZones()
        {
            return this.importZones;
        }

        /// <summary>
        /// Captions, sizes and positions come from the form's own embedded resources, keyed by
        /// control name through ApplyResources. Code sets only names, the file dialog's default
        /// extension and the three button click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportNGCfgDlg));
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.label1 = new Label();
            this.tbPath = new TextBox();
            this.label2 = new Label();
            this.openFileDlg = new OpenFileDialog();
            this.btnBrowse = new Button();
            this.label4 = new Label();
            base.SuspendLayout();
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.Font = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.tbPath.AccessibleDescription = null;
            this.tbPath.AccessibleName = null;
            resources.ApplyResources(this.tbPath, "tbPath");
            this.tbPath.BackgroundImage = null;
            this.tbPath.Font = null;
            this.tbPath.Name = "tbPath";
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.openFileDlg.DefaultExt = "bin";
            resources.ApplyResources(this.openFileDlg, "openFileDlg");
            this.openFileDlg.RestoreDirectory = true;
            this.btnBrowse.AccessibleDescription = null;
            this.btnBrowse.AccessibleName = null;
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.BackgroundImage = null;
            this.btnBrowse.Font = null;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            base.AccessibleDescription = null;
            base.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackgroundImage = null;
            base.Controls.Add(this.label4);
            base.Controls.Add(this.btnBrowse);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.tbPath);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Font = null;
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ImportNGCfgDlg";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Only an accepted choice overwrites the path; the box stays editable, and OK reads
            // whatever text it holds.
            if (this.openFileDlg.ShowDialog() == DialogResult.OK)
            {
                this.tbPath.Text = this.openFileDlg.FileName;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // importZones is left as it was, so a zone array from an earlier OK press can still be
            // returned.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // 0x2000 is 8192 bytes, more than the 3744 that 96 records need. A new zeroed buffer
            // is made on each press, so bytes from a longer earlier file cannot reach a later
            // parse.
            byte[] uchBuffer = new byte[0x2000];

            // File.Exists returns false for an empty or malformed path instead of throwing, so
            // those cases also get warning153.
            if (System.IO.File.Exists(tbPath.Text) == true)
            {
                // Status codes from read: 0 means the bytes were copied, 1 means not found (its
                // message is already shown), 2 means any other failure.
                byte result = read(tbPath.Text, uchBuffer);

                if (result == 0)
                {
                    ZoneImport[] zones = this.processData(uchBuffer);
                    // This is stored before the user confirms, so GetZones can return zones even
                    // after a Cancel. Callers should check DialogResult first.
                    this.importZones = zones;
                    if ((zones != null) && (zones.Length > 0))
                    {
                        // The prompt is the count followed by the localized text, for example "12
                        // " plus the text of warning155.
                        if ((zones.Length > 0) && (MessageBox.Show(Convert.ToString(zones.Length) + " " + this.rm.GetString("warning155"), "AlphaTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                        {
                            base.DialogResult = DialogResult.OK;
                            base.Close();                           
                            return;
                        }
                        // Declining the confirmation closes the dialog as cancelled rather than
                        // returning to file selection.
                        base.DialogResult = DialogResult.Cancel;
                        base.Close();
                        return;
                    }
                    // An empty result keeps the dialog open so another file can be chosen.
                    MessageBox.Show(this.rm.GetString("warning154"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (result == 2)
                {
                    // Result 1 falls through here with no second message, and the dialog stays
                    // open.
                    MessageBox.Show(this.rm.GetString("warning154"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }               
            }
            else
            {
                MessageBox.Show(this.rm.GetString("warning153"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Fills the caller's buffer in place instead of returning the file's array, so the
        /// buffer's length caps the accepted file size.
        /// </summary>
        private byte read(string strFile, byte[] uchBuffer)
        {
            byte[] data;
            try
            {
                data = File.ReadAllBytes(strFile);
                // A file longer than the buffer makes Array.Copy throw, which is reported as 2. A
                // shorter file leaves the rest of the buffer zero, and the parser stops at the
                // first zeroed record.
                Array.Copy(data, uchBuffer, data.Length);
            }
            catch (Exception ex)
            {
                // The not-found message is shown here, so the caller shows nothing more for result
                // 1.
                if (ex is FileNotFoundException)
                {
                    MessageBox.Show(rm.GetString("warning153"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return 1;
                }
                return 2;
            }

            return 0;
        }
        /// <summary>
        /// Each zone is a fixed 39-byte record: name 0-15, section marks 16-23, type digit 24,
        /// eight flag marks 25-32, entry time 33-35, exit time 36-38. 96 records need 3744 bytes,
        /// which fits the 0x2000 buffer.
        /// </summary>
        private ZoneImport[] processData(byte[] uchBuf)
        {
            int i;
            // Starting empty means that a first record failing validation yields a zero-length
            // array, which btnOk_Click reports as nothing to import.
            ZoneImport[] zones = new ZoneImport[0];
            for (i = 0; i < 96; i++)
            {
                // The array grows by one per record and shrinks by one on the first invalid byte
                // before breaking, so the result holds only the valid zones before that point, and
                // iNbr equals the array index.
                Array.Resize(ref zones, zones.Length + 1);
                zones[i] = new ZoneImport();
                zones[i].iNbr = i;
                // Record i starts at i * 39; for example, record 2 starts at 78 and its type digit
                // sits at 102.
                int pointer = i * 39;

                zones[i].strName = convertToString(uchBuf, pointer, 16);

                // Reset before the loop because the section bits are OR-ed in one at a time.
                zones[i].uchSection = 0;//init

                bool bSectionValid = true;
                int j = 0;
                // The section marks occupy record offsets 16 to 23, one byte per bit 0 to 7.
                int pos = pointer + 16;
                do
                {
                    byte element = uchBuf[pos];
                    // Every 'x' sets the bit for its column, with the first column as bit 0. For
                    // example, "x x     " gives 0b101 = 5. Any byte other than 'x' or space ends
                    // the import.
                    if (element == 120)//x
                        zones[i].uchSection |= (byte)(1 << j);
                    else
                        if (element != 32)//' '
                        {
                            Array.Resize(ref zones, zones.Length - 1);
                            bSectionValid = false;
                            break;
                        }
                    j++;
                    pos++;
                }
                while (j < 8);

                // The break inside the do-while leaves only that inner loop, so this flag carries
                // the failure out and stops the record loop.
                if (!bSectionValid)
                    break;

                byte temp;

                // Only ASCII digits '0' to '7' are accepted, mapped to 0 to 7. For example, '3'
                // (51) minus 48 gives 3.
                temp = uchBuf[pointer + 24];
                if ((temp >= 48) && (temp <= 55))//0 - 7      max type = 8
                {
                    zones[i].uchType = (byte)(temp - 48);
                    // Offsets 25 to 32 map in order to bDirectZone, bDelayedZone, b24HourZone,
                    // bNormalyClosed, bEOL, bKluisZone, bDoorbell and bBypassAllowed.
                    temp = uchBuf[pointer + 25];
                    // Each flag byte must be 'x' (true) or space (false). Anything else, including
                    // a zero left by a short file, drops this zone and stops.
                    if (temp == 120)//x
                        zones[i].bDirectZone = true;
                    else
                        if (temp == 32)//' '
                            zones[i].bDirectZone = false;
                        else
                        {
                            Array.Resize(ref zones, zones.Length - 1);
                            // These breaks sit directly in the for loop, so each one ends the
                            // whole import, not just this record.
                            break;
                        }
                    temp = uchBuf[pointer + 26];
                    if (temp == 120)
                        zones[i].bDelayedZone = true;
                    else
                        if (temp == 32)
                            zones[i].bDelayedZone = false;
                        else
                        {
                            Array.Resize(ref zones, zones.Length - 1);
                            break;
                        }
                    temp = uchBuf[pointer + 27];
                    if (temp == 120)
                        zones[i].b24HourZone = true;
                    else
                        if (temp == 32)
                            zones[i].b24HourZone = false;
                        else
                        {
                            Array.Resize(ref zones, zones.Length - 1);
                            break;
                        }
                    temp = uchBuf[pointer + 28];
                    if (temp == 120)
                        zones[i].bNormalyClosed = true;
                    else
                        if (temp == 32)
                            zones[i].bNormalyClosed = false;
                        else
                        {
                            Array.Resize(ref zones, zones.Length - 1);
                            break;
                        }
                    temp = uchBuf[pointer + 29];
                    if (temp == 120)
                        zones[i].bEOL = true;
                    else
                        if (temp == 32)
                            zones[i].bEOL = false;
                        else
                        {
                            Array.Resize(ref zones, zones.Length - 1);
                            break;
                        }
                    temp = uchBuf[pointer + 30];
                    if (temp == 120)
                        zones[i].bKluisZone = true;
                    else
                        if (temp == 32)
                            zones[i].bKluisZone = false;
                        else
                        {
                            Array.Resize(ref zones, zones.Length - 1);
                            break;
                        }
                    temp = uchBuf[pointer + 31];
                    if (temp == 120)
                        zones[i].bDoorbell = true;
                    else
                        if (temp == 32)
                            zones[i].bDoorbell = false;
                        else
                        {
                            Array.Resize(ref zones, zones.Length - 1);
                            break;
                        }
                    temp = uchBuf[pointer + 32];
                    if (temp == 120)
                        zones[i].bBypassAllowed = true;
                    else
                        if (temp == 32)
                            zones[i].bBypassAllowed = false;
                        else
                        {
                            Array.Resize(ref zones, zones.Length - 1);
                            break;
                        }
                    // The three characters are parsed as text. Int16 parsing tolerates surrounding
                    // spaces, so " 30" gives 30, but "   " or non-digits throw, and that ends the
                    // import.
                    string s = this.convertToString(uchBuf, pointer + 33, 3);
                    // Zero bytes become spaces in convertToString first, so a zeroed time field
                    // reads as "   " and fails here.
                    try
                    {
                        zones[i].iEntryTime = Convert.ToInt16(s);
                    }
                    catch (Exception)
                    {
                        Array.Resize(ref zones, zones.Length - 1);
                        break;
                    }
                    // The exit time follows at offsets 36 to 38 and is parsed the same way; a
                    // failure here drops the zone even though its entry time was already set.
                    s = this.convertToString(uchBuf, pointer + 36, 3);
                    try
                    {
                        zones[i].iExitTime = Convert.ToInt16(s);
                    }
                    catch (Exception)
                    {
                        Array.Resize(ref zones, zones.Length - 1);
                        break;
                    }
                }
                else
                {
                    // A type byte outside '0' to '7', such as '8' (56), drops the current record
                    // and ends the import.
                    Array.Resize(ref zones, zones.Length - 1);
                    break;
                }
            }
            // The length equals the number of leading records that passed every check, from 0 to
            // 96; if the loop runs to 96 with no failure, it returns all 96.
            return zones;
        }
    }
}
