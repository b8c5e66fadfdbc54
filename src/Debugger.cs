/*
 * Polls a touch controller over a serial link from a background thread and keeps rolling
 * per-channel histories of sampled, filtered, baseline and delta values, along with key, slider
 * and wheel readings, for other code to read. Each exchange sends a command byte and expects a
 * reply of 0x68 0x68, the echoed command, a length byte, the payload and an 8-bit sum of all the
 * bytes before it. Start asks the device for its channel count, rebuilds the per-channel queues
 * and raises portFlag so the read loop starts calling ReadData. Break, Resume and Stop switch
 * portFlag and State, and results go to MainForm's static queues rather than back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace BELSAVEX
{
    /// <summary>
    /// Readers share locks with the read thread: each per-channel queue is locked on itself, and
    /// SliderData and WheelData are both locked on SliderData.
    /// </summary>
    public class Debugger
    {
        public enum DebugState
        {
            Stop,
            Debugging,
            Break
        }

        /// <summary>
        /// These integer flags act as switches, and only the value 1 turns a step on: dataFlag
        /// gates the three channel reads, keyFlag or touchFlag the key read, and the other four
        /// gate single series.
        /// </summary>
        public int dataFlag = 1;
        public int keyFlag;
        public int touchFlag;
        public int sampleFlag = 1;
        public int filterFlag = 1;
        public int baselineFlag = 1;
        public int deltaFlag = 1;
        /// <summary>
        /// When 1, the next ReadData pass pushes the channel-enable masks first. It is cleared once
        /// every mask is accepted, and SendCommand sets it again whenever a reply length does not
        /// match.
        /// </summary>
        public int sendFlag;
        /// <summary>
        /// The read loop checks this: while it is 1, ReadData runs about every ReadDataInterval ms;
        /// any other value makes the loop sleep 100 ms between checks.
        /// </summary>
        public int portFlag;
        /// <summary>
        /// This is the minimum time in ms from the start of one ReadData pass to the start of the
        /// next. A pass that runs longer is followed at once by the next pass.
        /// </summary>
        public int ReadDataInterval = 10;
        private SerialComm comm;

        public int ChannelCount { get; set; }
        /// <summary>
        /// Chooses which series goes into the text line: 0 is sampling, 1 is filtering, 2 is
        /// baseline, and any other value is delta.
        /// </summary>
        public int OutputType { get; set; }

        /// <summary>
        /// There is one queue per channel, holding the newest values and trimmed to at most 500.
        /// Start rebuilds the lists so their length equals ChannelCount.
        /// </summary>
        public List<Queue<int>> SamplingData;
        public List<Queue<int>> FilteringData;
        public List<Queue<int>> BaselineData;
        public List<Queue<int>> DeltaData;
        /// <summary>
        /// A slider and a wheel value are appended on every key read with no cap, and only Clear
        /// empties them.
        /// </summary>
        public List<int> WheelData;
        public List<int> SliderData;

        public int KeyPressData;
        public int KeySliderValue;
        public int KeyWheelValue;
        public int KeyMatrixValue;
        public int KeyModeValue;
        /// <summary>
        /// Per-channel mask in which 1 means enabled. It decides both the masks sent to the device
        /// and how reply bytes are mapped back to channels.
        /// </summary>
        public int[] ChannelState;
        public DebugState State { get; set; }

        private Thread read_thread;

        public Debugger()
        {
            // 创建读线程
            read_thread = new Thread(ReadDataThread);
            // The thread starts before the fields below are set, but it only calls ReadData once
            // portFlag is 1, which Start sets after those fields exist.
            read_thread.Name = "read";
            read_thread.IsBackground = true;
            // Because the thread is started here, the Unstarted check in StartReadData finds it
            // already running.
            read_thread.Start();
            
            // 初始化 ChannelCount
            ChannelCount = 24;

            SamplingData = new List<Queue<int>>();
            FilteringData = new List<Queue<int>>();
            BaselineData = new List<Queue<int>>();
            DeltaData = new List<Queue<int>>();
            WheelData = new List<int>();
            SliderData = new List<int>();

            // 初始化 ChannelState
            ChannelState = new int[ChannelCount];
            for (int i = 0; i < ChannelCount; i++)
            {
                ChannelState[i] = 1;
            }
            // The value 24 is only a default. Start replaces ChannelCount with the count reported
            // by the device.
            State = DebugState.Stop;
        }

        public void SetSerialComm(SerialComm comm)
        {
            this.comm = comm;
        }

        // 启动 Debugger
        public bool Start()
        {
            // 如果已经在 Debugging 状态,则直接返回 true
            if (State == DebugState.Debugging)
            {
                // An already running session does not query the device again or reset its queues.
                return true;
            }

            // 读取通道数
            if (!ReadChannelCount())
            {
                MainForm.StatusQueue.Enqueue("启动失败，未能读取通道数");
                return false;
            }
            else
            {
                MainForm.StatusQueue.Enqueue("已启动");
            }

            // 设置 ChannelState
            ChannelState = new int[ChannelCount];
            for (int i = 0; i < ChannelCount; i++)
            {
                ChannelState[i] = 1;
            }

            // 清空各个队列
            SamplingData.Clear();
            FilteringData.Clear();
            BaselineData.Clear();
            DeltaData.Clear();

            // 重新建立各通道队列
            for (int i = 0; i < ChannelCount; i++)
            {
                SamplingData.Add(new Queue<int>());
                FilteringData.Add(new Queue<int>());
                BaselineData.Add(new Queue<int>());
                DeltaData.Add(new Queue<int>());
            }

            // 修改状态为正在调试
            State = DebugState.Debugging;
            // portFlag is raised last, so the read thread starts only after the new per-channel
            // lists are in place.
            portFlag = 1;
            return true;
        }

        // 暂停调试
        public void Break()
        {
            // 先关闭串口
            if (State == DebugState.Debugging)
            {
                // portFlag is cleared only from Debugging. State becomes Break whatever the
                // earlier state was.
                portFlag = 0;
            }
            MainForm.StatusQueue.Enqueue("已暂停");
            State = DebugState.Break;
        }

        // 恢复调试
        public void Resume()
        {
            // 重新打开串口
            if (State == DebugState.Break)
            {
                // State always becomes Debugging, but portFlag is raised only from Break, so a
                // Resume after Stop does not restart reading.
                portFlag = 1;
            }
            MainForm.StatusQueue.Enqueue("已启动");
            State = DebugState.Debugging;
        }

        // 停止调试
        public void Stop()
        {
            // As in Break, portFlag is cleared only when leaving Debugging.
            if (State == DebugState.Debugging)
            {
                portFlag = 0;
            }
            MainForm.StatusQueue.Enqueue("已停止");
            State = DebugState.Stop;
        }
        //清除画图数据
        public void Clear()
        {
            // The read thread adds to both lists under this lock, and the touch panel reads them
            // under it.
            lock (SliderData)
            {
                SliderData.Clear();
                WheelData.Clear();
            }
        }

        /// <summary>
        /// Asks with command 0x51 and expects a reply with exactly one payload byte, the channel
        /// count. Every failure clears the received data, so the next command does not parse
        /// leftover bytes as its frame.
        /// </summary>
        private bool ReadChannelCount()
        {
            // 如果串口没有打开,说明无法通信
            if (comm == null)
            {
               // Without a link nothing is sent, and false makes Start report failure.
               MainForm.StatusQueue.Enqueue("串口未打开");
                return false;
            }

            // 发送读取通道数的命令
            if (!comm.SendByte(0x51))
            {
                return false;
            }

            // 读取包头
            if (!ReadFrameHead())
            {
                comm.ClearRecievedData();
                return false;
            }

            // 读取命令字
            if (!comm.FetchOneByte(out byte command, 100) || command != 0x51)
            {
                comm.ClearRecievedData();
                return false;
            }

            // 读取字节数
            if (!comm.FetchOneByte(out byte count_bytes, 100))
            {
                comm.ClearRecievedData();
                return false;
            }

            if (0x01 != count_bytes)
            {
                comm.ClearRecievedData();
                return false;
            }

            // 读取通道数
            if (!comm.FetchOneByte(out byte count, 200))
            {
                comm.ClearRecievedData();
                return false;
            }

            // 读取校验字节
            if (!comm.FetchOneByte(out byte sum, 100))
            {
                comm.ClearRecievedData();
                return false;
            }

            // 校验和检查
            byte sum_true = (byte)(0x68 + 0x68 + 0x51 + count_bytes + count);
            if (sum != sum_true)
            {
                comm.ClearRecievedData();
                return false;
            }

            // 设置通道数
            ChannelCount = count;
            return true;
        }
        //得到命令
        private int[] GetCommands()
        {
            // Packs ChannelState into one command byte per group of four channels. The high nibble
            // is 0x06 plus the group index, and bit k of the low nibble is channel 4*group+k.
            int len;
            int[] states;
            if (ChannelCount % 4 == 0)
            {
                len = ChannelCount / 4;
                // A count that divides by four uses ChannelState directly, with no copy.
                states = ChannelState;
            }
            else
            {
                // Other counts round up to a whole group, and the padding slots are set to 1.
                // Example: 6 channels with states {1,1,0,1,1,1} pad to 8; group 0 gives 1+2+8 =
                // 11, so 0x6B, and group 1 is all ones, so 0x7F.
                len = ChannelCount / 4 + 1;
                states = new int[ChannelCount + (4 - (ChannelCount % 4))];
                for (int i = 0; i < ChannelCount; i++)
                {
                    states[i] = ChannelState[i];
                }
                for (int i = ChannelCount; i < states.Length; i++)
                {
                    states[i] = 1;
                }
            }
            int[] ret = new int[len];
            int buf = 0;
            for (int i = 0; i < len; i++)
            {
                for (int j = 4 * i; j < 4 * (i + 1); j++)
                {
                    // Both branches shift by the position within the group, because j equals j % 4
                    // when j is below 4.
                    if (j < 4)
                    {
                        buf += states[j] << j;
                    }
                    else
                    {
                        buf += states[j] << (j % 4);
                    }
                }
                ret[i] = ((0x06 + i) << 4) + buf;
                // buf must be reset so each group's bits do not add into the next byte.
                buf = 0;
            }
            return ret;
        }

        private void ReadDataThread()
        {
            // The condition compares the whole ThreadState value with Background and ends the loop
            // for any other value.
            while (read_thread.ThreadState == ThreadState.Background)
            {
                if (portFlag == 1)
                {
                    // 记录当前时间
                    DateTime old = DateTime.Now;
                    // Locking on the instance runs ReadData one pass at a time against any other
                    // code that locks on this Debugger.
                    lock (this)
                    {
                        ReadData();
                    }
                    // 每 10ms 读一次,大约 100Hz
                    TimeSpan span;
                    // Spins rather than sleeps until ReadDataInterval has passed since the pass
                    // started, so the interval includes the time spent in ReadData.
                    do
                    {
                        span = DateTime.Now - old;
                    } while (span.TotalMilliseconds < ReadDataInterval);
                }
                else
                {
                    // 如果串口没有打开，睡眠 100ms
                    Thread.Sleep(100);
                }
            }
        }

        private void ReadData()
        {
            // Each reply is compacted on its own, so each one needs its own count of the disabled
            // channels seen so far.
            int sampleSkipped = 0;
            int filterSkipped = 0;
            int baselineSkipped = 0;
            // Returns silently while the link is missing or closed, and the loop simply tries
            // again on the next pass.
            if (comm == null || comm.IsOpen() == false)
            {
                return;
            }

            // 设置采样通道
            if (sendFlag == 1)
            {
                int[] cmds = GetCommands();
                for (int i = 0; i < cmds.Length; i++)
                {
                    // Any failed mask ends the pass with sendFlag still 1, so the next pass
                    // resends all the masks from the first one.
                    if (SendCommand((byte)cmds[i], out _) == false)
                    {
                        return;
                    }
                }
                sendFlag = 0;
            }

            string str;
            if (OutputType == 0)
            {
                str = "采样数据：";
            }
            else if (OutputType == 1)
            {
                str = "滤波数据：";
            }
            else if (OutputType == 2)
            {
                str = "基线数据：";
            }
            else
            {
                str = "差值：";
            }

            // 读取数据
            if (dataFlag == 1)
            {
                // Empty arrays satisfy definite assignment when a series is off. They are indexed
                // only when the matching flag is 1, and by then SendCommand has replaced them.
                byte[] sampleBuf = { };
                byte[] filterBuf = { };
                byte[] baselineBuf = { };
                if (sampleFlag == 1 && SendCommand(0x5A, out sampleBuf) == false)
                {
                    return;
                }
                if (filterFlag == 1 && SendCommand(0x5B, out filterBuf) == false)
                {
                    return;
                }
                if (baselineFlag == 1 && SendCommand(0x5C, out baselineBuf) == false)
                {
                    return;
                }
                for (int i = 0; i < ChannelCount; i++)
                {
                    //采样
                    if (sampleFlag == 1)
                    {
                        lock (SamplingData[i])
                        {
                            // Trimming before the enqueue keeps each queue at 500 entries or
                            // fewer.
                            while (SamplingData[i].Count >= 500)
                            {
                                SamplingData[i].Dequeue();
                            }
                            int val;
                            if (ChannelState[i] == 1)
                            {
                                // Channels whose ChannelState is not 1 get no bytes in the reply,
                                // so sampleSkipped counts the disabled channels seen so far and
                                // shifts the index back. Example: with channel 2 disabled,
                                // channel 3 reads bytes 4 and 5 (big-endian high byte first), not
                                // 6 and 7.
                                val = (sampleBuf[(i - sampleSkipped) * 2] << 8) + sampleBuf[(i - sampleSkipped) * 2 + 1];
                            }
                            else
                            {
                                val = 0;
                                sampleSkipped++;
                            }
                            SamplingData[i].Enqueue(val);
                        }
                        if (OutputType == 0)
                        {
                            // Each value is right-aligned to 9 characters, so the channels line up
                            // in columns on the text line.
                            str += (SamplingData[i].Last().ToString()).PadLeft(9, ' ');
                        }
                    }

                    //滤波
                    int filter_val = 0;
                    if (filterFlag == 1)
                    {
                        lock (FilteringData[i])
                        {
                            while (FilteringData[i].Count >= 500)
                            {
                                FilteringData[i].Dequeue();
                            }
                            if (ChannelState[i] == 1)
                            {
                                // Same compaction as the sampling buffer, tracked separately in
                                // filterSkipped, because each of the three replies is indexed on
                                // its own.
                                filter_val = (filterBuf[(i - filterSkipped) * 2] << 8) + filterBuf[(i - filterSkipped) * 2 + 1];
                            }
                            else
                            {
                                filter_val = 0;
                                filterSkipped++;
                            }
                            FilteringData[i].Enqueue(filter_val);
                        }
                        if (OutputType == 1)
                        {
                            str += (FilteringData[i].Last().ToString()).PadLeft(9, ' ');
                        }
                    }

                    //基线
                    int baseline = 0;
                    if (baselineFlag == 1)
                    {
                        lock (BaselineData[i])
                        {
                            while (BaselineData[i].Count >= 500)
                            {
                                BaselineData[i].Dequeue();
                            }
                            if (ChannelState[i] == 1)
                            {
                                // Same compaction as the sampling buffer, tracked separately in
                                // baselineSkipped.
                                baseline = (baselineBuf[(i - baselineSkipped) * 2] << 8) + baselineBuf[(i - baselineSkipped) * 2 + 1];
                            }
                            else
                            {
                                baseline = 0;
                                baselineSkipped++;
                            }
                            BaselineData[i].Enqueue(baseline);
                        }
                        if (OutputType == 2)
                        {
                            str += (BaselineData[i].Last().ToString()).PadLeft(9, ' ');
                        }
                    }

                    //Delta
                    if (deltaFlag == 1 && filterFlag == 1 && baselineFlag == 1)
                    {
                        int delta = filter_val - baseline;
                        lock (DeltaData[i])
                        {
                            while (DeltaData[i].Count >= 500)
                            {
                                DeltaData[i].Dequeue();
                            }
                            DeltaData[i].Enqueue(delta);
                        }
                        if (OutputType == 3)
                        {
                            str += (DeltaData[i].Last().ToString()).PadLeft(9, ' ');
                        }
                    }
                }
                // One line per pass, holding every channel of the selected series. If that series
                // is turned off, the line holds only its label.
                MainForm.MessageQueue.Enqueue(str);
            }

            // 读取按键/Slider/Wheel 值
            if (keyFlag == 1 || touchFlag == 1)
            {
                // The key reply is 9 bytes: mode, three bytes of key presses, two of slider, two
                // of wheel, then the matrix value.
                if (SendCommand(0x50, out byte[] buf) == false)
                {
                    return;
                }
                KeyModeValue = buf[0];
                // The three bytes form a big-endian 24-bit value. Example: 0x01 0x00 0x04 gives
                // 65536 + 4 = 65540.
                KeyPressData = (buf[1] << 16) + (buf[2] << 8) + buf[3];
                KeyMatrixValue = buf[8];
                KeySliderValue = (buf[4] << 8) + buf[5];
                KeyWheelValue = (buf[6] << 8) + buf[7];
                // Both lists are appended under one lock so they stay the same length for the
                // reader.
                lock (SliderData)
                {
                    SliderData.Add(KeySliderValue);
                    WheelData.Add(KeyWheelValue);
                }
            }
        }
      
        // 启动读线程
        public void StartReadData()
        {
            // A Thread can only be started once, so it is started only while still unstarted;
            // portFlag is set either way.
            portFlag = 1;
            // ThreadState is a flag set, so Unstarted is tested as a bit rather than by equality.
            if ((read_thread.ThreadState & ThreadState.Unstarted) != 0)
            {
                read_thread.Start();
            }
        }

        /// <summary>
        /// Counts entries equal to exactly 1. SendCommand uses this to expect two reply bytes per
        /// enabled channel, so 20 enabled channels mean 40 bytes.
        /// </summary>
        private int GetEnabledChannelCount(int[] channels)
        {
            int count = 0;
            for (int i = 0; i < channels.Length; i++)
            {
                if (channels[i] == 1)
                {
                    count += 1;
                }
            }
            return count;
        }

        public bool SendCommand(byte command, out byte[] data)
        {
            // data stays null on every failure before the payload is read, so callers must check
            // the return value before using it.
            data = null;
            try
            {
                if (!comm.SendByte(command))
                {
                    return false;
                }

                if (!ReadFrameHead())
                {
                    comm.ClearRecievedData();
                    return false;
                }

                // 读取命令字节
                if (!comm.FetchOneByte(out byte command_read, 100) || command != command_read)
                {
                    comm.ClearRecievedData();
                    return false;
                }

                // 读取字节数
                if (!comm.FetchOneByte(out byte nBytes, 100))
                {
                    comm.ClearRecievedData();
                    return false;
                }

                // 检查字节数是否正确
                byte count;
                // The payload length expected for each command. Commands not listed here expect an
                // empty payload.
                switch (command)
                {
                    case 0x5A:
                    case 0x5B:
                    case 0x5C:
                        count = (byte)(2 * GetEnabledChannelCount(ChannelState));
                        break;
                    case 0x50:
                        count = 9;
                        break;
                    case 0xA1:
                        // The expected 0xA1 length depends on the chip name held in Program.Chip:
                        // 81 bytes if it contains "201", otherwise 101.
                        if (Program.Chip.Contains("201"))
                        {
                            count = 81;
                        }
                        else
                        {
                            count = 101;
                        }
                        break;
                    default:
                        count = 0;
                        break;
                }
                if (count != nBytes)
                {
                    comm.ClearRecievedData();
                    // A length mismatch also sets sendFlag, so the next ReadData pass resends the
                    // channel masks before it reads data again.
                    sendFlag = 1;
                    return false;
                }

                // 读 count 个字节
                if (!comm.FetchBytes(nBytes, out data, 400))
                {
                    comm.ClearRecievedData();
                    return false;
                }

                // 读取校验字节
                if (!comm.FetchOneByte(out byte sum, 100))
                {
                    comm.ClearRecievedData();
                    return false;
                }

                // 计算校验字节
                byte sum_true = (byte)(0x68 + 0x68 + command + nBytes + GetChecksum(data));
                if (sum != sum_true)
                {
                    comm.ClearRecievedData();
                    return false;
                }
                return true;
            }
            catch
            {
                // Any exception from the link, including the NullReferenceException raised when
                // comm is unset, becomes a plain false.
                return false;
            }
        }

        /// <summary>
        /// Sends the whole array at once and expects a reply that echoes only commands[0], with
        /// exactly one payload byte. It allows 2000 ms for the command byte, against 100 ms in
        /// SendCommand.
        /// </summary>
        public bool SendCommands(byte[] commands, out byte[] data)
        {
            byte count = 0x01;
            data = null;
            try
            {
                if (!comm.SendBytes(commands))
                {
                    return false;
                }

                if (!ReadFrameHead())
                {
                    comm.ClearRecievedData();
                    return false;
                }

                // 读取命令字节
                if (!comm.FetchOneByte(out byte command, 2000) || command != commands[0])
                {
                    comm.ClearRecievedData();
                    return false;
                }

                // 读取字节数
                if (!comm.FetchOneByte(out byte nBytes, 200))
                {
                    comm.ClearRecievedData();
                    return false;
                }

                // 检查字节数是否正确
                if (nBytes != count)
                {
                    comm.ClearRecievedData();
                    return false;
                }

                // 读 count 个字节
                if (!comm.FetchBytes(nBytes, out data, 400))
                {
                    comm.ClearRecievedData();
                    return false;
                }

                // 读取校验字节
                if (!comm.FetchOneByte(out byte sum, 200))
                {
                    comm.ClearRecievedData();
                    return false;
                }

                // 计算校验
                byte sum_true = (byte)(0x68 + 0x68 + command + nBytes + GetChecksum(data));
                if (sum != sum_true)
                {
                    comm.ClearRecievedData();
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool ReadFrameHead()
        {
            // Both head bytes must arrive within 400 ms. A false result leaves clearing the buffer
            // to the caller.
            if (!comm.FetchBytes(2, out byte[] head, 400))
            {
                return false;
            }
            if (head[0] != 0x68 || head[1] != 0x68)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Byte addition wraps mod 256: 0xF0 + 0x20 gives 0x10. An empty payload sums to 0.
        /// </summary>
        private byte GetChecksum(byte[] data)
        {
            byte sum = 0x00;
            foreach (var item in data)
            {
                sum += item;
            }
            return sum;
        }
    }
}
