namespace BELSAVEX
{
    partial class TouchPanel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            if (disposing)
            {
                pen.Dispose();
                line.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_paint = new System.Windows.Forms.Panel();
            this.num_Y = new System.Windows.Forms.NumericUpDown();
            this.num_X = new System.Windows.Forms.NumericUpDown();
            this.lb_Y = new System.Windows.Forms.Label();
            this.lb_X = new System.Windows.Forms.Label();
            this.btn_clear = new System.Windows.Forms.Button();
            this.timer_paint = new System.Windows.Forms.Timer(this.components);
            this.btn_changemode = new System.Windows.Forms.Button();
            this.timer_drag = new System.Windows.Forms.Timer(this.components);
            this.cb_turn_x = new System.Windows.Forms.CheckBox();
            this.cb_turn_Y = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.num_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_X)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_paint
            // 
            this.panel_paint.BackColor = System.Drawing.Color.White;
            this.panel_paint.Location = new System.Drawing.Point(11, 45);
            this.panel_paint.Name = "panel_paint";
            this.panel_paint.Size = new System.Drawing.Size(450, 300);
            this.panel_paint.TabIndex = 0;
            this.panel_paint.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_paint_Paint);
            // 
            // num_Y
            // 
            this.num_Y.Location = new System.Drawing.Point(25, 12);
            this.num_Y.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_Y.Name = "num_Y";
            this.num_Y.Size = new System.Drawing.Size(60, 21);
            this.num_Y.TabIndex = 1;
            this.num_Y.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.num_Y.ValueChanged += new System.EventHandler(this.num_Y_ValueChanged);
            // 
            // num_X
            // 
            this.num_X.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.num_X.Location = new System.Drawing.Point(489, 324);
            this.num_X.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_X.Name = "num_X";
            this.num_X.Size = new System.Drawing.Size(60, 21);
            this.num_X.TabIndex = 2;
            this.num_X.Value = new decimal(new int[] {
            450,
            0,
            0,
            0});
            this.num_X.ValueChanged += new System.EventHandler(this.num_X_ValueChanged);
            // 
            // lb_Y
            // 
            this.lb_Y.AutoSize = true;
            this.lb_Y.Location = new System.Drawing.Point(9, 14);
            this.lb_Y.Name = "lb_Y";
            this.lb_Y.Size = new System.Drawing.Size(11, 12);
            this.lb_Y.TabIndex = 3;
            this.lb_Y.Text = "Y";
            // 
            // lb_X
            // 
            this.lb_X.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_X.AutoSize = true;
            this.lb_X.Location = new System.Drawing.Point(476, 326);
            this.lb_X.Name = "lb_X";
            this.lb_X.Size = new System.Drawing.Size(11, 12);
            this.lb_X.TabIndex = 4;
            this.lb_X.Text = "X";
            // 
            // btn_clear
            // 
            this.btn_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_clear.Location = new System.Drawing.Point(474, 12);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(75, 23);
            this.btn_clear.TabIndex = 5;
            this.btn_clear.Text = "清屏";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // timer_paint
            // 
            this.timer_paint.Enabled = true;
            this.timer_paint.Tick += new System.EventHandler(this.timer_paint_Tick);
            // 
            // btn_changemode
            // 
            this.btn_changemode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_changemode.Location = new System.Drawing.Point(474, 84);
            this.btn_changemode.Name = "btn_changemode";
            this.btn_changemode.Size = new System.Drawing.Size(75, 23);
            this.btn_changemode.TabIndex = 6;
            this.btn_changemode.Text = "画线模式";
            this.btn_changemode.UseVisualStyleBackColor = true;
            this.btn_changemode.Click += new System.EventHandler(this.btn_changemode_Click);
            // 
            // timer_drag
            // 
            this.timer_drag.Interval = 10;
            this.timer_drag.Tick += new System.EventHandler(this.timer_drag_Tick);
            // 
            // cb_turn_x
            // 
            this.cb_turn_x.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_turn_x.AutoSize = true;
            this.cb_turn_x.Location = new System.Drawing.Point(474, 201);
            this.cb_turn_x.Name = "cb_turn_x";
            this.cb_turn_x.Size = new System.Drawing.Size(66, 16);
            this.cb_turn_x.TabIndex = 7;
            this.cb_turn_x.Text = "X轴翻转";
            this.cb_turn_x.UseVisualStyleBackColor = true;
            this.cb_turn_x.CheckedChanged += new System.EventHandler(this.cb_turn_x_CheckedChanged);
            // 
            // cb_turn_Y
            // 
            this.cb_turn_Y.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_turn_Y.AutoSize = true;
            this.cb_turn_Y.Location = new System.Drawing.Point(474, 244);
            this.cb_turn_Y.Name = "cb_turn_Y";
            this.cb_turn_Y.Size = new System.Drawing.Size(66, 16);
            this.cb_turn_Y.TabIndex = 8;
            this.cb_turn_Y.Text = "Y轴翻转";
            this.cb_turn_Y.UseVisualStyleBackColor = true;
            this.cb_turn_Y.CheckedChanged += new System.EventHandler(this.cb_turn_Y_CheckedChanged);
            // 
            // TouchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 362);
            this.Controls.Add(this.cb_turn_Y);
            this.Controls.Add(this.cb_turn_x);
            this.Controls.Add(this.btn_changemode);
            this.Controls.Add(this.btn_clear);
            this.Controls.Add(this.panel_paint);
            this.Controls.Add(this.lb_X);
            this.Controls.Add(this.lb_Y);
            this.Controls.Add(this.num_X);
            this.Controls.Add(this.num_Y);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "TouchPanel";
            this.Text = "触摸板";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TouchPanel_FormClosed);
            this.Resize += new System.EventHandler(this.TouchPanel_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.num_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_X)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_paint;
        private System.Windows.Forms.NumericUpDown num_Y;
        private System.Windows.Forms.NumericUpDown num_X;
        private System.Windows.Forms.Label lb_Y;
        private System.Windows.Forms.Label lb_X;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.Timer timer_paint;
        private System.Windows.Forms.Button btn_changemode;
        private System.Windows.Forms.Timer timer_drag;
        private System.Windows.Forms.CheckBox cb_turn_x;
        private System.Windows.Forms.CheckBox cb_turn_Y;
    }
}
