/*
 * Draws lit points as tiny arcs inside panel_DisplayZone on a borderless, topmost form, keeping
 * each point as a linear index that maps to X = index % panel width and Y = index / panel width.
 * Adding, removing and clearing points change the index list and then redraw. The panel's Paint
 * handler also redraws, because drawing goes through CreateGraphics and is not kept. A 400 ms
 * timer blinks the most recently added point. OneScanDistributeCount should be set before points
 * are added, since it decides which indices are generated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Nova.LCT.UI
{
    public partial class FormConfigDisp : Form
    {
        private int _scanDistributeCnt = 0;
        public int OneScanDistributeCount { set { _scanDistributeCnt = value; } }

        public FormConfigDisp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置指示灯模块点位显示区域的宽高，扫描板配置界面模块边界闪动提示
        /// </summary>
        public void SetPointZoneInfo(int width, int height, Color backColor, Color zoneColor)
        {
            // The width set here is also the row length used to turn stored indices into X and Y,
            // so changing it moves every drawn point.
            this.panel_DisplayZone.Width = width;
            this.panel_DisplayZone.Height = height;
            this.panel_DisplayZone.BackColor = zoneColor;
            this.BackColor = backColor;
        }

        /// <summary>
        /// 设置点位输出区域颜色
        /// </summary>
        public void SetZoneColor(Color zoneColor)
        {
            this.panel_DisplayZone.BackColor = zoneColor;
        }

        /// <summary>
        /// 设置备用指示灯区域的位置
        /// </summary>
        public void SetBackupZoneInfo(int left, int top, int width, int height, Color zoneClr)
        {
            panel_BackupDispZone.Left = left;
            panel_BackupDispZone.Top = top;
            panel_BackupDispZone.Width = width;
            panel_BackupDispZone.Height = height;
            panel_BackupDispZone.BackColor = zoneClr;

            // The backup panel starts hidden in the designer and becomes visible only once its
            // bounds are set here.
            this.panel_BackupDispZone.Visible = true;
        }

        List<int> _lightPointList = new List<int>();
        Color _pointColor = Color.White;

        /// <summary>
        /// 点亮指定索引的点的位置
        /// </summary>
        public void AddLightPoint()
        {
            // The first OneScanDistributeCount points take consecutive indices; after that each
            // new index is (Count - cnt + 1) * cnt. With cnt 4 the indices are 0, 1, 2, 3, then 4,
            // 8, 12. If cnt is left at 0, every point gets index 0.
            if (_scanDistributeCnt <= _lightPointList.Count)
            {
                int maxValue = (_lightPointList.Count - _scanDistributeCnt + 1) * _scanDistributeCnt;
                _lightPointList.Add(maxValue);
            }
            else
            {
                _lightPointList.Add(_lightPointList.Count);
            }
            DrawLightPoint();
        }

        public void RemoveLightPoint()
        {
            if (_lightPointList.Count > 0)
            {
                _lightPointList.RemoveAt(_lightPointList.Count - 1);
            }
            DrawLightPoint();
        }

        public void ClearLightPoint()
        {
            _lightPointList.Clear();
            // Refresh erases the panel first, because DrawLightPoint paints nothing, not even the
            // background, when the list is empty.
            this.panel_DisplayZone.Refresh();

            DrawLightPoint();
        }

        private void DrawLightPoint()
        {
            if (_lightPointList.Count > 0)
            {
                Graphics Graph = this.panel_DisplayZone.CreateGraphics();

                // Filling with the panel's back colour wipes earlier points, so removed points
                // disappear before the remaining ones are drawn.
                SolidBrush brush = new SolidBrush(this.panel_DisplayZone.BackColor);
                Graph.FillRectangle(brush, new Rectangle(0, 0, this.panel_DisplayZone.Width, this.panel_DisplayZone.Height));
                brush.Dispose();
                float X = 0f;
                float Y = 0f;
                float nWidthNew = 0.5f;
                float nHeightNew = 0.5f;

                float startAngle = 45f;
                float sweepAngle = 270f;

                Pen pen;
                pen = new Pen(_pointColor);

                for (int i = 0; i < _lightPointList.Count; i++)
                {
                    // These are integer division and modulo; on a 135-pixel-wide panel, index 300
                    // lands at X 30, Y 2.
                    X = _lightPointList[i] % this.panel_DisplayZone.Width;
                    Y = _lightPointList[i] / this.panel_DisplayZone.Width;
                    Graph.DrawArc(pen, X, Y, nWidthNew, nHeightNew, startAngle, sweepAngle);
                }
                pen.Dispose();
                Graph.Dispose();
            }
        }

        private void panel_DisplayZone_Paint(object sender, PaintEventArgs e)
        {
            DrawLightPoint();
        }

        bool bLight = true;

        private void timer_Fliker_Tick(object sender, EventArgs e)
        {
            //强行闪烁，表明这是打开的模块.
            if (_lightPointList.Count > 0)
            {
                Graphics Graph = this.panel_DisplayZone.CreateGraphics();

                float X = 0f;
                float Y = 0f;
                float nWidthNew = 0.5f;
                float nHeightNew = 0.5f;

                float startAngle = 45f;
                float sweepAngle = 270f;

                X = _lightPointList[_lightPointList.Count - 1] % this.panel_DisplayZone.Width;
                Y = _lightPointList[_lightPointList.Count - 1] / this.panel_DisplayZone.Width;
                // Each tick alternates the last point between the point colour and black, leaving
                // all other points untouched.
                if (bLight)
                {
                    Pen pen = new Pen(_pointColor);
                    Graph.DrawArc(pen, X, Y, nWidthNew, nHeightNew, startAngle, sweepAngle);
                    pen.Dispose();
                }
                else
                {
                    Pen pen = new Pen(Color.Black);
                    Graph.DrawArc(pen, X, Y, nWidthNew, nHeightNew, startAngle, sweepAngle);
                    pen.Dispose();
                }
                Graph.Dispose();
                bLight = !bLight;
            }
        }
    }
}
