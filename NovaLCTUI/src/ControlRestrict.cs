using System;
using System.Windows.Forms;

namespace Nova.LCT.UI
{
    /// <summary>
    /// 控件取值限制：把值限制在控件的取值范围内再设置
    /// </summary>
    public static class ControlRestrict
    {
        /// <summary>
        /// 设置NumericUpDown的值，超出范围时取最近的边界值
        /// </summary>
        /// <param name="outOfRange">值超出范围时为true</param>
        public static void SetControlValue(NumericUpDown ctrl, decimal value, out bool outOfRange)
        {
            decimal restricted = Math.Min(Math.Max(value, ctrl.Minimum), ctrl.Maximum);
            outOfRange = restricted != value;
            ctrl.Value = restricted;
        }

        /// <summary>
        /// 设置滚动条的值，超出范围时取最近的边界值
        /// </summary>
        /// <param name="outOfRange">值超出范围时为true</param>
        public static void SetControlValue(ScrollBar ctrl, int value, out bool outOfRange)
        {
            int restricted = Math.Min(Math.Max(value, ctrl.Minimum), ctrl.Maximum);
            outOfRange = restricted != value;
            ctrl.Value = restricted;
        }
    }
}
