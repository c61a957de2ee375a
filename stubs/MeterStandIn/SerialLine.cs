// Stand-in for the meter's USB interface (a virtual serial port): a pseudo-terminal whose other
// end is linked under the port name the program opens (e.g. COM5 in the program's folder), with a
// file COM5.usb that declares the USB vendor, product and serial number, as the meter's USB
// descriptor does. The meter answers on it as on LAN; it is served again after the program closes it.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace MeterStandIn
{
    public class SerialLine
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        const int O_RDWR = 2, O_NOCTTY = 0x100;
        readonly Meter meter;
        readonly int master;
        public readonly string Link;

        /// <summary>Opens a pseudo-terminal and links its other end at link, declaring the meter's USB identity.</summary>
        public SerialLine(Meter meter, string link)
        {
            this.meter = meter;
            Link = link;
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("no pseudo-terminal: " + Marshal.GetLastWin32Error());
            string slave = Marshal.PtrToStringAnsi(ptsname(master));
            File.Delete(link);
            if (symlink(slave, link) != 0) throw new IOException("cannot link " + link + ": " + Marshal.GetLastWin32Error());
            File.WriteAllText(link + ".usb", "108f " + (meter.Model == "IM2704" ? "0704" : "0706") + " 000001 " + meter.Model + "\n");
        }

        public void Start()
        {
            new Thread(Run) { IsBackground = true }.Start();
        }

        /// <summary>Serves the line; while no program has the port open, reading fails and is retried.</summary>
        void Run()
        {
            while (true)
            {
                new Server(meter, null).Serve(new PtyStream(master));
                Thread.Sleep(50);
            }
        }

        public void Remove()
        {
            File.Delete(Link);
            File.Delete(Link + ".usb");
        }

        /// <summary>The master side of the pseudo-terminal as a stream; it ends when the program closes the port.</summary>
        class PtyStream : Stream
        {
            readonly int fd;
            public PtyStream(int fd) { this.fd = fd; }
            public override int Read(byte[] buffer, int offset, int count)
            {
                byte[] b = new byte[count];
                long n = (long)read(fd, b, (IntPtr)count);
                if (n <= 0) return 0;
                Array.Copy(b, 0, buffer, offset, (int)n);
                return (int)n;
            }
            public override void Write(byte[] buffer, int offset, int count)
            {
                byte[] b = new byte[count];
                Array.Copy(buffer, offset, b, 0, count);
                if ((long)write(fd, b, (IntPtr)count) < 0) throw new IOException("write failed");
            }
            public override bool CanRead { get { return true; } }
            public override bool CanWrite { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
        }
    }
}
