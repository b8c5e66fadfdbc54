/*
 * Plots paired slider and wheel readings held by a Debugger as a polyline, or in mouse mode moves
 * the system cursor to the spot the current readings map to. num_X and num_Y set the reading
 * extent, and Resize derives ratio so the panel keeps that aspect inside the form, which reserves
 * 120 by 98 pixels for controls. timer_paint invalidates the panel each tick, and Paint rebuilds
 * the path from the shared lists. InitData must run before clearing, mouse mode or closing, since
 * those use debugger.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BELSAVEX
{
    public partial class TouchPanel : Form
    {
        [DllImport("User32", EntryPoint = "SetCursorPos")]
        public static extern void SetCursorPos(int x, int y);

        /// <summary>
        /// Null until InitData is called.
        /// </summary>
        Debugger debugger;
        /// <summary>
        /// 0 draws lines and 1 drives the cursor; btn_changemode toggles it.
        /// </summary>
        int modeFlag;
        /// <summary>
        /// 1 mirrors the axis. Each checkbox change flips it, so it matches the checkbox because
        /// both start at 0 and unchecked.
        /// </summary>
        int turnXflag;
        int turnYflag;
        /// <summary>
        /// Copied from the numeric boxes at the start of each DrawLine for LineX and LineY.
        /// </summary>
        int wheelLength;
        int sliderLength;
        /// <summary>
        /// Pixels per reading unit, the smaller of the two axis fits; 1 until the first Resize.
        /// </summary>
        float ratio;      //缩放比例

        /// <summary>
        /// Index i in both lists is one sample; a value of 0 or less marks a gap.
        /// </summary>
        List<int> slider_data;
        List<int> wheel_data;
        GraphicsPath line;
        Pen pen;

        public TouchPanel()
        {
            ratio = 1;
            pen = new Pen(Color.Black, 1);
            InitializeComponent();
            
            line = new GraphicsPath();

            pen.LineJoin = LineJoin.Round;
            slider_data = new List<int>();
            wheel_data = new List<int>();
            // Sets the protected DoubleBuffered property by reflection so the panel, repainted
            // every timer tick, does not flicker.
            typeof(Panel).InvokeMember(
            "DoubleBuffered",
            System.Reflection.BindingFlags.NonPublic |
            System.Reflection.BindingFlags.Instance |
            System.Reflection.BindingFlags.SetProperty,
            null, panel_paint, new object[] { true });
        }

        public void InitData(Debugger debugger)
        {
            this.debugger = debugger;
            // Uses the Debugger's own lists, so drawing sees new samples and the Paint lock is on
            // the Debugger's list.
            this.slider_data = debugger.SliderData;
            this.wheel_data = debugger.WheelData;
        }

        private void num_X_ValueChanged(object sender, EventArgs e)
        {
            // Setting Size raises Resize, which recomputes ratio; with ratio 1 and 450 by 300 this
            // gives 570 by 398.
            Size = new Size((int)(ratio * (int)num_X.Value)+120,(int)(ratio*(int)num_Y.Value)+98);
        }

        private void num_Y_ValueChanged(object sender, EventArgs e)
        {
            Size = new Size((int)(ratio * (int)num_X.Value) + 120, (int)(ratio * (int)num_Y.Value) + 98);
        }

        private void panel_paint_Paint(object sender, PaintEventArgs e)
        {
            // In mouse mode (modeFlag 1) nothing is drawn. The read thread adds to the lists under
            // this lock.
            lock (slider_data)
            {
                if(modeFlag == 0)
                    DrawLine(e.Graphics);
            }
        }

        public void DragMouse()
        {
            // Skips the move while either reading is 0 or less.
            if(debugger.KeySliderValue > 0 && debugger.KeyWheelValue > 0)
                SetCursorPos(mouseX(debugger.KeySliderValue), mouseY(debugger.KeyWheelValue));
        }

        public void DrawLine(Graphics graphics)
        {
            line.Reset();
            wheelLength = (int)num_Y.Value;
            sliderLength = (int)num_X.Value;
            if (slider_data.Count >= 2)
            {
                int lastSlider = -1;
                int lastWheel = -1;
                for (int index = 0; index < slider_data.Count; index++)
                {
                    int slider = slider_data[index];
                    int wheel = wheel_data[index];
                    // A segment is added only when both the previous and current samples are
                    // valid.
                    if (lastSlider > 0 && slider > 0 && lastWheel > 0 && wheel > 0)
                    {
                        line.AddLine(LineX(lastSlider), LineY(lastWheel), LineX(slider), LineY(wheel));
                    }
                    if (lastSlider > 0 && lastWheel > 0)
                    {
                        if (slider <= 0 || wheel <= 0)
                        {
                            // A valid sample followed by a gap adds a zero-length segment at it,
                            // so a lone valid sample between gaps still puts a point in the path.
                            line.AddLine(LineX(lastSlider), LineY(lastWheel), LineX(lastSlider), LineY(lastWheel));
                        }
                    } 
                    if (lastSlider <= 0 || lastWheel <= 0)
                    {
                        if (slider > 0 && wheel > 0)
                        {
                            // Entering a valid run starts a new figure so it is not joined to the
                            // previous run.
                            line.StartFigure();
                        }
                    }
                    lastSlider = slider;
                    lastWheel = wheel;
                }
            }
            if(line.PointCount != 0)
                graphics.DrawPath(pen, line);
        }

        private float LineX(int x)
        {
            float po = ratio * x;
            if(turnXflag == 1)
                po = ratio * (sliderLength - x);
            return po;
        }

        private float LineY(int y)
        {
            // Screen y grows downward, so readings are inverted: wheelLength 300, y 100, ratio 1
            // gives 200; the flip gives 100.
            float po = ratio * (wheelLength - y);
            if (turnYflag == 1)
                po = ratio * y;
            return po;
        }

        private int mouseX(int x)
        {
            // Converts to screen coordinates; the 8 is the frame offset. Ratio 1, x 100, panel
            // Left 11, form Left 200 gives 319.
            int X = (int)(ratio * x) + panel_paint.Left + Left + 8;
            if(turnXflag == 1)
                X = (int)(ratio * ((int)num_X.Value - x)) + panel_paint.Left + Left + 8;
            return X;
        }

        private int mouseY(int y)
        {
            // The 28 covers the title bar and top border.
            int Y = (int)(ratio * ((int)num_Y.Value - y)) + panel_paint.Top + Top + 28;
            if (turnYflag == 1)
                Y = (int)(ratio * y) + panel_paint.Top + Top + 28;
            return Y;
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            debugger.Clear();
            // Repaints at once rather than waiting for the next timer tick.
            panel_paint.Invalidate();
        }

        private void timer_paint_Tick(object sender, EventArgs e)
        {
            panel_paint.Invalidate();
        }

        private void TouchPanel_Resize(object sender, EventArgs e)
        {
            
            float x = Size.Width - 120;
            float y = Size.Height - 98;
            float ra1 = x / (int)num_X.Value;
            float ra2 = y / (int)num_Y.Value;
            // Form 1020 by 398 with 450 by 300 gives ra1 2 and ra2 1, so ratio 1 keeps the panel
            // 450 by 300.
            ratio = ra1 < ra2 ? ra1 : ra2;
            this.panel_paint.Size = new Size((int)(ratio * (int)num_X.Value), (int)(ratio * (int)num_Y.Value));
        }

        private void btn_changemode_Click(object sender, EventArgs e)
        {
            if(modeFlag == 0)
            {
                modeFlag = 1;
                btn_changemode.Text = "鼠标模式";
                timer_drag.Enabled = true;
            }
            else
            {
                modeFlag = 0;
                btn_changemode.Text = "画线模式";
                timer_drag.Enabled = false;
            }
        }

        private void timer_drag_Tick(object sender, EventArgs e)
        {
            // Runs every 10 ms, and only in mouse mode, since the mode button enables this timer.
            DragMouse();
        }

        private void TouchPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            debugger.dataFlag = 1;
            debugger.touchFlag = 0;
        }

        private void cb_turn_x_CheckedChanged(object sender, EventArgs e)
        {
            if(turnXflag == 0)
                turnXflag = 1;
            else
                turnXflag = 0;
        }

        private void cb_turn_Y_CheckedChanged(object sender, EventArgs e)
        {
            if (turnYflag == 0)
                turnYflag = 1;
            else
                turnYflag = 0;
        }
    }
}
