/*
 * Main window that creates one SerialComm and one Debugger, links them, and turns port, start,
 * pause, resume, stop, channel and output-type actions into calls or flag changes on the debugger.
 * Closing the port, starting, and changing a channel state all happen inside a lock on the
 * debugger object. A timer on the UI thread drains the two static queues into the status label and
 * the message box, then redraws the graph, so text queued from any thread reaches the controls on
 * the UI thread.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;

namespace BELSAVEX
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 状态栏文字，调试器在界面线程和读线程里入队
        /// </summary>
        public static ConcurrentQueue<string> StatusQueue = new ConcurrentQueue<string>();

        /// <summary>
        /// 数据输出行，调试器在读线程里入队
        /// </summary>
        public static ConcurrentQueue<string> MessageQueue = new ConcurrentQueue<string>();

        SerialComm comm;
        Debugger debugger;

        public MainForm()
        {
            InitializeComponent();

            comm = new SerialComm();
            debugger = new Debugger();
            // The debugger must have its port before any button handler runs, and later opens and
            // closes reuse this same SerialComm.
            debugger.SetSerialComm(comm);

            cb_port.Items.AddRange(SerialComm.GetAllPorts());
            if (cb_port.Items.Count > 0)
            {
                cb_port.SelectedIndex = 0;
            }
            // Picks the last list entry, which is 115200 in the designer's list.
            cb_baudrate.SelectedIndex = cb_baudrate.Items.Count - 1;
            // This raises SelectedIndexChanged, which writes 0 into debugger.OutputType, so the
            // debugger must already exist here.
            cb_outputtype.SelectedIndex = 0;

            // Draw 读取 debugger，所以要在第一次绘制之前设置
            tkGraphicsControl1.InitDataQueue(debugger);
            tkGraphicsControl1.ResetSize();
            InitChannels();
        }

        /// <summary>
        /// 按通道数重建通道列表和矩阵设置
        /// </summary>
        private void InitChannels()
        {
            int n = debugger.ChannelCount;
            // Names run from TK_Ch0 to TK_Ch(n-1); with n = 3 they are TK_Ch0, TK_Ch1 and TK_Ch2,
            // and the same array feeds the matrix setting.
            string[] ports = Enumerable.Range(0, n).Select(i => "TK_Ch" + i).ToArray();
            clb_channel.BeginUpdate();
            clb_channel.Items.Clear();
            for (int i = 0; i < n; i++)
            {
                clb_channel.Items.Add(ports[i], debugger.ChannelState[i] == 1);
            }
            clb_channel.EndUpdate();
            // The default column count is 4 but never more than the channel count; for example, n
            // = 2 gives 2.
            matrixColumnSetting1.Init("矩阵列数", "TK_Matrix_Column_NUM", "TK_Ch", n, Math.Min(4, n), ports);
            matrixColumnSetting1.Change(n, "TK_Matrix_Column_NUM", "TK_Ch", ports);
        }

        private void btn_port_Click(object sender, EventArgs e)
        {
            if (comm.IsOpen())
            {
                // 读线程轮询时锁住 debugger，不在收发中途关闭串口
                lock (debugger)
                {
                    comm.Close();
                }
                btn_port.Text = "打开串口";
                return;
            }
            bool opened;
            try
            {
                comm.PortName = cb_port.Text;
                // The DropDownList style limits this to one of the listed strings.
                comm.BaudRate = Convert.ToInt32(cb_baudrate.SelectedItem);
                // Open reports success as 0, and any other return value counts as failure.
                opened = comm.Open() == 0;
            }
            catch (ArgumentException ex)
            {
                // 空的或不合法的串口名与打不开的串口一样处理
                Log.LogException(ex);
                opened = false;
            }
            if (opened)
            {
                btn_port.Text = "关闭串口";
            }
            else
            {
                // Shown in the status bar at the next timer tick.
                StatusQueue.Enqueue("串口打开失败");
            }
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            bool started;
            lock (debugger)
            {
                started = debugger.Start();
            }
            // The graph and channel list are rebuilt only after a successful start, because
            // InitChannels reads ChannelCount and ChannelState afresh.
            if (started)
            {
                tkGraphicsControl1.InitChannelCount();
                InitChannels();
            }
        }

        private void btn_break_Click(object sender, EventArgs e)
        {
            debugger.Break();
        }

        private void btn_resume_Click(object sender, EventArgs e)
        {
            debugger.Resume();
        }

        private void btn_stop_Click(object sender, EventArgs e)
        {
            debugger.Stop();
        }

        private void cb_outputtype_SelectedIndexChanged(object sender, EventArgs e)
        {
            debugger.OutputType = cb_outputtype.SelectedIndex;
        }

        private void clb_channel_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // 读线程按 ChannelState 解析一次轮询的数据，所以要锁住 debugger 再改
            lock (debugger)
            {
                // ItemCheck fires before the box changes, so the new state has to come from
                // e.NewValue, and sendFlag is set inside the same lock.
                debugger.ChannelState[e.Index] = e.NewValue == CheckState.Checked ? 1 : 0;
                debugger.sendFlag = 1;
            }
        }

        private void chk_key_CheckedChanged(object sender, EventArgs e)
        {
            debugger.keyFlag = chk_key.Checked ? 1 : 0;
        }

        private void btn_touch_Click(object sender, EventArgs e)
        {
            // Each click opens another panel on the same debugger, turning touchFlag on and
            // dataFlag off.
            TouchPanel touchPanel = new TouchPanel();
            touchPanel.InitData(debugger);
            debugger.touchFlag = 1;
            debugger.dataFlag = 0;
            touchPanel.Show();
        }

        private void tkGraphicsControl1_SizeChanged(object sender, EventArgs e)
        {
            tkGraphicsControl1.ResetSize();
        }

        private void timer_refresh_Tick(object sender, EventArgs e)
        {
            string text;
            // Each loop empties its queue, but only the last entry stays visible; earlier entries
            // from the same tick are overwritten.
            while (StatusQueue.TryDequeue(out text))
            {
                lb_status.Text = text;
            }
            while (MessageQueue.TryDequeue(out text))
            {
                tb_message.Text = text;
            }
            // X6 pads the key bits to six hex digits; for example, 32 shows as 0x000020.
            lb_key.Text = string.Format("按键：0x{0:X6}  矩阵：{1}  滑条：{2}  滚轮：{3}  模式：{4}",
                debugger.KeyPressData, debugger.KeyMatrixValue, debugger.KeySliderValue,
                debugger.KeyWheelValue, debugger.KeyModeValue);
            // Runs at the Timer's default 100 ms interval, since the designer enables the timer
            // without setting one.
            tkGraphicsControl1.PaintGraphics();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the debugger before closing the port, and takes the same lock that
            // btn_port_Click uses for its close.
            debugger.Stop();
            lock (debugger)
            {
                comm.Close();
            }
        }
    }
}
