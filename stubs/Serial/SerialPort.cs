// Stand-in for the serial cable's port (System.IO.Ports.SerialPort): on this machine the cable is a
// pty pair made by socat. It opens the path named by PortName (relative to the working folder),
// reads it on a thread of its own and raises DataReceived when bytes arrive. Once closed it reads
// no more, so a later open of the same path gets every byte that follows.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public enum Parity { None, Odd, Even, Mark, Space }

    public enum StopBits { None, One, Two, OnePointFive }

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialPort : IDisposable
    {
        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int Fd;
            public short Events;
            public short Revents;
        }

        [DllImport("libc", EntryPoint = "open", SetLastError = true)]
        private static extern int NativeOpen(string path, int flags);

        [DllImport("libc", EntryPoint = "close")]
        private static extern int NativeClose(int fd);

        [DllImport("libc", EntryPoint = "read", SetLastError = true)]
        private static extern IntPtr NativeRead(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc", EntryPoint = "write", SetLastError = true)]
        private static extern IntPtr NativeWrite(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc", EntryPoint = "poll", SetLastError = true)]
        private static extern int NativePoll([In, Out] PollFd[] fds, uint count, int timeout);

        private int _fd = -1;
        private volatile bool _isOpen;
        private Thread _reader;
        private readonly MemoryStream _received = new MemoryStream();

        public event SerialDataReceivedEventHandler DataReceived;

        public SerialPort()
        {
        }

        public SerialPort(string portName)
        {
            PortName = portName;
        }

        public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            PortName = portName;
            BaudRate = baudRate;
            Parity = parity;
            DataBits = dataBits;
            StopBits = stopBits;
        }

        public string PortName { get; set; }
        /// <summary>
        /// BaudRate, Parity, DataBits and StopBits are only stored and never applied to the pty,
        /// and BaudRate starts at 0 here rather than 9600 as in .NET.
        /// </summary>
        public int BaudRate { get; set; }
        public Parity Parity { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        /// <summary>
        /// ReadTimeout and WriteTimeout are stored but never used, and they start at 0 here, where
        /// .NET starts them at SerialPort.InfiniteTimeout.
        /// </summary>
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }

        public bool IsOpen
        {
            get { return _isOpen; }
        }

        public int BytesToRead
        {
            get { lock (_received) return (int)_received.Length; }
        }

        public void Open()
        {
            if (_isOpen) throw new InvalidOperationException("The port is already open.");
            _fd = NativeOpen(PortName, O_RDWR | O_NOCTTY);
            if (_fd < 0)
                throw new IOException("The port '" + PortName + "' could not be opened (error " + Marshal.GetLastWin32Error() + ").");
            _isOpen = true;
            _reader = new Thread(ReadLoop);
            _reader.IsBackground = true;
            _reader.Start();
        }

        public void Close()
        {
            if (!_isOpen) return;
            _isOpen = false;
            if (Thread.CurrentThread != _reader) _reader.Join();
            NativeClose(_fd);
            _fd = -1;
        }

        public void Dispose()
        {
            Close();
        }

        public void Flush()
        {
        }

        /// <summary>
        /// Returns 0 at once when nothing has arrived and works even on a closed port, unlike .NET,
        /// which waits for at least one byte and then throws TimeoutException once ReadTimeout has
        /// passed, and which throws InvalidOperationException when the port is closed.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            lock (_received)
            {
                byte[] all = _received.ToArray();
                int taken = Math.Min(count, all.Length);
                Array.Copy(all, 0, buffer, offset, taken);
                _received.SetLength(0);
                _received.Write(all, taken, all.Length - taken);
                return taken;
            }
        }

        public string ReadExisting()
        {
            byte[] buffer = new byte[BytesToRead];
            return Encoding.ASCII.GetString(buffer, 0, Read(buffer, 0, buffer.Length));
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!_isOpen) throw new InvalidOperationException("The port is closed.");
            byte[] pending = new byte[count];
            Array.Copy(buffer, offset, pending, 0, count);
            while (pending.Length > 0)
            {
                long written = NativeWrite(_fd, pending, new IntPtr(pending.Length)).ToInt64();
                if (written < 0) throw new IOException("Write to '" + PortName + "' failed (error " + Marshal.GetLastWin32Error() + ").");
                byte[] rest = new byte[pending.Length - written];
                Array.Copy(pending, written, rest, 0, rest.Length);
                pending = rest;
            }
        }

        public void WriteLine(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\n");
            Write(bytes, 0, bytes.Length);
        }

        private void ReadLoop()
        {
            byte[] chunk = new byte[4096];
            PollFd[] fds = { new PollFd { Fd = _fd, Events = POLLIN } };
            while (_isOpen)
            {
                fds[0].Revents = 0;
                if (NativePoll(fds, 1, 50) <= 0) continue;
                if (!_isOpen) break;
                long count = (fds[0].Revents & POLLIN) != 0 ? NativeRead(_fd, chunk, new IntPtr(chunk.Length)).ToInt64() : 0;
                if (count <= 0)
                {
                    // The other end is not open (yet): wait for it.
                    Thread.Sleep(50);
                    continue;
                }
                lock (_received) _received.Write(chunk, 0, (int)count);
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null) handler(this, new SerialDataReceivedEventArgs());
            }
        }
    }
}
