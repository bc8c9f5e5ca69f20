using System;
using LiteML;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Panels")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AvMLDlg5")]

public partial class IPComMLLite
{
    /// <summary>
    /// Sends one datagram as Module1.ReceiveCallback reads it (see makeFrame). Returns 0 when
    /// sent, 1 when the socket refuses it.
    /// </summary>
    public int IPCommSendData(byte[] uchData, int iLen)
    {
        byte[] uchFrame = makeFrame(uchData, iLen, "", uchEncryptionState == 0 ? privateKey : sessionKey);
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

    internal byte[] makeFrame(byte[] uchData, int iLen, string strVersion, uint[] uchKey)
    {
        usMsgNbr++;
        return makeFrame(uchData, iLen, usMsgNbr, strVersion, uchKey, calcChecksum);
    }

    /// <summary>
    /// One frame: bytes 0..1 the frame length, 2..3 the message number, 6..19 the counter block
    /// (8 random bytes, then strVersion at 15..17, the panel's version), from 20 on the part
    /// encrypted with uchKey, holding the data (command first) at 30, then a 4-byte checksum of
    /// everything before it, high byte first. The ML programmer's IPCom builds its frames here too.
    /// </summary>
    internal static byte[] makeFrame(byte[] uchData, int iLen, ushort usMsgNbr, string strVersion, uint[] uchKey, Func<byte[], short, int> checksum)
    {
        byte[] uchFrame = new byte[30 + iLen + 4];
        byte[] counterBlock = new byte[16];
        byte[] uchNonce = new byte[8];
        int iDataLen = uchFrame.Length - 4;

        uchFrame[0] = (byte)(uchFrame.Length >> 8);
        uchFrame[1] = (byte)uchFrame.Length;
        uchFrame[2] = (byte)(usMsgNbr >> 8);
        uchFrame[3] = (byte)usMsgNbr;
        Module1.gen_RndA(uchNonce);
        Array.Copy(uchNonce, 0, uchFrame, 6, 8);
        Array.Copy(Module1.convertToUnsighedChararray(strVersion), 0, uchFrame, 15, Math.Min(3, strVersion.Length));
        Array.Copy(uchFrame, 6, counterBlock, 0, 14);
        Array.Copy(uchData, 0, uchFrame, 30, iLen);

        Module1.encryptCTR(uchFrame, 20, uchFrame, 20, iDataLen - 20, counterBlock, uchKey);

        int iChecksum = checksum(uchFrame, (short)iDataLen);
        uchFrame[iDataLen] = (byte)(iChecksum >> 24);
        uchFrame[iDataLen + 1] = (byte)(iChecksum >> 16);
        uchFrame[iDataLen + 2] = (byte)(iChecksum >> 8);
        uchFrame[iDataLen + 3] = (byte)iChecksum;
        return uchFrame;
    }

    /// <summary>
    /// Back to the pre-shared key for a new link: the selected client's IP key, else the default
    /// key of the settings, as 16 bytes (cut or padded with zeros).
    /// </summary>
    private void init_Encryption()
    {
        byte[] uchKey = new byte[16];
        AvMlDlgLite dlg = parrentFormML as AvMlDlgLite;
        string strKey = dlg != null ? dlg.strEncryptionKey : "";
        byte[] uchKeyStr = Module1.convertToUnsighedChararray(strKey);

        Array.Copy(uchKeyStr, uchKey, Math.Min(16, uchKeyStr.Length));
        privateKey = new uint[132];
        Module1.makeKey(uchKey, privateKey);
        sessionKey = null;
        uchEncryptionState = 0;
    }
}
