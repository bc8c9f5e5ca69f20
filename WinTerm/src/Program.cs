/*
 * Starts the WinForms message loop on an STA thread with the terminal window, passing language 0,
 * which the window treats as English.
 */
using System;
using System.Windows.Forms;

namespace WinTerm
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WintermDlg(0));
        }
    }
}
