// Stand-in for System.IO.Ports.SerialPort: Mono 6.8's SerialPort cannot open a pseudo-terminal and never
// raises DataReceived. This one opens the device path (PortName, "/dev/" is put before a bare name) through
// libc, sets it raw with the port's settings, and a reader thread buffers what arrives and raises
// DataReceived. GetPortNames lists /dev/ttyUSB*, /dev/ttyACM* and /dev/ttyS*. Only the members the suite calls.
// Compiled into each assembly that opens a port; its types win over System.dll's (warning CS0436).
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
        public SerialDataReceivedEventArgs(SerialData eventType) { EventType = eventType; }
        public SerialData EventType { get; private set; }
    }

    public class SerialPort : Component
    {
        public const int InfiniteTimeout = -1;

        // One opened device: the reader thread owns the descriptor and closes it once bStop is set.
        private class Link
        {
            public int fd;
            public volatile bool bStop;
            public Thread reader;
        }

        private Link link;
        private readonly List<byte> rxBuf = new List<byte>();
        private bool bDtr, bRts;

        public SerialPort() { PortName = "COM1"; BaudRate = 9600; DataBits = 8; Parity = Parity.None; StopBits = StopBits.One; Handshake = Handshake.None; ReadTimeout = WriteTimeout = InfiniteTimeout; ReceivedBytesThreshold = 1; Encoding = Encoding.ASCII; NewLine = "\n"; }
        public SerialPort(IContainer container) : this() { container.Add(this); }
        public SerialPort(string portName) : this() { PortName = portName; }
        public SerialPort(string portName, int baudRate) : this(portName) { BaudRate = baudRate; }
        public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits) : this(portName, baudRate) { Parity = parity; DataBits = dataBits; StopBits = stopBits; }

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; }
        /// <summary>
        /// Unlike .NET, which applies a new BaudRate, DataBits, Parity, StopBits or Handshake to an
        /// open port at once, this stub reads these only in Open, so a change made while the port
        /// is open takes effect at the next Open.
        /// </summary>
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }
        public Handshake Handshake { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }
        public int ReceivedBytesThreshold { get; set; }
        public Encoding Encoding { get; set; }
        public string NewLine { get; set; }
        public bool IsOpen { get { return link != null; } }
        public bool DtrEnable { get { return bDtr; } set { bDtr = value; SetModemLine(0x002, value); } }
        public bool RtsEnable { get { return bRts; } set { bRts = value; SetModemLine(0x004, value); } }

        public int BytesToRead { get { CheckOpen(); lock (rxBuf) return rxBuf.Count; } }
        /// <summary>
        /// This is always 0 here, because Write returns only once every byte has been handed to the
        /// device; .NET instead reports the bytes still waiting in its send buffer.
        /// </summary>
        public int BytesToWrite { get { return 0; } }

        public static string[] GetPortNames()
        {
            List<string> names = new List<string>();
            foreach (string pattern in new string[] { "ttyUSB*", "ttyACM*", "ttyS*" })
                names.AddRange(Directory.GetFiles("/dev", pattern));
            return names.ToArray();
        }

        public void Open()
        {
            if (link != null) throw new InvalidOperationException("The port is already open.");
            string path = PortName.StartsWith("/") ? PortName : "/dev/" + PortName;
            int fd = open(path, O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (fd < 0) throw new IOException("The port '" + PortName + "' does not exist or cannot be opened (errno " + Marshal.GetLastWin32Error() + ").");
            byte[] tio = new byte[TermiosSize];
            if (tcgetattr(fd, tio) != 0)
            {
                close(fd);
                throw new IOException("'" + PortName + "' is not a serial port.");
            }
            cfmakeraw(tio);
            uint cflag = BitConverter.ToUInt32(tio, 8) & ~(CSIZE | CSTOPB | PARENB | PARODD | CRTSCTS);
            cflag |= CREAD | CLOCAL | (uint)((DataBits - 5) << 4);
            if (StopBits == StopBits.Two) cflag |= CSTOPB;
            if (Parity == Parity.Even || Parity == Parity.Odd) cflag |= PARENB;
            if (Parity == Parity.Odd) cflag |= PARODD;
            if (Handshake == Handshake.RequestToSend || Handshake == Handshake.RequestToSendXOnXOff) cflag |= CRTSCTS;
            Array.Copy(BitConverter.GetBytes(cflag), 0, tio, 8, 4);
            if (Handshake == Handshake.XOnXOff || Handshake == Handshake.RequestToSendXOnXOff)
                Array.Copy(BitConverter.GetBytes(BitConverter.ToUInt32(tio, 0) | IXON | IXOFF), 0, tio, 0, 4);
            cfsetspeed(tio, (uint)BaudRate);
            tcsetattr(fd, 0, tio);
            tcflush(fd, 2);
            lock (rxBuf) rxBuf.Clear();
            Link l = new Link { fd = fd };
            l.reader = new Thread(() => ReadLoop(l)) { IsBackground = true, Name = "SerialPort " + PortName };
            link = l;
            SetModemLine(0x002, bDtr);
            SetModemLine(0x004, bRts);
            l.reader.Start();
        }

        public void Close()
        {
            Link l = link;
            if (l == null) return;
            link = null;
            // Unlike .NET's Close, this does not close the descriptor; ReadLoop closes it after
            // its current poll or handler call sees bStop, so for that moment the device stays
            // open though IsOpen is already false.
            l.bStop = true;
            // A DataReceived handler may be waiting on the thread that closes, so the wait is short.
            if (Thread.CurrentThread != l.reader) l.reader.Join(500);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            CheckOpen();
            lock (rxBuf)
            {
                WaitForData();
                int n = Math.Min(count, rxBuf.Count);
                rxBuf.CopyTo(0, buffer, offset, n);
                rxBuf.RemoveRange(0, n);
                return n;
            }
        }

        public int ReadByte()
        {
            byte[] b = new byte[1];
            Read(b, 0, 1);
            return b[0];
        }

        public string ReadExisting()
        {
            CheckOpen();
            lock (rxBuf)
            {
                string s = Encoding.GetString(rxBuf.ToArray());
                rxBuf.Clear();
                return s;
            }
        }

        public void DiscardInBuffer()
        {
            CheckOpen();
            tcflush(link.fd, 0);
            lock (rxBuf) rxBuf.Clear();
        }

        public void DiscardOutBuffer()
        {
            CheckOpen();
            tcflush(link.fd, 1);
        }

        public void Write(string text)
        {
            byte[] b = Encoding.GetBytes(text);
            Write(b, 0, b.Length);
        }

        public void WriteLine(string text) { Write(text + NewLine); }

        public void Write(char[] buffer, int offset, int count)
        {
            byte[] b = Encoding.GetBytes(buffer, offset, count);
            Write(b, 0, b.Length);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            CheckOpen();
            int done = 0;
            DateTime deadline = DateTime.Now.AddMilliseconds(WriteTimeout);
            while (done < count)
            {
                int n = write(link.fd, buffer, offset + done, count - done);
                if (n > 0) { done += n; continue; }
                if (Marshal.GetLastWin32Error() != EAGAIN) throw new IOException("Write to '" + PortName + "' failed.");
                if (WriteTimeout != InfiniteTimeout && DateTime.Now > deadline) throw new TimeoutException("The write timed out.");
                Pollfd p = new Pollfd { fd = link.fd, events = POLLOUT };
                poll(ref p, 1, 50);
            }
        }

        private void WaitForData()
        {
            DateTime deadline = DateTime.Now.AddMilliseconds(ReadTimeout);
            while (rxBuf.Count == 0)
            {
                if (link == null) throw new InvalidOperationException("The port is closed.");
                int wait = ReadTimeout == InfiniteTimeout ? 100 : (int)Math.Min(100, (deadline - DateTime.Now).TotalMilliseconds);
                if (wait <= 0) throw new TimeoutException("The read timed out.");
                Monitor.Wait(rxBuf, wait);
            }
        }

        private void ReadLoop(Link l)
        {
            byte[] buf = new byte[4096];
            while (!l.bStop)
            {
                Pollfd p = new Pollfd { fd = l.fd, events = POLLIN };
                if (poll(ref p, 1, 50) <= 0) continue;
                int n = read(l.fd, buf, buf.Length);
                if (n <= 0)
                {
                    // The far end is gone (a pty without its other side reports POLLHUP): don't spin.
                    Thread.Sleep(50);
                    continue;
                }
                int iCount;
                lock (rxBuf)
                {
                    for (int i = 0; i < n; i++) rxBuf.Add(buf[i]);
                    iCount = rxBuf.Count;
                    Monitor.PulseAll(rxBuf);
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null && iCount >= ReceivedBytesThreshold && !l.bStop)
                {
                    // The handler runs on the reader thread, so nothing more is read until it
                    // returns, whereas .NET raises DataReceived on a pool thread; an exception the
                    // handler throws is printed to the error stream and dropped here, where on
                    // .NET it would end the process.
                    try { handler(this, new SerialDataReceivedEventArgs(SerialData.Chars)); }
                    catch (Exception e) { Console.Error.WriteLine(e); }
                }
            }
            close(l.fd);
        }

        private void SetModemLine(int bit, bool on)
        {
            // TIOCMBIS / TIOCMBIC; a pseudo-terminal has no modem lines and refuses, which is ignored.
            if (link != null) ioctl(link.fd, on ? 0x5416UL : 0x5417UL, ref bit);
        }

        private void CheckOpen()
        {
            if (link == null) throw new InvalidOperationException("The port is closed.");
        }

        private const int TermiosSize = 64, O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800, EAGAIN = 11;
        private const short POLLIN = 1, POLLOUT = 4;
        private const uint CSIZE = 0x30, CSTOPB = 0x40, CREAD = 0x80, PARENB = 0x100, PARODD = 0x200, CLOCAL = 0x800, CRTSCTS = 0x80000000, IXON = 0x400, IXOFF = 0x1000;

        [StructLayout(LayoutKind.Sequential)]
        private struct Pollfd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        private static int read(int fd, byte[] buf, int count) { return (int)read(fd, buf, (IntPtr)count); }
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        private static int write(int fd, byte[] buf, int offset, int count)
        {
            if (offset != 0) { byte[] part = new byte[count]; Array.Copy(buf, offset, part, 0, count); buf = part; }
            return (int)write(fd, buf, (IntPtr)count);
        }
        [DllImport("libc")] private static extern int poll(ref Pollfd fds, uint nfds, int timeout);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int cfsetspeed(byte[] termios, uint speed);
        [DllImport("libc")] private static extern int tcflush(int fd, int queue);
        [DllImport("libc")] private static extern int ioctl(int fd, ulong request, ref int arg);
    }
}
