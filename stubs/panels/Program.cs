// Stand-in for the devices the suite talks to (panels, dialer, card reader, discovery responder).
// Not a device: each mode answers the protocol as the suite's code speaks it and keeps its own state.
using System;

namespace Panels
{
    public static class Program
    {
        /// <summary>
        /// Panels.exe MODE [arguments]: runs the class Panels.&lt;MODE&gt;Mode, whose static Run(string[])
        /// gets the arguments after the mode and returns the exit code.
        /// </summary>
        public static int Main(string[] args)
        {
            Type mode = args.Length > 0 ? Type.GetType("Panels." + args[0] + "Mode", false, true) : null;
            if (mode == null)
            {
                Console.Error.WriteLine("usage: Panels.exe MODE [arguments]");
                return 2;
            }
            string[] rest = new string[args.Length - 1];
            Array.Copy(args, 1, rest, 0, rest.Length);
            return (int)mode.GetMethod("Run").Invoke(null, new object[] { rest });
        }
    }
}
