// Stand-in for the maker's Nova.Windows.Forms library: the message box helper (CustomMessageBox,
// MessageBoxIconType) and the coloured log list (DotNetListBox) that the wizard pages use.
// CustomMessageBox shows a real System.Windows.Forms.MessageBox. Its caption for the 2-argument
// overload is "提示", translated from the language file (section "CustomMessageBox", key "notice",
// see Nova.Resource.Language.MultiLanguageUtils) once LangFileName is set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// 消息框图标类型.
    /// </summary>
    public enum MessageBoxIconType
    {
        Error,
        Warning,
    }

    /// <summary>
    /// 带多语言标题的消息框.
    /// </summary>
    public static class CustomMessageBox
    {
        private const string DEFAULT_CAPTION = "提示";
        private static string _langFileName = "";
        private static string _defaultCaption = DEFAULT_CAPTION;

        /// <summary>
        /// 语言文件; 设置后从其 "CustomMessageBox" 节读取默认标题 (键 "notice").
        /// </summary>
        public static string LangFileName
        {
            get { return _langFileName; }
            set
            {
                _langFileName = value ?? "";
                _defaultCaption = DEFAULT_CAPTION;
                Hashtable table = null;
                MultiLanguageUtils.ReadLanguageResource(_langFileName, "CustomMessageBox", ref table);
                if (table != null && table.Contains("notice"))
                {
                    _defaultCaption = (string)table["notice"];
                }
            }
        }

        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text)
        {
            return Show(owner, text, _defaultCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            MessageBoxIcon icon = MessageBoxIcon.None;
            if (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ||
                buttons == MessageBoxButtons.OKCancel)
            {
                icon = MessageBoxIcon.Question;
            }
            return Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text, string caption,
                                                        MessageBoxButtons buttons, MessageBoxIconType iconType)
        {
            MessageBoxIcon icon = (iconType == MessageBoxIconType.Error) ? MessageBoxIcon.Error : MessageBoxIcon.Warning;
            return Show(owner, text, caption, buttons, icon);
        }

        private static DialogResult Show(IWin32Window owner, string text, string caption,
                                         MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // An owner that is not shown (or already disposed) cannot own a dialog; the box is
            // then shown without one.
            System.Windows.Forms.Control ownerCtrl = owner as System.Windows.Forms.Control;
            if (ownerCtrl != null && (ownerCtrl.IsDisposed || !ownerCtrl.IsHandleCreated))
            {
                owner = null;
            }
            if (owner == null)
            {
                return MessageBox.Show(text ?? "", caption ?? "", buttons, icon);
            }
            return MessageBox.Show(owner, text ?? "", caption ?? "", buttons, icon);
        }
    }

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
                if (value < -1 || value >= _items.Count)
                {
                    return;
                }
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
