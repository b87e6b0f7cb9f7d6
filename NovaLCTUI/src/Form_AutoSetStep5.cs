namespace Nova.LCT.UI
{
    /// <summary>
    /// 智能设置向导5（扫描线顺序）：此处只有其他步骤用到的成员
    /// </summary>
    public class Form_AutoSetStep5
    {
        /// <summary>
        /// 全局保存的扫描线参数（模块智能设置页面交给后面的步骤）
        /// </summary>
        public static byte[] stc_ScanLinePara;

        /// <summary>
        /// 保存扫描线参数到全局
        /// </summary>
        public static void OutputScanPara(byte[] scanLinePara)
        {
            stc_ScanLinePara = scanLinePara;
        }
    }
}
