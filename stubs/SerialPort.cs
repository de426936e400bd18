// Stand-in for System.IO.Ports.SerialPort under Mono, whose own SerialPort never raises
// DataReceived and cannot open a pseudo-terminal. The port is the device path, read and written
// as a file; DataReceived is raised from a background reader thread, as .NET raises it.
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
    }

    public class SerialPort : Component
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int poll(ref PollFd fds, uint nfds, int timeout);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);

        private const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1, EINTR = 4;
        private volatile int fd = -1;
        private readonly StringBuilder received = new StringBuilder();

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; }

        /// <summary>
        /// Only stored: it is never applied to the device, and it starts at 0 rather than .NET's
        /// default of 9600.
        /// </summary>
        public int BaudRate { get; set; }

        public bool IsOpen
        {
            get { return fd >= 0; }
        }

        /// <summary>
        /// The USB serial device nodes that a GRBL board shows up as, and the GRBL stand-in's port
        /// (GRBL_PORT, /tmp/ttyGRBL when unset) while it runs.
        /// </summary>
        public static string[] GetPortNames()
        {
            List<string> names = new List<string>(Directory.GetFiles("/dev", "ttyUSB*"));
            names.AddRange(Directory.GetFiles("/dev", "ttyACM*"));
            string grbl = Environment.GetEnvironmentVariable("GRBL_PORT") ?? "/tmp/ttyGRBL";
            if (File.Exists(grbl)) names.Add(grbl);
            return names.ToArray();
        }

        public void Open()
        {
            if (IsOpen) throw new InvalidOperationException("The port is already open.");
            int handle = open(PortName, O_RDWR | O_NOCTTY);
            if (handle < 0) throw new IOException("Cannot open " + PortName + " (errno " + Marshal.GetLastWin32Error() + ").");
            fd = handle;
            new Thread(() => ReadLoop(handle)) { IsBackground = true, Name = "SerialPort " + PortName }.Start();
        }

        // The reader owns the handle and closes it once Close has let go of it.
        private void ReadLoop(int handle)
        {
            byte[] buf = new byte[4096];
            PollFd pfd = new PollFd { fd = handle, events = POLLIN };
            while (fd == handle)
            {
                if (poll(ref pfd, 1, 100) <= 0 || fd != handle) continue;
                int n = (int)read(handle, buf, (IntPtr)buf.Length);
                if (n < 0 && Marshal.GetLastWin32Error() == EINTR) continue;
                if (n <= 0) break;
                lock (received) received.Append(Encoding.ASCII.GetString(buf, 0, n));
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null) handler(this, new SerialDataReceivedEventArgs());
            }
            // An end of file or a read error marks the port closed on its own, which .NET's
            // SerialPort does not do.
            if (fd == handle) fd = -1;
            close(handle);
        }

        /// <summary>
        /// Only marks the port closed; the reader thread closes the descriptor on its next pass, up
        /// to about 100 ms later, whereas .NET closes the handle before returning.
        /// </summary>
        public void Close()
        {
            fd = -1;
        }

        public void WriteLine(string text)
        {
            int handle = fd;
            if (handle < 0) throw new InvalidOperationException("The port is closed.");
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\n");
            for (int done = 0; done < bytes.Length;)
            {
                byte[] rest = new byte[bytes.Length - done];
                Array.Copy(bytes, done, rest, 0, rest.Length);
                int n = (int)write(handle, rest, (IntPtr)rest.Length);
                if (n < 0 && Marshal.GetLastWin32Error() == EINTR) continue;
                if (n <= 0) throw new IOException("Cannot write to " + PortName + ".");
                done += n;
            }
        }

        public string ReadExisting()
        {
            lock (received)
            {
                string text = received.ToString();
                received.Clear();
                return text;
            }
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }
    }
}
