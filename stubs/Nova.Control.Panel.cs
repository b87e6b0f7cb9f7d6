// Stand-in for the Nova.Control.Panel namespace of the control library: GradualColorPanel (a
// gradient-filled panel), SeperatePanel (a section title followed by a gradient separator line)
// and RadioSeperateBar (a section title with a radio mark), written from the wizard's pages
// (ConfigGuid_ProgramCtrl, ConfigGuid_ScannerInfo, ConfigGuid_AssignerInfo, ConfigGuid_SystemParam).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Nova.Control.Panel
{
    /// <summary>
    /// 渐变色面板：整个客户区从 GradualStartColor 渐变到 GradualStopColor。
    /// </summary>
    public class GradualColorPanel : System.Windows.Forms.Panel
    {
        /// <summary>渐变方向</summary>
        public enum GradualType
        {
            /// <summary>从左到右</summary>
            Horizontal,
            /// <summary>从上到下</summary>
            Vertical
        }

        private GradualType _colorGradualType = GradualType.Horizontal;
        private Color _gradualStartColor = Color.DeepSkyBlue;
        private Color _gradualStopColor = Color.LightBlue;

        public GradualColorPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public GradualType ColorGradualType
        {
            get { return _colorGradualType; }
            set { _colorGradualType = value; Invalidate(); }
        }

        public Color GradualStartColor
        {
            get { return _gradualStartColor; }
            set { _gradualStartColor = value; Invalidate(); }
        }

        public Color GradualStopColor
        {
            get { return _gradualStopColor; }
            set { _gradualStopColor = value; Invalidate(); }
        }

        /// <summary>用渐变色填充矩形（宽或高为 0 时不画）</summary>
        protected void FillGradual(Graphics g, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            float angle = _colorGradualType == GradualType.Vertical ? 90f : 0f;
            // 画刷矩形比填充区大一像素，避免 GDI+ 在边缘重复起始色
            Rectangle brushRect = new Rectangle(r.X, r.Y, r.Width + 1, r.Height + 1);
            using (Brush b = new LinearGradientBrush(brushRect, _gradualStartColor, _gradualStopColor, angle))
            {
                g.FillRectangle(b, r);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            FillGradual(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>
    /// 分隔栏：左边用 ForeColor 画 Text，其右方垂直居中画一条高 SeperateLineHeight 的渐变线，直到右边缘。
    /// 与 UserControl 一样在首次创建时引发 Load。
    /// </summary>
    public class SeperatePanel : GradualColorPanel
    {
        private const int TextLineGap = 4;
        private int _seperateLineHeight = 2;
        private bool _loaded;

        /// <summary>控件首次创建（显示之前）时引发</summary>
        public event EventHandler Load;

        /// <summary>分隔线的高度（像素）</summary>
        public int SeperateLineHeight
        {
            get { return _seperateLineHeight; }
            set { _seperateLineHeight = value; Invalidate(); }
        }

        /// <summary>标题左边留给派生类（如单选标记）的宽度</summary>
        protected virtual int TextLeft
        {
            get { return 0; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!_loaded)
            {
                _loaded = true;
                EventHandler handler = Load;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Invalidate();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // 底色同普通面板，渐变只用于分隔线
            Color back = SystemColors.Control;
            for (System.Windows.Forms.Control c = this; c != null; c = c.Parent)
            {
                if (c.BackColor.A == 255)
                {
                    back = c.BackColor;
                    break;
                }
            }
            e.Graphics.Clear(back);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int left = TextLeft;
            int lineLeft = left;
            if (!string.IsNullOrEmpty(Text))
            {
                Size textSize = TextRenderer.MeasureText(g, Text, Font, new Size(int.MaxValue, int.MaxValue),
                                                         TextFormatFlags.NoPadding);
                Color color = Enabled ? ForeColor : SystemColors.GrayText;
                TextRenderer.DrawText(g, Text, Font, new Point(left, (Height - textSize.Height) / 2), color,
                                      TextFormatFlags.NoPadding);
                lineLeft = left + textSize.Width + TextLineGap;
            }
            int lineHeight = Math.Min(_seperateLineHeight, Height);
            FillGradual(g, new Rectangle(lineLeft, (Height - lineHeight) / 2, Width - lineLeft, lineHeight));
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// 带单选标记的分隔栏：CheckState 为选中状态。单击栏目使其选中并引发 RadioButtonClicked；
    /// CheckState 改变（无论来自单击还是代码）时引发 CheckedChanged。
    /// </summary>
    public class RadioSeperateBar : SeperatePanel
    {
        private const int MarkSide = 13;
        private bool _checkState;

        /// <summary>单击栏目时引发（此时已经选中）</summary>
        public event EventHandler RadioButtonClicked;

        /// <summary>CheckState 改变时引发</summary>
        public event EventHandler CheckedChanged;

        public RadioSeperateBar()
        {
            Cursor = Cursors.Hand;
        }

        /// <summary>是否选中</summary>
        public bool CheckState
        {
            get { return _checkState; }
            set
            {
                if (_checkState == value)
                {
                    return;
                }
                _checkState = value;
                Invalidate();
                EventHandler handler = CheckedChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        protected override int TextLeft
        {
            get { return 2 + MarkSide + 4; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            CheckState = true;
            EventHandler handler = RadioButtonClicked;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle mark = new Rectangle(2, (Height - MarkSide) / 2, MarkSide, MarkSide);
            ControlPaint.DrawRadioButton(e.Graphics, mark,
                                         (_checkState ? ButtonState.Checked : ButtonState.Normal)
                                         | (Enabled ? ButtonState.Normal : ButtonState.Inactive));
            base.OnPaint(e);
        }
    }
}
