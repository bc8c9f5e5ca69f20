using System;
using LiteML;

namespace AvMLDlg5
{
    /// <summary>
    /// IPCom's sending half and its key, in the frame and Serpent code of LiteML's IPComMLLite,
    /// which the lite programmer speaks to the same panels.
    /// </summary>
    public partial class IPCom
    {
        /// <summary>
        /// Sends one datagram as Module1.ReceiveCallback reads it. Returns 0 when sent, 1 when
        /// the socket refuses it.
        /// </summary>
        public int IPCommSendData(byte[] uchData, ushort usLen)
        {
            usMsgNbr++;
            byte[] uchFrame = IPComMLLite.makeFrame(uchData, usLen, usMsgNbr, "", uchEncryptionState == 0 ? privateKey : sessionKey, calcChecksum);
            try
            {
                ipCommUdp.Send(uchFrame);
            }
            catch (Exception)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Back to the pre-shared key for a new link: the client's IP key, else the settings'
        /// encryption key, as 16 bytes (cut or padded with zeros).
        /// </summary>
        private void init_Encryption()
        {
            byte[] uchKey = new byte[16];
            AvMlDlg dlg = parrentFormML as AvMlDlg;
            byte[] uchKeyStr = LiteML.Module1.convertToUnsighedChararray(dlg != null ? dlg.strEncryptionKey : "");

            Array.Copy(uchKeyStr, uchKey, Math.Min(16, uchKeyStr.Length));
            privateKey = new uint[132];
            LiteML.Module1.makeKey(uchKey, privateKey);
            sessionKey = null;
            uchEncryptionState = 0;
        }
    }

    public partial class AvMlDlg
    {
        /// <summary>
        /// The pre-shared key of the link: the client's IP key, else the settings' encryption key.
        /// </summary>
        internal string strEncryptionKey
        {
            get
            {
                if (selectedClient.strIpKey != null && selectedClient.strIpKey.Trim().Length > 0)
                    return selectedClient.strIpKey.Trim();
                return cfg.strDefaultEncrKey;
            }
        }
    }

    public partial class Module1
    {
        /// <summary>A datagram of the connected panel: checked, decrypted, handed to the form.</summary>
        public static void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                SockStateMLLite state = (SockStateMLLite)ar.AsyncState;
                handleFrame(state, state.sok.EndReceive(ar));
                state.sok.BeginReceive(SockStateMLLite.rcvBuf, 0, SockStateMLLite.rcvBuf.Length, System.Net.Sockets.SocketFlags.None, new AsyncCallback(ReceiveCallback), state);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A datagram of a panel calling in while listening: once one checks out, its sender is
        /// kept as the address that replies go to, and the rest arrives through ReceiveCallback.
        /// </summary>
        public static void ReceiveFromCallback(IAsyncResult ar)
        {
            try
            {
                SockStateMLLite state = (SockStateMLLite)ar.AsyncState;
                System.Net.EndPoint remote = state.EndPoint;
                int received = state.sok.EndReceiveFrom(ar, ref remote);
                if (handleFrame(state, received))
                {
                    state.EndPoint = remote;
                    state.sok.Connect(remote);
                    state.sok.BeginReceive(SockStateMLLite.rcvBuf, 0, SockStateMLLite.rcvBuf.Length, System.Net.Sockets.SocketFlags.None, new AsyncCallback(ReceiveCallback), state);
                    return;
                }
                state.sok.BeginReceiveFrom(SockStateMLLite.rcvBuf, 0, SockStateMLLite.rcvBuf.Length, System.Net.Sockets.SocketFlags.None, ref remote, new AsyncCallback(ReceiveFromCallback), state);
            }
            catch (Exception)
            {
            }
        }

        private static bool handleFrame(SockStateMLLite state, int received)
        {
            IPCom ipComm = (IPCom)state.ipComm;
            byte[] uchBuf = SockStateMLLite.rcvBuf;
            byte[] counterBlock = new byte[16];
            int iDataLen = received - 4;

            if (received < 24)
                return false;
            int iChecksum = (uchBuf[iDataLen] << 24) | (uchBuf[iDataLen + 1] << 16) | (uchBuf[iDataLen + 2] << 8) | uchBuf[iDataLen + 3];
            if (iChecksum != ipComm.calcChecksum(uchBuf, (short)iDataLen))
                return false;
            Array.Copy(uchBuf, 6, counterBlock, 0, 14);
            LiteML.Module1.decryptCTR(uchBuf, 20, uchBuf, 20, received - 24, counterBlock, ipComm.uchEncryptionState == 0 ? ipComm.privateKey : ipComm.sessionKey);
            AvMlDlg dlg = ipComm.parrentFormML as AvMlDlg;
            // a copy: the shared receive buffer takes the next datagram before the form handles this one
            if (dlg != null)
                dlg.HandleIpCommML((byte[])uchBuf.Clone(), received);
            return true;
        }
    }
}
