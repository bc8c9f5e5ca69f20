// Stand-in for a panel's network discovery responder (IPDiscovery's IPDiscoveryDlg searches for it).
// Panels.exe Discovery [name=N] [version=V] [address=A] [port=P] [mac=M] [id=I]: listens on the
// discovery port and answers each "... EQUIPMENT ID?" request with an ML reply built from these
// settings: D=2;N=name;V=version;H=http://address:80;M=mac;I=id;R=port;
// The address and MAC default to this host's first non-loopback IPv4 interface; the ML search lists
// only replies whose text holds the ML panel type it filters on (see IPDiscovery.cs), so give it as id.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace Panels
{
    public static class DiscoveryMode
    {
        private const int iDiscoverPort = 43726;

        public static int Run(string[] args)
        {
            var settings = new Dictionary<string, string> { { "name", "Panel" }, { "version", "1.0.0.0" }, { "port", "6900" }, { "id", "" } };
            foreach (string strArg in args)
            {
                int iEq = strArg.IndexOf('=');
                if (iEq > 0)
                    settings[strArg.Substring(0, iEq).ToLower()] = strArg.Substring(iEq + 1);
            }
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && n.GetIPProperties().UnicastAddresses.Any(a => a.Address.AddressFamily == AddressFamily.InterNetwork));
            if (!settings.ContainsKey("address"))
                settings["address"] = nic == null ? "127.0.0.1" : nic.GetIPProperties().UnicastAddresses.First(a => a.Address.AddressFamily == AddressFamily.InterNetwork).Address.ToString();
            if (!settings.ContainsKey("mac"))
                settings["mac"] = nic == null ? "00-00-00-00-00-00" : BitConverter.ToString(nic.GetPhysicalAddress().GetAddressBytes());

            string strReply = "D=2;N=" + settings["name"] + ";V=" + settings["version"] + ";H=http://" + settings["address"] + ":80;M="
                + settings["mac"] + ";I=" + settings["id"] + ";R=" + settings["port"] + ";";
            byte[] uchReply = Encoding.ASCII.GetBytes(strReply);

            using (var udp = new UdpClient(iDiscoverPort, AddressFamily.InterNetwork))
            {
                Console.WriteLine("discovery responder on port " + iDiscoverPort + ": " + strReply);
                while (true)
                {
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    string strRequest = Encoding.UTF8.GetString(udp.Receive(ref sender));
                    if (!strRequest.EndsWith("EQUIPMENT ID?"))
                        continue;
                    Console.WriteLine("request from " + sender);
                    udp.Send(uchReply, uchReply.Length, sender);
                }
            }
        }
    }
}
