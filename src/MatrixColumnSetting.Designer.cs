using System.ComponentModel;

namespace BELSAVEX
{
    partial class MatrixColumnSetting
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_matrixcolumnnum = new System.Windows.Forms.Label();
            this.TK_Matrix_Column_NUM = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lb_matrixcolumnnum
            // 
            this.lb_matrixcolumnnum.AutoSize = true;
            this.lb_matrixcolumnnum.Location = new System.Drawing.Point(4, 11);
            this.lb_matrixcolumnnum.Name = "lb_matrixcolumnnum";
            this.lb_matrixcolumnnum.Size = new System.Drawing.Size(53, 12);
            this.lb_matrixcolumnnum.TabIndex = 1;
            this.lb_matrixcolumnnum.Text = "矩阵列数";
            // 
            // TK_Matrix_Column_NUM
            // 
            this.TK_Matrix_Column_NUM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TK_Matrix_Column_NUM.FormattingEnabled = true;
            this.TK_Matrix_Column_NUM.Location = new System.Drawing.Point(145, 7);
            this.TK_Matrix_Column_NUM.Name = "TK_Matrix_Column_NUM";
            this.TK_Matrix_Column_NUM.Size = new System.Drawing.Size(100, 20);
            this.TK_Matrix_Column_NUM.TabIndex = 3;
            this.TK_Matrix_Column_NUM.SelectedIndexChanged += new System.EventHandler(this.TK_Matrix_Column_NUM_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 45);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(331, 323);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // MatrixColumnSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.TK_Matrix_Column_NUM);
            this.Controls.Add(this.lb_matrixcolumnnum);
            this.Name = "MatrixColumnSetting";
            this.Size = new System.Drawing.Size(338, 374);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_matrixcolumnnum;
        public System.Windows.Forms.ComboBox TK_Matrix_Column_NUM;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

    }
}
