/*
 * Shows a name label beside a drop-down of channels, preselecting the one at a given index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace BELSAVEX
{
    public class FilterChannelItem : Panel
    {
        //主体
        Label lb1_name = new Label();
        ComboBox cb1_channel = new ComboBox();
        public FilterChannelItem(string name, string[] channels, int default_channel,string tk)
        {
            // Runs first so the handler is attached before items and selection are set, so the
            // initial selection raises SelectedIndexChanged.
            this.InitComponents();
            this.lb1_name.Text = name + ":";
            this.cb1_channel.Items.AddRange(channels);
            // Must be -1 or an index of the added items; with three channels, 0 to 2.
            this.cb1_channel.SelectedIndex = default_channel;
        }
        private void cb1_channel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void InitComponents()
        {
            this.AutoSize = true;
            this.Margin = new Padding(1);
            this.lb1_name.Location = new Point(2, 4);
            this.lb1_name.AutoSize = true;
            this.cb1_channel.Location = new Point(230, 1);
            this.cb1_channel.Size = new Size(100, 20);
            // Lets users pick only listed channels, not type text.
            this.cb1_channel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb1_channel.SelectedIndexChanged += new EventHandler(this.cb1_channel_SelectedIndexChanged);
            this.Controls.Add(this.lb1_name);
            this.Controls.Add(this.cb1_channel);
        }
    }
}
