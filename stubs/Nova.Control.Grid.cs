// Stand-in for the maker's Nova.Control.Grid library: PointDistributer, the grid on which the user
// draws a module's routing table (走线表), and its enums LEDType (the module's scan type, numbered
// like LCT.Common.ScanType) and GroupType (the layout of the module's data groups).
//
// How the grid is used (Form_AutoSetStepPointDistribute): the grid has one cell per pixel of the
// module (SetLedPointInfo). The wizard lights the module's points in data order, one at a time, and
// the user clicks the cell where each lit point is seen:
//   - first the DistributePointCount points of the first scan (data index 0, 1, 2, ...),
//   - then the first point of each further scan (data index n, 2n, 3n, ... for n points per scan).
// DistributePointCount is the module's pixel count divided by the scan count. A cell can be chosen
// only once. Undo takes the last click back, Clear takes all back, AutomaticDistribute fills in the
// plain routing (scan k drives rows k, k+S, k+2S, ... left to right).
// CheckPointDistribute checks that the drawn table is consistent: every further scan uses the first
// scan's pattern moved to that scan's first point, and the moved patterns all stay on the module and
// never share a cell.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Nova.Control.Grid
{
    /// <summary>
    /// 模块扫描类型; 数值与 LCT.Common.ScanType 相同 (扫描行数 - 1), 由它按数值转换而来.
    /// 只有不表示扫描行数的两个值有名字.
    /// </summary>
    public enum LEDType
    {
        ScanCount = 16,
        Virtual = 17,
    }

    /// <summary>
    /// 数据组排列方式 (由 DataGroupType 和级联方向得出).
    /// </summary>
    public enum GroupType
    {
        Group_88,
        Group_8248,
        Group_8284,
        Group_4488,
        Group_8844,
    }

    /// <summary>
    /// 用户点击了 (col, row) 格子, 它成为下一个走线点.
    /// </summary>
    public delegate void DrawPointEventHandler(int col, int row);

    public class PointDistributer : UserControl
    {
        // Module geometry.
        private int _cols = 0;
        private int _rows = 0;
        private int _scanCount = 1;
        private GroupType _groupType = GroupType.Group_88;

        // Clicked cells in order: first the points of the first scan, then the first point of
        // scans 1 .. scanCount-1.
        private readonly List<Point> _points = new List<Point>();
        // Cell index (row * cols + col) -> order of the click, or -1.
        private int[] _cellOrder = new int[0];
        private Point _focusCell = new Point(-1, -1);

        // Appearance.
        private int _moduleWidth = 25;
        private int _moduleHeight = 25;
        private Color _lineColor = Color.Black;
        private float _lineWidth = 1f;
        private Color _connectLineColor = Color.Gold;
        private float _connectLineWidth = 1f;
        private Color _drawRegionBackColor = Color.White;
        private Color _distributeDisnableZoneClr = Color.Gray;
        private Color _pointDistributeColor = Color.LightBlue;
        private Color _firstDistrtPointClr = Color.DodgerBlue;
        private Color _pointFocusColor = Color.Turquoise;
        private Color _pointEdgeFocusClr = Color.HotPink;
        private Color _pointEdgeZoneClr = Color.Black;
        private Color _pointColor = Color.White;
        private Color _pointLineColor = Color.Black;
        private Color _distrbtNumberColor = Color.Black;
        private Font _distrbtNumberFont = null;
        private Color _numColor = Color.Crimson;
        private Font _numFont = null;
        private bool _isDrawNum = true;
        private bool _isNeedDrawPoint = false;
        private int _mouseWheelUnitPixels = 1;

        public event DrawPointEventHandler PointDrawedEvent;
        public event MouseEventHandler DisPlayRegionMouseDown;

        public PointDistributer()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                          ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            this.AutoScroll = true;
            this.BackColor = _distributeDisnableZoneClr;
        }

        #region 外观属性
        /// <summary>格子宽 (像素).</summary>
        public int ModuleWidth
        {
            get { return _moduleWidth; }
            set { _moduleWidth = value; UpdateScrollSize(); }
        }

        /// <summary>格子高 (像素).</summary>
        public int ModuleHeight
        {
            get { return _moduleHeight; }
            set { _moduleHeight = value; UpdateScrollSize(); }
        }

        public Color LineColor { get { return _lineColor; } set { _lineColor = value; Invalidate(); } }
        public float LineWidth { get { return _lineWidth; } set { _lineWidth = value; Invalidate(); } }
        /// <summary>相邻走线点之间连线的颜色.</summary>
        public Color ConnectLineColor { get { return _connectLineColor; } set { _connectLineColor = value; Invalidate(); } }
        public float ConnectLineWidth { get { return _connectLineWidth; } set { _connectLineWidth = value; Invalidate(); } }
        /// <summary>模块格子区域的底色.</summary>
        public Color DrawRegionBackColor { get { return _drawRegionBackColor; } set { _drawRegionBackColor = value; Invalidate(); } }
        /// <summary>模块以外 (不可走线) 区域的颜色.</summary>
        public Color DistributeDisnableZoneClr
        {
            get { return _distributeDisnableZoneClr; }
            set { _distributeDisnableZoneClr = value; this.BackColor = value; Invalidate(); }
        }
        /// <summary>已走线格子的颜色.</summary>
        public Color PointDistributeColor { get { return _pointDistributeColor; } set { _pointDistributeColor = value; Invalidate(); } }
        /// <summary>各扫描第一个点的颜色.</summary>
        public Color FirstDistrtPointClr { get { return _firstDistrtPointClr; } set { _firstDistrtPointClr = value; Invalidate(); } }
        /// <summary>鼠标所在格子的颜色.</summary>
        public Color PointFocusColor { get { return _pointFocusColor; } set { _pointFocusColor = value; Invalidate(); } }
        /// <summary>鼠标所在格子的边框颜色.</summary>
        public Color PointEdgeFocusClr { get { return _pointEdgeFocusClr; } set { _pointEdgeFocusClr = value; Invalidate(); } }
        /// <summary>模块区域外框颜色.</summary>
        public Color PointEdgeZoneClr { get { return _pointEdgeZoneClr; } set { _pointEdgeZoneClr = value; Invalidate(); } }
        /// <summary>IsNeedDrawPoint 时每格画的灯点的填充色.</summary>
        public Color PointColor { get { return _pointColor; } set { _pointColor = value; Invalidate(); } }
        /// <summary>IsNeedDrawPoint 时灯点的轮廓色.</summary>
        public Color PointLineColor { get { return _pointLineColor; } set { _pointLineColor = value; Invalidate(); } }
        /// <summary>第一扫描各点序号的颜色.</summary>
        public Color DistrbtNumberColor { get { return _distrbtNumberColor; } set { _distrbtNumberColor = value; Invalidate(); } }
        public Font DistrbtNumberFont { get { return _distrbtNumberFont ?? this.Font; } set { _distrbtNumberFont = value; Invalidate(); } }
        /// <summary>其它扫描第一个点的扫描号 (S2, S3, ...) 的颜色.</summary>
        public Color NumColor { get { return _numColor; } set { _numColor = value; Invalidate(); } }
        public Font NumFont { get { return _numFont ?? this.Font; } set { _numFont = value; Invalidate(); } }
        /// <summary>是否在格子中写序号.</summary>
        public bool IsDrawNum { get { return _isDrawNum; } set { _isDrawNum = value; Invalidate(); } }
        /// <summary>是否在每个格子中画灯点.</summary>
        public bool IsNeedDrawPoint { get { return _isNeedDrawPoint; } set { _isNeedDrawPoint = value; Invalidate(); } }
        /// <summary>鼠标滚轮每单位 (一格 = 120) 滚动的像素数.</summary>
        public int MouseWheelUnitPixels { get { return _mouseWheelUnitPixels; } set { _mouseWheelUnitPixels = value; } }
        #endregion

        #region 模块信息与查询
        /// <summary>
        /// 设置模块的像素列数、行数, 数据组排列和扫描类型; 清除已画的走线.
        /// </summary>
        public void SetLedPointInfo(int pixCols, int pixRows, GroupType groupType, LEDType ledType)
        {
            _cols = Math.Max(0, pixCols);
            _rows = Math.Max(0, pixRows);
            _groupType = groupType;
            int scan = (int)ledType + 1;
            // Virtual and the count marker carry no scan count; they are drawn as one scan.
            if (ledType == LEDType.Virtual || ledType == LEDType.ScanCount || scan < 1)
            {
                scan = 1;
            }
            // More scans than cells cannot be drawn; the scan count is capped at the cell count.
            _scanCount = Math.Max(1, Math.Min(scan, Math.Max(1, _cols * _rows)));
            _cellOrder = new int[_cols * _rows];
            ClearAllDistribute();
            UpdateScrollSize();
        }

        /// <summary>
        /// 一个扫描的点数 (第一扫描要画的点数).
        /// </summary>
        public int DistributePointCount
        {
            get { return (_cols * _rows) / _scanCount; }
        }

        /// <summary>
        /// 第一扫描的点已全部画完.
        /// </summary>
        public bool IsDistributeOver
        {
            get { return DistributePointCount > 0 && _points.Count >= DistributePointCount; }
        }

        /// <summary>
        /// 其它各扫描的第一个点已全部画完.
        /// </summary>
        public bool IsScanFirstPointOver
        {
            get { return DistributePointCount > 0 && _points.Count >= DistributePointCount + _scanCount - 1; }
        }

        private int TotalClickCount
        {
            get { return DistributePointCount + _scanCount - 1; }
        }

        /// <summary>
        /// 第一扫描第 index 个点的位置 (row * 列数 + col); 该点未画时返回 false.
        /// </summary>
        public bool GetPointDistributeInFirstScan(int index, out int value)
        {
            value = -1;
            if (index < 0 || index >= DistributePointCount || index >= _points.Count)
            {
                return false;
            }
            value = _points[index].Y * _cols + _points[index].X;
            return true;
        }

        /// <summary>
        /// 第 scan 个扫描的第一个点所在的列; 该点未画时 col 为 -1, 返回 false.
        /// </summary>
        public bool GetFirstPointDistributeOfScan(int scan, out int col)
        {
            col = -1;
            if (scan < 0 || scan >= _scanCount)
            {
                return false;
            }
            int index = (scan == 0) ? 0 : DistributePointCount + scan - 1;
            if (DistributePointCount == 0 || index >= _points.Count)
            {
                return false;
            }
            col = _points[index].X;
            return true;
        }

        /// <summary>
        /// 检查走线表: 每个扫描都按第一扫描的走线平移到它的第一个点, 平移后都在模块内且互不重叠.
        /// </summary>
        public bool CheckPointDistribute()
        {
            if (!IsDistributeOver || !IsScanFirstPointOver)
            {
                return false;
            }
            int n = DistributePointCount;
            bool[] used = new bool[_cols * _rows];
            Point origin = _points[0];
            for (int scan = 0; scan < _scanCount; scan++)
            {
                Point first = (scan == 0) ? origin : _points[n + scan - 1];
                int dx = first.X - origin.X;
                int dy = first.Y - origin.Y;
                for (int i = 0; i < n; i++)
                {
                    int c = _points[i].X + dx;
                    int r = _points[i].Y + dy;
                    if (c < 0 || c >= _cols || r < 0 || r >= _rows)
                    {
                        return false;
                    }
                    int cell = r * _cols + c;
                    if (used[cell])
                    {
                        return false;
                    }
                    used[cell] = true;
                }
            }
            return true;
        }
        #endregion

        #region 画点操作
        public void UndoLastDistribute()
        {
            if (_points.Count == 0)
            {
                return;
            }
            Point p = _points[_points.Count - 1];
            _points.RemoveAt(_points.Count - 1);
            _cellOrder[p.Y * _cols + p.X] = -1;
            Invalidate();
        }

        public void ClearAllDistribute()
        {
            _points.Clear();
            for (int i = 0; i < _cellOrder.Length; i++)
            {
                _cellOrder[i] = -1;
            }
            Invalidate();
        }

        /// <summary>
        /// 按普通走线自动生成: 扫描 k 带第 k, k+S, k+2S, ... 行 (S 为扫描数), 每行从左到右.
        /// </summary>
        public void AutomaticDistribute()
        {
            if (DistributePointCount == 0)
            {
                return;
            }
            ClearAllDistribute();
            // Cells in drive order: by scan (row % S), then by the row's place within that scan
            // (row / S), then left to right. The first n cells are the first scan; scan k starts
            // at cell k * n.
            List<Point> order = new List<Point>(_cols * _rows);
            for (int k = 0; k < _scanCount; k++)
            {
                for (int r = k; r < _rows; r += _scanCount)
                {
                    for (int c = 0; c < _cols; c++)
                    {
                        order.Add(new Point(c, r));
                    }
                }
            }
            int n = DistributePointCount;
            for (int i = 0; i < n && i < order.Count; i++)
            {
                AddPoint(order[i]);
            }
            for (int k = 1; k < _scanCount && k * n < order.Count; k++)
            {
                AddPoint(order[k * n]);
            }
            Invalidate();
        }

        private bool AddPoint(Point cell)
        {
            if (_points.Count >= TotalClickCount)
            {
                return false;
            }
            int idx = cell.Y * _cols + cell.X;
            if (_cellOrder[idx] >= 0)
            {
                return false;
            }
            _cellOrder[idx] = _points.Count;
            _points.Add(cell);
            return true;
        }
        #endregion

        #region 绘制与鼠标
        private void UpdateScrollSize()
        {
            this.AutoScrollMinSize = new Size(_cols * _moduleWidth + 1, _rows * _moduleHeight + 1);
            Invalidate();
        }

        private Rectangle CellRect(int col, int row)
        {
            Point o = this.AutoScrollPosition;
            return new Rectangle(o.X + col * _moduleWidth, o.Y + row * _moduleHeight, _moduleWidth, _moduleHeight);
        }

        /// <summary>The cell under a client point, or (-1,-1) outside the module.</summary>
        private Point HitCell(Point client)
        {
            Point o = this.AutoScrollPosition;
            int x = client.X - o.X;
            int y = client.Y - o.Y;
            if (x < 0 || y < 0)
            {
                return new Point(-1, -1);
            }
            int c = x / _moduleWidth;
            int r = y / _moduleHeight;
            if (c >= _cols || r >= _rows)
            {
                return new Point(-1, -1);
            }
            return new Point(c, r);
        }

        private static Point Center(Rectangle r)
        {
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_cols == 0 || _rows == 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            int n = DistributePointCount;
            Rectangle region = new Rectangle(this.AutoScrollPosition.X, this.AutoScrollPosition.Y,
                                             _cols * _moduleWidth, _rows * _moduleHeight);
            using (SolidBrush back = new SolidBrush(_drawRegionBackColor))
            {
                g.FillRectangle(back, region);
            }

            using (SolidBrush distBrush = new SolidBrush(_pointDistributeColor))
            using (SolidBrush firstBrush = new SolidBrush(_firstDistrtPointClr))
            using (SolidBrush focusBrush = new SolidBrush(_pointFocusColor))
            using (SolidBrush pointBrush = new SolidBrush(_pointColor))
            using (Pen pointPen = new Pen(_pointLineColor))
            {
                for (int r = 0; r < _rows; r++)
                {
                    for (int c = 0; c < _cols; c++)
                    {
                        Rectangle rc = CellRect(c, r);
                        if (!rc.IntersectsWith(e.ClipRectangle))
                        {
                            continue;
                        }
                        int order = _cellOrder[r * _cols + c];
                        if (order == 0 || order >= n)
                        {
                            g.FillRectangle(firstBrush, rc);
                        }
                        else if (order > 0)
                        {
                            g.FillRectangle(distBrush, rc);
                        }
                        else if (c == _focusCell.X && r == _focusCell.Y)
                        {
                            g.FillRectangle(focusBrush, rc);
                        }
                        if (_isNeedDrawPoint)
                        {
                            Rectangle dot = Rectangle.Inflate(rc, -rc.Width / 4, -rc.Height / 4);
                            g.FillEllipse(pointBrush, dot);
                            g.DrawEllipse(pointPen, dot);
                        }
                    }
                }
            }

            if (_lineWidth > 0f)
            {
                using (Pen gridPen = new Pen(_lineColor, _lineWidth))
                {
                    for (int c = 0; c <= _cols; c++)
                    {
                        int x = region.X + c * _moduleWidth;
                        g.DrawLine(gridPen, x, region.Y, x, region.Bottom);
                    }
                    for (int r = 0; r <= _rows; r++)
                    {
                        int y = region.Y + r * _moduleHeight;
                        g.DrawLine(gridPen, region.X, y, region.Right, y);
                    }
                }
            }
            using (Pen zonePen = new Pen(_pointEdgeZoneClr, 2f))
            {
                g.DrawRectangle(zonePen, region);
            }

            // The routing of the first scan: a line through its points in click order.
            int firstCount = Math.Min(n, _points.Count);
            if (firstCount > 1 && _connectLineWidth > 0f)
            {
                using (Pen connect = new Pen(_connectLineColor, _connectLineWidth))
                {
                    for (int i = 1; i < firstCount; i++)
                    {
                        g.DrawLine(connect, Center(CellRect(_points[i - 1].X, _points[i - 1].Y)),
                                   Center(CellRect(_points[i].X, _points[i].Y)));
                    }
                }
            }

            if (_isDrawNum)
            {
                TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter |
                                        TextFormatFlags.SingleLine | TextFormatFlags.NoPadding;
                for (int i = 0; i < _points.Count; i++)
                {
                    Rectangle rc = CellRect(_points[i].X, _points[i].Y);
                    if (i < n)
                    {
                        TextRenderer.DrawText(g, (i + 1).ToString(), DistrbtNumberFont, rc, _distrbtNumberColor, flags);
                    }
                    else
                    {
                        // First point of scan (i - n + 1), shown counted from 1 like the states.
                        TextRenderer.DrawText(g, "S" + (i - n + 2).ToString(), NumFont, rc, _numColor, flags);
                    }
                }
            }

            if (_focusCell.X >= 0)
            {
                using (Pen focusPen = new Pen(_pointEdgeFocusClr, 2f))
                {
                    Rectangle rc = CellRect(_focusCell.X, _focusCell.Y);
                    g.DrawRectangle(focusPen, rc.X + 1, rc.Y + 1, rc.Width - 2, rc.Height - 2);
                }
            }
        }

        /// <summary>
        /// A left click on a free cell records it (PointDrawedEvent); then the mouse-down goes on
        /// to DisPlayRegionMouseDown, so its handlers see the grid with the click taken in (the
        /// click that draws the last point already finds the table complete).
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            Point cell = HitCell(e.Location);
            if (e.Button == MouseButtons.Left && cell.X >= 0 && AddPoint(cell))
            {
                Invalidate();
                if (PointDrawedEvent != null)
                {
                    PointDrawedEvent(cell.X, cell.Y);
                }
            }
            if (DisPlayRegionMouseDown != null)
            {
                DisPlayRegionMouseDown(this, e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point cell = HitCell(e.Location);
            if (cell != _focusCell)
            {
                _focusCell = cell;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (_focusCell.X >= 0)
            {
                _focusCell = new Point(-1, -1);
                Invalidate();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Scrolls the grid by Delta * MouseWheelUnitPixels pixels (120 per notch for a unit
            // of 1); with Shift held the grid scrolls sideways.
            int step = e.Delta * _mouseWheelUnitPixels;
            Point pos = new Point(-this.AutoScrollPosition.X, -this.AutoScrollPosition.Y);
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                pos.X = Math.Max(0, pos.X - step);
            }
            else
            {
                pos.Y = Math.Max(0, pos.Y - step);
            }
            this.AutoScrollPosition = pos;
            Invalidate();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }
        #endregion
    }
}
