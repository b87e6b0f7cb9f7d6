// Stand-in for the controller model of the maker's LCT.Common library: the state of one receiving
// controller ("chip", ChipInfo with its ControllerInfo), the whole screen (LedInfo) and the size
// calculation from the scan boards (LEDLocation). The simulated LED control system keeps one
// ChipInfo per controller and changes it in place, so pages that cache these objects stay current.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Nova.LCT.Data;

namespace LCT.Common
{
    /// <summary>
    /// 控制器(接收卡)的带载信息: 位置, 大小, 模块与扫描板的组成, 分配器的配置.
    /// </summary>
    [Serializable]
    public class ControllerInfo
    {
        /// <summary>控制器区域在屏上的位置(像素).</summary>
        public int xpos;
        public int ypos;
        /// <summary>控制器带载的宽度与高度(像素).</summary>
        public int width;
        public int height;
        /// <summary>最大带载宽度(SetMaxWidth).</summary>
        public int maxWidth;
        /// <summary>一个模块的像素列数, 行数.</summary>
        public byte pixColsInMod;
        public byte pixRowsInMod;
        /// <summary>一块扫描板带载的模块列数, 行数.</summary>
        public byte modColsInScanner;
        public byte modRowsInScanner;
        /// <summary>分配器的配置, 下标为分配器序号.</summary>
        public List<AssignerSetting> Assigners = new List<AssignerSetting>();

        /// <summary>
        /// 分配器 assignerIndex 带载的扫描板列数(网口数)与每个网口的扫描板个数.
        /// 没有配置过的分配器为 0, 0.
        /// </summary>
        public void GetAssignerInfo(int assignerIndex, out byte scannerCols, out byte scannerRows)
        {
            AssignerSetting setting = FindAssigner(assignerIndex);
            scannerCols = setting == null ? (byte)0 : setting.ScannerCols;
            scannerRows = setting == null ? (byte)0 : setting.ScannerRows;
        }

        /// <summary>
        /// 分配器 assignerIndex 的级联方式与前 8 口带载的像素行数.
        /// </summary>
        public void GetAssignerConnect(int assignerIndex, out AssignerConnectType connectType, out int first8CarryPixelRows)
        {
            AssignerSetting setting = FindAssigner(assignerIndex);
            connectType = setting == null ? default(AssignerConnectType) : setting.ConnectType;
            first8CarryPixelRows = setting == null ? 0 : setting.First8CarryRows;
        }

        /// <summary>取分配器的配置, 没有时建立.</summary>
        public AssignerSetting GetOrAddAssigner(int assignerIndex)
        {
            AssignerSetting setting = FindAssigner(assignerIndex);
            if (setting == null)
            {
                setting = new AssignerSetting();
                setting.Index = assignerIndex;
                Assigners.Add(setting);
            }
            return setting;
        }

        private AssignerSetting FindAssigner(int assignerIndex)
        {
            foreach (AssignerSetting setting in Assigners)
            {
                if (setting.Index == assignerIndex)
                {
                    return setting;
                }
            }
            return null;
        }

        /// <summary>一块扫描板带载的像素宽度(模块像素列数 × 模块列数).</summary>
        public int ScannerPixelWidth
        {
            get { return pixColsInMod * modColsInScanner; }
        }

        /// <summary>一块扫描板带载的像素高度(模块像素行数 × 模块行数).</summary>
        public int ScannerPixelHeight
        {
            get { return pixRowsInMod * modRowsInScanner; }
        }

        public void CopyFrom(ControllerInfo other)
        {
            xpos = other.xpos;
            ypos = other.ypos;
            width = other.width;
            height = other.height;
            maxWidth = other.maxWidth;
            pixColsInMod = other.pixColsInMod;
            pixRowsInMod = other.pixRowsInMod;
            modColsInScanner = other.modColsInScanner;
            modRowsInScanner = other.modRowsInScanner;
            Assigners = new List<AssignerSetting>();
            foreach (AssignerSetting setting in other.Assigners)
            {
                Assigners.Add(setting.Clone());
            }
        }
    }

    /// <summary>
    /// 一个分配器的配置: 网口数, 每口扫描板数, 级联方式, 前 8 口带载行数.
    /// </summary>
    [Serializable]
    public class AssignerSetting
    {
        [XmlAttribute]
        public int Index;
        public byte ScannerCols;
        public byte ScannerRows;
        public AssignerConnectType ConnectType;
        public int First8CarryRows;

        public AssignerSetting Clone()
        {
            return (AssignerSetting)MemberwiseClone();
        }
    }

    /// <summary>
    /// 一个控制器(接收卡)的全部参数. 地址 addr 从 0 起.
    /// </summary>
    [Serializable]
    public class ChipInfo
    {
        [XmlAttribute]
        public byte addr;
        public ControllerInfo controllerInfo = new ControllerInfo();

        // 模块
        public ChipType chip;
        public ScanType scan;
        public DataGroupType Datagroup;
        public DecodeType decode;
        public VirtualModeType VirtualMode;
        public ScannerCascadeType ScannerCascade;
        public OutletMode Outlet;
        public byte redCurrentPlus;
        public byte greenCurrentPlus;
        public byte blueCurrentPlus;
        /// <summary>RGB 映射: 四个通道各接哪一组芯片.</summary>
        public byte[] RGBMapping = new byte[] { 0, 1, 2, 3 };
        public OESignificantBitType OESignificantBit;

        // 扫描板
        /// <summary>场频, 单位 0.01Hz, 0 表示 60Hz.</summary>
        public int FieldRate;
        /// <summary>移位时钟的单位周期, 相位, 占空比(高电平周期数 − 1).</summary>
        public byte ShiftClockFrequency;
        public byte ShiftClockPhase;
        public byte ShiftClockDutycycle;
        /// <summary>每场刷新次数.</summary>
        public byte Refresh60Hz;
        public byte Subfield1;
        public byte Subfield2;
        public byte Subfield3;
        public byte Subfield4;
        public int LightTimePerField;
        public GrayScale CurrentGrayScale;
        public int Withload;
        public int PointCountInDistribute;
        public int PointInterval;
        public int ScanInterval;
        public int ScanLineStringTotalLength;
        public int TableInterval;
        public int GroupInterval;
        public byte[] ScanLinePara = new byte[16];
        /// <summary>最后收到的走线表, OE 表, Gamma 表的内容.</summary>
        public byte[] PointDistributeTable = new byte[0];
        public byte[] OETable = new byte[0];
        public byte[] GammaTable = new byte[0];

        // 分配器
        public HorizontalTransType HorizontalTrans;
        public ScannerAlignmentType ScannerAlignment;

        // 系统参数
        public CtrlMode ctrl;
        public BrightAutoAdjustType BrightAutoAdjust;
        public int hour;
        public int minute;
        public int second;
        public byte timePara1;
        public byte timePara2;
        public byte timePara3;
        public byte timePara4;
        public byte timePara5;
        public byte timePara6;
        public byte brightTheashold;
        public byte BrightR = 255;
        public byte BrightG = 255;
        public byte BrightB = 255;
        public byte BrightV = 255;
        public CoefEnableType coefEnable;
        public CoefModeType coefMode;

        // 程序
        /// <summary>MCU 程序与三个 FPGA 文件的长度(字节), 0 表示未下载过.</summary>
        public int McuProgramSize;
        public int SenderFileSize;
        public int AssignerFileSize;
        public int ScannerFileSize;

        public ChipInfo()
        {
            chip = ChipType.StandardChip;
            scan = ScanType.S8_Scan;
            Datagroup = DataGroupType.SinDataSingle;
            decode = DecodeType.Decode138;
            VirtualMode = VirtualModeType.RGB;
            ScannerCascade = ScannerCascadeType.Left2Right;
            coefMode = CoefModeType.LightMode;
            coefEnable = CoefEnableType.Disable;
            BrightAutoAdjust = BrightAutoAdjustType.Manual;
            FieldRate = 6000;
            ShiftClockFrequency = 8;
            ShiftClockPhase = 0;
            ShiftClockDutycycle = 3;
            Refresh60Hz = 1;
            // 12 位灰度, 正常亮度, 单位周期 8, 60Hz 时的子场划分与带载(见 ScannerCapability).
            Subfield1 = 4;
            Subfield2 = 4;
            Subfield3 = 4;
            Subfield4 = 15;
            CurrentGrayScale = GrayScale.GrayScale12;
            Withload = 964;
            LightTimePerField = 7704;
            redCurrentPlus = 128;
            greenCurrentPlus = 128;
            blueCurrentPlus = 128;
            hour = DateTime.Now.Hour;
            minute = DateTime.Now.Minute;
            second = DateTime.Now.Second;
        }

        /// <summary>复制另一个控制器的全部参数(地址除外), 对象本身不变.</summary>
        public void CopyFrom(ChipInfo other)
        {
            byte keepAddr = addr;
            ControllerInfo keepCtrl = controllerInfo;
            foreach (System.Reflection.FieldInfo field in typeof(ChipInfo).GetFields())
            {
                object value = field.GetValue(other);
                if (value is byte[])
                {
                    value = ((byte[])value).Clone();
                }
                field.SetValue(this, value);
            }
            addr = keepAddr;
            controllerInfo = keepCtrl;
            controllerInfo.CopyFrom(other.controllerInfo);
        }

        /// <summary>独立的副本.</summary>
        public ChipInfo Clone()
        {
            ChipInfo copy = new ChipInfo();
            copy.CopyFrom(this);
            copy.addr = addr;
            return copy;
        }
    }

    /// <summary>
    /// 整屏的信息: 控制器列表与硬件标识.
    /// </summary>
    public class LedInfo
    {
        /// <summary>
        /// 服务程序在本机应用数据下的目录, 以分隔符结尾.
        /// </summary>
        public static readonly string STR_SERVERPATH =
            Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LCT"), "LCTServer")
            + Path.DirectorySeparatorChar;

        private readonly List<ChipInfo> _chipInfoList = new List<ChipInfo>();

        public HardWareIdentificationType HardWareIdentification;

        public List<ChipInfo> ChipInfoList
        {
            get { return _chipInfoList; }
        }

        public int ChipCount
        {
            get { return _chipInfoList.Count; }
        }
    }

    /// <summary>
    /// 一个控制器的扫描板尺寸(像素), 由模块大小和扫描板带载的模块数得出.
    /// </summary>
    public class CtrllerSizeInfo
    {
        public int CtrllerAddr;
        public int ScannerWidth;
        public int ScannerHeight;
    }

    /// <summary>
    /// 由扫描板的排布计算控制器的带载大小.
    /// </summary>
    public static class LEDLocation
    {
        /// <summary>
        /// scannerCols 列 × scannerRows 行扫描板时控制器的最大带载宽度与高度:
        /// 扫描板像素宽 × 列数, 扫描板像素高 × 行数. 例: 扫描板 128×64, 4 列 2 行得 512×128.
        /// 列表中没有该控制器时为 0, 0.
        /// </summary>
        public static void GetControllerSizeFromScanner(List<CtrllerSizeInfo> sizeInfoList, int ctrllerAddr, int scannerCols, int scannerRows, out int width, out int height)
        {
            width = 0;
            height = 0;
            if (sizeInfoList == null)
            {
                return;
            }
            foreach (CtrllerSizeInfo info in sizeInfoList)
            {
                if (info.CtrllerAddr == ctrllerAddr)
                {
                    width = info.ScannerWidth * Math.Max(scannerCols, 0);
                    height = info.ScannerHeight * Math.Max(scannerRows, 0);
                    return;
                }
            }
        }
    }
}
