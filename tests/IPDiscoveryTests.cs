using System;
using System.Linq;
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

        /// <summary>Runs a search from misc-dlg; the first listed device, if any, is clicked.</summary>
        private string[][] Search(SearchType type, IPDiscResult res)
        {
            var dlg = new IPDiscoveryDlg((int)BroadcastPort.AvFind, res, 0, type);
            string[][] rows = null;
            net.Run(() =>
            {
                Action wait = () => { };
                new Modal().Run(dlg, wait, wait, wait, wait, wait, () => rows = DiscoveryNet.PickFirst(dlg));
            });
            return rows;
        }

        [Fact]
        public void MlSearchListsTheResponderAndReturnsItsAddressXlSearchDropsIt()
        {
            var res = new IPDiscResult();
            string[][] rows = Search(SearchType.ML, res);
            Assert.Single(rows);
            Assert.Equal(new[] { "Hal", "2.3.1.0", "http://10.231.0.2:80" }, rows[0].Take(3));
            Assert.Equal(new[] { net.strMlId + " 1", "6901" }, rows[0].Skip(4));
            Assert.Equal("10.231.0.2", res.strRemIPAdr);
            Assert.Equal(6901, res.iFoundRemoteIPport);
            Assert.Empty(Search(SearchType.XL, new IPDiscResult()));
        }
    }
}
