// Stand-in for the maker's Nova.LCT.GigabitSystem libraries: the colour-group numbering of the
// RGB mapping (Common), the colour-group choice of the RGB mapping check (UI). The controller
// command set itself (the operator's ICtrler) is in LedController.cs (Common.LedCtrller).
namespace Nova.LCT.GigabitSystem.Common
{
    /// <summary>
    /// 模块上的芯片组. RGB 映射的四个通道各写一个组号: 0,1,2,3 为不改变的映射.
    /// </summary>
    public enum RGBChipGroupEnum
    {
        RedAChipGroup = 0,
        GreenChipGroup = 1,
        BlueChipGroup = 2,
        BlackOrBRedChipGroup = 3,
    }
}

namespace Nova.LCT.GigabitSystem.UI
{
    /// <summary>
    /// RGB 映射检查中的一次选择: 用户看到的颜色对应的芯片组.
    /// </summary>
    public class LedParamVeriSingle
    {
        /// <summary>芯片组, 数值即组号(下拉框的序号); Invalid 表示未选.</summary>
        public enum LedChipRgbGroupEnum
        {
            RedAChipGroup = 0,
            GreenChipGroup = 1,
            BlueChipGroup = 2,
            BlackOrBRedChipGroup = 3,
            InvalidChipGroup = 255,
        }
    }
}
