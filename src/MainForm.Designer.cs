namespace BELSAVEX
{
    partial class MainForm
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
            this.lb_port = new System.Windows.Forms.Label();
            this.cb_port = new System.Windows.Forms.ComboBox();
            this.lb_baudrate = new System.Windows.Forms.Label();
            this.cb_baudrate = new System.Windows.Forms.ComboBox();
            this.btn_port = new System.Windows.Forms.Button();
            this.btn_start = new System.Windows.Forms.Button();
            this.btn_break = new System.Windows.Forms.Button();
            this.btn_resume = new System.Windows.Forms.Button();
            this.btn_stop = new System.Windows.Forms.Button();
            this.cb_outputtype = new System.Windows.Forms.ComboBox();
            this.chk_key = new System.Windows.Forms.CheckBox();
            this.btn_touch = new System.Windows.Forms.Button();
            this.tb_message = new System.Windows.Forms.TextBox();
            this.clb_channel = new System.Windows.Forms.CheckedListBox();
            this.tkGraphicsControl1 = new BELSAVEX.TKGraphicsControl();
            this.matrixColumnSetting1 = new BELSAVEX.MatrixColumnSetting();
            this.lb_key = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lb_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer_refresh = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_port
            // 
            this.lb_port.AutoSize = true;
            this.lb_port.Location = new System.Drawing.Point(12, 15);
            this.lb_port.Name = "lb_port";
            this.lb_port.Size = new System.Drawing.Size(29, 12);
            this.lb_port.TabIndex = 0;
            this.lb_port.Text = "串口";
            // 
            // cb_port
            // 
            this.cb_port.FormattingEnabled = true;
            this.cb_port.Location = new System.Drawing.Point(47, 12);
            this.cb_port.Name = "cb_port";
            this.cb_port.Size = new System.Drawing.Size(120, 20);
            this.cb_port.TabIndex = 1;
            // 
            // lb_baudrate
            // 
            this.lb_baudrate.AutoSize = true;
            this.lb_baudrate.Location = new System.Drawing.Point(178, 15);
            this.lb_baudrate.Name = "lb_baudrate";
            this.lb_baudrate.Size = new System.Drawing.Size(41, 12);
            this.lb_baudrate.TabIndex = 2;
            this.lb_baudrate.Text = "波特率";
            // 
            // cb_baudrate
            // 
            this.cb_baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_baudrate.FormattingEnabled = true;
            this.cb_baudrate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cb_baudrate.Location = new System.Drawing.Point(225, 12);
            this.cb_baudrate.Name = "cb_baudrate";
            this.cb_baudrate.Size = new System.Drawing.Size(80, 20);
            this.cb_baudrate.TabIndex = 3;
            // 
            // btn_port
            // 
            this.btn_port.Location = new System.Drawing.Point(316, 10);
            this.btn_port.Name = "btn_port";
            this.btn_port.Size = new System.Drawing.Size(75, 23);
            this.btn_port.TabIndex = 4;
            this.btn_port.Text = "打开串口";
            this.btn_port.UseVisualStyleBackColor = true;
            this.btn_port.Click += new System.EventHandler(this.btn_port_Click);
            // 
            // btn_start
            // 
            this.btn_start.Location = new System.Drawing.Point(402, 10);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(60, 23);
            this.btn_start.TabIndex = 5;
            this.btn_start.Text = "开始";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // btn_break
            // 
            this.btn_break.Location = new System.Drawing.Point(468, 10);
            this.btn_break.Name = "btn_break";
            this.btn_break.Size = new System.Drawing.Size(60, 23);
            this.btn_break.TabIndex = 6;
            this.btn_break.Text = "暂停";
            this.btn_break.UseVisualStyleBackColor = true;
            this.btn_break.Click += new System.EventHandler(this.btn_break_Click);
            // 
            // btn_resume
            // 
            this.btn_resume.Location = new System.Drawing.Point(534, 10);
            this.btn_resume.Name = "btn_resume";
            this.btn_resume.Size = new System.Drawing.Size(60, 23);
            this.btn_resume.TabIndex = 7;
            this.btn_resume.Text = "继续";
            this.btn_resume.UseVisualStyleBackColor = true;
            this.btn_resume.Click += new System.EventHandler(this.btn_resume_Click);
            // 
            // btn_stop
            // 
            this.btn_stop.Location = new System.Drawing.Point(600, 10);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new System.Drawing.Size(60, 23);
            this.btn_stop.TabIndex = 8;
            this.btn_stop.Text = "停止";
            this.btn_stop.UseVisualStyleBackColor = true;
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // cb_outputtype
            // 
            this.cb_outputtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_outputtype.FormattingEnabled = true;
            this.cb_outputtype.Items.AddRange(new object[] {
            "采样数据",
            "滤波数据",
            "基线数据",
            "差值"});
            this.cb_outputtype.Location = new System.Drawing.Point(676, 12);
            this.cb_outputtype.Name = "cb_outputtype";
            this.cb_outputtype.Size = new System.Drawing.Size(90, 20);
            this.cb_outputtype.TabIndex = 9;
            this.cb_outputtype.SelectedIndexChanged += new System.EventHandler(this.cb_outputtype_SelectedIndexChanged);
            // 
            // chk_key
            // 
            this.chk_key.AutoSize = true;
            this.chk_key.Location = new System.Drawing.Point(780, 14);
            this.chk_key.Name = "chk_key";
            this.chk_key.Size = new System.Drawing.Size(48, 16);
            this.chk_key.TabIndex = 10;
            this.chk_key.Text = "按键";
            this.chk_key.UseVisualStyleBackColor = true;
            this.chk_key.CheckedChanged += new System.EventHandler(this.chk_key_CheckedChanged);
            // 
            // btn_touch
            // 
            this.btn_touch.Location = new System.Drawing.Point(840, 10);
            this.btn_touch.Name = "btn_touch";
            this.btn_touch.Size = new System.Drawing.Size(75, 23);
            this.btn_touch.TabIndex = 11;
            this.btn_touch.Text = "触摸板";
            this.btn_touch.UseVisualStyleBackColor = true;
            this.btn_touch.Click += new System.EventHandler(this.btn_touch_Click);
            // 
            // tb_message
            // 
            this.tb_message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_message.Location = new System.Drawing.Point(12, 42);
            this.tb_message.Name = "tb_message";
            this.tb_message.ReadOnly = true;
            this.tb_message.Size = new System.Drawing.Size(1148, 21);
            this.tb_message.TabIndex = 12;
            // 
            // clb_channel
            // 
            this.clb_channel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.clb_channel.CheckOnClick = true;
            this.clb_channel.FormattingEnabled = true;
            this.clb_channel.Location = new System.Drawing.Point(12, 72);
            this.clb_channel.Name = "clb_channel";
            this.clb_channel.Size = new System.Drawing.Size(120, 372);
            this.clb_channel.TabIndex = 13;
            this.clb_channel.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_channel_ItemCheck);
            // 
            // tkGraphicsControl1
            // 
            this.tkGraphicsControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tkGraphicsControl1.Location = new System.Drawing.Point(138, 72);
            this.tkGraphicsControl1.Name = "tkGraphicsControl1";
            this.tkGraphicsControl1.Size = new System.Drawing.Size(677, 375);
            this.tkGraphicsControl1.TabIndex = 14;
            this.tkGraphicsControl1.SizeChanged += new System.EventHandler(this.tkGraphicsControl1_SizeChanged);
            // 
            // matrixColumnSetting1
            // 
            this.matrixColumnSetting1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.matrixColumnSetting1.Location = new System.Drawing.Point(822, 72);
            this.matrixColumnSetting1.Name = "matrixColumnSetting1";
            this.matrixColumnSetting1.Size = new System.Drawing.Size(338, 374);
            this.matrixColumnSetting1.TabIndex = 15;
            // 
            // lb_key
            // 
            this.lb_key.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_key.AutoSize = true;
            this.lb_key.Location = new System.Drawing.Point(12, 455);
            this.lb_key.Name = "lb_key";
            this.lb_key.Size = new System.Drawing.Size(0, 12);
            this.lb_key.TabIndex = 16;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lb_status});
            this.statusStrip1.Location = new System.Drawing.Point(0, 478);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1172, 22);
            this.statusStrip1.TabIndex = 17;
            // 
            // lb_status
            // 
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(0, 17);
            // 
            // timer_refresh
            // 
            this.timer_refresh.Enabled = true;
            this.timer_refresh.Tick += new System.EventHandler(this.timer_refresh_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1172, 500);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lb_key);
            this.Controls.Add(this.matrixColumnSetting1);
            this.Controls.Add(this.tkGraphicsControl1);
            this.Controls.Add(this.clb_channel);
            this.Controls.Add(this.tb_message);
            this.Controls.Add(this.btn_touch);
            this.Controls.Add(this.chk_key);
            this.Controls.Add(this.cb_outputtype);
            this.Controls.Add(this.btn_stop);
            this.Controls.Add(this.btn_resume);
            this.Controls.Add(this.btn_break);
            this.Controls.Add(this.btn_start);
            this.Controls.Add(this.btn_port);
            this.Controls.Add(this.cb_baudrate);
            this.Controls.Add(this.lb_baudrate);
            this.Controls.Add(this.cb_port);
            this.Controls.Add(this.lb_port);
            this.Name = "MainForm";
            this.Text = "触摸按键调试器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_port;
        private System.Windows.Forms.ComboBox cb_port;
        private System.Windows.Forms.Label lb_baudrate;
        private System.Windows.Forms.ComboBox cb_baudrate;
        private System.Windows.Forms.Button btn_port;
        private System.Windows.Forms.Button btn_start;
        private System.Windows.Forms.Button btn_break;
        private System.Windows.Forms.Button btn_resume;
        private System.Windows.Forms.Button btn_stop;
        private System.Windows.Forms.ComboBox cb_outputtype;
        private System.Windows.Forms.CheckBox chk_key;
        private System.Windows.Forms.Button btn_touch;
        private System.Windows.Forms.TextBox tb_message;
        private System.Windows.Forms.CheckedListBox clb_channel;
        private BELSAVEX.TKGraphicsControl tkGraphicsControl1;
        private BELSAVEX.MatrixColumnSetting matrixColumnSetting1;
        private System.Windows.Forms.Label lb_key;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lb_status;
        private System.Windows.Forms.Timer timer_refresh;
    }
}
