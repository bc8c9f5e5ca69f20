/*
 * Runs the IP discovery dialog inside the misc-dlg namespace of a DiscoveryNet whose responder
 * answers for an ML panel on port 6901, and checks the rows it lists and the address and port it
 * leaves in IPDiscResult. Each test instance builds its own DiscoveryNet and tears it down in
 * Dispose. Search relies on the responder's real reply, or with strReply feeds that text into the
 * dialog as if it had been received.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using IPDiscovery;
using Xunit;

namespace Tests
{
    /// <summary>The discovery dialog against the responder stand-in, in the namespaces of DiscoveryNet.</summary>
    public class IPDiscoveryTests : IDisposable
    {
        private readonly DiscoveryNet net = new DiscoveryNet(6901);

        public void Dispose()
        {
            net.Dispose();
        }

        /// <summary>Runs a search from misc-dlg, then the dialog gets strReply, if any, as a received reply; the first listed device, if any, is clicked.</summary>
        private string[][] Search(SearchType type, IPDiscResult res, string strReply = null)
        {
            // The dialog is built before Run, so it exists outside the namespace; the search
            // itself runs after setns has moved the thread into misc-dlg.
            var dlg = new IPDiscoveryDlg((int)BroadcastPort.AvFind, res, 0, type);
            string[][] rows = null;
            net.Run(() =>
            {
                Action wait = () => { };
                // strReply.Length serves as the byte count, which holds because ASCII encodes one
                // byte per character.
                Action receive = () => typeof(IPDiscoveryDlg).GetMethod("SetUdpData", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dlg, new object[] { Encoding.ASCII.GetBytes(strReply), strReply.Length });
                // Every action is empty except the fifth, which injects the reply when one is
                // given, and the last, which reads the list and clicks the first row.
                new Modal().Run(dlg, wait, wait, wait, wait, strReply == null ? wait : receive, () => rows = DiscoveryNet.PickFirst(dlg));
            });
            return rows;
        }

        [Fact]
        public void MlSearchListsTheResponderAndReturnsItsAddressXlSearchDropsIt()
        {
            var res = new IPDiscResult();
            string[][] rows = Search(SearchType.ML, res);
            Assert.Single(rows);
            // Name, version and a URL on port 80 fill the first three columns; the fourth column
            // is not checked.
            Assert.Equal(new[] { "Hal", "2.3.1.0", "http://10.231.0.2:80" }, rows[0].Take(3));
            Assert.Equal(new[] { net.strMlId + " 1", "6901" }, rows[0].Skip(4));
            Assert.Equal("10.231.0.2", res.strRemIPAdr);
            Assert.Equal(6901, res.iFoundRemoteIPport);
            // The same responder gives no row to an XL search, since its reply carries the ML id.
            Assert.Empty(Search(SearchType.XL, new IPDiscResult()));
        }

        [Fact]
        public void XlSearchReturnsThePortOfAnXlReplysAddress()
        {
            var res = new IPDiscResult();
            // The XL id is read from the dialog's source with the same pattern DiscoveryNet uses
            // for the ML id.
            string strXlId = Regex.Match(File.ReadAllText(StartupDir.PathOf("..", "..", "..", "IPDiscovery", "src", "IPDiscovery.cs")), "IndexOf\\(\"([a-z ]+ xl)\"\\)").Groups[1].Value;
            Assert.Single(Search(SearchType.XL, res, "Hal!http://10.231.0.2:8080/ id:" + strXlId + " 1;"));
            Assert.Equal("10.231.0.2", res.strRemIPAdr);
            // With the injected reply, the port comes from the URL, 8080, not from the responder's
            // 6901.
            Assert.Equal(8080, res.iFoundRemoteIPport);
        }
    }
}
