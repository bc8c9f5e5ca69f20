using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IPDiscovery;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The discovery dialog against the responder stand-in (Panels.exe Discovery). Both sit in network
    /// namespaces of their own, misc-dlg (10.231.0.1) and misc-resp (10.231.0.2), joined by a veth pair;
    /// the test thread enters misc-dlg while the dialog runs and the app setting points the search at
    /// 10.231.0.255, so nothing leaves the two namespaces.
    /// </summary>
    public class IPDiscoveryTests : IDisposable
    {
        private const int CLONE_NEWNET = 0x40000000;
        private readonly string strRepo = Path.GetFullPath(Path.Combine(StartupDir.Root, "..", "..", ".."));
        private readonly Process responder;
        private readonly string strMlId;

        [DllImport("libc", SetLastError = true)]
        private static extern int setns(IntPtr fd, int nstype);

        private static void Sh(string strCmd)
        {
            Process p = Process.Start(new ProcessStartInfo("sh", "-c \"" + strCmd + "\"") { UseShellExecute = false });
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, strCmd);
        }

        public IPDiscoveryTests()
        {
            Sh("ip netns del misc-dlg 2>/dev/null; ip netns del misc-resp 2>/dev/null; ip netns add misc-dlg && ip netns add misc-resp"
                + " && ip link add misc-a netns misc-dlg type veth peer name misc-b netns misc-resp"
                + " && ip -n misc-dlg addr add 10.231.0.1/24 brd + dev misc-a && ip -n misc-dlg link set misc-a up && ip -n misc-dlg link set lo up"
                + " && ip -n misc-resp addr add 10.231.0.2/24 brd + dev misc-b && ip -n misc-resp link set misc-b up");
            // The ML search lists a reply only when it holds the ML panel type the code filters on.
            strMlId = Regex.Match(File.ReadAllText(Path.Combine(strRepo, "004_IPDiscovery", "src", "IPDiscovery.cs")), "IndexOf\\(\"([a-z ]+ ml)\"\\)").Groups[1].Value;
            responder = Process.Start(new ProcessStartInfo("ip", "netns exec misc-resp mono " + Path.Combine(strRepo, "bin", "stubs", "Panels.exe")
                + " Discovery name=Hal version=2.3.1.0 port=6901 \"id=" + strMlId + " 1\"") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.StartsWith("discovery responder", responder.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            if (!responder.HasExited)
                responder.Kill();
            Sh("ip netns del misc-dlg; ip netns del misc-resp");
        }

        /// <summary>Runs a search from misc-dlg; the first listed device, if any, is clicked.</summary>
        private string[][] Search(SearchType type, IPDiscResult res)
        {
            var dlg = new IPDiscoveryDlg((int)BroadcastPort.AvFind, res, 0, type);
            // The test host's own configuration, as Mono keeps it loaded, gets the setting for this search.
            object configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            KeyValueConfigurationCollection appSettings = ((Configuration)configSystem.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(configSystem)).AppSettings.Settings;
            appSettings.Add("DiscoveryBroadcastAddress", "10.231.0.255");
            string[][] rows = null;
            using (FileStream own = File.OpenRead("/proc/thread-self/ns/net"), ns = File.OpenRead("/var/run/netns/misc-dlg"))
            {
                try
                {
                    Assert.Equal("10.231.0.255", ConfigurationManager.AppSettings["DiscoveryBroadcastAddress"]);
                    Assert.Equal(0, setns(ns.SafeFileHandle.DangerousGetHandle(), CLONE_NEWNET));
                    Action wait = () => { };
                    new Modal().Run(dlg, wait, wait, wait, wait, wait, () =>
                    {
                        ListView list = Modal.Ctl<ListView>(dlg, "listDevResults");
                        rows = list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
                        if (rows.Length > 0)
                        {
                            list.Items[0].Selected = true;
                            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                        }
                    });
                }
                finally
                {
                    Assert.Equal(0, setns(own.SafeFileHandle.DangerousGetHandle(), CLONE_NEWNET));
                    appSettings.Remove("DiscoveryBroadcastAddress");
                }
            }
            return rows;
        }

        [Fact]
        public void MlSearchListsTheResponderAndReturnsItsAddressXlSearchDropsIt()
        {
            var res = new IPDiscResult();
            string[][] rows = Search(SearchType.ML, res);
            Assert.Single(rows);
            Assert.Equal(new[] { "Hal", "2.3.1.0", "http://10.231.0.2:80" }, rows[0].Take(3));
            Assert.Equal(new[] { strMlId + " 1", "6901" }, rows[0].Skip(4));
            Assert.Equal("10.231.0.2", res.strRemIPAdr);
            Assert.Equal(6901, res.iFoundRemoteIPport);
            Assert.Empty(Search(SearchType.XL, new IPDiscResult()));
        }
    }
}
