/*
 * Plots up to four integer series for the selected channel as a scrolling line chart on
 * panel_paint, reading the queues that a Debugger exposes. InitDataQueue must run before any
 * paint, since Draw reads debugger fields on every repaint. The spinner handlers only update the
 * scale fields and axis labels; PaintGraphics invalidates the panel, and the Paint handler
 * rebuilds every GraphicsPath from scratch on each repaint. The newest samples are kept at the
 * right-hand end and older ones scroll off to the left.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace BELSAVEX
{
    public partial class TKGraphicsControl : UserControl
    {
        #region 初始化
        Debugger debugger;
        /// <summary>
        /// Pixel offset of the plot's top line from the top of panel_paint.
        /// </summary>
        int top_gap = 10;
        /// <summary>
        /// Plot height in pixels; ResetSize recomputes it from the control height.
        /// </summary>
        int y_pix = 290;
        /// <summary>
        /// Data units per vertical pixel; the spinner minimum of 1 keeps the division in DrawLine
        /// nonzero.
        /// </summary>
        int y_rate = 4;
        /// <summary>
        /// Horizontal pixels between consecutive samples.
        /// </summary>
        int x_rate = 4;
        /// <summary>
        /// Data value that maps to the bottom line of the plot.
        /// </summary>
        int y_base = 0;
        Pen penBlack = new Pen(Color.Black, 1);
        Pen penPurple = new Pen(Color.Purple, 2);
        Pen penBlue = new Pen(Color.Blue, 2);
        Pen penGreen = new Pen(Color.Green, 2);
        Pen penRed = new Pen(Color.Red, 2);
        GraphicsPath gp_line;
        GraphicsPath gp_sample;
        GraphicsPath gp_filter;
        GraphicsPath gp_baseline;
        GraphicsPath gp_delta;
        int channel;
        //数据
        List<Queue<int>> sampling_data;
        List<Queue<int>> filtering_data;
        List<Queue<int>> baseline_data;
        List<Queue<int>> delta_data;
        /// <summary>
        /// 初始化
        /// </summary>
        public TKGraphicsControl()
        {
            InitializeComponent();

            // DoubleBuffered is protected on Control, so it is set through reflection; repaints
            // then draw off-screen first instead of flickering.
            typeof(Panel).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, panel_paint, new object[] { true });

            gp_line = new GraphicsPath();
            gp_sample = new GraphicsPath();
            gp_filter = new GraphicsPath();
            gp_baseline = new GraphicsPath();
            gp_delta = new GraphicsPath();

            penBlack.LineJoin = LineJoin.Round;
            penBlue.LineJoin = LineJoin.Round;
            penGreen.LineJoin = LineJoin.Round;
            penPurple.LineJoin = LineJoin.Round;
            penRed.LineJoin = LineJoin.Round;
        }
        /// <summary>
        /// 初始化数据指针
        /// </summary>
        public void InitDataQueue(Debugger debugger)
        {
            // Only the list references are stored, so samples the debugger later adds to these
            // queues show up on the next paint.
            this.debugger = debugger;
            //数据
            sampling_data = debugger.SamplingData;
            filtering_data = debugger.FilteringData;
            baseline_data = debugger.BaselineData;
            delta_data = debugger.DeltaData;
        }
        /// <summary>
        /// 初始化通道设置
        /// </summary>
        public void InitChannelCount()
        {

            // Channel indices run from 0 to ChannelCount - 1, for example 0..7 for 8 channels.
            numeric_channel.Maximum = debugger.ChannelCount - 1;
            if (numeric_channel.Value > numeric_channel.Maximum)
            {
                numeric_channel.Value = 0;
            }
        }
        /// <summary>
        /// 改变大小时调整
        /// </summary>
        public void ResetSize()
        {
            // Leaves 80 pixels for the toolbar and margins; a height of 375 gives y_pix 295, and
            // with y_base 0 and y_rate 4 the labels read 1180 and 590.
            y_pix = this.Height - 55 - 20 - 5;
            label_YMax.Top = 14;
            label_YMedium.Top = y_pix / 2 + 14;
            numeric_YMin.Top = y_pix + 10;

            label_YMax.Text = (y_base + y_pix * y_rate).ToString();
            label_YMedium.Text = (y_base + y_pix * y_rate / 2).ToString();
        }
        public void Enable()
        {
        }
        public void Disable()
        {
        }
        #endregion
        #region 输入
        public void PaintGraphics()
        {
            // Only queues a repaint; the drawing itself happens in panel_paint_Paint.
            panel_paint.Invalidate();
        }
        #region 载入配置控件数据

        private void numeric_YRate_ValueChanged(object sender, EventArgs e)
        {
            // The axis labels are recomputed here because the value at the top line is y_base +
            // y_pix * y_rate.
            y_rate = (int)((NumericUpDown)sender).Value;
            label_YMax.Text = (y_base + y_pix * y_rate).ToString();
            label_YMedium.Text = (y_base + y_pix * y_rate / 2).ToString();
        }

        private void numeric_XRate_ValueChanged(object sender, EventArgs e)
        {
            x_rate = (int)((NumericUpDown)sender).Value;
        }

        private void numeric_YMin_ValueChanged(object sender, EventArgs e)
        {
            y_base = (int)((NumericUpDown)sender).Value;
            label_YMax.Text = (y_base + y_pix * y_rate).ToString();
            label_YMedium.Text = (y_base + y_pix * y_rate / 2).ToString();
        }

        private void numeric_channel_ValueChanged(object sender, EventArgs e)
        {
            // Selects which queue in each list Draw plots.
            channel = (int)((NumericUpDown)sender).Value;
        }
        #endregion
        #endregion
        #region 输出
        private void panel_paint_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Any exception thrown while drawing, such as a channel index past the end of a
                // list, is shown in a message box instead of leaving the handler.
                Draw(e.Graphics);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void Draw(Graphics graphics)
        {
            //baudrate考虑采样频率100ms

            gp_line.Reset();
            gp_line.StartFigure();
            // Bottom, top and middle horizontal guide lines, in that order.
            gp_line.AddLine(0, y_pix + top_gap, panel_paint.Width, y_pix + top_gap);
            gp_line.StartFigure();
            gp_line.AddLine(0, top_gap, panel_paint.Width, top_gap);
            gp_line.StartFigure();
            gp_line.AddLine(0, y_pix / 2 + top_gap, panel_paint.Width, y_pix / 2 + top_gap);
            // Tick spacing is one 100 ms step: with a 20 ms interval, 5 samples times x_rate 4
            // gives 20 px. Because of integer division, an interval above 100 makes width 0, and
            // the division on the next line then throws.
            int width = 100 / debugger.ReadDataInterval * x_rate;
            int count = panel_paint.Width / width;
            // The <= also draws a tick at count * width, the last one that fits within the panel
            // width.
            for (int i = 0; i <= count; i++)
            {
                gp_line.StartFigure();
                gp_line.AddLine(i * width, y_pix + top_gap, i * width, y_pix + top_gap - 4);
            }
            graphics.DrawPath(penBlack, gp_line);
            // The axis lines are always drawn, but the series only while Debugging.
            if (debugger.State == Debugger.DebugState.Debugging)
            {
                if (cb_sample.Checked)
                {
                    DrawLine(graphics, gp_sample, penGreen, sampling_data[channel]);
                }

                if (cb_filter.Checked)
                {
                    DrawLine(graphics, gp_filter, penRed, filtering_data[channel]);
                }

                if (cb_baseline.Checked)
                {
                    DrawLine(graphics, gp_baseline, penPurple, baseline_data[channel]);
                }
                if (cb_delta.Checked)
                {
                    DrawLine(graphics, gp_delta, penBlue, delta_data[channel]);
                }
            }
        }
        private void DrawLine(Graphics graphics, GraphicsPath gp, Pen pen, Queue<int> data)
        {
            // Number of most recent samples that fit across the panel, for example 530 / 4 = 132.
            int getLen = panel_paint.Width / x_rate;
            int i = 0;
            int startx, y1, endx, y2, point;
            // Holds the queue's lock while enumerating, so a writer that locks the same queue
            // cannot change it mid-loop.
            lock (data)
            {
                startx = -1;
                y1 = 0;
                endx = 0;
                y2 = 0;
                gp.Reset();
                foreach (int d in data)
                {
                    // Keeps only the last getLen items, those with index >= Count - getLen; with
                    // 300 items and getLen 132, indices 168..299 are drawn.
                    if ((i++) + getLen > data.Count)
                    {
                        // Converts the sample to pixels above the bottom line, clamped between the
                        // bottom line and the top line; d 600 with y_base 0 and y_rate 4 gives
                        // 150, so y2 = 290 - 150 + 10 = 150.
                        point = ((d - y_base) / y_rate);
                        if (point <= 0)
                        {
                            y2 = y_pix + top_gap;
                        }
                        else if (point >= y_pix)
                        {
                            y2 = top_gap;
                        }
                        else
                        {
                            y2 = y_pix - point + top_gap;
                        }
                        // The first kept sample adds a zero-length segment at x 0 so the path
                        // starts there; each later sample extends the path x_rate pixels to the
                        // right.
                        if (startx < 0)
                        {
                            startx = 0;
                            endx = 0;
                            y1 = y2;
                            gp.AddLine(startx, y1, endx, y2);
                        }
                        else
                        {
                            endx = startx + x_rate;
                            gp.AddLine(startx, y1, endx, y2);
                        }
                        startx = endx;
                        y1 = y2;

                    }

                }
                graphics.DrawPath(pen, gp);
            }
        }
        #endregion
    }
}
