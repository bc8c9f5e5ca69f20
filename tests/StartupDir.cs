using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The code reads and writes its data under Application.StartupPath, which in the test process
    /// is the test host's folder. Each folder it uses there (settings, data, Help, DSP_REC) is linked
    /// to a copy under tests/bin/StartupDir, taken from the build's bin/, so the tests never touch bin/.
    /// </summary>
    public static class StartupDir
    {
        private static string strRoot;

        public static string Root
        {
            get
            {
                if (strRoot == null)
                {
                    string strRepo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(StartupDir).Assembly.CodeBase).LocalPath), "..", ".."));
                    strRoot = Path.Combine(strRepo, "tests", "bin", "StartupDir");
                    foreach (string strName in new[] { "settings", "data", "Help", "DSP_REC" })
                    {
                        string strCopy = Path.Combine(strRoot, strName);
                        if (Directory.Exists(strCopy))
                            Directory.Delete(strCopy, true);
                        Directory.CreateDirectory(strCopy);
                        string strBuilt = Path.Combine(strRepo, "bin", strName);
                        if (Directory.Exists(strBuilt))
                            Process.Start("cp", "-a \"" + strBuilt + "/.\" \"" + strCopy + "\"").WaitForExit();
                        string strLink = Path.Combine(Application.StartupPath, strName);
                        Process.Start("sh", "-c \"rm -rf '" + strLink + "' && ln -s '" + strCopy + "' '" + strLink + "'\"").WaitForExit();
                    }
                }
                return strRoot;
            }
        }

        /// <summary>The panels stand-in of the build, bin/stubs/Panels.exe.</summary>
        public static string Panels
        {
            get { return System.IO.Path.GetFullPath(System.IO.Path.Combine(Root, "..", "..", "..", "bin", "stubs", "Panels.exe")); }
        }

        /// <summary>The path of a file in one of the linked folders, e.g. PathOf("settings", "settings.cfg").</summary>
        public static string PathOf(params string[] parts)
        {
            return System.IO.Path.Combine(Root, System.IO.Path.Combine(parts));
        }
    }
}
