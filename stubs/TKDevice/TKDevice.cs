// Stand-in for the touch-key chip (not part of the program).
//
// It serves a pseudo-terminal, linked at the path it is given, and answers each command as the
// Debugger reads it. Every reply is 0x68 0x68, the command, the payload's byte count, the payload
// and a checksum, the low byte of the sum of all bytes before it. The values move with a poll
// count that each 0x5A and 0x50 advances: one channel at a time is touched, and slider and wheel
// trace a figure eight that breaks off for part of each round.
//
//   mono TKDevice.exe PATH CHANNELS [CHIP]
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace BELSAVEX.Stubs
{
    public class TKDevice
    {
        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        const int O_RDWR = 2;
        const int O_NOCTTY = 0x100;
        const short POLLIN = 1;

        [DllImport("libc", SetLastError = true)]
        static extern int posix_openpt(int flags);
        [DllImport("libc")]
        static extern int grantpt(int fd);
        [DllImport("libc")]
        static extern int unlockpt(int fd);
        [DllImport("libc")]
        static extern IntPtr ptsname(int fd);
        [DllImport("libc")]
        static extern int open(string path, int flags);
        [DllImport("libc")]
        static extern int close(int fd);
        [DllImport("libc")]
        static extern int symlink(string target, string path);
        [DllImport("libc")]
        static extern int poll([In, Out] PollFd[] fds, uint count, int timeout);
        [DllImport("libc")]
        static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        readonly string path;
        int master = -1;
        int slave = -1;
        Thread thread;
        volatile bool running;

        public int Channels { get; private set; }
        /// <summary>Bit n is set while channel n is enabled.</summary>
        public int EnableBits { get; private set; }
        public byte[] Parameters { get; private set; }
        public int Poll { get; private set; }
        public int Mode { get { return 1; } }

        public TKDevice(string path, int channels, string chip = "")
        {
            this.path = path;
            Channels = channels;
            EnableBits = (1 << channels) - 1;
            Parameters = new byte[chip.Contains("201") ? 81 : 101];
            for (int i = 0; i < Parameters.Length; i++)
            {
                Parameters[i] = (byte)i;
            }
        }

        public static void Main(string[] args)
        {
            TKDevice device = new TKDevice(args[0], int.Parse(args[1]), args.Length > 2 ? args[2] : "");
            device.Start();
            Console.WriteLine("TKDevice: {0} channels on {1}", device.Channels, args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                throw new IOException("no pseudo-terminal: " + Marshal.GetLastWin32Error());
            }
            string slavePath = Marshal.PtrToStringAnsi(ptsname(master));
            // Holding the slave open keeps the master readable while no program has it open.
            slave = open(slavePath, O_RDWR | O_NOCTTY);
            File.Delete(path);
            if (symlink(slavePath, path) != 0)
            {
                throw new IOException("cannot link " + path);
            }
            running = true;
            thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            running = false;
            thread.Join();
            close(slave);
            close(master);
            File.Delete(path);
        }

        public static int Baseline(int channel)
        {
            return 500 + 20 * channel;
        }

        public int Touched(int poll)
        {
            return poll / 10 % Channels;
        }

        public int Filtered(int channel, int poll)
        {
            return Baseline(channel) + (channel == Touched(poll) ? 300 : 0);
        }

        public int Sampling(int channel, int poll)
        {
            return Filtered(channel, poll) + (poll + channel) % 4 * 8;
        }

        // A round is 60 polls: a figure eight inside 450 x 300 for 45, then no touch for 15.
        public static int Slider(int poll)
        {
            int k = poll % 60;
            return k < 45 ? 225 + (int)(150 * Math.Sin(2 * Math.PI * k / 45)) : 0;
        }

        public static int Wheel(int poll)
        {
            int k = poll % 60;
            return k < 45 ? 150 + (int)(100 * Math.Sin(4 * Math.PI * k / 45)) : 0;
        }

        void Serve()
        {
            PollFd[] fds = { new PollFd { fd = master, events = POLLIN } };
            byte[] buffer = new byte[1024];
            while (running)
            {
                fds[0].revents = 0;
                if (poll(fds, 1, 50) <= 0)
                {
                    continue;
                }
                int n = (int)read(master, buffer, (IntPtr)buffer.Length);
                if (n == 1)
                {
                    Answer(buffer[0]);
                }
                else if (n > 1 && buffer[0] == 0xA1)
                {
                    // A written parameter block: kept, and answered with one byte.
                    byte[] block = new byte[n - 1];
                    Array.Copy(buffer, 1, block, 0, block.Length);
                    Parameters = block;
                    Reply(0xA1, new byte[] { 0x00 });
                }
            }
        }

        void Answer(byte command)
        {
            byte[] payload;
            int high = command >> 4;
            if (command == 0x51)
            {
                payload = new[] { (byte)Channels };
            }
            else if (command == 0x5A || command == 0x5B || command == 0x5C)
            {
                if (command == 0x5A)
                {
                    Poll++;
                }
                MemoryStream values = new MemoryStream();
                for (int i = 0; i < Channels; i++)
                {
                    if ((EnableBits >> i & 1) == 1)
                    {
                        int value = command == 0x5A ? Sampling(i, Poll) : command == 0x5B ? Filtered(i, Poll) : Baseline(i);
                        values.WriteByte((byte)(value >> 8));
                        values.WriteByte((byte)value);
                    }
                }
                payload = values.ToArray();
            }
            else if (command == 0x50)
            {
                Poll++;
                int keys = 1 << Touched(Poll);
                int slider = Slider(Poll);
                int wheel = Wheel(Poll);
                payload = new[] { (byte)Mode, (byte)(keys >> 16), (byte)(keys >> 8), (byte)keys,
                    (byte)(slider >> 8), (byte)slider, (byte)(wheel >> 8), (byte)wheel, (byte)Touched(Poll) };
            }
            else if (command == 0xA1)
            {
                payload = Parameters;
            }
            else if (high >= 0x6 && high <= 0xB)
            {
                // Channel enable: group (high nibble - 6) of four channels, lowest channel in bit 0.
                int shift = (high - 0x6) * 4;
                int bits = (EnableBits & ~(0xF << shift)) | ((command & 0xF) << shift);
                EnableBits = bits & ((1 << Channels) - 1);
                payload = new byte[0];
            }
            else
            {
                return;
            }
            Reply(command, payload);
        }

        void Reply(byte command, byte[] payload)
        {
            byte[] reply = new byte[payload.Length + 5];
            reply[0] = 0x68;
            reply[1] = 0x68;
            reply[2] = command;
            reply[3] = (byte)payload.Length;
            Array.Copy(payload, 0, reply, 4, payload.Length);
            byte sum = 0;
            for (int i = 0; i < reply.Length - 1; i++)
            {
                sum += reply[i];
            }
            reply[reply.Length - 1] = sum;
            write(master, reply, (IntPtr)reply.Length);
        }
    }
}
