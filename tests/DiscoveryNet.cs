using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Two network namespaces, misc-dlg (10.231.0.1) and misc-resp (10.231.0.2), joined by a veth pair,
    /// with the discovery responder stand-in (Panels.exe Discovery) in misc-resp answering for an ML panel
    /// on port iPanelPort. Run enters misc-dlg on the calling thread with the app setting pointing the
    /// search at 10.231.0.255, so nothing leaves the two namespaces.
    /// </summary>
    public sealed class DiscoveryNet : IDisposable
    {
        private const int CLONE_NEWNET = 0x40000000;
        private static readonly string strRepo = Path.GetFullPath(Path.Combine(StartupDir.Root, "..", "..", ".."));
        public readonly string strMlId;
        private readonly Process responder;

        [DllImport("libc", SetLastError = true)]
        private static extern int setns(IntPtr fd, int nstype);

        private static void Sh(string strCmd)
        {
            Process p = Process.Start(new ProcessStartInfo("sh", "-c \"" + strCmd + "\"") { UseShellExecute = false });
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, strCmd);
        }

        public DiscoveryNet(int iPanelPort)
        {
            Sh("ip netns del misc-dlg 2>/dev/null; ip netns del misc-resp 2>/dev/null; ip netns add misc-dlg && ip netns add misc-resp"
                + " && ip link add misc-a netns misc-dlg type veth peer name misc-b netns misc-resp"
                + " && ip -n misc-dlg addr add 10.231.0.1/24 brd + dev misc-a && ip -n misc-dlg link set misc-a up && ip -n misc-dlg link set lo up"
                + " && ip -n misc-resp addr add 10.231.0.2/24 brd + dev misc-b && ip -n misc-resp link set misc-b up");
            // The ML search lists a reply only when it holds the ML panel type the code filters on.
            strMlId = Regex.Match(File.ReadAllText(Path.Combine(strRepo, "IPDiscovery", "src", "IPDiscovery.cs")), "IndexOf\\(\"([a-z ]+ ml)\"\\)").Groups[1].Value;
            responder = Process.Start(PanelsInResp("Discovery name=Hal version=2.3.1.0 port=" + iPanelPort + " \"id=" + strMlId + " 1\""));
            Assert.StartsWith("discovery responder", responder.StandardOutput.ReadLine());
        }

        /// <summary>Panels.exe with strArgs in misc-resp, its output read by the caller.</summary>
        public static ProcessStartInfo PanelsInResp(string strArgs)
        {
            return new ProcessStartInfo("ip", "netns exec misc-resp mono " + StartupDir.Panels + " " + strArgs) { UseShellExecute = false, RedirectStandardOutput = true };
        }

        /// <summary>The devices the discovery dialog lists; the first, if any, is clicked, which picks it.</summary>
        public static string[][] PickFirst(Form dlg)
        {
            ListView list = (ListView)dlg.Controls.Find("listDevResults", true)[0];
            string[][] rows = list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
            if (rows.Length > 0)
            {
                list.Items[0].Selected = true;
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
            }
            return rows;
        }

        public void Dispose()
        {
            if (!responder.HasExited)
                responder.Kill();
            Sh("ip netns del misc-dlg; ip netns del misc-resp");
        }

        public void Run(Action inside)
        {
            // The test host's own configuration, as Mono keeps it loaded, gets the setting for this search.
            object configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            KeyValueConfigurationCollection appSettings = ((Configuration)configSystem.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(configSystem)).AppSettings.Settings;
            appSettings.Add("DiscoveryBroadcastAddress", "10.231.0.255");
            using (FileStream own = File.OpenRead("/proc/thread-self/ns/net"), ns = File.OpenRead("/var/run/netns/misc-dlg"))
            {
                try
                {
                    Assert.Equal("10.231.0.255", ConfigurationManager.AppSettings["DiscoveryBroadcastAddress"]);
                    Assert.Equal(0, setns(ns.SafeFileHandle.DangerousGetHandle(), CLONE_NEWNET));
                    inside();
                }
                finally
                {
                    Assert.Equal(0, setns(own.SafeFileHandle.DangerousGetHandle(), CLONE_NEWNET));
                    appSettings.Remove("DiscoveryBroadcastAddress");
                }
            }
        }
    }
}
