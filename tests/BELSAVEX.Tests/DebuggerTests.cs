/*
 * Drives a Debugger over a SerialComm opened on the port path that ChipTest supplies, and checks
 * what polling puts into the Debugger's queues against the chip's values for a given poll number.
 * Most tests start polling, wait with WaitFor, then break and read chip.Poll under the Debugger's
 * lock, so the last queued values and that poll number belong to the same cycle. Channel changes
 * are made under the same lock, and teardown stops the Debugger before closing the port inside it.
 * SerialFailureTests checks a Debugger with no SerialComm and a port that cannot be opened.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using BELSAVEX.Stubs;
using Xunit;

namespace BELSAVEX.Tests
{
    /// <summary>
    /// A SerialComm on the chip's port and a Debugger joined to it, as MainForm joins them.
    /// </summary>
    public class DebuggerTests : ChipTest
    {
        readonly SerialComm comm;
        readonly Debugger debugger;

        // Ten channels: the last group of enable bits is padded.
        public DebuggerTests() : base(10)
        {
            comm = new SerialComm();
            comm.PortName = path;
            // Open returns 0 on success, so any other result fails the test before a Debugger is
            // built.
            Assert.Equal(0, comm.Open());
            debugger = new Debugger();
            // The Debugger gets an already opened port, which Start then uses to read the channel
            // count.
            debugger.SetSerialComm(comm);
        }

        public override void Dispose()
        {
            debugger.Stop();
            lock (debugger)
            {
                // Closing inside lock(debugger) means a cycle still reading the port, as
                // BreakAndSettle relies on, finishes first.
                comm.Close();
            }
            base.Dispose();
        }

        void StartPolling()
        {
            Assert.True(debugger.Start());
            // Returns once channel 0 has its first sample, so the poll loop is running and the
            // channel count is known.
            WaitFor(() => debugger.SamplingData[0].Count >= 1);
        }

        /// <summary>Breaks, and waits until the poll cycle under way has ended.</summary>
        int BreakAndSettle()
        {
            debugger.Break();
            lock (debugger)
            {
                // Taking the lock waits out the cycle in progress, so the poll number read here
                // matches the last entries in the queues.
                return chip.Poll;
            }
        }

        [Fact]
        public void StartReadsTheChannelCount()
        {
            Assert.True(debugger.Start());
            debugger.StartReadData();

            Assert.Equal(10, debugger.ChannelCount);
            // Each of the four queue lists holds one queue per channel.
            Assert.All(new[] { debugger.SamplingData, debugger.FilteringData, debugger.BaselineData, debugger.DeltaData },
                queues => Assert.Equal(10, queues.Count));
            Assert.Equal(Debugger.DebugState.Debugging, debugger.State);
            Assert.Contains("已启动", MainForm.StatusQueue);
        }

        [Fact]
        public void PollingFillsTheQueuesWithTheChipsValues()
        {
            // With OutputType set to 3, the test expects a "差值：" line in MessageQueue that lists
            // every channel's delta.
            debugger.OutputType = 3;
            debugger.Start();
            WaitFor(() => debugger.DeltaData[9].Count >= 3 && !MainForm.MessageQueue.IsEmpty);
            int poll = BreakAndSettle();

            for (int i = 0; i < 10; i++)
            {
                Assert.Equal(chip.Sampling(i, poll), debugger.SamplingData[i].Last());
                Assert.Equal(chip.Filtered(i, poll), debugger.FilteringData[i].Last());
                Assert.Equal(TKDevice.Baseline(i), debugger.BaselineData[i].Last());
                // Delta is filtered minus baseline: filtered 500 against baseline 480 must queue
                // 20.
                Assert.Equal(chip.Filtered(i, poll) - TKDevice.Baseline(i), debugger.DeltaData[i].Last());
            }
            string line;
            Assert.True(MainForm.MessageQueue.TryDequeue(out line));
            Assert.StartsWith("差值：", line);
            // Substring(3) drops the three-character prefix, and the rest must split into ten
            // values, one per channel.
            Assert.Equal(10, line.Substring(3).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length);
        }

        [Fact]
        public void SwitchingAChannelOffReachesTheChip()
        {
            StartPolling();
            lock (debugger)
            {
                debugger.ChannelState[8] = 0;
                // Both values are set under the lock, so a poll cycle never sees one without the
                // other.
                debugger.sendFlag = 1;
            }
            // 0x2FF is the ten enable bits 0x3FF minus bit 8 (0x100). The disabled channel then
            // reads 0 while channel 9 keeps sampling.
            WaitFor(() => chip.EnableBits == 0x2FF && debugger.SamplingData[8].Last() == 0);
            int poll = BreakAndSettle();

            Assert.Equal(0, debugger.SamplingData[8].Last());
            Assert.Equal(chip.Sampling(9, poll), debugger.SamplingData[9].Last());
        }

        [Fact]
        public void AChannelStateChangeWithoutSendFlagRecovers()
        {
            StartPolling();
            lock (debugger)
            {
                debugger.ChannelState[5] = 0;
            }
            // Only ChannelState changes and sendFlag stays 0, yet the new enable bits must still
            // reach the chip and channel 5 must read 0.
            WaitFor(() => (chip.EnableBits >> 5 & 1) == 0 && debugger.SamplingData[5].Last() == 0);
            Assert.Equal(0, debugger.sendFlag);
        }

        [Fact]
        public void KeysAreTheChipsAndClearEmptiesTheStrokes()
        {
            // keyFlag is set before Start, so polling fills the key, slider and wheel values that
            // the asserts compare.
            debugger.keyFlag = 1;
            debugger.Start();
            WaitFor(() => debugger.SliderData.Count >= 3);
            int poll = BreakAndSettle();

            // KeyPressData keeps one bit for the touched key: touched key 3 gives 1 << 3 = 8.
            Assert.Equal(1 << chip.Touched(poll), debugger.KeyPressData);
            Assert.Equal(TKDevice.Slider(poll), debugger.KeySliderValue);
            Assert.Equal(TKDevice.Wheel(poll), debugger.KeyWheelValue);
            Assert.Equal(chip.Touched(poll), debugger.KeyMatrixValue);
            Assert.Equal(chip.Mode, debugger.KeyModeValue);
            Assert.Equal(TKDevice.Wheel(poll), debugger.WheelData.Last());
            // Slider and wheel histories grow in step, one entry each per poll.
            Assert.Equal(debugger.SliderData.Count, debugger.WheelData.Count);

            debugger.Clear();
            Assert.Empty(debugger.SliderData);
            Assert.Empty(debugger.WheelData);
        }

        [Fact]
        public void BreakResumeAndStopControlPolling()
        {
            StartPolling();
            BreakAndSettle();
            int count = debugger.SamplingData[0].Count;
            Thread.Sleep(300);
            // The count must hold for 300 ms, which shows Break halts polling.
            Assert.Equal(count, debugger.SamplingData[0].Count);

            debugger.Resume();
            WaitFor(() => debugger.SamplingData[0].Count > count);

            debugger.Stop();
            lock (debugger)
            {
                // Reading under the lock lets a cycle that was running when Stop came in finish
                // before the count is taken.
                count = debugger.SamplingData[0].Count;
            }
            Thread.Sleep(300);
            Assert.Equal(count, debugger.SamplingData[0].Count);
            // StatusQueue logs each transition in order, and Resume reports the same text as
            // Start.
            Assert.Equal(new[] { "已启动", "已暂停", "已启动", "已停止" }, MainForm.StatusQueue.ToArray());
        }

        [Fact]
        public void RepliesBeyondTheBufferAreFetchedWhole()
        {
            // 45 replies of 25 bytes wait in the port, more than the 1024-byte buffer holds.
            for (int i = 1; i <= 45; i++)
            {
                comm.SendBytes(new byte[] { 0x5A });
                // Waiting until chip.Poll reaches i means each request has been answered before
                // the next one is sent.
                WaitFor(() => chip.Poll == i);
            }
            for (int i = 1; i <= 45; i++)
            {
                byte[] reply;
                // Each fetch must return exactly 25 bytes within 400 ms, although 45 × 25 = 1125
                // bytes exceed the buffer.
                Assert.True(comm.FetchBytes(25, out reply, 400));
                Assert.Equal(new byte[] { 0x68, 0x68, 0x5A, 20 }, reply.Take(4));
                // The (byte) cast keeps the low byte of channel 9's sample for poll i, which byte
                // 23 must hold.
                Assert.Equal((byte)chip.Sampling(9, i), reply[23]);
            }
        }

        [Fact]
        public void TheParameterBlockIsReadAndWritten()
        {
            byte[] data;
            lock (debugger)
            {
                // Commands go out under the lock so that no poll cycle shares the port; polling
                // was never started here.
                Assert.True(debugger.SendCommand(0xA1, out data));
                Assert.Equal(chip.Parameters, data);

                // The block runs 0xA1, 0xA2 … 0xF2 and stays below 0x100, so the cast never wraps.
                byte[] block = Enumerable.Range(0, 82).Select(i => (byte)(0xA1 + i)).ToArray();
                Assert.True(debugger.SendCommands(block, out data));
                // The chip keeps all but the first byte, which is 81 parameter bytes.
                Assert.Equal(block.Skip(1), chip.Parameters);

                // 81 bytes come back only while the chip's name holds "201".
                Assert.False(debugger.SendCommand(0xA1, out data));
                // Setting a name that contains "201" is what turns the same read into a success.
                Program.Chip = "TK201";
                Assert.True(debugger.SendCommand(0xA1, out data));
                Assert.Equal(block.Skip(1), data);
            }
        }
    }

    /// <summary>
    /// There is no ChipTest base, so no chip port is set up.
    /// </summary>
    public class SerialFailureTests
    {
        [Fact]
        public void StartWithoutASerialCommFails()
        {
            string text;
            // Drains the shared static StatusQueue so that only this test's two messages are
            // compared.
            while (MainForm.StatusQueue.TryDequeue(out text)) { }

            Assert.False(new Debugger().Start());
            Assert.Equal(new[] { "串口未打开", "启动失败，未能读取通道数" }, MainForm.StatusQueue.ToArray());
        }

        [Fact]
        public void OpeningAMissingPortFailsAndIsLogged()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt");
            // Deleting the log first means the Exception text read afterwards comes from this
            // Open.
            File.Delete(log);
            SerialComm comm = new SerialComm();
            comm.PortName = "/tmp/ttyTK-nothing-here";

            // Open reports the failure as -1 instead of throwing.
            Assert.Equal(-1, comm.Open());
            Assert.Contains("Exception", File.ReadAllText(log));
        }
    }
}
