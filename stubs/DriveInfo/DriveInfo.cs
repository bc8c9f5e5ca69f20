// Stand-in for System.IO.DriveInfo, compiled into AlphaDSPSpeech only: Mono never reports a drive
// as Removable, so each folder under /media is listed as a removable drive named by its path.
using System.Collections.Generic;

namespace System.IO
{
    public sealed class DriveInfo
    {
        private const string strMediaRoot = "/media";

        private DriveInfo(string strFolder)
        {
            Name = strFolder.TrimEnd('/') + "/";
        }

        /// <summary>The drive's root folder, ending in a separator, so the code can append names.</summary>
        public string Name { get; private set; }

        public DriveType DriveType
        {
            get { return DriveType.Removable; }
        }

        public static DriveInfo[] GetDrives()
        {
            List<DriveInfo> drives = new List<DriveInfo>();

            if (Directory.Exists(strMediaRoot))
            {
                string[] folders = Directory.GetDirectories(strMediaRoot);
                Array.Sort(folders, StringComparer.Ordinal);
                foreach (string strFolder in folders)
                    drives.Add(new DriveInfo(strFolder));
            }
            return drives.ToArray();
        }
    }
}
