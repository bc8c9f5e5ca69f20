using System;
using System.Windows.Forms;

namespace AlphaDSPSpeech
{
    static class Program
    {
        /// <summary>
        /// args: slot index and language code, as the programmers pass them.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new Form1(args));
        }
    }
}
