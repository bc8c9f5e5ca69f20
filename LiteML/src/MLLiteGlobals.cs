/*
 * Carries the helpers behind a UDP exchange and the application's text and sound handling.
 * Incoming packets reach ReceiveFromCallback and ReceiveCallback, which check a 4-byte trailing
 * checksum and decrypt the payload in place with a counter-mode keystream built on a 32-round
 * Serpent block function. They then pass the buffer to the parent dialog. Both callbacks read and
 * write the static SockStateMLLite.rcvBuf, so every socket state shares one receive buffer.
 * makeKey must fill a key array before encryptSerpent, encryptCTR or decryptCTR use it. The
 * remaining methods convert between strings, byte arrays and packed BCD, play numbered wave files
 * and fill key material from a cryptographic random source.
 */
using System;
using System.IO;
using System.Media;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace LiteML
{
    internal static class Module1
    {
        /// <summary>
        /// Handles a packet on a socket that ReceiveFromCallback has already connected to its peer.
        /// The packet layout is a 20-byte header, then an encrypted payload, then a big-endian
        /// 4-byte checksum over everything before it. Example: 40 received bytes put the checksum
        /// at 36..39 and 16 payload bytes at 20..35.
        /// </summary>
        internal static void ReceiveCallback(IAsyncResult ar)
        {
            // Bytes 0..13 take header bytes 6..19, and encryptCTR writes the block counter into
            // bytes 14..15.
            byte[] counterBlock = new byte[16];

            try
            {
                SockStateMLLite state = (SockStateMLLite)ar.AsyncState;
                Socket sock = state.sok;
                IPComMLLite ipComm = (IPComMLLite)state.ipComm;

                int received = sock.EndReceive(ar);
                int dataLen = received - 4;

                // Anything shorter than header plus trailer is dropped unread, but the next
                // receive is still posted.
                if (received >= 24)
                {
                    // The first checksum byte sits at received - 4, which equals dataLen, so this
                    // reads the last four bytes as one big-endian value.
                    uint checksum = SockStateMLLite.rcvBuf[dataLen];
                    checksum = (checksum << 8) | SockStateMLLite.rcvBuf[received - 3];
                    checksum = (checksum << 8) | SockStateMLLite.rcvBuf[received - 2];
                    checksum = (checksum << 8) | SockStateMLLite.rcvBuf[received - 1];

                    if ((int)checksum == ipComm.calcChecksum(SockStateMLLite.rcvBuf, (short)dataLen))
                    {
                        Array.Copy(SockStateMLLite.rcvBuf, 6, counterBlock, 0, 14);
                        // Encryption state 0 selects privateKey and any other value selects
                        // sessionKey. Both must already be expanded by makeKey.
                        if (ipComm.uchEncryptionState == 0)
                        {
                            decryptCTR(SockStateMLLite.rcvBuf, 20, SockStateMLLite.rcvBuf, 20, received - 24, counterBlock, ipComm.privateKey);
                        }
                        else
                        {
                            decryptCTR(SockStateMLLite.rcvBuf, 20, SockStateMLLite.rcvBuf, 20, received - 24, counterBlock, ipComm.sessionKey);
                        }

                        if (ipComm.parrentFormML != null)
                        {
                            AvMlDlgLite dlg = ipComm.parrentFormML as AvMlDlgLite;
                            // The handler gets the whole buffer, including header and trailer,
                            // with the payload already decrypted in place.
                            dlg.HandleIpCommML(SockStateMLLite.rcvBuf, received);
                        }
                    }
                }

                // The next receive is posted after every packet, valid or not. An exception skips
                // this line, so no further receive is started on this state.
                sock.BeginReceive(SockStateMLLite.rcvBuf, 0, SockStateMLLite.rcvBuf.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), state);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Waits for the first valid packet from any sender and then locks the socket to that
        /// sender. Packets that are too short or have a bad checksum are ignored, and listening
        /// goes on with another ReceiveFrom.
        /// </summary>
        internal static void ReceiveFromCallback(IAsyncResult ar)
        {
            byte[] counterBlock = new byte[16];
            EndPoint remote = null;

            try
            {
                SockStateMLLite state = (SockStateMLLite)ar.AsyncState;
                Socket sock = state.sok;
                IPComMLLite ipComm = (IPComMLLite)state.ipComm;
                // EndReceiveFrom overwrites this with the sender's address, and Connect uses it
                // later.
                remote = state.EndPoint;

                int received = sock.EndReceiveFrom(ar, ref remote);
                int dataLen = received - 4;

                if (received >= 24)
                {
                    uint checksum = SockStateMLLite.rcvBuf[dataLen];
                    checksum = (checksum << 8) | SockStateMLLite.rcvBuf[received - 3];
                    checksum = (checksum << 8) | SockStateMLLite.rcvBuf[received - 2];
                    checksum = (checksum << 8) | SockStateMLLite.rcvBuf[received - 1];

                    if ((int)checksum == ipComm.calcChecksum(SockStateMLLite.rcvBuf, (short)dataLen))
                    {
                        Array.Copy(SockStateMLLite.rcvBuf, 6, counterBlock, 0, 14);
                        if (ipComm.uchEncryptionState == 0)
                        {
                            decryptCTR(SockStateMLLite.rcvBuf, 20, SockStateMLLite.rcvBuf, 20, received - 24, counterBlock, ipComm.privateKey);
                        }
                        else
                        {
                            decryptCTR(SockStateMLLite.rcvBuf, 20, SockStateMLLite.rcvBuf, 20, received - 24, counterBlock, ipComm.sessionKey);
                        }

                        if (ipComm.parrentFormML != null)
                        {
                            AvMlDlgLite dlg = ipComm.parrentFormML as AvMlDlgLite;
                            dlg.HandleIpCommML(SockStateMLLite.rcvBuf, received);
                        }

                        // After the first packet that passes the checksum, the socket is connected
                        // to its sender. Receiving then moves to ReceiveCallback, and this
                        // callback is not posted again.
                        sock.Connect(remote);
                        sock.BeginReceive(SockStateMLLite.rcvBuf, 0, SockStateMLLite.rcvBuf.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), state);
                        return;
                    }
                }

                // Reached only for packets under 24 bytes or with a mismatched checksum, so
                // listening stays open to any sender.
                sock.BeginReceiveFrom(SockStateMLLite.rcvBuf, 0, SockStateMLLite.rcvBuf.Length, SocketFlags.None, ref remote, new AsyncCallback(ReceiveFromCallback), state);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps only the low 8 bits of each char. For example, 'A' becomes 0x41, and a char above
        /// 255 loses its high byte. The output length always equals the string length.
        /// </summary>
        internal static byte[] convertToUnsighedChararray(string str)
        {
            byte[] result = new byte[str.Length];
            char[] chars = str.ToCharArray();

            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (byte)chars[i];
            }
            return result;
        }

        /// <summary>
        /// Maps each byte straight to the char with the same code, so 0x41 becomes 'A'. Zero bytes
        /// turn into spaces, so the string keeps exactly iLen characters with no embedded NULs.
        /// </summary>
        internal static string convertToString(byte[] uchBuf, int iStart, int iLen)
        {
            char[] chars = new char[iLen];

            for (int i = 0; i < iLen; i++)
            {
                chars[i] = (char)uchBuf[i + iStart];
                if (chars[i] == 0)
                {
                    chars[i] = ' ';
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// The value 65535 means no sound. Otherwise the file is
        /// StartupPath\&lt;strAudioPath&gt;\&lt;AudioFileName&gt;&lt;n&gt;.wav, so usPlay 3 ends in
        /// "3.wav". Play runs asynchronously. Only FileNotFoundException is caught, so other
        /// failures reach the caller.
        /// </summary>
        internal static void play_wav(ushort usPlay, ResourceManager rm)
        {
            int sound = usPlay;
            if (sound == 65535)
            {
                return;
            }

            try
            {
                string path = Application.StartupPath + "\\" + rm.GetString("strAudioPath") + "\\" + rm.GetString("AudioFileName") + Convert.ToString(sound) + ".wav";
                new SoundPlayer(path).Play();
            }
            catch (FileNotFoundException)
            {
            }
        }

        /// <summary>
        /// Packs two characters into each byte, first character in the high nibble. For example,
        /// "1234" gives 0x12, 0x34. With odd length the last character is ignored.
        /// </summary>
        internal static byte[] convertStringToBCD(string str)
        {
            byte[] bcd = new byte[str.Length / 2];
            char[] chars = str.ToCharArray();
            int pos = 0;

            for (int i = 0; i < bcd.Length; i++)
            {
                bcd[i] = (byte)((chars[pos] - '0') * 16);
                pos++;
                // For digits, masking with 15 gives the same value as subtracting '0'.
                bcd[i] = (byte)((chars[pos] & 15) | bcd[i]);
                pos++;
            }
            return bcd;
        }

        /// <summary>
        /// Unpacks each byte into two ASCII characters by adding 48 to each nibble. For example,
        /// 0x12 gives "12", and a nibble of 10 gives ':'. The result has 2 * iLen characters.
        /// </summary>
        internal static string convertBCDToString(byte[] uchBuf, int iStart, int iLen)
        {
            byte[] digits = new byte[iLen << 1];
            int pos = 0;

            for (int i = 0; i < iLen; i++)
            {
                byte value = uchBuf[iStart + i];
                digits[pos] = (byte)((value >> 4) + 48);
                pos++;
                digits[pos] = (byte)((value & 15) + 48);
                pos++;
            }
            return Encoding.ASCII.GetString(digits);
        }

        internal static void encryptCTR(byte[] @in, int inOffset, byte[] @out, int outOffset, int nBytes, byte[] counterBlock, uint[] m_currentKeyPNTR)
        {
            sbyte[] keyStream = new sbyte[16];
            int blocks = (nBytes + 15) / 16;

            // Every call starts the counter at 0, and counterBlock keeps the last counter value
            // when the call returns.
            counterBlock[14] = 0;
            counterBlock[15] = 0;

            for (int block = 0; block < blocks; )
            {
                encryptSerpent(counterBlock, 0, keyStream, 0, m_currentKeyPNTR);

                for (int j = 0; j < 16; j++)
                {
                    @out[outOffset] = (byte)(keyStream[j] ^ @in[inOffset]);
                    outOffset++;
                    inOffset++;
                    nBytes--;
                    if (nBytes == 0)
                    {
                        break;
                    }
                }

                block++;
                // A 16-bit counter, so more than 65536 blocks would repeat counter values.
                counterBlock[15] = (byte)block;
                counterBlock[14] = (byte)(block >> 8);
            }
        }

        /// <summary>
        /// XOR with the same keystream undoes itself, so decryption is the same operation as
        /// encryption with the same counter block and key.
        /// </summary>
        internal static void decryptCTR(byte[] @in, int inOffset, byte[] @out, int outOffset, int nBytes, byte[] counterBlock, uint[] m_currentKeyPNTR)
        {
            encryptCTR(@in, inOffset, @out, outOffset, nBytes, counterBlock, m_currentKeyPNTR);
        }

        /// <summary>
        /// Writes 8 random bytes into uchKeyAarr[0..7] and leaves any later bytes unchanged. The
        /// array needs at least 8 elements.
        /// </summary>
        internal static void gen_RndA(byte[] uchKeyAarr)
        {
            byte[] random = new byte[8];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(random);
            Array.Copy(random, uchKeyAarr, 8);
        }

        /// <summary>
        /// Encrypts one 16-byte block. Input words are read little-endian. Each of the 32 rounds
        /// mixes in four key words, applies S-box round % 8, and then, except after round 31,
        /// applies the linear transform. Key words 128..131 are XORed in at the end. The key array
        /// must hold at least 132 words, as makeKey produces.
        /// </summary>
        internal static void encryptSerpent(byte[] @in, int inOffset, sbyte[] @out, int outOffset, uint[] m_currentKeyPNTR)
        {
            uint[] key = new uint[132];
            Array.Copy(m_currentKeyPNTR, key, key.Length);

            uint x0 = LoadWord(@in, inOffset);
            uint x1 = LoadWord(@in, inOffset + 4);
            uint x2 = LoadWord(@in, inOffset + 8);
            uint x3 = LoadWord(@in, inOffset + 12);

            for (int round = 0; round < 32; round++)
            {
                int k = round * 4;
                x0 ^= key[k];
                x1 ^= key[k + 1];
                x2 ^= key[k + 2];
                x3 ^= key[k + 3];

                Sbox(round % 8, ref x0, ref x1, ref x2, ref x3);

                if (round < 31)
                {
                    LinearTransform(ref x0, ref x1, ref x2, ref x3);
                }
            }

            x0 ^= key[128];
            x1 ^= key[129];
            x2 ^= key[130];
            x3 ^= key[131];

            StoreWord(@out, outOffset, x0);
            StoreWord(@out, outOffset + 4, x1);
            StoreWord(@out, outOffset + 8, x2);
            StoreWord(@out, outOffset + 12, x3);
        }

        /// <summary>
        /// Serpent key schedule for a 16-byte key: the key is padded to 256 bits with a single 1 bit,
        /// expanded into 132 prekey words, and each group of four words goes through S-box
        /// (3 - n) mod 8 to give round key n (0..32).
        /// </summary>
        internal static void makeKey(byte[] uchKey, uint[] m_currentKeyPNTR)
        {
            // Words 0..3 hold the key, word 4 holds the padding bit, and words 5..7 stay zero.
            // Words 8..139 become the 132 prekey words.
            uint[] w = new uint[140];
            for (int i = 0; i < 4; i++)
            {
                w[i] = LoadWord(uchKey, i * 4);
            }
            w[4] = 1;

            for (int i = 8; i < 140; i++)
            {
                // The recurrence XORs in the constant and the prekey index (i - 8), then rotates
                // left by 11.
                w[i] = RotateLeft(w[i - 8] ^ w[i - 5] ^ w[i - 3] ^ w[i - 1] ^ 0x9E3779B9 ^ (uint)(i - 8), 11);
            }

            for (int n = 0; n < 33; n++)
            {
                uint a = w[8 + n * 4], b = w[9 + n * 4], c = w[10 + n * 4], d = w[11 + n * 4];
                // Example: n = 0 uses box 3, n = 3 box 0 and n = 4 box 7. The 33 groups fill words
                // 0..131 of the output, so it needs at least 132 entries.
                Sbox((35 - n) % 8, ref a, ref b, ref c, ref d);
                m_currentKeyPNTR[n * 4] = a;
                m_currentKeyPNTR[n * 4 + 1] = b;
                m_currentKeyPNTR[n * 4 + 2] = c;
                m_currentKeyPNTR[n * 4 + 3] = d;
            }
        }

        /// <summary>
        /// Values outside 0..6 fall to Sbox7. Both callers pass a result of % 8, so values stay
        /// within 0..7.
        /// </summary>
        private static void Sbox(int iBox, ref uint a, ref uint b, ref uint c, ref uint d)
        {
            switch (iBox)
            {
                case 0: Sbox0(ref a, ref b, ref c, ref d); break;
                case 1: Sbox1(ref a, ref b, ref c, ref d); break;
                case 2: Sbox2(ref a, ref b, ref c, ref d); break;
                case 3: Sbox3(ref a, ref b, ref c, ref d); break;
                case 4: Sbox4(ref a, ref b, ref c, ref d); break;
                case 5: Sbox5(ref a, ref b, ref c, ref d); break;
                case 6: Sbox6(ref a, ref b, ref c, ref d); break;
                default: Sbox7(ref a, ref b, ref c, ref d); break;
            }
        }

        /// <summary>
        /// Reads four bytes as one little-endian word, lowest address least significant.
        /// </summary>
        private static uint LoadWord(byte[] buf, int offset)
        {
            return (uint)buf[offset]
                | ((uint)buf[offset + 1] << 8)
                | ((uint)buf[offset + 2] << 16)
                | ((uint)buf[offset + 3] << 24);
        }

        /// <summary>
        /// Writes the word little-endian, matching LoadWord. The casts to sbyte keep only each
        /// byte's bit pattern.
        /// </summary>
        private static void StoreWord(sbyte[] buf, int offset, uint value)
        {
            buf[offset] = (sbyte)value;
            buf[offset + 1] = (sbyte)(value >> 8);
            buf[offset + 2] = (sbyte)(value >> 16);
            buf[offset + 3] = (sbyte)(value >> 24);
        }

        /// <summary>
        /// Valid for bits 1..31; every call here uses such a constant.
        /// </summary>
        private static uint RotateLeft(uint value, int bits)
        {
            return (value << bits) | (value >> (32 - bits));
        }

        /// <summary>
        /// Runs between rounds. It spreads each word's bits into the others through fixed rotations
        /// and shifts, and the order of steps matters because each line uses words changed above
        /// it.
        /// </summary>
        private static void LinearTransform(ref uint x0, ref uint x1, ref uint x2, ref uint x3)
        {
            x0 = RotateLeft(x0, 13);
            x2 = RotateLeft(x2, 3);
            x1 ^= x0 ^ x2;
            x3 ^= x2 ^ (x0 << 3);
            x1 = RotateLeft(x1, 1);
            x3 = RotateLeft(x3, 7);
            x0 ^= x1 ^ x3;
            x2 ^= x3 ^ (x1 << 7);
            x0 = RotateLeft(x0, 5);
            x2 = RotateLeft(x2, 22);
        }

        /// <summary>
        /// Each S-box is a bitsliced Boolean circuit: bit i of a, b, c and d forms one 4-bit input,
        /// so all 32 positions are substituted at once. The order of the output assignments fixes
        /// which result lands in which word.
        /// </summary>
        private static void Sbox0(ref uint a, ref uint b, ref uint c, ref uint d)
        {
            uint t1 = (d | a) ^ c ^ b;
            uint t2 = d ^ a;
            uint t3 = c | b;
            uint t4 = (b ^ a) & t3;
            uint t5 = ((t1 | c) & d) ^ t4;
            uint t6 = ~((t5 & t4) ^ t3 ^ t2);
            uint t7 = (t2 & b) ^ t6 ^ d ^ c;
            a = t6;
            b = t7;
            c = t5;
            d = t1;
        }

        private static void Sbox1(ref uint a, ref uint b, ref uint c, ref uint d)
        {
            uint t1 = d | a;
            uint t2 = d ^ c;
            uint t3 = ~b | a;
            uint t4 = t3 ^ t2;
            uint t5 = (((c ^ a) & d) | b) ^ (t2 & t1);
            uint t6 = (d & b) ^ t5 ^ t4 ^ t1;
            uint t7 = ((t5 | t6) & t3) ^ c;
            a = t7;
            b = t6;
            c = t4;
            d = ~t5;
        }

        private static void Sbox2(ref uint a, ref uint b, ref uint c, ref uint d)
        {
            uint t1 = c | a;
            uint t2 = b ^ a;
            uint t3 = t1 ^ d;
            uint t4 = t3 ^ t2;
            uint t5 = t4 ^ c;
            uint t6 = (t5 | b) ^ t3;
            uint t7 = ((t5 ^ b) & t1) ^ (t6 | t2);
            uint t8 = (d | a) ^ t7 ^ t6 ^ b;
            a = t4;
            b = t7;
            c = t8;
            d = ~t6;
        }

        private static void Sbox3(ref uint a, ref uint b, ref uint c, ref uint d)
        {
            uint t1 = d | a;
            uint t2 = (c ^ a) & t1;
            uint t3 = (d & a) | b;
            uint t4 = t2 ^ d;
            uint t5 = (b & a) | c;
            uint t6 = t5 ^ t4 ^ b;
            uint t7 = (t3 & d) ^ t5 ^ t1;
            uint t8 = ((t6 | d) & b) ^ (t4 | a);
            a = t8;
            b = t2 ^ t3;
            c = t7;
            d = t6;
        }

        private static void Sbox4(ref uint a, ref uint b, ref uint c, ref uint d)
        {
            uint t1 = (c | b) ^ a;
            uint t2 = d ^ b;
            uint t3 = t1 | d;
            uint t4 = (b | a) & d;
            uint t5 = t4 ^ t1;
            uint t6 = t2 & t5;
            uint t7 = c & b;
            uint t8 = (t7 | t1) ^ t6;
            uint t9 = ((t2 ^ t6) | t7) ^ (t3 & a);
            uint t10 = ~((t2 & t3) ^ t4 ^ c);
            a = t10;
            b = t9;
            c = t8;
            d = t5;
        }

        private static void Sbox5(ref uint a, ref uint b, ref uint c, ref uint d)
        {
            uint t1 = d ^ b;
            uint t2 = t1 & a;
            uint t3 = c ^ (d | b) ^ t2;
            uint t4 = ~t3;
            uint t5 = t1 ^ a;
            uint t6 = t4 | d;
            uint t7 = (t5 | b) ^ t1;
            uint t8 = ((t6 ^ d) | t5) ^ (t3 | b);
            a = t4;
            b = t6 ^ t5;
            c = t8;
            d = (t4 | t2) ^ t7;
        }

        private static void Sbox6(ref uint a, ref uint b, ref uint c, ref uint d)
        {
            uint t1 = d ^ a;
            uint t2 = ~((d & a) ^ c ^ b);
            uint t3 = (c | b) & t1;
            uint t4 = (d | b) ^ c;
            uint t5 = ~((t2 & b) ^ (c | a) ^ t3);
            uint t6 = (t2 & t1) ^ t5 ^ b ^ a;
            a = t6;
            b = t2;
            c = t5;
            d = t4 ^ t3;
        }

        private static void Sbox7(ref uint a, ref uint b, ref uint c, ref uint d)
        {
            uint t1 = c & a;
            uint t2 = ~d;
            uint t3 = t1 | b;
            uint t4 = b & a;
            uint t5 = (t2 & a) ^ t3 ^ c;
            uint t6 = (t4 | d) ^ (t5 | c) ^ a;
            uint t7 = ((t6 ^ t1) | t2) ^ t4 ^ c;
            uint t8 = ((t3 & t5) | (t6 ^ b)) ^ a;
            a = t7;
            b = t6;
            c = t8;
            d = t5;
        }
    }
}
