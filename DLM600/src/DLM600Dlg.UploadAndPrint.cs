/*
 * Uploads the on-screen programming to the panel and prints the dialog's settings. The upload
 * handler reads the screen into uchEditProgBuffer, encodes it with a random key into
 * uchRawProgBuffer, turns off both transfer directions and hands control to handleSerialComm at
 * state 40. The print handler rebuilds the whole line list on every page from the parts chosen in
 * connectCfg. It uses addPrintPage for the controls of a tab and addPrintGrid for grids, and
 * resumes at printCount. Because of that, printCount and printPageCount have to be zero before a
 * print run starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DLM600
{
	public partial class DLM600Dlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sends the programming on screen: it is read into the edit buffer, encoded with a new key
		/// and written from state 40 on.
		/// </summary>
		private void toolStripBtnUpload_Click(object sender, System.EventArgs e)
		{
			if (bConnected == true)
			{
				// Without loaded programming there is nothing to send, so the user gets the
				// print24 message and nothing else happens.
				if (bProgLoaded == false)
				{
					MessageBox.Show(this, rm.GetString("print24"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				// While a transfer is running, a click does nothing.
				if (!bUpDownloading)
				{
					read_prog_formSchreen();
					Random rnd = new Random();
					// The cast keeps only the low 8 bits of rnd.Next(): for example, 300 gives key
					// 44. That key is stored in byte 0 of the raw image, so the panel can decode
					// it.
					Module1.encodeProgramming(uchEditProgBuffer, uchRawProgBuffer, (byte)rnd.Next());
					// The download and upload buttons and both menu items are turned off before
					// the state machine starts, so a second transfer cannot be started on top of
					// this one.
					toolStripBtnDownl.Enabled = false;
					toolStripBtnUpload.Enabled = false;
					ophalenToolStripMenuItem.Enabled = false;
					verzendenToolStripMenuItem.Enabled = false;
					handleSerialComm(SERIALPROTSRC.OVERIDESTATE, null, 40);
				}
			}
			else
			{
				MessageBox.Show(this, rm.GetString("warning8"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Prints the parts chosen in selectPrintDLM600Dlg, each under the title of its tab, page
		/// after page; printCount is the next line to print.
		/// </summary>
		private void pd_PrintLog(object sender, PrintPageEventArgs e)
		{
			// The list is rebuilt on every page from the current form. It comes out the same each
			// time, so printCount, kept between pages, still points at the right line.
			List<string> lines = new List<string>();
			Font font = new Font(FontFamily.GenericMonospace, 7);
			float fLineHeight = font.GetHeight(e.Graphics);
			float y = e.MarginBounds.Top;

			if (connectCfg.bPrintClient)
				lines.AddRange(new string[] { selectedClient.strClientName, selectedClient.strClientAdres,
					selectedClient.strClientZipcode + " " + selectedClient.strClientCity, selectedClient.strClientPhoneNbr,
					selectedClient.strCurrentFileName, "" });
			if (connectCfg.bPrintSystem)
				addPrintPage(lines, tabPageGeneral);
			if (connectCfg.bPrintInputs)
				addPrintGrid(lines, tabPageZones, dataGridViewZones);
			if (connectCfg.bPrintOutputs)
			{
				addPrintPage(lines, tabPageOutputs);
				addPrintGrid(lines, tabPageSpeech, dvgSpeech);
			}
			if (connectCfg.bPrintPSTNDailers)
			{
				addPrintGrid(lines, tabPageDailer, dataGridViewDailer);
				addPrintPage(lines, tabPageDailer);
			}
			if (connectCfg.bPrintIPDailers)
				addPrintPage(lines, tabPageGPRS);
			if (connectCfg.bPrintLog)
				addPrintGrid(lines, tabPageLog, dgvLog);

			// Each page starts with the form title and the page number, followed by one blank
			// line's height.
			e.Graphics.DrawString(Text + "    " + printPageCount, font, Brushes.Black, e.MarginBounds.Left, y);
			y += 2 * fLineHeight;
			// A line is drawn only if it fits fully above the bottom margin; the rest waits for
			// the next page.
			while (printCount < lines.Count && y + fLineHeight <= e.MarginBounds.Bottom)
			{
				e.Graphics.DrawString(lines[printCount], font, Brushes.Black, e.MarginBounds.Left, y);
				y += fLineHeight;
				printCount++;
			}
			printPageCount++;
			// The print system calls this handler again while lines remain.
			e.HasMorePages = printCount < lines.Count;
		}

		private void addPrintGrid(List<string> lines, TabPage page, DataGridView dgv)
		{
			lines.Add(page.Text);
			string str = "";
			foreach (DataGridViewColumn col in dgv.Columns)
				str += col.HeaderText.PadRight(col.Width / 10 + 1).Substring(0, col.Width / 10 + 1);
			lines.Add(str);
			foreach (DataGridViewRow row in dgv.Rows)
			{
				str = "";
				foreach (DataGridViewCell cell in row.Cells)
				{
					// Ticked boxes print as x and unticked ones as -. A null value becomes an
					// empty string through Convert.ToString. Values are padded but not cut, so a
					// long value pushes the later columns to the right.
					string strVal = cell.Value is bool ? ((bool)cell.Value ? "x" : "-") : Convert.ToString(cell.Value);
					str += strVal.PadRight(cell.OwningColumn.Width / 10 + 1);
				}
				lines.Add(str);
			}
			lines.Add("");
		}

		/// <summary>
		/// The settings on a tab, as the controls show them, in the order of the tab.
		/// </summary>
		private void addPrintPage(List<string> lines, Control page)
		{
			// Only a tab page adds its title and a closing blank line. A group box reached through
			// recursion writes just its own title line.
			if (page is TabPage)
				lines.Add(page.Text);
			foreach (Control ctl in page.Controls)
			{
				// Grids are skipped because addPrintGrid prints them separately; buttons hold no
				// setting.
				if (ctl is DataGridView || ctl is Button)
					continue;
				if (ctl is GroupBox)
				{
					lines.Add(ctl.Text);
					addPrintPage(lines, ctl);
				}
				else if (ctl is CheckBox || ctl is RadioButton)
					lines.Add("  " + ctl.Text + ": " + (((ctl as CheckBox) != null ? ((CheckBox)ctl).Checked : ((RadioButton)ctl).Checked) ? "x" : "-"));
				else if (!(ctl is Label))
					lines.Add("  " + ctl.Text);
			}
			if (page is TabPage)
				lines.Add("");
		}
	}
}
