using System;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace DLM600
{
	/// <summary>
	/// Helpers of the DLM600 programmer: text and byte conversion, the serial frames
	/// (02 CMD LEN payload CHK 03) and the programming file.
	/// </summary>
	public class Module1
	{
		/// <summary>
		/// The bytes from iStart as text, one char a byte; NUL bytes become spaces.
		/// </summary>
		public static string convertToString(byte[] uchBuf, int iStart, int iLen)
		{
			char[] pchBuf = new char[iLen];

			for (int i = 0; i < iLen; i++)
			{
				pchBuf[i] = (char)uchBuf[i + iStart];
				if (pchBuf[i] == 0)
					pchBuf[i] = (char)0x20;
			}
			return new string(pchBuf);
		}

		public static byte[] convertToUnsighedChararray(string str)
		{
			byte[] uchBuf = new byte[str.Length];

			for (int i = 0; i < str.Length; i++)
				uchBuf[i] = (byte)str[i];
			return uchBuf;
		}

		/// <summary>
		/// The check byte of a frame: the XOR of CMD, LEN and the payload.
		/// </summary>
		private static byte calcChk(byte[] uchFrame, int iStart, int iEnd)
		{
			byte uchChk = 0;

			for (int i = iStart; i < iEnd; i++)
				uchChk ^= uchFrame[i];
			return uchChk;
		}

		/// <summary>
		/// Sends one frame: 02, the command, the length, iLen bytes of uchData, the check byte, 03.
		/// </summary>
		public static bool SendCommand(byte uchCmd, int iLen, byte[] uchData, SerialPort port)
		{
			byte[] uchFrame = new byte[iLen + 5];

			uchFrame[0] = 2;
			uchFrame[1] = uchCmd;
			uchFrame[2] = (byte)iLen;
			if (iLen > 0)
				Array.Copy(uchData, 0, uchFrame, 3, iLen);
			uchFrame[iLen + 3] = calcChk(uchFrame, 1, iLen + 3);
			uchFrame[iLen + 4] = 3;
			try
			{
				port.Write(uchFrame, 0, uchFrame.Length);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public static void serialSend(string strData, SerialPort port)
		{
			try
			{
				port.Write(strData);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Opens the port with 8 data bits, no parity and one stop bit; 0 when it is open.
		/// </summary>
		public static int serialOpen(string strPort, int iBaudRate, SerialPort port)
		{
			try
			{
				if (port.IsOpen)
					port.Close();
				port.PortName = strPort;
				port.BaudRate = iBaudRate;
				port.DataBits = 8;
				port.Parity = Parity.None;
				port.StopBits = StopBits.One;
				port.Open();
			}
			catch (Exception)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// 0 when a whole frame of iLen bytes carries the right check byte.
		/// </summary>
		public static int calcSerChecksum(int iLen, byte[] uchFrame)
		{
			if (iLen < 5 || uchFrame[0] != 2 || uchFrame[iLen - 1] != 3)
				return 1;
			return calcChk(uchFrame, 1, iLen - 2) == uchFrame[iLen - 2] ? 0 : 1;
		}

		/// <summary>
		/// Reads up to iLen bytes of a programming file into uchBuf; 0 when it is read.
		/// </summary>
		public static byte read(byte[] uchBuf, string strFileName, int iLen, ResourceManager rm)
		{
			try
			{
				byte[] uchFile = File.ReadAllBytes(strFileName);
				Array.Clear(uchBuf, 0, iLen);
				Array.Copy(uchFile, uchBuf, Math.Min(iLen, uchFile.Length));
			}
			catch (Exception)
			{
				MessageBox.Show(rm.GetString("warningDLM1"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 1;
			}
			return 0;
		}

		public static void saveProgramming(byte[] uchBuf, string strFileName, ResourceManager rm)
		{
			try
			{
				File.WriteAllBytes(strFileName, uchBuf);
			}
			catch (Exception)
			{
				MessageBox.Show(rm.GetString("warningDLM2"), "AlphaTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The raw image is the key in byte 0, 'G' in byte 1, six spare bytes, then the programming
		/// from byte 8 on, each byte XOR the key.
		/// </summary>
		public static void decodeProgramming(byte[] uchRaw, byte[] uchEdit, byte uchKey)
		{
			Array.Clear(uchEdit, 0, uchEdit.Length);
			for (int i = 0; i < uchRaw.Length - 8; i++)
				uchEdit[i] = (byte)(uchRaw[i + 8] ^ uchKey);
		}

		public static void encodeProgramming(byte[] uchEdit, byte[] uchRaw, byte uchKey)
		{
			Array.Clear(uchRaw, 0, 8);
			uchRaw[0] = uchKey;
			uchRaw[1] = (byte)'G';
			for (int i = 0; i < uchRaw.Length - 8; i++)
				uchRaw[i + 8] = (byte)(uchEdit[i] ^ uchKey);
		}
	}
}
