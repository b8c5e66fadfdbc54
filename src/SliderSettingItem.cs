using System;
using System.Linq;
using System.Windows.Forms;

namespace BELSAVEX
{
    public class SliderSettingItem : Panel
    {
        private Label lb1_name = new Label();
        public ComboBox cb1_channel = new ComboBox();
        public string name;
        private string[] channels;
        private int default_channel;
        string tk;
        int index;
        public SliderSettingItem()
        {
            InitComponents();
        }

        public void SetValue(string item)
        {
            cb1_channel.SelectedItem = item;
        }

        public void InitPorts(string[] _channels)
        {
            // Channels the list lacks are added, then channels the new list lacks are removed, so a
            // list of the same length with one channel replaced swaps that channel.
            for (int i = 0; i < _channels.Count(); i++)
            {
                if (!cb1_channel.Items.Contains(_channels[i]))
                    cb1_channel.Items.Add(_channels[i]);
            }
            // Walks backwards so that removing an item never shifts the items still to be
            // checked.
            for (int i = this.cb1_channel.Items.Count; i > 0; i--)
            {
                if (!_channels.Contains(cb1_channel.Items[i - 1]))
                {
                    // A removed channel that is currently selected switches the selection to
                    // the default name built from index first; without that name in the list
                    // the row is left with no channel.
                    if (cb1_channel.SelectedItem == cb1_channel.Items[i - 1])
                        cb1_channel.SelectedItem ="TK_Ch" + index;
                    cb1_channel.Items.Remove(cb1_channel.Items[i - 1]);
                }
            }
        }

        public void Init(string _name, string[] _channels, int _default_channel,string _tk,int _index)
        {
            name = _name;
            channels  = _channels;
            default_channel = _default_channel;
            tk = _tk;
            index = _index;

            lb1_name.Text = name;
            cb1_channel.Items.Clear();
            cb1_channel.Items.AddRange(channels);
            // Setting the index raises SelectedIndexChanged, which writes the choice to ItemDict,
            // so the label text must already be set.
            cb1_channel.SelectedIndex = default_channel;
        }

        private void cb1_channel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label text is the dictionary key, so rows with the same name share and overwrite
            // one entry. A row left with no channel keeps its last entry.
            if (cb1_channel.SelectedItem == null)
                return;
            if(ItemDict.my_dict.ContainsKey(lb1_name.Text))
            {
                ItemDict.my_dict[lb1_name.Text] = cb1_channel.SelectedItem.ToString();
            }
            else
            {
                ItemDict.my_dict.Add(lb1_name.Text, cb1_channel.SelectedItem.ToString());
            }
        }

        private void InitComponents()
        {
            this.AutoSize = true;
            this.Margin = new System.Windows.Forms.Padding(1);

            lb1_name.Location = new System.Drawing.Point(2, 4);
            lb1_name.AutoSize = true;

            cb1_channel.Location = new System.Drawing.Point(140, 1);
            cb1_channel.Size = new System.Drawing.Size(100, 20);
            // DropDownList stops the user from typing a channel that is not in the list.
            cb1_channel.DropDownStyle = ComboBoxStyle.DropDownList;
            cb1_channel.SelectedIndexChanged += new EventHandler(cb1_channel_SelectedIndexChanged);

            this.Controls.Add(lb1_name);
            this.Controls.Add(cb1_channel);
        }
    }
}
