/*
 * Draws the header text of narrow grid columns bottom to top, and prints the selected parts of the
 * programming as rows of cells whose widths are fractions of the page. pd_PrintLog rebuilds its
 * row list on every page call and resumes at printCount. It relies on addPrintGrid and addPrintRow
 * to keep rows and widths in step, one width array per row. strEncryptionKey picks the link key.
 * selectPrintDlg reuses a shared print dialog and copies its log, programming and codes flags into
 * a PrintSelect when the dialog is closed with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Misc;

namespace LiteML
{
    public partial class AvMlDlgLite : Form
    {
        /// <summary>
        /// The pre-shared key of the link: the selected client's IP key, else the default
        /// encryption key of the settings.
        /// </summary>
        internal string strEncryptionKey
        {
            get
            {
                // A key that is only spaces counts as empty, so the default key from the settings
                // is used instead.
                if (selectedClient.strIpKey != null && selectedClient.strIpKey.Trim().Length > 0)
                    return selectedClient.strIpKey.Trim();
                return cfg.strDefaultEncrKey;
            }
        }

        private void dataGridViewUsers_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // In the users grid, every column from index 3 on gets a vertical header.
            paintHeaderVertical(e, 3);
        }

        private void dgvTSM_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // In the schedule grid, every column from index 5 on gets a vertical header.
            paintHeaderVertical(e, 5);
        }

        /// <summary>
        /// The section, level and day columns are narrow, so their header text is drawn bottom to
        /// top.
        /// </summary>
        private static void paintHeaderVertical(DataGridViewCellPaintingEventArgs e, int iFirstColumn)
        {
            // Only the header row, which has RowIndex -1, is painted here. All other cells keep
            // the default painting.
            if (e.RowIndex != -1 || e.ColumnIndex < iFirstColumn)
                return;

            e.PaintBackground(e.CellBounds, false);
            System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
            // Moving the origin to the bottom-left corner and turning by -90 degrees makes x run
            // upward and y run to the right. That is why the rectangle below swaps the cell's
            // height and width and leaves 3 pixels free at each end.
            e.Graphics.TranslateTransform(e.CellBounds.Left, e.CellBounds.Bottom);
            e.Graphics.RotateTransform(-90);
            StringFormat fmt = new StringFormat(StringFormatFlags.NoWrap);
            fmt.LineAlignment = StringAlignment.Center;
            fmt.Trimming = StringTrimming.EllipsisCharacter;
            e.Graphics.DrawString(Convert.ToString(e.FormattedValue), e.CellStyle.Font, Brushes.Black,
                new RectangleF(3, 0, e.CellBounds.Height - 6, e.CellBounds.Width), fmt);
            // The graphics state is restored before returning, so later cells are not drawn
            // rotated.
            e.Graphics.Restore(state);
            // Handled stops the grid from drawing the normal header over the rotated text.
            e.Handled = true;
        }

        /// <summary>
        /// Prints what printSel asks for, in this order: the logbook, the programming (private
        /// numbers, settings, app, schedule) and the users. printCount is the next line to print
        /// and printPageCount the page number; both are reset before each print run.
        /// </summary>
        private void pd_PrintLog(object sender, PrintPageEventArgs e)
        {
            // These are parallel lists: widths[n] holds the column fractions of rows[n].
            List<string[]> rows = new List<string[]>();
            List<float[]> widths = new List<float[]>();

            if (printSel.bLogPrint)
                addPrintGrid(rows, widths, groupBox16.Text, dataGridViewLogBoek);
            if (printSel.bProgPrint)
            {
                // The fractions add up to 1.0, so the six columns fill the margin width.
                float[] wPrive = new float[] { 0.12f, 0.2f, 0.14f, 0.12f, 0.14f, 0.28f };
                addPrintRow(rows, widths, new float[] { 1 }, groupBox2.Text);
                // The first cell is empty, because that column holds the numbers 1 to 4 in the
                // rows below.
                addPrintRow(rows, widths, wPrive, "", lbPriveTel.Text, lbPriveProtocol.Text, lbPriveCaltry.Text, lbPriveMeldingen.Text, lbMailAddress.Text);
                Control[,] prive = new Control[,] {
                    { lbPriveNr1, tbPrive1Tel, combPrive1Protocol, combPrive1CallTry, combPrive1Meldingen, tbEmailAddr1 },
                    { lbPriveNr2, tbPrive2Tel, combPrive2Protocol, combPrive2CallTry, combPrive2Meldingen, tbEmailAddr2 },
                    { lbPriveNr3, tbPrive3Tel, combPrive3Protocol, combPrive3CallTry, combPrive3Meldingen, tbEmailAddr3 },
                    { lbPriveNr4, tbPrive4Tel, combPrive4Protocol, combPrive4CallTry, combPrive4Meldingen, tbEmailAddr4 } };
                for (int i = 0; i < 4; i++)
                    addPrintRow(rows, widths, wPrive, prive[i, 0].Text, prive[i, 1].Text, prive[i, 2].Text, prive[i, 3].Text, prive[i, 4].Text, prive[i, 5].Text);

                // The entries come in pairs of a label and its value. A null value marks a group
                // title that prints alone on its own row. For the app switch, whichever radio
                // button is checked is printed.
                Control[] pairs = new Control[] { lbAcceptatie, combPriveAccep, groupBox14, null, lbVolume, combVolume,
                    lbSpraak, combSpraak, lbDeurbel, combDeurbel, lbDaylightSavings, CombZomerWinter, lbInstallerAccess, combInstallerAccess,
                    lbNTPServerActive, combNTPActive, lbCloudOnOff, combCloudOnOff, gbApp, null,
                    lbAppOnOff, rbAppAan.Checked ? rbAppAan : rbAppOff, lbAppKey, tbAppKey, lbAppPort, numAppPort };
                for (int i = 0; i < pairs.Length; i += 2)
                {
                    if (pairs[i + 1] == null)
                        addPrintRow(rows, widths, new float[] { 1 }, pairs[i].Text);
                    else
                        addPrintRow(rows, widths, new float[] { 0.4f, 0.6f }, pairs[i].Text, pairs[i + 1].Text);
                }
                addPrintGrid(rows, widths, gbTSM.Text, dgvTSM);
            }
            if (printSel.bUsersPrint)
                addPrintGrid(rows, widths, groupBox7.Text, dataGridViewUsers);

            Font font = new Font(FontFamily.GenericSansSerif, 8);
            Font fontBold = new Font(font, FontStyle.Bold);
            // The 2 adds a little space between rows.
            float fLine = font.GetHeight(e.Graphics) + 2;
            // The average width of a digit is used as the character width when cells are cut
            // below.
            float fChar = e.Graphics.MeasureString("0000000000", font).Width / 10;
            float y = e.MarginBounds.Top;

            e.Graphics.DrawString(((PrintDocument)sender).DocumentName + "  " + selectedClient.strClientName + "  " + DateTime.Now.ToString("g"), fontBold, Brushes.Black, e.MarginBounds.Left, y);
            y += fLine * 2;
            // One line is kept free at the bottom for the page number.
            while (printCount < rows.Count && y + fLine <= e.MarginBounds.Bottom - fLine)
            {
                float x = e.MarginBounds.Left;
                string[] cells = rows[printCount];
                for (int i = 0; i < cells.Length; i++)
                {
                    // cut to the column: text drawn into a rectangle does not reach the printer here
                    float w = widths[printCount][i] * e.MarginBounds.Width;
                    string strCell = cells[i] ?? "";
                    // The text is cut to the number of whole characters that fit the column. For
                    // example, 0.25 of a 600-pixel margin with a character width of 5 keeps 30
                    // characters.
                    if (strCell.Length > (int)(w / fChar))
                        strCell = strCell.Substring(0, (int)(w / fChar));
                    // Rows with a single cell are titles or blank rows and print in bold.
                    e.Graphics.DrawString(strCell, cells.Length == 1 ? fontBold : font, Brushes.Black, x, y);
                    x += w;
                }
                y += fLine;
                printCount++;
            }
            // The page number is drawn at the bottom right, in the line kept free by the loop
            // condition.
            e.Graphics.DrawString(Convert.ToString(printPageCount), font, Brushes.Black, e.MarginBounds.Right - 20, e.MarginBounds.Bottom - fLine);
            printPageCount++;
            e.HasMorePages = printCount < rows.Count;
        }

        /// <summary>A title, the column headers and every row of a grid; a ticked box prints as X.</summary>
        private static void addPrintGrid(List<string[]> rows, List<float[]> widths, string strTitle, DataGridView dgv)
        {
            // Print widths follow the on-screen column widths. For example, columns of 50 and 150
            // pixels get 0.25 and 0.75 of the page.
            float[] w = new float[dgv.Columns.Count];
            string[] head = new string[w.Length];
            float fTotal = 0;
            foreach (DataGridViewColumn col in dgv.Columns)
                fTotal += col.Width;
            for (int i = 0; i < w.Length; i++)
            {
                w[i] = dgv.Columns[i].Width / fTotal;
                head[i] = dgv.Columns[i].HeaderText;
            }
            // A blank row separates each grid from whatever was printed before it.
            addPrintRow(rows, widths, new float[] { 1 }, "");
            addPrintRow(rows, widths, new float[] { 1 }, strTitle);
            addPrintRow(rows, widths, w, head);
            foreach (DataGridViewRow row in dgv.Rows)
            {
                string[] cells = new string[w.Length];
                for (int i = 0; i < w.Length; i++)
                {
                    object value = row.Cells[i].Value;
                    // Ticked boxes print as X and unticked ones as an empty cell; null values
                    // become an empty string.
                    cells[i] = value is bool ? ((bool)value ? "X" : "") : Convert.ToString(value);
                }
                addPrintRow(rows, widths, w, cells);
            }
        }

        private static void addPrintRow(List<string[]> rows, List<float[]> widths, float[] w, params string[] cells)
        {
            // The arrays are stored as they are, so every row of one grid shares the same width
            // array.
            rows.Add(cells);
            widths.Add(w);
        }
    }

    /// <summary>
    /// The print selection of the lite programmer: the ML programmer's dialog, whose log,
    /// programming and codes choices are handed on to the PrintSelect given.
    /// </summary>
    public class selectPrintDlg : Misc.selectPrintMLDlg
    {
        private PrintSelect printSel;
        private ConnectCfg printCfg;

        /// <summary>
        /// The base dialog gets a new ConnectCfg of its own; its flags are read back when the
        /// dialog closes.
        /// </summary>
        public selectPrintDlg(PrintSelect thisPrintSel) : this(thisPrintSel, new ConnectCfg())
        {
        }

        private selectPrintDlg(PrintSelect thisPrintSel, ConnectCfg thisPrintCfg) : base(null, thisPrintCfg)
        {
            printSel = thisPrintSel;
            printCfg = thisPrintCfg;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Only OK copies the choices; Cancel leaves printSel as it was. The codes choice is
            // passed on as the users choice.
            if (DialogResult == DialogResult.OK)
            {
                printSel.bLogPrint = printCfg.bLogPrint;
                printSel.bProgPrint = printCfg.bProgPrint;
                printSel.bUsersPrint = printCfg.bCodesPrint;
            }
            // The flags are copied before the base closing logic runs.
            base.OnFormClosed(e);
        }
    }
}
