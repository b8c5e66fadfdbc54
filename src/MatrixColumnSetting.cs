using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BELSAVEX
{
    public partial class MatrixColumnSetting : UserControl
    {
        /// <summary>
        /// 用于命名控件
        /// </summary>
        private String prefix = "TK_Matrix_Column_NUM";

        /// <summary>
        /// 滑轨名命前缀
        /// </summary>
        private String slider = "TK_Ch";

        /// <summary>
        /// 当前显示出来的数量
        /// </summary>
        private int current_count = 0;

        /// <summary>
        /// Used to get tip information
        /// </summary>
        public String[] ports;


        public MatrixColumnSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="prefix">用于命名控件的, TK_Matrix_Column_NUM/TK_Matrix_Row_NUM</param>
        /// <param name="slider">滑轨名命前缀</param>
        /// <param name="max_count">复选框包含的数量 </param>
        /// <param name="default_count">当前数量</param>
        /// <param name="ports">端口</param>
        public void Init(string title, String prefix, String slider, int max_count, int default_count, String[] ports)
        {
            this.prefix = prefix;
            this.slider = slider;

            current_count = default_count;
        }

        private void TK_Matrix_Column_NUM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removing the selected count in Change leaves no selection for a moment; Change sets
            // the count after that.
            if (TK_Matrix_Column_NUM.SelectedItem == null)
                return;
            current_count = Convert.ToInt32(TK_Matrix_Column_NUM.SelectedItem);
            RedrawItems();
            
        }

        /// <summary>
        /// 添加需要的控件
        /// </summary>
        private void RedrawItems()
        {
           

            // Rows are only added or removed at the end, so earlier rows keep their port choices.
            if (flowLayoutPanel1.Controls.Count > current_count)
            {
                while (flowLayoutPanel1.Controls.Count > current_count)
                {
                    // Disposing a row also takes it out of the panel.
                    flowLayoutPanel1.Controls[flowLayoutPanel1.Controls.Count - 1].Dispose();
                }
            }
            else if (flowLayoutPanel1.Controls.Count < current_count)
            {
                while (flowLayoutPanel1.Controls.Count < current_count)
                {
                    int index = flowLayoutPanel1.Controls.Count ;
                    String prefix_ = prefix + flowLayoutPanel1.Controls.Count;
                    String slider_ = slider + flowLayoutPanel1.Controls.Count;
                    // Row n defaults to port n, or to the last port when n runs past the list.
                    // With 3 ports, row 5 gets index 2.
                    int default_port = flowLayoutPanel1.Controls.Count < ports.Length ? flowLayoutPanel1.Controls.Count : ports.Length-1;

                    SliderSettingItem item = new SliderSettingItem();
                    item.Init(prefix_, ports, default_port, slider_, index);
                    flowLayoutPanel1.Controls.Add(item);
                }
            }
        }


        public int Change(int _current_count, string prefix, String slider, String[] ports)
        {
            // Ports are stored before the selection is set below, because that selection can run
            // RedrawItems, which reads them.
            this.ports = ports;
            this.prefix = prefix;
            this.slider = slider;

            if (TK_Matrix_Column_NUM.Items.Count < _current_count)
            {
                // Items stay the ordered counts 1..n, so only the missing top values are appended.
                for (int i = TK_Matrix_Column_NUM.Items.Count + 1; i <= _current_count; i++)
                {
                    TK_Matrix_Column_NUM.Items.Add(i);
                }

            }
            else
            {
                // Remove works by value and goes from the highest count down.
                for (int i = TK_Matrix_Column_NUM.Items.Count; i >= _current_count + 1; i--)
                {
                    TK_Matrix_Column_NUM.Items.Remove(i);
                }

            }

            if (flowLayoutPanel1.Controls.Count != 0)
            {
                foreach (SliderSettingItem item in flowLayoutPanel1.Controls)
                {
                    item.InitPorts(ports);
                }
            }
            if (TK_Matrix_Column_NUM.Items.Count < current_count)
            {
                // The list now ends at _current_count, so the last item is selected. Its index is
                // _current_count - 1.
                current_count = _current_count;
                TK_Matrix_Column_NUM.SelectedIndex = current_count - 1;
            }
            else
            {
                // Item k holds the count k+1, so count 4 is at index 3. Setting SelectedIndex
                // raises SelectedIndexChanged when the index changes, and that redraws the rows.
                TK_Matrix_Column_NUM.SelectedIndex = current_count - 1;
            }
            // An unchanged index raises no event, and a count of 0 selects nothing, so the rows
            // are brought to current_count here too.
            RedrawItems();

            return 0;
        }
    }
}
