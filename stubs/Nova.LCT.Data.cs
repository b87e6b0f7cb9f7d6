// Stand-in for the maker's data library, namespace Nova.LCT.Data: the gray-scale enums and the
// scanner-capability calculators (common shift-register chips, MBI5042, TC62D722) and the
// gray-bit conversions. Worked out from the callers in ConfigGuid_ScannerInfo.cs,
// Form_AutoSetStep2.cs and Form_AutoSetStepPointDistribute.cs, and computed here.
//
// Timing model used by all calculators (the scanner clock is the 100 MHz of the scanner list):
//   one field            = fieldPeriodMs
//   one refresh          = field / refreshNumPerVs
//   one scan line slot   = refresh / scanCount
//   one unit (shift clk) = unitCycle clock cycles = unitCycle * 10 ns
using System;
using System.IO;

namespace Nova.LCT.Data
{
    /// <summary>
    /// 灰度级数，数值 = 位数 - 8。
    /// </summary>
    public enum GrayScale
    {
        GrayScale8 = 0,
        GrayScale9 = 1,
        GrayScale10 = 2,
        GrayScale11 = 3,
        GrayScale12 = 4,
        GrayScale13 = 5,
        GrayScale14 = 6,
        GrayScale15 = 7,
        SixteenBit = 8,
    }

    /// <summary>
    /// 亮度模式（子场划分方式）。LOW/NORMAL/HIGH 的数值用作界面列表索引。
    /// </summary>
    public enum GrayModeType
    {
        LOW = 0,        // 低亮
        NORMAL = 1,     // 正常
        HIGH = 2,       // 高亮
        Modulated = 3,  // 低位分散调制
        F_Mode = 4,     // 基础参数算法方式：不用分数子场
    }

    /// <summary>
    /// 通用芯片（移位寄存器型，无 PWM）的带载能力计算。
    /// 灰度 n 位由三部分组成：
    ///   高 k = n - 8 位：2^k - 1 个整子场（第 4 组，权重 1）；
    ///   中 3 位：1/2、1/4、1/8 子场（第 3、2、1 组，权重 1/2、1/4、1/8），每种重复 r 次，
    ///           每次点亮 1/r，r 由亮度模式决定（高亮 1、正常 4、低亮 7、调制 10）；
    ///   低 5 位：在最短子场内用 OE 宽度（OE 表）实现。
    /// F_Mode 不用分数子场，低 8 位全部由 OE 实现（至少 1 个子场）。
    /// 每刷新子场数 = 四组之和；这个和唯一地对应 (位数, 模式)，所以能从硬件读回的子场数反推。
    /// </summary>
    public class ScannerCapability
    {
        /// <summary>扫描板时钟 (MHz)</summary>
        public const int CLOCK_MHZ = 100;
        private const int MIN_GRAY_BITS = 8;
        private const int MAX_GRAY_BITS = 16;
        private const int OE_BITS = 5;

        private int _unitCycle = 1;
        private int _grayBits = MIN_GRAY_BITS;
        private GrayModeType _grayMode = GrayModeType.NORMAL;
        private int _subFieldNumPerRef = 1;
        private int _totalUnitNumPerSubField = 0;
        private float _brightEfficiency = 0;
        private int _minOE = 0;

        /// <summary>每刷新（每扫描行）的子场数</summary>
        public int SubFieldNumPerRef { get { return _subFieldNumPerRef; } }

        /// <summary>每子场包含的移位周期(unit)数：一个子场的时间内能移入的数据个数</summary>
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }

        /// <summary>亮度有效率：点亮时间占扫描时间的比例</summary>
        public float BrightEfficiency { get { return _brightEfficiency; } }

        /// <summary>最窄 OE 宽度（时钟周期数，一个周期 10ns）</summary>
        public int MinOE { get { return _minOE; } }

        /// <summary>
        /// 按参数重新计算。fieldPeriodMs 为场周期（毫秒）。
        /// </summary>
        public void UpdateParameters(int unitCycle, int refreshNumPerVs, int scanCount, int grayBits, GrayModeType grayMode, float fieldPeriodMs)
        {
            _unitCycle = Math.Max(1, unitCycle);
            _grayBits = Math.Min(MAX_GRAY_BITS, Math.Max(MIN_GRAY_BITS, grayBits));
            _grayMode = grayMode;

            byte s1, s2, s3, s4;
            GetSubFields(_grayBits, _grayMode, out s1, out s2, out s3, out s4);
            _subFieldNumPerRef = s1 + s2 + s3 + s4;

            double scanSlotUs = fieldPeriodMs * 1000.0 / Math.Max(1, refreshNumPerVs) / Math.Max(1, scanCount);
            double subFieldUs = scanSlotUs / _subFieldNumPerRef;
            double unitUs = (double)_unitCycle / CLOCK_MHZ;
            _totalUnitNumPerSubField = (int)(subFieldUs / unitUs);

            // 一个子场点亮 (units - 1) 个 unit，最后一个 unit 用于锁存
            int lightClocks = Math.Max(0, _totalUnitNumPerSubField - 1) * _unitCycle;
            int repeat = GetRepeat(_grayMode);
            if (_totalUnitNumPerSubField <= 0)
            {
                _brightEfficiency = 0;
                _minOE = 0;
                return;
            }

            // 点亮权重：整子场 2^k - 1，分数子场合计 7/8（F_Mode 没有分数子场）
            int k = _grayBits - MIN_GRAY_BITS;
            double litWeight = (1 << k) - 1 + (repeat > 0 ? 7.0 / 8.0 : (k == 0 ? 1.0 : 0.0));
            double litRatio = (double)(_totalUnitNumPerSubField - 1) / _totalUnitNumPerSubField;
            _brightEfficiency = (float)(litWeight * litRatio / _subFieldNumPerRef);

            // 最窄 OE：最短子场（1/8 重复 r 次，F_Mode 为整子场）再细分 OE 位
            int oeBits = repeat > 0 ? OE_BITS : MIN_GRAY_BITS;
            double shortest = repeat > 0 ? lightClocks / (8.0 * repeat) : lightClocks;
            _minOE = (int)(shortest / (1 << oeBits));
        }

        /// <summary>
        /// 把 OE 表写入文件（二进制，小端）：子场个数 (int)，然后每个子场的 OE 宽度（时钟周期数, int），
        /// 顺序为整子场、1/2、1/4、1/8 子场；最后是最短子场内各 OE 位的宽度。
        /// </summary>
        public void SaveAsOETableFile(string fileName)
        {
            string dir = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            byte s1, s2, s3, s4;
            GetSubFields(_grayBits, _grayMode, out s1, out s2, out s3, out s4);
            int repeat = Math.Max(1, GetRepeat(_grayMode));
            int lightClocks = Math.Max(0, _totalUnitNumPerSubField - 1) * _unitCycle;

            using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
            {
                writer.Write(s1 + s2 + s3 + s4);
                for (int i = 0; i < s4; i++) writer.Write(lightClocks);
                for (int i = 0; i < s3; i++) writer.Write(lightClocks / (2 * repeat));
                for (int i = 0; i < s2; i++) writer.Write(lightClocks / (4 * repeat));
                for (int i = 0; i < s1; i++) writer.Write(lightClocks / (8 * repeat));

                int oeBits = GetRepeat(_grayMode) > 0 ? OE_BITS : MIN_GRAY_BITS;
                int shortest = GetRepeat(_grayMode) > 0 ? lightClocks / (8 * repeat) : lightClocks;
                writer.Write(oeBits);
                for (int b = oeBits - 1; b >= 0; b--)
                {
                    writer.Write(shortest >> (oeBits - b));
                }
            }
        }

        /// <summary>
        /// 把每刷新子场数分成四组：1/8、1/4、1/2、整子场的个数。
        /// </summary>
        public static void DivideSubFieldNumPerRef(int subFieldNumPerRef, ref byte s1_8Time, ref byte s1_4Time, ref byte s1_2Time, ref byte s1Time)
        {
            int bits;
            GrayModeType mode;
            if (FindGrayScaleAndMode(subFieldNumPerRef, true, out bits, out mode))
            {
                GetSubFields(bits, mode, out s1_8Time, out s1_4Time, out s1_2Time, out s1Time);
            }
            else
            {
                // 不是本算法产生的子场数：全部作为整子场
                s1_8Time = 0;
                s1_4Time = 0;
                s1_2Time = 0;
                s1Time = (byte)Math.Min(255, Math.Max(0, subFieldNumPerRef));
            }
        }

        /// <summary>
        /// 从子场总数反推灰度位数 (8..16) 和亮度模式 (LOW/NORMAL/HIGH)。
        /// </summary>
        public static bool GetGrayScaleAndMode(int subfieldSum, ref int grayBits, ref GrayModeType grayMode)
        {
            int bits;
            GrayModeType mode;
            if (FindGrayScaleAndMode(subfieldSum, false, out bits, out mode))
            {
                grayBits = bits;
                grayMode = mode;
                return true;
            }
            return false;
        }

        private static bool FindGrayScaleAndMode(int subfieldSum, bool allModes, out int grayBits, out GrayModeType grayMode)
        {
            GrayModeType[] modes = allModes
                ? new GrayModeType[] { GrayModeType.HIGH, GrayModeType.NORMAL, GrayModeType.LOW, GrayModeType.Modulated, GrayModeType.F_Mode }
                : new GrayModeType[] { GrayModeType.HIGH, GrayModeType.NORMAL, GrayModeType.LOW };
            foreach (GrayModeType mode in modes)
            {
                for (int bits = MIN_GRAY_BITS; bits <= MAX_GRAY_BITS; bits++)
                {
                    byte s1, s2, s3, s4;
                    GetSubFields(bits, mode, out s1, out s2, out s3, out s4);
                    if (s1 + s2 + s3 + s4 == subfieldSum)
                    {
                        grayBits = bits;
                        grayMode = mode;
                        return true;
                    }
                }
            }
            grayBits = 0;
            grayMode = GrayModeType.NORMAL;
            return false;
        }

        /// <summary>分数子场的重复次数：高亮 1、正常 4、低亮 7、调制 10，F_Mode 0</summary>
        private static int GetRepeat(GrayModeType mode)
        {
            switch (mode)
            {
                case GrayModeType.HIGH: return 1;
                case GrayModeType.NORMAL: return 4;
                case GrayModeType.LOW: return 7;
                case GrayModeType.Modulated: return 10;
                default: return 0;
            }
        }

        private static void GetSubFields(int grayBits, GrayModeType mode, out byte s1_8Time, out byte s1_4Time, out byte s1_2Time, out byte s1Time)
        {
            int k = Math.Min(MAX_GRAY_BITS, Math.Max(MIN_GRAY_BITS, grayBits)) - MIN_GRAY_BITS;
            int repeat = GetRepeat(mode);
            s1_8Time = (byte)repeat;
            s1_4Time = (byte)repeat;
            s1_2Time = (byte)repeat;
            s1Time = (byte)Math.Max((1 << k) - 1, repeat > 0 ? 0 : 1);
        }
    }

    /// <summary>
    /// MBI5042（带 GCLK 的 PWM 芯片）的带载能力计算。每个扫描行时隙减去行消隐时间后，
    /// GCLK 的个数决定灰度，DCLK 移位的 unit 数决定带载。
    /// </summary>
    public class ScannerCapability5042
    {
        private int _totalUnitNumPerScan = 0;
        private float _brightEfficiency = 0;
        private int _maxGclkNumPerRef = 0;
        private int _blackingTime = 0;

        /// <summary>每扫描行时隙内能移入的 unit 数</summary>
        public int TotalUnitNumPerScan { get { return _totalUnitNumPerScan; } }

        /// <summary>亮度有效率：扫描时隙中去掉消隐后的比例</summary>
        public float BrightEfficiency { get { return _brightEfficiency; } }

        /// <summary>每刷新每扫描行的 GCLK 个数</summary>
        public int MaxGclkNumPerRef { get { return _maxGclkNumPerRef; } }

        /// <summary>行消隐时间的硬件值：消隐时间占 unit 周期的百分比</summary>
        public int BlackingTime { get { return _blackingTime; } }

        public void UpdateParameters(byte unitCycle, byte gclkCycle, byte refreshNumPerVs, int scanCount, float fieldPeriodMs, float blackTimeUs)
        {
            ScanTiming t = new ScanTiming(unitCycle, gclkCycle, refreshNumPerVs, scanCount, fieldPeriodMs, blackTimeUs);
            _totalUnitNumPerScan = t.UnitsInActive;
            _maxGclkNumPerRef = t.GclksInActive;
            _brightEfficiency = t.SlotUs > 0 ? (float)(t.ActiveUs / t.SlotUs) : 0;
            _blackingTime = t.BlackingTime;
        }
    }

    /// <summary>
    /// TC62D722（PWM 芯片）的带载能力计算：一个 PWM 周期为 2^灰度位数 个 GCLK。
    /// </summary>
    public class ScannerCapabilityTC62D722
    {
        private ScanTiming _timing = new ScanTiming(1, 1, 1, 1, 0, 0);
        private int _grayBits = 16;
        private float _fieldPeriodMs = 0;

        /// <summary>每扫描行时隙内能移入的 unit 数</summary>
        public int TotalUnitNumPerScan { get { return _timing.UnitsInActive; } }

        /// <summary>亮度有效率：PWM 周期占扫描时隙的比例，超过 1 表示时隙放不下一个 PWM 周期</summary>
        public float BrightEfficiency
        {
            get { return _timing.SlotUs > 0 ? (float)(PwmUs / _timing.SlotUs) : 0; }
        }

        /// <summary>行消隐时间的硬件值：消隐时间占 unit 周期的百分比</summary>
        public int BlackingTime { get { return _timing.BlackingTime; } }

        /// <summary>一个 PWM 周期的时间 (us)</summary>
        private double PwmUs
        {
            get { return (1 << _grayBits) * _timing.GclkUs; }
        }

        public void UpdateParameters(byte unitCycle, byte gclkCycle, byte refreshNumPerVs, int scanCount, float fieldPeriodMs, float blackTimeUs, byte grayBits)
        {
            _timing = new ScanTiming(unitCycle, gclkCycle, refreshNumPerVs, scanCount, fieldPeriodMs, blackTimeUs);
            _grayBits = Math.Min(16, Math.Max(1, (int)grayBits));
            _fieldPeriodMs = fieldPeriodMs;
        }

        /// <summary>一个扫描时隙（去掉消隐）放得下一个完整的 PWM 周期，且能移入数据</summary>
        public bool IsParemeterResonable()
        {
            return _timing.UnitsInActive > 0 && PwmUs <= _timing.ActiveUs;
        }

        /// <summary>
        /// 静态屏每场的刷新次数：每次刷新需要一个 PWM 周期，且要移完整条扫描线串
        /// （lineLength 个 unit），取两者较长者再加行消隐。
        /// </summary>
        public int GetRefreshNumOfStaticLed(int lineLength)
        {
            double perRefreshUs = StaticRefreshUs(lineLength);
            if (perRefreshUs <= 0)
            {
                return 0;
            }
            return (int)(_fieldPeriodMs * 1000.0 / perRefreshUs);
        }

        /// <summary>静态屏亮度有效率：每场所有 PWM 周期的时间占场周期的比例</summary>
        public float GetBrightEfficiencyOfStaticLed(int lineLength)
        {
            if (_fieldPeriodMs <= 0)
            {
                return 0;
            }
            return (float)(GetRefreshNumOfStaticLed(lineLength) * PwmUs / (_fieldPeriodMs * 1000.0));
        }

        /// <summary>静态屏每扫的 unit 数：线串长度加一个锁存 unit</summary>
        public int GetTotalUnitNumPerScanOfStaticLed(int scanLineLength)
        {
            return Math.Max(0, scanLineLength) + 1;
        }

        private double StaticRefreshUs(int lineLength)
        {
            double shiftUs = (Math.Max(0, lineLength) + 1) * _timing.UnitUs;
            return Math.Max(PwmUs, shiftUs) + _timing.BlackUs;
        }
    }

    /// <summary>
    /// 灰度位数与硬件灰度码的换算。硬件码 0..3 对应 16、14、12、10 位。
    /// </summary>
    public static class GrayBitsConvertor
    {
        public static int GetGrayBitsFromHardwareBits(byte hardwareBits)
        {
            int code = Math.Min(3, (int)hardwareBits);
            return 16 - 2 * code;
        }

        /// <summary>位数取不小于它的可用位数 (10/12/14/16) 再换成硬件码</summary>
        public static byte GetHardwareGrayBitsFromBits(byte grayBits)
        {
            int bits = Math.Min(16, Math.Max(10, (int)grayBits));
            bits += bits % 2;
            return (byte)((16 - bits) / 2);
        }

        public static GrayScale GetGrayScaleFromHardwareBits(byte hardwareBits)
        {
            return (GrayScale)(GetGrayBitsFromHardwareBits(hardwareBits) - 8);
        }
    }

    /// <summary>
    /// PWM 芯片共用的扫描时隙计算。
    /// </summary>
    internal class ScanTiming
    {
        public readonly double SlotUs;      // 一个扫描行时隙
        public readonly double BlackUs;     // 行消隐
        public readonly double ActiveUs;    // 时隙去掉消隐
        public readonly double UnitUs;      // 一个 DCLK unit
        public readonly double GclkUs;      // 一个 GCLK
        public readonly int UnitsInActive;
        public readonly int GclksInActive;
        public readonly int BlackingTime;   // 消隐的硬件值：100 * 消隐(us) / unit 周期

        public ScanTiming(int unitCycle, int gclkCycle, int refreshNumPerVs, int scanCount, float fieldPeriodMs, float blackTimeUs)
        {
            int unit = Math.Max(1, unitCycle);
            SlotUs = fieldPeriodMs * 1000.0 / Math.Max(1, refreshNumPerVs) / Math.Max(1, scanCount);
            BlackUs = Math.Max(0, blackTimeUs);
            ActiveUs = Math.Max(0, SlotUs - BlackUs);
            UnitUs = (double)unit / ScannerCapability.CLOCK_MHZ;
            GclkUs = (double)Math.Max(1, gclkCycle) / ScannerCapability.CLOCK_MHZ;
            UnitsInActive = (int)(ActiveUs / UnitUs);
            GclksInActive = (int)(ActiveUs / GclkUs);
            BlackingTime = Convert.ToInt32(100.0f * Math.Max(0f, blackTimeUs) / (float)unit);
        }
    }
}
