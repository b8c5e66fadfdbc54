using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BELSAVEX.Stubs;
using Xunit;

// MainForm's queues and Program.Chip are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BELSAVEX.Tests
{
    /// <summary>
    /// Starts the chip stand-in on a new pseudo-terminal and stops it afterwards.
    /// </summary>
    public abstract class ChipTest : IDisposable
    {
        static int ports;
        protected readonly string path;
        protected readonly TKDevice chip;

        protected ChipTest(int channels)
        {
            Program.Chip = "";
            string text;
            while (MainForm.StatusQueue.TryDequeue(out text)) { }
            while (MainForm.MessageQueue.TryDequeue(out text)) { }
            path = "/tmp/ttyTK-test-" + Process.GetCurrentProcess().Id + "-" + ports++;
            chip = new TKDevice(path, channels);
            chip.Start();
        }

        public virtual void Dispose()
        {
            chip.Stop();
        }

        /// <summary>Waits, pumping the thread's messages, until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        /// <summary>The control drawn to a new bitmap.</summary>
        public static Bitmap Draw(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        /// <summary>Whether the control, drawn to a bitmap, has a pixel that matches.</summary>
        public static bool Shows(Control control, Func<Color, bool> match)
        {
            using (Bitmap bitmap = Draw(control))
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        if (match(bitmap.GetPixel(x, y)))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
