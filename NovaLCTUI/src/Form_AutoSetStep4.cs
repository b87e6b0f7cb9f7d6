namespace Nova.LCT.UI
{
    /// <summary>
    /// 智能设置向导4（扫描类型）：此处只有其他步骤用到的成员
    /// </summary>
    public class Form_AutoSetStep4
    {
        /// <summary>
        /// 扫描点间隔（点分布步骤据此计算扫描间隔）
        /// </summary>
        public static int stc_scanInterval;
    }
}
