// Stand-in for the maker's Nova.Control.UILayout library: UILayout_Static, a small map of rectangles
// (the controllers' areas on the screen). The rectangles are given in real coordinates
// (RealWidth x RealHeight, e.g. the desktop working area) and drawn scaled to the client area; one of
// them can be highlighted, and each can be labelled with its number (1, 2, ...).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control.UILayout
{
    public class UILayout_Static : UserControl
    {
        private readonly List<Rectangle> _rects = new List<Rectangle>();
        private int _highLightIndex = -1;
        private uint _realWidth = 1000;
        private uint _realHeight = 800;
        private Color _lineColor = Color.RoyalBlue;
        private Color _highLightColor = Color.Red;
        private Color _lableColor = Color.Black;
        private bool _lable = true;

        public UILayout_Static()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                          ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>真实区域宽度 (矩形坐标所在的空间).</summary>
        public uint RealWidth
        {
            get { return _realWidth; }
            set { _realWidth = value; Invalidate(); }
        }

        /// <summary>真实区域高度.</summary>
        public uint RealHeight
        {
            get { return _realHeight; }
            set { _realHeight = value; Invalidate(); }
        }

        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; Invalidate(); }
        }

        public Color HighLightColor
        {
            get { return _highLightColor; }
            set { _highLightColor = value; Invalidate(); }
        }

        /// <summary>是否在每个矩形中标出序号.</summary>
        public bool Lable
        {
            get { return _lable; }
            set { _lable = value; Invalidate(); }
        }

        public Color LableColor
        {
            get { return _lableColor; }
            set { _lableColor = value; Invalidate(); }
        }

        public void ClearRects()
        {
            _rects.Clear();
            _highLightIndex = -1;
            Invalidate();
        }

        public void AddRect(Rectangle rect)
        {
            _rects.Add(rect);
            Invalidate();
        }

        /// <summary>
        /// 高亮与 rect 相同的 (第一个) 矩形; 没有相同的则取消高亮.
        /// </summary>
        public void HighLight(Rectangle rect)
        {
            _highLightIndex = _rects.IndexOf(rect);
            Invalidate();
        }

        /// <summary>
        /// A real rectangle in client coordinates: x and width scale by ClientWidth / RealWidth, y
        /// and height by ClientHeight / RealHeight (1920 wide shown in 192 pixels: factor 0.1).
        /// </summary>
        private Rectangle ToClient(Rectangle real)
        {
            float sx = (_realWidth == 0) ? 0f : (float)this.ClientSize.Width / _realWidth;
            float sy = (_realHeight == 0) ? 0f : (float)this.ClientSize.Height / _realHeight;
            int x = (int)Math.Round(real.X * sx);
            int y = (int)Math.Round(real.Y * sy);
            int r = (int)Math.Round(real.Right * sx);
            int b = (int)Math.Round(real.Bottom * sy);
            return new Rectangle(x, y, Math.Max(1, r - x), Math.Max(1, b - y));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Pen linePen = new Pen(_lineColor))
            using (Pen highPen = new Pen(_highLightColor, 2f))
            using (SolidBrush highBrush = new SolidBrush(Color.FromArgb(80, _highLightColor)))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < _rects.Count; i++)
                {
                    Rectangle r = ToClient(_rects[i]);
                    Rectangle outline = new Rectangle(r.X, r.Y, Math.Max(0, r.Width - 1), Math.Max(0, r.Height - 1));
                    if (i == _highLightIndex)
                    {
                        g.FillRectangle(highBrush, r);
                        g.DrawRectangle(highPen, outline);
                    }
                    else
                    {
                        g.DrawRectangle(linePen, outline);
                    }
                    if (_lable)
                    {
                        TextRenderer.DrawText(g, (i + 1).ToString(), this.Font, r, _lableColor,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping);
                    }
                }
            }
        }
    }
}
