// Stand-in for the Nova.Control.GuidGrouper library: the step list of the configuration wizard
// (GuidItem with its five status images, SingleGuidGrouper stacking its items, GuidGroupContainer
// stacking the groupers), written from UC_ConfigGuid.cs and the pages that report step states.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CodeVendor.Controls;
using Nova.Control.AutoLableGrouper;

namespace Nova.Control.GuidGrouper
{
    /// <summary>
    /// 向导步骤项：左边一个表示状态的图标，右边是文字；单击时引发 ClickLabel。
    /// </summary>
    public class GuidItem : System.Windows.Forms.Control
    {
        /// <summary>步骤状态，每个状态对应一幅图片</summary>
        public enum GuidStatus
        {
            /// <summary>未进行（NormalImage）</summary>
            NotGuid,
            /// <summary>当前选中（EditImage）</summary>
            BeChosen,
            /// <summary>处理中（DealingImage）</summary>
            Waiting,
            /// <summary>完成（DoneSucceedImage）</summary>
            Finished,
            /// <summary>失败（DoneFailedImage）</summary>
            HasFailed
        }

        private const int ImageSide = 16;
        private const int ImageTextGap = 4;

        private GuidStatus _curGuidStatus = GuidStatus.NotGuid;
        private Image _normalImage;
        private Image _editImage;
        private Image _dealingImage;
        private Image _doneSucceedImage;
        private Image _doneFailedImage;
        private Color _textColor = Color.Empty;
        private Font _textFont;
        private Color _moveTextColor = Color.Empty;
        private Font _moveTextFont;
        private Color _guidBackgroundColor = Color.Empty;
        private Color _moveGuidBackgroundColor = Color.Empty;
        private bool _isAutoSize;
        private bool _isMouseIn;

        /// <summary>单击项目时引发</summary>
        public event EventHandler ClickLabel;

        public GuidItem()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            Cursor = Cursors.Hand;
            Size = new Size(136, 19);
        }

        #region 属性
        /// <summary>
        /// 当前状态。各页面的结果经 BeginInvoke 在线程池线程上送来，这里转到界面线程再设置。
        /// </summary>
        public GuidStatus CurGuidStatus
        {
            get { return _curGuidStatus; }
            set
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new Action<GuidStatus>(SetStatus), value);
                    return;
                }
                SetStatus(value);
            }
        }

        public Image NormalImage
        {
            get { return _normalImage; }
            set { _normalImage = value; Invalidate(); }
        }

        public Image EditImage
        {
            get { return _editImage; }
            set { _editImage = value; Invalidate(); }
        }

        public Image DealingImage
        {
            get { return _dealingImage; }
            set { _dealingImage = value; Invalidate(); }
        }

        public Image DoneSucceedImage
        {
            get { return _doneSucceedImage; }
            set { _doneSucceedImage = value; Invalidate(); }
        }

        public Image DoneFailedImage
        {
            get { return _doneFailedImage; }
            set { _doneFailedImage = value; Invalidate(); }
        }

        /// <summary>文字颜色；Color.Empty 时用 ForeColor</summary>
        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; Invalidate(); }
        }

        /// <summary>文字字体；null 时用 Font</summary>
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; FitSize(); Invalidate(); }
        }

        /// <summary>鼠标移入时的文字颜色；Color.Empty 时同 TextColor</summary>
        public Color MoveTextColor
        {
            get { return _moveTextColor; }
            set { _moveTextColor = value; Invalidate(); }
        }

        /// <summary>鼠标移入时的文字字体；null 时同 TextFont</summary>
        public Font MoveTextFont
        {
            get { return _moveTextFont; }
            set { _moveTextFont = value; FitSize(); Invalidate(); }
        }

        /// <summary>背景颜色；Color.Empty 或透明时不填充</summary>
        public Color GuidBackgroundColor
        {
            get { return _guidBackgroundColor; }
            set { _guidBackgroundColor = value; Invalidate(); }
        }

        /// <summary>鼠标移入时的背景颜色</summary>
        public Color MoveGuidBackgroundColor
        {
            get { return _moveGuidBackgroundColor; }
            set { _moveGuidBackgroundColor = value; Invalidate(); }
        }

        /// <summary>为 true 时大小随文字变化</summary>
        public bool IsAutoSize
        {
            get { return _isAutoSize; }
            set { _isAutoSize = value; FitSize(); }
        }
        #endregion

        /// <summary>当前状态对应的图片</summary>
        private Image StatusImage
        {
            get
            {
                switch (_curGuidStatus)
                {
                    case GuidStatus.BeChosen:
                        return _editImage;
                    case GuidStatus.Waiting:
                        return _dealingImage;
                    case GuidStatus.Finished:
                        return _doneSucceedImage;
                    case GuidStatus.HasFailed:
                        return _doneFailedImage;
                    default:
                        return _normalImage;
                }
            }
        }

        private Font CurTextFont
        {
            get
            {
                Font normal = _textFont ?? Font;
                return _isMouseIn && _moveTextFont != null ? _moveTextFont : normal;
            }
        }

        private Color CurTextColor
        {
            get
            {
                Color normal = _textColor.IsEmpty ? ForeColor : _textColor;
                return _isMouseIn && !_moveTextColor.IsEmpty ? _moveTextColor : normal;
            }
        }

        private void SetStatus(GuidStatus status)
        {
            if (_curGuidStatus != status)
            {
                _curGuidStatus = status;
                Invalidate();
            }
        }

        /// <summary>IsAutoSize 时按图标和文字（取两种字体中较大者）计算大小</summary>
        private void FitSize()
        {
            if (!_isAutoSize)
            {
                return;
            }
            Size text = TextRenderer.MeasureText(Text ?? string.Empty, _textFont ?? Font);
            if (_moveTextFont != null)
            {
                Size moveText = TextRenderer.MeasureText(Text ?? string.Empty, _moveTextFont);
                text = new Size(Math.Max(text.Width, moveText.Width), Math.Max(text.Height, moveText.Height));
            }
            Size = new Size(2 + ImageSide + ImageTextGap + text.Width + 2, Math.Max(ImageSide, text.Height) + 2);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitSize();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitSize();
            Invalidate();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _isMouseIn = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _isMouseIn = false;
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            EventHandler handler = ClickLabel;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color back = _isMouseIn ? _moveGuidBackgroundColor : _guidBackgroundColor;
            if (!back.IsEmpty && back.A > 0)
            {
                using (Brush b = new SolidBrush(back))
                {
                    g.FillRectangle(b, ClientRectangle);
                }
            }

            int side = Math.Min(ImageSide, Math.Max(1, Height - 2));
            Image image = StatusImage;
            if (image != null)
            {
                g.DrawImage(image, new Rectangle(2, (Height - side) / 2, side, side));
            }

            int textLeft = 2 + side + ImageTextGap;
            Rectangle textRect = new Rectangle(textLeft, 0, Math.Max(0, Width - textLeft), Height);
            TextRenderer.DrawText(g, Text, CurTextFont, textRect, CurTextColor,
                                  TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                                  | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding);
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// SingleGuidGrouper 中的步骤项集合：项目就是分组框的 GuidItem 子控件，
    /// 因此直接加入 Controls 的项目和经集合加入的项目是同一批。
    /// </summary>
    public class GuidItemCollection
    {
        private readonly SingleGuidGrouper _owner;

        internal GuidItemCollection(SingleGuidGrouper owner)
        {
            _owner = owner;
        }

        /// <summary>加入一项：成为分组框的子控件并排到最后</summary>
        public void Add(GuidItem item)
        {
            _owner.Controls.Add(item);
        }

        /// <summary>移除全部步骤项（分组框的其他子控件保留）</summary>
        public void Clear()
        {
            foreach (GuidItem item in Items())
            {
                _owner.Controls.Remove(item);
            }
        }

        internal List<GuidItem> Items()
        {
            List<GuidItem> list = new List<GuidItem>();
            foreach (System.Windows.Forms.Control c in _owner.Controls)
            {
                GuidItem item = c as GuidItem;
                if (item != null)
                {
                    list.Add(item);
                }
            }
            return list;
        }
    }

    /// <summary>
    /// 一组向导步骤：标题下自上而下排列它的 GuidItem，高度随项目数增减。
    /// </summary>
    public class SingleGuidGrouper : Grouper
    {
        /// <summary>相邻两项的间距</summary>
        private const int ItemInterval = 2;
        /// <summary>最后一项下方的留白</summary>
        private const int BottomSpace = 4;

        private readonly GuidItemCollection _guidItemCollection;
        private readonly Action _arrangeItems;

        public SingleGuidGrouper()
        {
            _guidItemCollection = new GuidItemCollection(this);
            _arrangeItems = StackLayout.Attach(this, ArrangeItems);
        }

        public GuidItemCollection GuidItemCollection
        {
            get { return _guidItemCollection; }
        }

        protected override void OnTitleChanged()
        {
            base.OnTitleChanged();
            _arrangeItems();
        }

        /// <summary>项目在标题栏下依次排列并水平居中于分组框；随后调整自身高度</summary>
        private void ArrangeItems()
        {
            Rectangle box = BoxRectangle;
            int top = Math.Max(TitleBandHeight, 6);
            int y = top;
            bool any = false;
            foreach (GuidItem item in _guidItemCollection.Items())
            {
                int x = Math.Max(2, (box.Width - item.Width) / 2);
                item.Location = new Point(x, y);
                y += item.Height + ItemInterval;
                any = true;
            }
            int height = (any ? y - ItemInterval + BottomSpace : top + BottomSpace) + ShadowSize + 1;
            if (Height != height)
            {
                Height = height;
            }
        }
    }

    /// <summary>
    /// 步骤分组的容器：子控件（SingleGuidGrouper）按加入顺序自上而下排列，间隔 GroupInterval；
    /// 内容超出时出现滚动条。
    /// </summary>
    public class GuidGroupContainer : System.Windows.Forms.Panel
    {
        private int _groupInterval = 2;
        private readonly Action _arrangeGroups;

        public GuidGroupContainer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            AutoScroll = true;
            _arrangeGroups = StackLayout.Attach(this, ArrangeGroups);
        }

        /// <summary>相邻两组的间距（也是第一组上方的留白）</summary>
        public int GroupInterval
        {
            get { return _groupInterval; }
            set { _groupInterval = value; _arrangeGroups(); }
        }

        private void ArrangeGroups()
        {
            Point scroll = AutoScrollPosition;
            int y = _groupInterval;
            foreach (System.Windows.Forms.Control c in Controls)
            {
                int x = Math.Max(0, (ClientSize.Width - c.Width) / 2);
                c.Location = new Point(x + scroll.X, y + scroll.Y);
                y += c.Height + _groupInterval;
            }
        }
    }
}
