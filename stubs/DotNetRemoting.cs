// Stand-in for the DotNetRemoting library: the coloured log list (DotNetListBox) in which the
// main window shows its operation log.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DotNetRemoting
{
    /// <summary>
    /// 彩色行列表: 每行一段文字和它的颜色, 选中行以 HighLightColor 为底色, 选中时滚动到该行.
    /// </summary>
    public class DotNetListBox : UserControl
    {
        private class Item
        {
            public string Text;
            public Color Color;
        }

        private readonly List<Item> _items = new List<Item>();
        private readonly ListBox _listBox;
        private Color _highLightColor = SystemColors.Highlight;
        private ImageList _iconImageList = null;
        private bool _doubleBuffering = false;

        public DotNetListBox()
        {
            _listBox = new ListBox();
            _listBox.Dock = DockStyle.Fill;
            _listBox.BorderStyle = BorderStyle.None;
            _listBox.DrawMode = DrawMode.OwnerDrawFixed;
            _listBox.IntegralHeight = false;
            _listBox.HorizontalScrollbar = true;
            _listBox.DrawItem += new DrawItemEventHandler(ListBox_DrawItem);
            this.Controls.Add(_listBox);
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// 行的底色: 选中行的高亮色.
        /// </summary>
        public Color HighLightColor
        {
            get { return _highLightColor; }
            set { _highLightColor = value; _listBox.Invalidate(); }
        }

        /// <summary>
        /// 双缓冲绘制 (减少日志快速增长时的闪烁).
        /// </summary>
        public bool DoubleBufferingEnabled
        {
            get { return _doubleBuffering; }
            set
            {
                _doubleBuffering = value;
                this.DoubleBuffered = value;
            }
        }

        /// <summary>
        /// 行首图标; 为空时不画图标. 有图标时每行画第 0 个图标.
        /// </summary>
        public ImageList IconImageList
        {
            get { return _iconImageList; }
            set
            {
                _iconImageList = value;
                int h = this.Font.Height + 2;
                if (_iconImageList != null)
                {
                    h = Math.Max(h, _iconImageList.ImageSize.Height + 2);
                }
                _listBox.ItemHeight = h;
                _listBox.Invalidate();
            }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// 选中行 (-1 为不选). 设置时滚动使该行可见.
        /// </summary>
        public int SelectedIndex
        {
            get { return _listBox.SelectedIndex; }
            set
            {
                _listBox.SelectedIndex = value;
                if (value >= 0)
                {
                    // Keeps the selected line in view: the top line is moved so that it is the
                    // last fully visible one.
                    int visible = Math.Max(1, _listBox.ClientSize.Height / Math.Max(1, _listBox.ItemHeight));
                    _listBox.TopIndex = Math.Max(0, value - visible + 1);
                }
            }
        }

        public void AddItem(string text, Color color)
        {
            Item item = new Item();
            item.Text = text ?? "";
            item.Color = color;
            _items.Add(item);
            _listBox.Items.Add(item.Text);
        }

        public void Clear()
        {
            _items.Clear();
            _listBox.Items.Clear();
        }

        private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= _items.Count)
            {
                return;
            }
            Item item = _items[e.Index];
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (SolidBrush back = new SolidBrush(selected ? _highLightColor : _listBox.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            int x = e.Bounds.X + 2;
            if (_iconImageList != null && _iconImageList.Images.Count > 0)
            {
                _iconImageList.Draw(e.Graphics, x, e.Bounds.Y + 1, 0);
                x += _iconImageList.ImageSize.Width + 2;
            }
            TextRenderer.DrawText(e.Graphics, item.Text, this.Font, new Point(x, e.Bounds.Y + 1), item.Color);
        }
    }
}
