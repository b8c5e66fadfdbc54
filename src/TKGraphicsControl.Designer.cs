namespace BELSAVEX
{
    partial class TKGraphicsControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panel_channel = new System.Windows.Forms.Panel();
            this.numeric_channel = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_YRate = new System.Windows.Forms.Panel();
            this.numeric_YRate = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_XRate = new System.Windows.Forms.Panel();
            this.numeric_XRate = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_graphic = new System.Windows.Forms.Panel();
            this.numeric_YMin = new System.Windows.Forms.NumericUpDown();
            this.panel_paint = new System.Windows.Forms.Panel();
            this.label_YMedium = new System.Windows.Forms.Label();
            this.label_YMax = new System.Windows.Forms.Label();
            this.panel_SelectData = new System.Windows.Forms.Panel();
            this.cb_delta = new System.Windows.Forms.CheckBox();
            this.cb_baseline = new System.Windows.Forms.CheckBox();
            this.cb_filter = new System.Windows.Forms.CheckBox();
            this.cb_sample = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_channel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_channel)).BeginInit();
            this.panel_YRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_YRate)).BeginInit();
            this.panel_XRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_XRate)).BeginInit();
            this.panel_graphic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_YMin)).BeginInit();
            this.panel_paint.SuspendLayout();
            this.panel_SelectData.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_channel
            // 
            this.panel_channel.AutoSize = true;
            this.panel_channel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_channel.Controls.Add(this.numeric_channel);
            this.panel_channel.Controls.Add(this.label1);
            this.panel_channel.Location = new System.Drawing.Point(3, 3);
            this.panel_channel.Name = "panel_channel";
            this.panel_channel.Size = new System.Drawing.Size(85, 27);
            this.panel_channel.TabIndex = 0;
            // 
            // numeric_channel
            // 
            this.numeric_channel.Location = new System.Drawing.Point(33, 3);
            this.numeric_channel.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numeric_channel.Name = "numeric_channel";
            this.numeric_channel.Size = new System.Drawing.Size(49, 21);
            this.numeric_channel.TabIndex = 3;
            this.numeric_channel.ValueChanged += new System.EventHandler(this.numeric_channel_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "通道";
            // 
            // panel_YRate
            // 
            this.panel_YRate.AutoSize = true;
            this.panel_YRate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_YRate.Controls.Add(this.numeric_YRate);
            this.panel_YRate.Controls.Add(this.label2);
            this.panel_YRate.Location = new System.Drawing.Point(105, 3);
            this.panel_YRate.Name = "panel_YRate";
            this.panel_YRate.Size = new System.Drawing.Size(87, 27);
            this.panel_YRate.TabIndex = 1;
            // 
            // numeric_YRate
            // 
            this.numeric_YRate.Location = new System.Drawing.Point(45, 3);
            this.numeric_YRate.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numeric_YRate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numeric_YRate.Name = "numeric_YRate";
            this.numeric_YRate.Size = new System.Drawing.Size(39, 21);
            this.numeric_YRate.TabIndex = 1;
            this.numeric_YRate.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.numeric_YRate.ValueChanged += new System.EventHandler(this.numeric_YRate_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "纵坐标";
            // 
            // panel_XRate
            // 
            this.panel_XRate.AutoSize = true;
            this.panel_XRate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_XRate.Controls.Add(this.numeric_XRate);
            this.panel_XRate.Controls.Add(this.label3);
            this.panel_XRate.Location = new System.Drawing.Point(198, 3);
            this.panel_XRate.Name = "panel_XRate";
            this.panel_XRate.Size = new System.Drawing.Size(95, 27);
            this.panel_XRate.TabIndex = 2;
            // 
            // numeric_XRate
            // 
            this.numeric_XRate.Location = new System.Drawing.Point(45, 3);
            this.numeric_XRate.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numeric_XRate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numeric_XRate.Name = "numeric_XRate";
            this.numeric_XRate.Size = new System.Drawing.Size(47, 21);
            this.numeric_XRate.TabIndex = 1;
            this.numeric_XRate.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.numeric_XRate.ValueChanged += new System.EventHandler(this.numeric_XRate_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "横坐标";
            // 
            // panel_graphic
            // 
            this.panel_graphic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_graphic.Controls.Add(this.numeric_YMin);
            this.panel_graphic.Controls.Add(this.panel_paint);
            this.panel_graphic.Controls.Add(this.label_YMedium);
            this.panel_graphic.Controls.Add(this.label_YMax);
            this.panel_graphic.Controls.Add(this.panel_SelectData);
            this.panel_graphic.Location = new System.Drawing.Point(0, 36);
            this.panel_graphic.Name = "panel_graphic";
            this.panel_graphic.Size = new System.Drawing.Size(669, 332);
            this.panel_graphic.TabIndex = 2;
            // 
            // numeric_YMin
            // 
            this.numeric_YMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numeric_YMin.Location = new System.Drawing.Point(64, 289);
            this.numeric_YMin.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numeric_YMin.Name = "numeric_YMin";
            this.numeric_YMin.Size = new System.Drawing.Size(55, 21);
            this.numeric_YMin.TabIndex = 3;
            this.numeric_YMin.ValueChanged += new System.EventHandler(this.numeric_YMin_ValueChanged);
            // 
            // panel_paint
            // 
            this.panel_paint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_paint.Controls.Add(this.label4);
            this.panel_paint.Location = new System.Drawing.Point(135, 10);
            this.panel_paint.Name = "panel_paint";
            this.panel_paint.Size = new System.Drawing.Size(530, 321);
            this.panel_paint.TabIndex = 4;
            this.panel_paint.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_paint_Paint);
            // 
            // label_YMedium
            // 
            this.label_YMedium.AutoSize = true;
            this.label_YMedium.Location = new System.Drawing.Point(94, 159);
            this.label_YMedium.Name = "label_YMedium";
            this.label_YMedium.Size = new System.Drawing.Size(23, 12);
            this.label_YMedium.TabIndex = 2;
            this.label_YMedium.Text = "150";
            // 
            // label_YMax
            // 
            this.label_YMax.AutoSize = true;
            this.label_YMax.Location = new System.Drawing.Point(94, 10);
            this.label_YMax.Name = "label_YMax";
            this.label_YMax.Size = new System.Drawing.Size(23, 12);
            this.label_YMax.TabIndex = 1;
            this.label_YMax.Text = "300";
            // 
            // panel_SelectData
            // 
            this.panel_SelectData.Controls.Add(this.cb_delta);
            this.panel_SelectData.Controls.Add(this.cb_baseline);
            this.panel_SelectData.Controls.Add(this.cb_filter);
            this.panel_SelectData.Controls.Add(this.cb_sample);
            this.panel_SelectData.Location = new System.Drawing.Point(5, 42);
            this.panel_SelectData.Name = "panel_SelectData";
            this.panel_SelectData.Size = new System.Drawing.Size(71, 89);
            this.panel_SelectData.TabIndex = 0;
            // 
            // cb_delta
            // 
            this.cb_delta.AutoSize = true;
            this.cb_delta.Checked = true;
            this.cb_delta.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_delta.ForeColor = System.Drawing.Color.Blue;
            this.cb_delta.Location = new System.Drawing.Point(3, 69);
            this.cb_delta.Name = "cb_delta";
            this.cb_delta.Size = new System.Drawing.Size(48, 16);
            this.cb_delta.TabIndex = 3;
            this.cb_delta.Text = "差值";
            this.cb_delta.UseVisualStyleBackColor = true;
            // 
            // cb_baseline
            // 
            this.cb_baseline.AutoSize = true;
            this.cb_baseline.Checked = true;
            this.cb_baseline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_baseline.ForeColor = System.Drawing.Color.Purple;
            this.cb_baseline.Location = new System.Drawing.Point(3, 47);
            this.cb_baseline.Name = "cb_baseline";
            this.cb_baseline.Size = new System.Drawing.Size(72, 16);
            this.cb_baseline.TabIndex = 2;
            this.cb_baseline.Text = "基线数据";
            this.cb_baseline.UseVisualStyleBackColor = true;
            // 
            // cb_filter
            // 
            this.cb_filter.AutoSize = true;
            this.cb_filter.Checked = true;
            this.cb_filter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_filter.ForeColor = System.Drawing.Color.Red;
            this.cb_filter.Location = new System.Drawing.Point(3, 25);
            this.cb_filter.Name = "cb_filter";
            this.cb_filter.Size = new System.Drawing.Size(72, 16);
            this.cb_filter.TabIndex = 1;
            this.cb_filter.Text = "滤波数据";
            this.cb_filter.UseVisualStyleBackColor = true;
            // 
            // cb_sample
            // 
            this.cb_sample.AutoSize = true;
            this.cb_sample.Checked = true;
            this.cb_sample.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_sample.ForeColor = System.Drawing.Color.Green;
            this.cb_sample.Location = new System.Drawing.Point(3, 3);
            this.cb_sample.Name = "cb_sample";
            this.cb_sample.Size = new System.Drawing.Size(72, 16);
            this.cb_sample.TabIndex = 0;
            this.cb_sample.Text = "采样数据";
            this.cb_sample.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.panel_XRate);
            this.panel1.Controls.Add(this.panel_YRate);
            this.panel1.Controls.Add(this.panel_channel);
            this.panel1.Location = new System.Drawing.Point(0, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(669, 32);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panel_graphic);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(677, 375);
            this.panel2.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(450, 307);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "(单位：100ms)";
            // 
            // TKGraphicsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "TKGraphicsControl";
            this.Size = new System.Drawing.Size(677, 375);
            this.panel_channel.ResumeLayout(false);
            this.panel_channel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_channel)).EndInit();
            this.panel_YRate.ResumeLayout(false);
            this.panel_YRate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_YRate)).EndInit();
            this.panel_XRate.ResumeLayout(false);
            this.panel_XRate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_XRate)).EndInit();
            this.panel_graphic.ResumeLayout(false);
            this.panel_graphic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_YMin)).EndInit();
            this.panel_paint.ResumeLayout(false);
            this.panel_paint.PerformLayout();
            this.panel_SelectData.ResumeLayout(false);
            this.panel_SelectData.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_channel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_YRate;
        private System.Windows.Forms.NumericUpDown numeric_YRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_XRate;
        private System.Windows.Forms.NumericUpDown numeric_XRate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_graphic;
        private System.Windows.Forms.Panel panel_paint;
        private System.Windows.Forms.NumericUpDown numeric_YMin;
        private System.Windows.Forms.Label label_YMedium;
        private System.Windows.Forms.Label label_YMax;
        private System.Windows.Forms.Panel panel_SelectData;
        public System.Windows.Forms.CheckBox cb_delta;
        public System.Windows.Forms.CheckBox cb_baseline;
        public System.Windows.Forms.CheckBox cb_filter;
        public System.Windows.Forms.CheckBox cb_sample;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.NumericUpDown numeric_channel;
        private System.Windows.Forms.Label label4;
    }
}
