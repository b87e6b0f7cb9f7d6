// Stand-in for the Nova.Control.AutoLableGrouper namespace of the control library: a column of
// titled note groups whose labels wrap their text and size themselves (AutoLabelGrouperContainer,
// SingleAutoLableGrouperContainer, SingleAutoLableGrouper, AutoLable_NoLoc), written from
// ConfigGuid_ProgramNote.Designer.cs and ConfigGuid_ProgramNote.cs.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control.AutoLableGrouper
{
    /// <summary>
    /// 自动换行的标签：宽度为 LableWidth（父控件较窄时缩到父控件可用宽度），高度随换行后的文字而定。
    /// 位置由父控件（SingleAutoLableGrouper）排列。
    /// </summary>
    public class AutoLable_NoLoc : System.Windows.Forms.Control
    {
        private Color _lableTextColor = Color.Empty;
        private int _lableWidth = 100;
        private Font _textFont;
        private int _availableWidth = int.MaxValue;

        public AutoLable_NoLoc()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
        }

        /// <summary>文字颜色；Color.Empty 时用 ForeColor</summary>
        public Color LableTextColor
        {
            get { return _lableTextColor; }
            set { _lableTextColor = value; Invalidate(); }
        }

        /// <summary>标签宽度（换行宽度）</summary>
        public int LableWidth
        {
            get { return _lableWidth; }
            set { _lableWidth = value; FitSize(); }
        }

        /// <summary>文字字体；null 时用 Font</summary>
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; FitSize(); }
        }

        private Font CurFont
        {
            get { return _textFont ?? Font; }
        }

        private const TextFormatFlags WrapFlags = TextFormatFlags.WordBreak | TextFormatFlags.NoPadding | TextFormatFlags.Left;

        /// <summary>由父控件告知可用宽度</summary>
        internal void SetAvailableWidth(int width)
        {
            _availableWidth = Math.Max(1, width);
            FitSize();
        }

        /// <summary>按宽度折行并计算高度</summary>
        private void FitSize()
        {
            int width = Math.Min(_lableWidth, _availableWidth);
            Size text = string.IsNullOrEmpty(Text) ? new Size(width, CurFont.Height)
                : TextRenderer.MeasureText(Text, CurFont, new Size(width, int.MaxValue), WrapFlags);
            Size = new Size(width, Math.Max(CurFont.Height, text.Height));
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitSize();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color color = _lableTextColor.IsEmpty ? ForeColor : _lableTextColor;
            TextRenderer.DrawText(e.Graphics, Text, CurFont, ClientRectangle, color, WrapFlags);
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// 一组标签：子控件自 ALeftLocation 起左对齐，自上而下排列，间距 AutoLableInterval；高度随内容变化。
    /// </summary>
    public class SingleAutoLableGrouper : System.Windows.Forms.Panel
    {
        /// <summary>标签右侧留白</summary>
        private const int RightSpace = 4;
        /// <summary>最后一个标签下方的留白</summary>
        private const int BottomSpace = 2;

        private int _aLeftLocation;
        private int _autoLableInterval = 2;
        private readonly Action _arrangeLables;

        public SingleAutoLableGrouper()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            _arrangeLables = StackLayout.Attach(this, ArrangeLables);
        }

        /// <summary>标签的左边距</summary>
        public int ALeftLocation
        {
            get { return _aLeftLocation; }
            set { _aLeftLocation = value; _arrangeLables(); }
        }

        /// <summary>相邻标签的间距</summary>
        public int AutoLableInterval
        {
            get { return _autoLableInterval; }
            set { _autoLableInterval = value; _arrangeLables(); }
        }

        private void ArrangeLables()
        {
            int available = Width - _aLeftLocation - RightSpace;
            int y = 0;
            foreach (System.Windows.Forms.Control c in Controls)
            {
                AutoLable_NoLoc lable = c as AutoLable_NoLoc;
                if (lable != null)
                {
                    lable.SetAvailableWidth(available);
                }
                c.Location = new Point(_aLeftLocation, y);
                y += c.Height + _autoLableInterval;
            }
            int height = Controls.Count > 0 ? y - _autoLableInterval + BottomSpace : BottomSpace;
            if (Height != height)
            {
                Height = height;
            }
        }
    }

    /// <summary>
    /// 带标题（TitleImage + Text，字体 TitleFont，颜色 TitleColor）的标签组，标签放在 AutoLableSingleGrouper 中。
    /// 标签组宽度随本控件，本控件高度随标签组；边框颜色 BorderColor。
    /// </summary>
    public class SingleAutoLableGrouperContainer : UserControl
    {
        private const int TitleImageSide = 16;
        private const int DefaultGrouperTop = 30;

        private readonly SingleAutoLableGrouper _autoLableSingleGrouper;
        private Color _borderColor = Color.Transparent;
        private int _space = 2;
        private Color _titleColor = Color.Black;
        private Font _titleFont;
        private Image _titleImage;
        private bool _arranging;

        public SingleAutoLableGrouperContainer()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            _autoLableSingleGrouper = new SingleAutoLableGrouper();
            _autoLableSingleGrouper.Location = new Point(1, DefaultGrouperTop);
            _autoLableSingleGrouper.SizeChanged += OnGrouperChanged;
            _autoLableSingleGrouper.LocationChanged += OnGrouperChanged;
            Controls.Add(_autoLableSingleGrouper);
        }

        /// <summary>放置标签的组</summary>
        public SingleAutoLableGrouper AutoLableSingleGrouper
        {
            get { return _autoLableSingleGrouper; }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        /// <summary>标题与边缘、标签组与底边的间距</summary>
        public int Space
        {
            get { return _space; }
            set { _space = value; ArrangeGrouper(); Invalidate(); }
        }

        public Color TitleColor
        {
            get { return _titleColor; }
            set { _titleColor = value; Invalidate(); }
        }

        /// <summary>标题字体；null 时用 Font</summary>
        public Font TitleFont
        {
            get { return _titleFont ?? Font; }
            set { _titleFont = value; Invalidate(); }
        }

        public Image TitleImage
        {
            get { return _titleImage; }
            set { _titleImage = value; Invalidate(); }
        }

        private void OnGrouperChanged(object sender, EventArgs e)
        {
            ArrangeGrouper();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ArrangeGrouper();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>标签组横向填满（左右各留其 Left），本控件高度 = 标签组底边 + Space</summary>
        private void ArrangeGrouper()
        {
            if (_arranging)
            {
                return;
            }
            _arranging = true;
            try
            {
                SingleAutoLableGrouper grouper = _autoLableSingleGrouper;
                int width = Math.Max(1, Width - 2 * grouper.Left);
                if (grouper.Width != width)
                {
                    grouper.Width = width;
                }
                int height = grouper.Bottom + _space;
                if (Height != height)
                {
                    Height = height;
                }
            }
            finally
            {
                _arranging = false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int band = _autoLableSingleGrouper.Top;
            int x = _space + 2;
            if (_titleImage != null)
            {
                g.DrawImage(_titleImage, new Rectangle(x, Math.Max(0, (band - TitleImageSide) / 2), TitleImageSide, TitleImageSide));
                x += TitleImageSide + 4;
            }
            if (!string.IsNullOrEmpty(Text))
            {
                Rectangle textRect = new Rectangle(x, 0, Math.Max(0, Width - x - _space), band);
                TextRenderer.DrawText(g, Text, TitleFont, textRect, _titleColor,
                                      TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                                      | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding);
            }
            if (_borderColor.A > 0)
            {
                using (Pen p = new Pen(_borderColor))
                {
                    g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                }
            }
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// 标签组的容器：子控件自上而下排列，宽度随容器，容器高度随内容；边框颜色 ContainerBorderColor。
    /// </summary>
    public class AutoLabelGrouperContainer : System.Windows.Forms.Panel
    {
        /// <summary>边框与子控件、子控件之间的间距</summary>
        private const int Gap = 2;

        private Color _containerBorderColor = Color.Black;

        public AutoLabelGrouperContainer()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            StackLayout.Attach(this, ArrangeChildren);
        }

        public Color ContainerBorderColor
        {
            get { return _containerBorderColor; }
            set { _containerBorderColor = value; Invalidate(); }
        }

        private void ArrangeChildren()
        {
            int width = Math.Max(1, Width - 2 * Gap);
            int y = Gap;
            foreach (System.Windows.Forms.Control c in Controls)
            {
                c.Location = new Point(Gap, y);
                if (c.Width != width)
                {
                    c.Width = width;
                }
                y += c.Height + Gap;
            }
            if (Height != y)
            {
                Height = y;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_containerBorderColor.A > 0)
            {
                using (Pen p = new Pen(_containerBorderColor))
                {
                    e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }

    /// <summary>
    /// 自上而下排列子控件的容器共用的排列时机：子控件加入、移除或改变大小，容器改变大小或布局时调用 arrange；
    /// arrange 本身引起的这些事件不再重入。返回同样不重入的排列方法，供属性改变时调用。
    /// </summary>
    internal static class StackLayout
    {
        internal static Action Attach(System.Windows.Forms.Control owner, Action arrange)
        {
            bool arranging = false;
            Action run = () =>
            {
                if (arranging)
                {
                    return;
                }
                arranging = true;
                try
                {
                    arrange();
                }
                finally
                {
                    arranging = false;
                }
            };
            EventHandler changed = (sender, e) => run();
            owner.ControlAdded += (sender, e) => { e.Control.SizeChanged += changed; run(); };
            owner.ControlRemoved += (sender, e) => { e.Control.SizeChanged -= changed; run(); };
            owner.Resize += changed;
            owner.Layout += (sender, e) => run();
            return run;
        }
    }
}
