// Stands in for the RJCP.SerialPortStream package, which the reachable NuGet registry does not
// serve. It holds only what Form1 uses. The port's device file is opened directly and input is
// awaited with poll(2); baud rate, framing, RTS and DTR are kept but not applied, as they have no
// meaning on the pseudo-terminals that serve as serial ports here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace RJCP.IO.Ports
{
    public enum Parity { None }

    public enum StopBits { One }

    public class SerialPortStream : IDisposable
    {
        const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1, EINTR = 4;

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int poll(ref PollFd fds, uint count, int timeout);
        [DllImport("libc")] static extern IntPtr strerror(int errno);

        readonly string port;
        readonly List<byte> pending = new List<byte>();
        int fd = -1;

        public SerialPortStream(string port, int baud, int dataBits, Parity parity, StopBits stopBits)
        {
            this.port = port;
        }

        public bool RtsEnable { get; set; }

        public bool DtrEnable { get; set; }

        /// <summary>Milliseconds that ReadLine waits for a whole line.</summary>
        public int ReadTimeout { get; set; }

        public bool IsOpen { get { return fd >= 0; } }

        public void Open()
        {
            fd = open(port, O_RDWR | O_NOCTTY);
            if (fd < 0)
            {
                throw Failure("open");
            }
            pending.Clear();
        }

        public void Close()
        {
            if (fd >= 0)
            {
                close(fd);
                fd = -1;
            }
        }

        public void Dispose()
        {
            Close();
        }

        public void WriteLine(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text + "\n");
            Write(data, 0, data.Length);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                byte[] part = new byte[count];
                Array.Copy(buffer, offset, part, 0, count);
                int written = (int)write(fd, part, (IntPtr)count);
                if (written < 0)
                {
                    if (Marshal.GetLastWin32Error() == EINTR) continue;
                    throw Failure("write");
                }
                offset += written;
                count -= written;
            }
        }

        /// <summary>
        /// Returns the text before the next "\n", with any "\r" left in it, or throws
        /// TimeoutException when no whole line arrives within ReadTimeout.
        /// </summary>
        public string ReadLine()
        {
            DateTime end = DateTime.Now.AddMilliseconds(ReadTimeout);
            int newline;
            while ((newline = pending.IndexOf((byte)'\n')) < 0)
            {
                if (!Fill(Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
                {
                    throw new TimeoutException("The operation has timed out.");
                }
            }
            string line = Encoding.UTF8.GetString(pending.ToArray(), 0, newline);
            pending.RemoveRange(0, newline + 1);
            return line;
        }

        /// <summary>Returns, and drops, all that has arrived and not been read.</summary>
        public string ReadExisting()
        {
            while (Fill(0)) { }
            string text = Encoding.UTF8.GetString(pending.ToArray());
            pending.Clear();
            return text;
        }

        /// <summary>Waits up to timeout ms for input and adds it to pending; false when none came.</summary>
        bool Fill(int timeout)
        {
            PollFd poller = new PollFd { fd = fd, events = POLLIN };
            int ready;
            // Mono's garbage collector stops threads with signals, which interrupt poll.
            while ((ready = poll(ref poller, 1, timeout)) < 0 && Marshal.GetLastWin32Error() == EINTR) { }
            if (ready < 0)
            {
                throw Failure("poll");
            }
            if (ready == 0)
            {
                return false;
            }
            byte[] buffer = new byte[4096];
            int count = (int)read(fd, buffer, (IntPtr)buffer.Length);
            if (count <= 0)
            {
                throw count < 0 ? Failure("read") : new IOException(port + ": closed");
            }
            pending.AddRange(new ArraySegment<byte>(buffer, 0, count));
            return true;
        }

        IOException Failure(string call)
        {
            return new IOException(port + ": " + call + ": " + Marshal.PtrToStringAnsi(strerror(Marshal.GetLastWin32Error())));
        }
    }
}
