// Stand-in for the maker's Nova.Control.Button library: PopButton, a button drawn raised (Up) or
// pressed (Down) with a 3D border of BorderLineWidth pixels in the light and dark shadow colours; the
// face takes UpStyleBackColor or DownStyleBackColor. The wizard marks the state being shown with
// Down.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control.Button
{
    public enum ButtonBorderStyleType
    {
        Up,
        Down,
    }

    public class PopButton : System.Windows.Forms.Button
    {
        private ButtonBorderStyleType _borderStyle = ButtonBorderStyleType.Up;
        private int _borderLineWidth = 2;
        private Color _lightShadowColor = Color.LightGray;
        private Color _darkShadowColor = SystemColors.ControlDarkDark;
        private Color _upStyleBackColor = SystemColors.Control;
        private Color _downStyleBackColor = Color.Yellow;

        public PopButton()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public ButtonBorderStyleType ButtonBorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; Invalidate(); }
        }

        public int BorderLineWidth
        {
            get { return _borderLineWidth; }
            set { _borderLineWidth = value; Invalidate(); }
        }

        public Color LightShadowColor
        {
            get { return _lightShadowColor; }
            set { _lightShadowColor = value; Invalidate(); }
        }

        public Color DarkShadowColor
        {
            get { return _darkShadowColor; }
            set { _darkShadowColor = value; Invalidate(); }
        }

        public Color UpStyleBackColor
        {
            get { return _upStyleBackColor; }
            set { _upStyleBackColor = value; Invalidate(); }
        }

        public Color DownStyleBackColor
        {
            get { return _downStyleBackColor; }
            set { _downStyleBackColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rc = this.ClientRectangle;
            bool down = (_borderStyle == ButtonBorderStyleType.Down);

            using (SolidBrush face = new SolidBrush(down ? _downStyleBackColor : _upStyleBackColor))
            {
                g.FillRectangle(face, rc);
            }
            if (this.BackgroundImage != null)
            {
                g.DrawImage(this.BackgroundImage, rc);
            }

            // Raised: light on the top and left edges, dark on the bottom and right; pressed: the
            // other way round. Each edge is BorderLineWidth lines deep.
            Color topLeft = down ? _darkShadowColor : _lightShadowColor;
            Color bottomRight = down ? _lightShadowColor : _darkShadowColor;
            using (Pen tl = new Pen(topLeft))
            using (Pen br = new Pen(bottomRight))
            {
                for (int i = 0; i < _borderLineWidth && i < rc.Width / 2 && i < rc.Height / 2; i++)
                {
                    int l = rc.Left + i, t = rc.Top + i, r = rc.Right - 1 - i, b = rc.Bottom - 1 - i;
                    g.DrawLine(tl, l, t, r, t);
                    g.DrawLine(tl, l, t, l, b);
                    g.DrawLine(br, l, b, r, b);
                    g.DrawLine(br, r, t, r, b);
                }
            }

            Rectangle textRc = rc;
            if (down)
            {
                textRc.Offset(1, 1);
            }
            TextRenderer.DrawText(g, this.Text, this.Font, textRc, this.Enabled ? this.ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
