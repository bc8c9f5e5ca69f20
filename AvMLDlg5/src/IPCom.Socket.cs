/*
 * Opens and closes the UDP socket to the panel, either connecting out to an address and port or
 * binding a local port to wait for a panel. It then starts an asynchronous receive into the static
 * SockStateMLLite buffer, with a Module1 callback. Once a socket is ready, it resets the message
 * counter and sets the owning form's link state to 1 (outgoing) or 4 (listening), which starts the
 * login in HandleIpCommML. The remaining methods serve that login: two-byte commands, a rotating
 * checksum, and the random-number check and session key that set uchEncryptionState.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.IO.Ports;
using Microsoft.VisualC;
using IPDiscovery;
using AvMLDlg5;
using Misc;
using Clients;

namespace AvMLDlg5
{
    public partial class IPCom
    {
        private Socket ipCommUdp;
        private IPEndPoint remoteEndPoint;
        /// <summary>
        /// Reset to 0 each time a socket is opened.
        /// </summary>
        private ushort usMsgNbr;
        /// <summary>
        /// Handed to the receive callback and holds the socket, this object and, when listening,
        /// the sender endpoint.
        /// </summary>
        private SockStateMLLite sState;
        public object parrentFormML;
        /// <summary>
        /// Set to 1 by createSessionKey.
        /// </summary>
        public byte uchEncryptionState;
        public uint[] privateKey;
        /// <summary>
        /// 132 words filled by LiteML.Module1.makeKey from the 16 random bytes.
        /// </summary>
        public uint[] sessionKey;

        /// <summary>
        /// e is the owning form, which is told the new link state after a socket opens.
        /// </summary>
        public IPCom(object e)
        {
            parrentFormML = e;
        }

        /// <summary>
        /// Opens a UDP session to strAdr:iRemotePort and starts the first receive. Returns 0 on
        /// success and 1, after warning the user, if the socket cannot be created or strAdr
        /// cannot be resolved; the caller then closes the socket.
        /// </summary>
        public int ipConnect(string strAdr, int iRemotePort)
        {
            string strIpAdr = null;
            byte[] uchIpParts = null;

            try
            {
                ipCommUdp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            }
            catch
            {
                MessageBox.Show(GlobalVars.rm.GetString("warning47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
                try
                {
                    uchIpParts = new byte[4];
                    string[] strParts = strAdr.Split('.');
                    for (int i1 = 0; i1 < 4; i1++)
                    {

                        uchIpParts[i1] = byte.Parse(strParts[i1], NumberStyles.Integer);
                    }
                    strIpAdr = String.Format("{00:d}", uchIpParts[0]);
                    strIpAdr = strIpAdr + String.Format(".{00:d}", uchIpParts[1]);
                    strIpAdr = strIpAdr + String.Format(".{00:d}", uchIpParts[2]);
                    strIpAdr = strIpAdr + String.Format(".{00:d}", uchIpParts[3]);
                    strAdr = strIpAdr;
                }
                catch { }
         

            sState = new SockStateMLLite();
            sState.sok = ipCommUdp;
            sState.ipComm = this;
            sState.EndPoint = null;
            init_Encryption();
            try
            {
                // Connect on a datagram socket only fixes the default peer; a host name that
                // cannot be resolved fails here.
                ipCommUdp.Connect(strAdr, iRemotePort);
            }
            catch
            {
                MessageBox.Show(GlobalVars.rm.GetString("warning47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }

            // The receive buffer is static on SockStateMLLite, so it is shared by every IPCom instance.
            ipCommUdp.BeginReceive(SockStateMLLite.rcvBuf, 0, SockStateMLLite.rcvBuf.Length, 0, new AsyncCallback(Module1.ReceiveCallback), sState);

            usMsgNbr = 0;

            if (parrentFormML != null)
                (parrentFormML as AvMlDlg).SetIpCommState(1);

            return 0;
        }

        /// <summary>
        /// Sends a command as two big-endian bytes, e.g. 0x130 as 0x01, 0x30, and returns
        /// IPCommSendData's result.
        /// </summary>
        public int sendIPCommand(ushort nCmd)
        {
            byte[] data = new byte[2];

            data[0] = (byte)(nCmd >> 8);
            data[1] = (byte)nCmd;

            return IPCommSendData(data, 2);
        }


        /// <summary>
        /// Any exception is swallowed, so closing when no socket was opened is silent.
        /// </summary>
        public void IPCommClose()
        {
            try
            {
                ipCommUdp.Close();
                ((IDisposable)ipCommUdp).Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds each of the first usLen bytes to a 32-bit sum and rotates the sum left by 2 bits
        /// after each byte, with the top bits wrapping to the bottom. For example, {1, 2} gives 1
        /// rotated to 4, then 6 rotated to 24. The doubling relies on unchecked overflow, the C#
        /// default.
        /// </summary>
        public int calcChecksum(byte[] uchPntrData, short usLen)
        {
            int unRetVal = 0;

            for (short usCnt = 0; usCnt < usLen; usCnt++)
            {
                unRetVal += (uchPntrData[usCnt]);

                for (short usBit = 0; usBit < 2; usBit++)
                {
                    short usMSbit = 0;
                    if ((unRetVal & 0x80000000) != 0)
                        usMSbit = 1;
                    unRetVal = unRetVal * 2;
                    if (usMSbit != 0)
                        unRetVal |= 1;
                }
            }

            return unRetVal;
        }

        /// <summary>
        /// Waits for a panel to call in on local UDP port iLport, on all interfaces. Returns 0 when
        /// listening and 1, after warning the user, if the socket cannot be created or bound (the
        /// port already in use); the caller then closes the socket.
        /// </summary>
        public int startListen(int iLport)
        {
            try
            {
                ipCommUdp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            }
            catch
            {
                MessageBox.Show(GlobalVars.rm.GetString("warning47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            try
            {
                IPEndPoint ipEndpoint = new IPEndPoint(IPAddress.Any, iLport);
                ipCommUdp.Bind(ipEndpoint);
            }
            catch
            {
                MessageBox.Show(GlobalVars.rm.GetString("warning47"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }

            sState = new SockStateMLLite();
            sState.sok = ipCommUdp;
            sState.ipComm = this;
            init_Encryption();
            // sState keeps this same endpoint object for the receive callback.
            EndPoint senderEp = new IPEndPoint(IPAddress.Any, iLport);
            sState.EndPoint = senderEp;
            ipCommUdp.BeginReceiveFrom(SockStateMLLite.rcvBuf, 0, SockStateMLLite.rcvBuf.Length, 0, ref senderEp, new AsyncCallback(Module1.ReceiveFromCallback), sState);

            usMsgNbr = 0;

            if (parrentFormML != null)
                (parrentFormML as AvMlDlg).SetIpCommState(4);

            return 0;
        }

        /// <summary>
        /// Hands the 16-byte array to LiteML.Module1.gen_RndA and always returns 0.
        /// </summary>
        public int generateRandA(byte[] pntrRnd)
        {
            LiteML.Module1.gen_RndA(pntrRnd);
            return 0;
        }

        /// <summary>
        /// Builds a new 132-word key from the 16 bytes on every call, sets encryption on (1) and
        /// always returns 0.
        /// </summary>
        public int createSessionKey(byte[] uchRandAB)
        {
            sessionKey = new uint[132];
            LiteML.Module1.makeKey(uchRandAB, sessionKey);
            uchEncryptionState = 1;
            return 0;
        }

        /// <summary>
        /// Compares only as many bytes as uchRcvRandA holds, so the 8-byte answer is checked
        /// against the first 8 bytes of the 16-byte array. Returns 1 at the first difference and 0
        /// on a full match.
        /// </summary>
        public int checkRandA(byte[] uchOwnRandA, byte[] uchRcvRandA)
        {
            for (int iCnt = 0, iPntrEnd = uchRcvRandA.Length; iCnt < iPntrEnd; iCnt++)
            {
                if (uchOwnRandA[iCnt] != uchRcvRandA[iCnt])
                {
                    return 1;
                }
            }
            return 0;
        }
    }
}
