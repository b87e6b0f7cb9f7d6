// Stand-in for the maker's common library, namespace LCT.Common: the enums shared by the
// wizard, the server and the controllers, and the gamma parameter set (GammaParam).
// Written from the callers in NovaLCTUI/src. One member per meaning; where the numbers
// matter to a caller (array index, combo index, divisor, cast to another enum), the
// member carries that number explicitly.
using System;

namespace LCT.Common
{
    /// <summary>
    /// 命令执行结果（服务器对每条命令的应答）。
    /// </summary>
    public enum FreamResults
    {
        /// <summary>执行成功</summary>
        OPT_SUCCESS = 0,
        /// <summary>执行失败（控制器拒绝或数值不合法）</summary>
        OPT_FAILED = 1,
        /// <summary>地址不存在（没有这个控制器）</summary>
        OPT_ADDR_ERROR = 2,
        /// <summary>参数超出范围</summary>
        OPT_PARAM_ERROR = 3,
    }

    /// <summary>
    /// 模块芯片类型。0..7 与界面芯片列表的顺序一致（数值即列表索引），
    /// ChipCount 为"不支持的芯片类型"标记。
    /// </summary>
    public enum ChipType
    {
        StandardChip = 0,       // 通用芯片(MBI5024/TP62726)
        CHIP_MBI5036 = 1,
        MBI5028 = 2,
        MBI5030 = 3,
        MBI5040 = 4,
        CHIP_MBI5042 = 5,
        MBI5050 = 6,
        CHIP_TC62D722 = 7,
        CHIP_DM13A = 8,         // 刷新倍率同 MBI5036
        ICN2016 = 9,
        ICN2018 = 10,
        ChipCount = 11,         // 不支持的芯片类型
        Unassigned = 12,        // 未设置
    }

    /// <summary>
    /// 扫描方式。数值 + 1 为扫描行数（STATIC = 1 行 ... S16_Scan = 16 行）；
    /// Nova.Control.Grid.LEDType 与之数值一一对应。
    /// </summary>
    public enum ScanType
    {
        STATIC = 0,
        S2_Scan = 1,
        S3_Scan = 2,
        S4_Scan = 3,
        S5_Scan = 4,
        S6_Scan = 5,
        S7_Scan = 6,
        S8_Scan = 7,
        S9_Scan = 8,
        S10_Scan = 9,
        S11_Scan = 10,
        S12_Scan = 11,
        S13_Scan = 12,
        S14_Scan = 13,
        S15_Scan = 14,
        S16_Scan = 15,
        ScanCount = 16,         // 不支持的扫描方式
        Virtual = 17,           // 虚拟扫描，扫描行数未定
    }

    /// <summary>
    /// 数据组数。SinData* 的数值即数据组数（用作除数和列表索引 + 1）。
    /// </summary>
    public enum DataGroupType
    {
        Unassigned = 0,
        SinDataSingle = 1,
        SinDataDouble = 2,
        SinDataThree = 3,
        Group_11 = 4,           // 点阵分布布局
        Group_1n = 5,
        Group_21 = 6,
    }

    /// <summary>
    /// 模块（扫描板）级联方式。
    /// </summary>
    public enum ScannerCascadeType
    {
        Right2Left = 0,
        Left2Right = 1,
        Top2Bottom = 2,
        Bottom2Top = 3,
        HORIZONTAL_PARALLEL_STRUCT = 4,
        HORIZONTAL_TWO_PHASE_STRUCT = 5,
        Vertical = 6,
        VeryTrue = 7,
        match_load = 8,
        Undefined = 9,
    }

    /// <summary>校正系数方式：亮度校正 / 色度校正</summary>
    public enum CoefModeType
    {
        LightMode = 0,
        ChromaMode = 1,
    }

    /// <summary>校正开关</summary>
    public enum CoefEnableType
    {
        Disable = 0,
        Enable = 1,
    }

    /// <summary>
    /// 扫描板数据插座的走线方向：数据沿模块行走（水平）或沿模块列走（垂直）。
    /// </summary>
    public enum OutletMode
    {
        Horizontal = 0,
        Vertical = 1,
    }

    /// <summary>OE 有效位：亮 OE / 暗 OE</summary>
    public enum OESignificantBitType
    {
        Normal = 0,
        ForceBlack = 1,
        OESignificantBit1 = 2,
    }

    /// <summary>
    /// 分配器（发送卡）带载方式：Auto 为左右带载（一个网口带全部列），
    /// UpDown 为上下带载（前八口 / 后八口）。
    /// </summary>
    public enum AssignerConnectType
    {
        Auto = 0,
        UpDown = 1,
    }

    /// <summary>水平传输方式</summary>
    public enum HorizontalTransType
    {
        Left = 0,
        Top = 1,
        HorizontalTrans_0 = 2,
    }

    /// <summary>扫描板对齐方式</summary>
    public enum ScannerAlignmentType
    {
        StartPoint = 0,
        EndPoint = 1,
        ScannerAlignment_Chain = 2,
    }

    /// <summary>亮度调节方式</summary>
    public enum BrightAutoAdjustType
    {
        Manual = 0,
        Time = 1,
        Auto = 2,
        GrayParaDisable = 3,
    }

    /// <summary>硬件（接收卡）标识</summary>
    public enum HardWareIdentificationType
    {
        Unknown = 0,
        Talrerex3576_LED = 1,
        Talrerex3518_LED = 2,
    }

    /// <summary>虚拟显示方式</summary>
    public enum VirtualModeType
    {
        RGB = 0,
        VirRGB_3_16S_1LinePer16S = 1,
        VirRGB_4Normal_1RowByGroup = 2,
        Unassigned = 3,
    }

    /// <summary>
    /// 行译码方式。数值即界面译码列表的索引。
    /// </summary>
    public enum DecodeType
    {
        Decode138 = 0,          // 138译码
        NonDecodeH = 1,         // 无需译码(高选通)：行码 1,2,4,8
        NonDecodeL = 2,         // 无需译码(低选通)：行码 14,13,11,7
        Unassigned = 3,
    }

    /// <summary>显示控制：正常显示 / 黑屏</summary>
    public enum CtrlMode
    {
        Normal = 0,
        Black = 1,
    }

    /// <summary>
    /// Gamma 参数（系统配置文件的一部分）：输入范围 StartX..EndX 映射到输出范围 StartY..EndY，
    /// 红绿蓝各一个 gamma 指数。
    /// </summary>
    [Serializable]
    public class GammaParam
    {
        public int StartX = 0;
        public int EndX = 255;
        public int StartY = 0;
        public int EndY = 65535;
        public float GammaR = 2.8f;
        public float GammaG = 2.8f;
        public float GammaB = 2.8f;
    }
}
