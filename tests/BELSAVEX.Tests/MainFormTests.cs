/*
 * Builds a MainForm against a twelve-channel chip, sets its controls and presses its buttons by
 * name, then checks status text, messages, channel enables and drawn pixels. Find looks controls
 * up by name through all nesting, and OpenAndStart opens the ChipTest port and starts debugging,
 * which later waits depend on. The drawing tests render panels through Draw and Shows. The matrix
 * test follows how Start and Change rebuild the column rows and their entries in ItemDict.my_dict.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BELSAVEX.Tests
{
    /// <summary>
    /// The main window on the chip's port, driven as a user drives it.
    /// </summary>
    public class MainFormTests : ChipTest
    {
        readonly MainForm form;

        public MainFormTests() : base(12)
        {
            form = new MainForm();
            // Show creates the window and its child controls' handles before any test drives them.
            form.Show();
        }

        public override void Dispose()
        {
            form.Close();
            base.Dispose();
        }

        T Find<T>(Control parent, string name) where T : Control
        {
            // Find with true searches nested controls, and [0] throws if no control has that name.
            return (T)parent.Controls.Find(name, true)[0];
        }

        void OpenAndStart()
        {
            Find<ComboBox>(form, "cb_port").Text = path;
            Find<Button>(form, "btn_port").PerformClick();
            // The order matters: the name is set before btn_port opens the port, and btn_start
            // needs the open port.
            Find<Button>(form, "btn_start").PerformClick();
        }

        [Fact]
        public void TheMainWindowShowsTheChipsValuesAndSwitchesChannels()
        {
            ToolStripItem status = ((StatusStrip)form.Controls["statusStrip1"]).Items["lb_status"];
            TextBox message = Find<TextBox>(form, "tb_message");
            CheckedListBox channels = Find<CheckedListBox>(form, "clb_channel");

            OpenAndStart();
            // Both the status label and the message box must show that debugging is under way.
            WaitFor(() => status.Text == "已启动" && message.Text.StartsWith("采样数据："));
            Assert.Equal(12, channels.Items.Count);
            // All twelve channels are listed and all of them start checked.
            Assert.Equal(12, channels.CheckedItems.Count);

            channels.SetItemChecked(4, false);
            // Unchecking item 4 must reach the chip: 0xFFF with bit 4 cleared is 0xFEF.
            WaitFor(() => chip.EnableBits == (0xFFF & ~(1 << 4)));
        }

        [Fact]
        public void TheGraphDrawsTheSamplingSeriesWhileDebugging()
        {
            TKGraphicsControl graph = Find<TKGraphicsControl>(form, "tkGraphicsControl1");
            Control paint = Find<Control>(graph, "panel_paint");
            // The lowest black row is the plot's bottom line, top_gap (10) below y_pix; the top
            // label reads what the top line stands for from the first paint.
            int bottom;
            using (Bitmap bitmap = Draw(paint))
            {
                // Scans the middle column and keeps the lowest black pixel, which is the plot's
                // bottom line.
                bottom = Enumerable.Range(0, paint.Height).Last(y => bitmap.GetPixel(paint.Width / 2, y).ToArgb() == Color.Black.ToArgb());
            }
            // label_YMax must equal (bottom − 10) × YRate + YMin: bottom 210, rate 2 and min 0
            // give 400.
            Assert.Equal((bottom - 10) * Find<NumericUpDown>(graph, "numeric_YRate").Value + Find<NumericUpDown>(graph, "numeric_YMin").Value,
                decimal.Parse(Find<Label>(graph, "label_YMax").Text));
            OpenAndStart();
            // Green appears only once the sampling series is drawn.
            WaitFor(() => Shows(paint, c => c.ToArgb() == Color.Green.ToArgb()));

            Find<Button>(form, "btn_break").PerformClick();
            // The check runs straight after the click with no wait.
            Assert.False(Shows(paint, c => c.ToArgb() == Color.Green.ToArgb()));
        }

        [Fact]
        public void TheTouchPanelDrawsTheStrokesAndFollowsThemWithThePointer()
        {
            OpenAndStart();
            Find<Button>(form, "btn_touch").PerformClick();
            // btn_touch opens a TouchPanel, and Single requires exactly one to be open.
            TouchPanel touch = Application.OpenForms.OfType<TouchPanel>().Single();
            Control paint = Find<Control>(touch, "panel_paint");
            // Dark pixels mean strokes have been drawn.
            WaitFor(() => Shows(paint, c => c.R < 100 && c.G < 100 && c.B < 100));

            Point start = Cursor.Position;
            Find<Button>(touch, "btn_changemode").PerformClick();
            // After the mode button is pressed, the pointer must move away from where it started.
            WaitFor(() => Cursor.Position != start);

            Find<Button>(form, "btn_break").PerformClick();
            Find<Button>(touch, "btn_changemode").PerformClick();
            Find<Button>(touch, "btn_clear").PerformClick();
            // Polling was broken before the clear, so no new stroke can bring dark pixels back.
            Assert.False(Shows(paint, c => c.R < 100 && c.G < 100 && c.B < 100));
            // Dispose closes only the main form, so the panel is closed here.
            touch.Close();
        }

        [Fact]
        public void AnEmptyPortNameFailsToOpenAndTheProgramGoesOn()
        {
            ToolStripItem status = ((StatusStrip)form.Controls["statusStrip1"]).Items["lb_status"];
            Find<ComboBox>(form, "cb_port").Text = "";
            Find<Button>(form, "btn_port").PerformClick();
            WaitFor(() => status.Text == "串口打开失败");
            // The button keeps its "打开串口" caption, so the port can be opened again.
            Assert.Equal("打开串口", Find<Button>(form, "btn_port").Text);
        }

        [Fact]
        public void TheMatrixRowsFollowTheCountAndThePorts()
        {
            MatrixColumnSetting matrix = Find<MatrixColumnSetting>(form, "matrixColumnSetting1");
            matrix.TK_Matrix_Column_NUM.SelectedIndex = 15;
            // Index 15 selects a count of 16, which gives one row per column.
            Assert.Equal(16, matrix.flowLayoutPanel1.Controls.Count);
            for (int i = 0; i < 16; i++)
            {
                // Each row's default is TK_Ch followed by its own index.
                Assert.Equal("TK_Ch" + i, ItemDict.my_dict["TK_Matrix_Column_NUM" + i]);
            }

            // The chip has 12 channels: Start sets the matrix up again with four rows, rows past
            // its channels go, and a row on TK_Ch20 goes back to its default.
            ((SliderSettingItem)matrix.flowLayoutPanel1.Controls[3]).SetValue("TK_Ch20");
            // SetValue writes straight through to ItemDict.
            Assert.Equal("TK_Ch20", ItemDict.my_dict["TK_Matrix_Column_NUM3"]);
            OpenAndStart();
            // Start refills the column choice with twelve counts, one for each of the chip's
            // channels.
            WaitFor(() => matrix.TK_Matrix_Column_NUM.Items.Count == 12);
            Assert.Equal(4, matrix.flowLayoutPanel1.Controls.Count);
            // Row 3 was set to TK_Ch20, beyond the chip's channels, and is back at its default
            // TK_Ch3.
            Assert.Equal("TK_Ch3", ItemDict.my_dict["TK_Matrix_Column_NUM3"]);

            // A list of the same length with one channel replaced swaps it in every row.
            string[] ports = Enumerable.Range(0, 12).Select(i => "TK_Ch" + i).ToArray();
            ports[11] = "TK_Ch12";
            matrix.Change(12, "TK_Matrix_Column_NUM", "TK_Ch", ports);
            // With the count unchanged, row 0's channel list is replaced by the new ports.
            Assert.Equal(ports, ((SliderSettingItem)matrix.flowLayoutPanel1.Controls[0]).cb1_channel.Items.Cast<string>());

            // A count below Init's default keeps its rows however often it is set; 0 leaves none.
            matrix.Init("矩阵列数", "TK_Matrix_Column_NUM", "TK_Ch", 12, 6, ports);
            matrix.Change(4, "TK_Matrix_Column_NUM", "TK_Ch", ports);
            matrix.Change(4, "TK_Matrix_Column_NUM", "TK_Ch", ports);
            // Setting 4 twice still leaves exactly four rows.
            Assert.Equal(4, matrix.flowLayoutPanel1.Controls.Count);
            matrix.Change(0, "TK_Matrix_Column_NUM", "TK_Ch", new string[0]);
            // A count of 0 with an empty list removes every row.
            Assert.Equal(0, matrix.flowLayoutPanel1.Controls.Count);
        }
    }
}
