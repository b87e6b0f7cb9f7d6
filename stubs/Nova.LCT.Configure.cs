// Stand-in for the maker's Nova.LCT.Configure libraries: the models of the files the LED control
// system stand-in reads and writes (Model) and their plain XML access (DAL). Files:
// LCTServer.xml (the simulated controllers), *.scnr (scanner parameters), *.cng (system config).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Nova.LCT.Data;
using LCT.Common;

namespace Nova.LCT.Configure.Model
{
    /// <summary>
    /// LCTServer.xml: 硬件标识与模拟的控制器列表(每个控制器的初始参数, 未写出的项取默认值).
    /// </summary>
    [XmlRoot("LCTServer")]
    public class ServerSettings
    {
        public HardWareIdentificationType HardWareIdentification;

        [XmlArray("Controllers")]
        [XmlArrayItem("Controller")]
        public List<ChipInfo> Controllers = new List<ChipInfo>();
    }

    /// <summary>*.scnr: 扫描板参数(取自一个控制器, 载入时写到所有控制器).</summary>
    [XmlRoot("ScannerParam")]
    public class ScannerParamFile
    {
        public byte ShiftClockFrequency;
        public byte ShiftClockPhase;
        public byte ShiftClockDutycycle;
        public byte Refresh60Hz;
        public byte Subfield1;
        public byte Subfield2;
        public byte Subfield3;
        public byte Subfield4;
        public int LightTimePerField;
        public GrayScale CurrentGrayScale;
        public int Withload;
        public OutletMode Outlet;
        public int ScanInterval;
        public int ScanLineStringTotalLength;
        public int TableInterval;
        public int GroupInterval;
        public byte PixColsInMod;
        public byte PixRowsInMod;
        public byte ModColsInScanner;
        public byte ModRowsInScanner;

        public static ScannerParamFile FromChip(ChipInfo chip)
        {
            ScannerParamFile file = new ScannerParamFile();
            file.ShiftClockFrequency = chip.ShiftClockFrequency;
            file.ShiftClockPhase = chip.ShiftClockPhase;
            file.ShiftClockDutycycle = chip.ShiftClockDutycycle;
            file.Refresh60Hz = chip.Refresh60Hz;
            file.Subfield1 = chip.Subfield1;
            file.Subfield2 = chip.Subfield2;
            file.Subfield3 = chip.Subfield3;
            file.Subfield4 = chip.Subfield4;
            file.LightTimePerField = chip.LightTimePerField;
            file.CurrentGrayScale = chip.CurrentGrayScale;
            file.Withload = chip.Withload;
            file.Outlet = chip.Outlet;
            file.ScanInterval = chip.ScanInterval;
            file.ScanLineStringTotalLength = chip.ScanLineStringTotalLength;
            file.TableInterval = chip.TableInterval;
            file.GroupInterval = chip.GroupInterval;
            file.PixColsInMod = chip.controllerInfo.pixColsInMod;
            file.PixRowsInMod = chip.controllerInfo.pixRowsInMod;
            file.ModColsInScanner = chip.controllerInfo.modColsInScanner;
            file.ModRowsInScanner = chip.controllerInfo.modRowsInScanner;
            return file;
        }

        public void ApplyTo(ChipInfo chip)
        {
            chip.ShiftClockFrequency = ShiftClockFrequency;
            chip.ShiftClockPhase = ShiftClockPhase;
            chip.ShiftClockDutycycle = ShiftClockDutycycle;
            chip.Refresh60Hz = Refresh60Hz;
            chip.Subfield1 = Subfield1;
            chip.Subfield2 = Subfield2;
            chip.Subfield3 = Subfield3;
            chip.Subfield4 = Subfield4;
            chip.LightTimePerField = LightTimePerField;
            chip.CurrentGrayScale = CurrentGrayScale;
            chip.Withload = Withload;
            chip.Outlet = Outlet;
            chip.ScanInterval = ScanInterval;
            chip.ScanLineStringTotalLength = ScanLineStringTotalLength;
            chip.TableInterval = TableInterval;
            chip.GroupInterval = GroupInterval;
            chip.controllerInfo.pixColsInMod = PixColsInMod;
            chip.controllerInfo.pixRowsInMod = PixRowsInMod;
            chip.controllerInfo.modColsInScanner = ModColsInScanner;
            chip.controllerInfo.modRowsInScanner = ModRowsInScanner;
        }
    }

    /// <summary>*.cng: 系统参数(亮度方式, 定时亮度, 阈值, 校正)与 Gamma 参数.</summary>
    [XmlRoot("SystemConfig")]
    public class SystemParamFile
    {
        public BrightAutoAdjustType BrightAutoAdjust;
        public byte[] TimeParas = new byte[6];
        public byte BrightTheashold;
        public CoefEnableType CoefEnable;
        public CoefModeType CoefMode;
        public int GammaStartX;
        public int GammaEndX;
        public int GammaStartY;
        public int GammaEndY;
        public float GammaR;
        public float GammaG;
        public float GammaB;

        public static SystemParamFile FromChip(ChipInfo chip)
        {
            SystemParamFile file = new SystemParamFile();
            file.BrightAutoAdjust = chip.BrightAutoAdjust;
            file.TimeParas = new byte[] { chip.timePara1, chip.timePara2, chip.timePara3, chip.timePara4, chip.timePara5, chip.timePara6 };
            file.BrightTheashold = chip.brightTheashold;
            file.CoefEnable = chip.coefEnable;
            file.CoefMode = chip.coefMode;
            return file;
        }

        public void ApplyTo(ChipInfo chip)
        {
            chip.BrightAutoAdjust = BrightAutoAdjust;
            byte[] paras = TimeParas ?? new byte[0];
            chip.timePara1 = paras.Length > 0 ? paras[0] : (byte)0;
            chip.timePara2 = paras.Length > 1 ? paras[1] : (byte)0;
            chip.timePara3 = paras.Length > 2 ? paras[2] : (byte)0;
            chip.timePara4 = paras.Length > 3 ? paras[3] : (byte)0;
            chip.timePara5 = paras.Length > 4 ? paras[4] : (byte)0;
            chip.timePara6 = paras.Length > 5 ? paras[5] : (byte)0;
            chip.brightTheashold = BrightTheashold;
            chip.coefEnable = CoefEnable;
            chip.coefMode = CoefMode;
        }
    }
}

namespace Nova.LCT.Configure.DAL
{
    /// <summary>用 XmlSerializer 读写上面的文件模型.</summary>
    public static class XmlFileAccessor
    {
        /// <summary>读文件; 文件不存在或内容不对时返回 null.</summary>
        public static T Load<T>(string fileName) where T : class
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return null;
            }
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>写文件(目录不存在时建立); 失败返回 false.</summary>
        public static bool Save<T>(string fileName, T data) where T : class
        {
            if (string.IsNullOrEmpty(fileName) || data == null)
            {
                return false;
            }
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    new XmlSerializer(typeof(T)).Serialize(stream, data);
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return false;
            }
        }
    }
}
