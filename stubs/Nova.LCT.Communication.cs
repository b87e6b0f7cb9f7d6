// Stand-in for the maker's Nova.LCT.Communication library: LCTServerOperator, the program's link to
// the LCT server, together with a plain simulated LED control system behind it. The controllers
// come from a plain XML settings file (LCTServer.xml beside the exe; no file = no controllers).
// Each command checks its address and value, stores what it carries in that controller's ChipInfo
// (kept and changed in place) and posts its reply (addr, command name, result) later on the UI
// thread where the operator was created; replies leave through ReplyReceived.
// The static helpers work out the scan-board layout values (scan line length, intervals, outlet
// mode) from the module layout, and write gamma tables.
using System;
using System.Collections.Generic;
using System.IO;
using LCT.Common;
using Nova.Communciation;
using Nova.Communciation.ControllerFrame;
using Nova.LCT.Configure.DAL;
using Nova.LCT.Configure.Model;
using Nova.LCT.Data;
using Nova.LCT.GigabitSystem.Common.LedCtrller;

namespace Nova.LCT.Communication
{
    /// <summary>
    /// 硬件状态: 每个控制器的扫描板尺寸, 由控制器当前的模块参数算出.
    /// </summary>
    public class HdwareStatusManager
    {
        private readonly LedInfo _ledInfo;

        public HdwareStatusManager(LedInfo ledInfo)
        {
            _ledInfo = ledInfo;
        }

        public List<CtrllerSizeInfo> CtrllerSizeInfoList
        {
            get
            {
                List<CtrllerSizeInfo> list = new List<CtrllerSizeInfo>();
                foreach (ChipInfo chip in _ledInfo.ChipInfoList)
                {
                    CtrllerSizeInfo info = new CtrllerSizeInfo();
                    info.CtrllerAddr = chip.addr;
                    info.ScannerWidth = chip.controllerInfo.ScannerPixelWidth;
                    info.ScannerHeight = chip.controllerInfo.ScannerPixelHeight;
                    list.Add(info);
                }
                return list;
            }
        }
    }

    public class LCTServerOperator
    {
        /// <summary>默认的设置文件名(在 exe 所在目录).</summary>
        public const string DEFAULT_SETTINGS_FILE = "LCTServer.xml";

        /// <summary>名称回复: 正常通信停止时的回复.</summary>
        internal const string INFO_COMM_ERROR = "CommunicationError";

        /// <summary>读出全部参数时每个控制器回复的读命令, 按此顺序.</summary>
        private static readonly string[] READ_INFOS = new string[]
        {
            "ReadChipType", "ReadDataGroupType", "ReadScanType", "ReadScannerCascade", "ReadPointCountInDistribute",
            "ReadControllerInfo", "ReadShiftClock", "Read60HzRefresh", "ReadSubfield", "ReadLightTimePerField",
            "ReadMcuTime", "ReadBrightAutoAdjustType", "ReadTimeParas", "ReadBrightTheashold", "ReadEnableCoefs", "ReadCoefsMode",
        };

        private readonly ReplyChannel _channel;
        private readonly LedInfo _ledInf = new LedInfo();
        private readonly List<ChipInfo> _factorySettings = new List<ChipInfo>();
        private readonly List<ChipInfo> _flash = new List<ChipInfo>();
        private readonly Dictionary<byte, TimeSpan> _mcuClockOffset = new Dictionary<byte, TimeSpan>();
        private readonly LedController _ctrler;
        private readonly HdwareStatusManager _hdwareStatusManager;

        /// <summary>每个回复 (地址, 命令名, 结果) 在界面线程上由此送出.</summary>
        public event Action<byte, string, FreamResults> ReplyReceived;

        /// <summary>读 exe 所在目录下的 LCTServer.xml.</summary>
        public LCTServerOperator()
            : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DEFAULT_SETTINGS_FILE))
        {
        }

        /// <summary>读指定的设置文件; 文件不存在时没有控制器.</summary>
        public LCTServerOperator(string settingsFile)
        {
            _channel = new ReplyChannel();
            _channel.FrameArrived += OnFrameArrived;
            _ctrler = new LedController(this);
            _hdwareStatusManager = new HdwareStatusManager(_ledInf);

            ServerSettings settings = XmlFileAccessor.Load<ServerSettings>(settingsFile);
            if (settings != null)
            {
                _ledInf.HardWareIdentification = settings.HardWareIdentification;
                foreach (ChipInfo chip in settings.Controllers)
                {
                    if (_ledInf.ChipCount > byte.MaxValue)
                    {
                        break;
                    }
                    // 地址即序号.
                    chip.addr = (byte)_ledInf.ChipCount;
                    _ledInf.ChipInfoList.Add(chip);
                    _factorySettings.Add(chip.Clone());
                    _flash.Add(chip.Clone());
                }
            }
        }

        public LedInfo LedInf
        {
            get { return _ledInf; }
        }

        /// <summary>发往控制器的命令.</summary>
        public LedController ICtrler
        {
            get { return _ctrler; }
        }

        public HdwareStatusManager HdwareStatusManager
        {
            get { return _hdwareStatusManager; }
        }

        public bool IsHasChips()
        {
            return _ledInf.ChipCount > 0;
        }

        /// <summary>正常通信已停止(Terminate 之后, 串口加载结束之前).</summary>
        internal bool CommunicationStopped { get; set; }

        #region 命令的执行与回复

        internal ChipInfo FindChip(int addr)
        {
            if (addr < 0 || addr >= _ledInf.ChipCount)
            {
                return null;
            }
            return _ledInf.ChipInfoList[addr];
        }

        /// <summary>排入一个回复, 稍后在界面线程上送出.</summary>
        internal void PostReply(int addr, string info, FreamResults res)
        {
            _channel.Post(new ReplyFrame((byte)addr, info, res));
        }

        internal void PostReply(int addr, string info, bool ok)
        {
            PostReply(addr, info, ok ? FreamResults.OPT_SUCCESS : FreamResults.OPT_FAILED);
        }

        /// <summary>
        /// 执行一条发往控制器 addr 的命令: 检查地址, 由 apply 检查数值并写入该控制器的状态
        /// (数值不对时返回 false, 不写入), 然后排入回复 info: 成功, 地址错(没有这个控制器),
        /// 参数错; 正常通信停止时回复通信错误. 返回是否成功.
        /// </summary>
        internal bool Execute(int addr, string info, Func<ChipInfo, bool> apply)
        {
            if (CommunicationStopped)
            {
                PostReply(addr, INFO_COMM_ERROR, FreamResults.OPT_FAILED);
                return false;
            }
            ChipInfo chip = FindChip(addr);
            if (chip == null)
            {
                PostReply(addr, info, FreamResults.OPT_ADDR_ERROR);
                return false;
            }
            bool ok = apply(chip);
            PostReply(addr, info, ok ? FreamResults.OPT_SUCCESS : FreamResults.OPT_PARAM_ERROR);
            return ok;
        }

        /// <summary>不针对某个控制器的命令: 回复地址 0.</summary>
        internal bool ExecuteGlobal(string info, Func<bool> apply)
        {
            if (CommunicationStopped)
            {
                PostReply(0, INFO_COMM_ERROR, FreamResults.OPT_FAILED);
                return false;
            }
            bool ok = apply();
            PostReply(0, info, ok);
            return ok;
        }

        private void OnFrameArrived(ReplyFrame frame)
        {
            Action<byte, string, FreamResults> handler = ReplyReceived;
            if (handler != null)
            {
                handler(frame.Addr, frame.Info, frame.Result);
            }
        }

        /// <summary>恢复控制器的出厂参数(设置文件中的参数), 对象不变.</summary>
        internal void RestoreFactorySettings(ChipInfo chip)
        {
            chip.CopyFrom(_factorySettings[chip.addr]);
            _mcuClockOffset.Remove(chip.addr);
        }

        /// <summary>把控制器的当前参数存入它的 Flash.</summary>
        internal void SaveToFlash(ChipInfo chip)
        {
            _flash[chip.addr] = chip.Clone();
        }

        /// <summary>设置控制器的时钟: 记下与本机时钟的差.</summary>
        internal void SetMcuClock(ChipInfo chip, int hour, int minute, int second)
        {
            chip.hour = hour;
            chip.minute = minute;
            chip.second = second;
            _mcuClockOffset[chip.addr] = new TimeSpan(hour, minute, second) - DateTime.Now.TimeOfDay;
        }

        /// <summary>读控制器的时钟: 本机时钟加上设置时记下的差.</summary>
        internal void ReadMcuClock(ChipInfo chip)
        {
            TimeSpan offset;
            if (!_mcuClockOffset.TryGetValue(chip.addr, out offset))
            {
                SetMcuClock(chip, chip.hour, chip.minute, chip.second);
                offset = _mcuClockOffset[chip.addr];
            }
            TimeSpan now = DateTime.Now.TimeOfDay + offset;
            long ticks = now.Ticks % TimeSpan.TicksPerDay;
            if (ticks < 0)
            {
                ticks += TimeSpan.TicksPerDay;
            }
            now = new TimeSpan(ticks);
            chip.hour = now.Hours;
            chip.minute = now.Minutes;
            chip.second = now.Seconds;
        }

        #endregion

        #region 操作

        /// <summary>日志中的一行: 控制器序号, 命令名, 结果.</summary>
        public string GetTransferInfo(byte addr, string info, FreamResults res)
        {
            return DateTime.Now.ToString("HH:mm:ss") + " 控制器" + (addr + 1) + " " + info + " "
                + (res == FreamResults.OPT_SUCCESS ? "成功" : "失败(" + res + ")");
        }

        /// <summary>
        /// 写控制器的带载大小: 回复 SetMaxWidth(最大宽度) 再 SetSize. 宽高须大于 0.
        /// </summary>
        public void SetControllerSize(int ctrllerAddr, int width, int height)
        {
            bool valid = width > 0 && height > 0 && width <= ushort.MaxValue && height <= ushort.MaxValue;
            Execute(ctrllerAddr, "SetMaxWidth", chip =>
            {
                if (!valid)
                {
                    return false;
                }
                chip.controllerInfo.maxWidth = width;
                return true;
            });
            Execute(ctrllerAddr, "SetSize", chip =>
            {
                if (!valid)
                {
                    return false;
                }
                chip.controllerInfo.width = width;
                chip.controllerInfo.height = height;
                return true;
            });
        }

        /// <summary>
        /// 写模块信息(模块像素列/行, 扫描板带载的模块列/行), 并按分配器 0 的扫描板排布
        /// (未设置时 1×1)重算控制器大小. 回复 SetMaxWidth, SetSize, SetControllerInfo.
        /// </summary>
        public void SendModuleInfo(byte addr, byte pixColsInMod, byte pixRowsInMod, byte modColsInScanner, byte modRowsInScanner)
        {
            bool valid = pixColsInMod > 0 && pixRowsInMod > 0 && modColsInScanner > 0 && modRowsInScanner > 0;
            ChipInfo target = FindChip(addr);
            int width = 0;
            int height = 0;
            if (valid && target != null)
            {
                byte scannerCols, scannerRows;
                target.controllerInfo.GetAssignerInfo(0, out scannerCols, out scannerRows);
                width = pixColsInMod * modColsInScanner * Math.Max((int)scannerCols, 1);
                height = pixRowsInMod * modRowsInScanner * Math.Max((int)scannerRows, 1);
            }
            SetControllerSize(addr, valid ? width : 0, valid ? height : 0);
            Execute(addr, "SetControllerInfo", chip =>
            {
                if (!valid)
                {
                    return false;
                }
                chip.controllerInfo.pixColsInMod = pixColsInMod;
                chip.controllerInfo.pixRowsInMod = pixRowsInMod;
                chip.controllerInfo.modColsInScanner = modColsInScanner;
                chip.controllerInfo.modRowsInScanner = modRowsInScanner;
                return true;
            });
        }

        /// <summary>
        /// 读回所有控制器的参数: 每个控制器回复各读命令与 loadCtrllerInfoComplete,
        /// 最后回复 ReadAllParameters(没有控制器时失败).
        /// </summary>
        public void ReadAllParameters()
        {
            if (CommunicationStopped)
            {
                PostReply(0, INFO_COMM_ERROR, false);
                return;
            }
            foreach (ChipInfo chip in _ledInf.ChipInfoList)
            {
                foreach (string info in READ_INFOS)
                {
                    if (info == "ReadMcuTime")
                    {
                        ReadMcuClock(chip);
                    }
                    PostReply(chip.addr, info, true);
                }
            }
            foreach (ChipInfo chip in _ledInf.ChipInfoList)
            {
                PostReply(chip.addr, "loadCtrllerInfoComplete", true);
            }
            PostReply(0, "ReadAllParameters", IsHasChips());
        }

        /// <summary>把控制器 0 的扫描板参数存为 *.scnr.</summary>
        public bool SaveScannerParamToFile(string fileName)
        {
            if (!IsHasChips())
            {
                return false;
            }
            return XmlFileAccessor.Save(fileName, ScannerParamFile.FromChip(_ledInf.ChipInfoList[0]));
        }

        /// <summary>
        /// 读 *.scnr 并写到所有控制器: 每个控制器回复各扫描板命令, 模块信息
        /// (SetMaxWidth, SetSize, SetControllerInfo) 与 loadCtrllerInfoComplete, 最后回复
        /// LoadScannerParamFromFile. 文件读不出或通信停止时返回 false, 不写入.
        /// </summary>
        public bool LoadScannerParamFromFile(string fileName)
        {
            ScannerParamFile file = XmlFileAccessor.Load<ScannerParamFile>(fileName);
            if (file == null || CommunicationStopped)
            {
                return false;
            }
            foreach (ChipInfo chip in _ledInf.ChipInfoList)
            {
                byte addr = chip.addr;
                _ctrler.SetShiftClock(addr, file.ShiftClockFrequency, file.ShiftClockPhase, file.ShiftClockDutycycle);
                _ctrler.Set60HzRefresh(addr, file.Refresh60Hz);
                _ctrler.SetSubfield(addr, file.Subfield1, file.Subfield2, file.Subfield3, file.Subfield4);
                _ctrler.SetLightTimePerField(addr, file.LightTimePerField);
                _ctrler.SetCurrentGrayScale(addr, file.CurrentGrayScale);
                _ctrler.SetOutletMode(addr, file.Outlet);
                _ctrler.SetScanInterval(addr, file.ScanInterval);
                _ctrler.SetScanLineStringTotalLength(addr, file.ScanLineStringTotalLength);
                _ctrler.SetTableInterval(addr, file.TableInterval);
                _ctrler.SetGroupInterval(addr, file.GroupInterval);
                _ctrler.SetWithload(addr, file.Withload);
                SendModuleInfo(addr, file.PixColsInMod, file.PixRowsInMod, file.ModColsInScanner, file.ModRowsInScanner);
            }
            foreach (ChipInfo chip in _ledInf.ChipInfoList)
            {
                PostReply(chip.addr, "loadCtrllerInfoComplete", true);
            }
            PostReply(0, "LoadScannerParamFromFile", true);
            return true;
        }

        /// <summary>把控制器 0 的系统参数与 Gamma 参数存为 *.cng.</summary>
        public bool SaveSystemParamToFile(string fileName, GammaParam gamma)
        {
            if (!IsHasChips())
            {
                return false;
            }
            SystemParamFile file = SystemParamFile.FromChip(_ledInf.ChipInfoList[0]);
            if (gamma != null)
            {
                file.GammaStartX = gamma.StartX;
                file.GammaEndX = gamma.EndX;
                file.GammaStartY = gamma.StartY;
                file.GammaEndY = gamma.EndY;
                file.GammaR = gamma.GammaR;
                file.GammaG = gamma.GammaG;
                file.GammaB = gamma.GammaB;
            }
            return XmlFileAccessor.Save(fileName, file);
        }

        /// <summary>
        /// 读 *.cng 并写到所有控制器: 每个控制器回复 SetBrightAutoAdjustType, SetTimeParas,
        /// SetBrightTheashold, SetEnableCoefs_*, SetCoefsMode, 最后回复 LoadSystemParamFromFile.
        /// 文件读不出或通信停止时返回 false, 不写入.
        /// </summary>
        public bool LoadSystemParamFromFile(string fileName)
        {
            SystemParamFile file = XmlFileAccessor.Load<SystemParamFile>(fileName);
            if (file == null || CommunicationStopped)
            {
                return false;
            }
            ChipInfo values = new ChipInfo();
            file.ApplyTo(values);
            foreach (ChipInfo chip in _ledInf.ChipInfoList)
            {
                byte addr = chip.addr;
                _ctrler.SetBrightAutoAdjustType(addr, values.BrightAutoAdjust);
                _ctrler.SetTimeParas(addr, values.timePara1, values.timePara2, values.timePara3,
                                     values.timePara4, values.timePara5, values.timePara6);
                _ctrler.SetBrightTheashold(addr, values.brightTheashold);
                _ctrler.SetEnableCoefs(addr, values.coefEnable);
                _ctrler.SetCoefsMode(addr, values.coefMode);
            }
            PostReply(0, "LoadSystemParamFromFile", true);
            return true;
        }

        #endregion

        #region 扫描板排布的计算

        /// <summary>
        /// 模块沿行级联(左右方向)为 true; 沿列级联(上下方向)为 false.
        /// </summary>
        private static bool IsCascadeAlongRow(ScannerCascadeType cascade)
        {
            return cascade == ScannerCascadeType.Left2Right
                || cascade == ScannerCascadeType.Right2Left
                || cascade == ScannerCascadeType.HORIZONTAL_PARALLEL_STRUCT
                || cascade == ScannerCascadeType.HORIZONTAL_TWO_PHASE_STRUCT;
        }

        /// <summary>
        /// 每扫线串的总长度(点): 一个模块每扫的走线点数乘以串上的模块数
        /// (沿行级联为模块列数, 沿列级联为模块行数). 例: 64 点, 4 列沿行级联得 256.
        /// </summary>
        public static int GetScanLineLength(ScannerCascadeType cascade, int pointCountInDistribute, int modCols, int modRows)
        {
            int modulesInString = IsCascadeAlongRow(cascade) ? modCols : modRows;
            return Math.Max(pointCountInDistribute, 0) * Math.Max(modulesInString, 0);
        }

        /// <summary>
        /// 扫描间隔(点): 相邻两扫的数据在一行数据中的距离. 沿行级联时一扫的数据包括这一行
        /// 所有模块(点间隔 × 模块列数), 沿列级联时为一个模块的点间隔.
        /// </summary>
        public static int GetScanInterval(ScannerCascadeType cascade, int pointInterval, int modCols)
        {
            int interval = Math.Max(pointInterval, 0);
            return IsCascadeAlongRow(cascade) ? interval * Math.Max(modCols, 0) : interval;
        }

        /// <summary>
        /// 数据组数(数据组类型的数值), 至少 1.
        /// </summary>
        private static int GetGroupCount(DataGroupType group)
        {
            return Math.Max(Convert.ToInt32(group), 1);
        }

        /// <summary>
        /// 一个模块里一个数据组带的点数: 模块像素数 / 组数. 沿列级联时模块按行分组,
        /// 沿行级联时按列分组, 点数相同.
        /// </summary>
        private static int GetPointsOfGroupInModule(DataGroupType group, int pixColsInMod, int pixRowsInMod)
        {
            return Math.Max(pixColsInMod, 0) * Math.Max(pixRowsInMod, 0) / GetGroupCount(group);
        }

        /// <summary>
        /// 组间隔(点): 相邻两数据组的数据之间的距离, 即一组在一行模块上带的点数
        /// (沿行级联时乘以模块列数). 例: 32×16 模块 2 组, 4 列沿行级联得 256 × 4 = 1024.
        /// </summary>
        public static int GetGroupInterval(ScannerCascadeType cascade, DataGroupType group, int pixColsInMod, int pixRowsInMod, int modCols)
        {
            int points = GetPointsOfGroupInModule(group, pixColsInMod, pixRowsInMod);
            return IsCascadeAlongRow(cascade) ? points * Math.Max(modCols, 0) : points;
        }

        /// <summary>
        /// 表间隔(点): 串上相邻模块的走线表之间的距离, 即一组在一个模块上带的点数; 串上只有
        /// 一个模块(沿列级联, 或只有一列)时为 0.
        /// </summary>
        public static int GetTableInterval(ScannerCascadeType cascade, DataGroupType group, int pixColsInMod, int pixRowsInMod, int modCols)
        {
            if (!IsCascadeAlongRow(cascade) || modCols <= 1)
            {
                return 0;
            }
            return GetPointsOfGroupInModule(group, pixColsInMod, pixRowsInMod);
        }

        /// <summary>
        /// 扫描板插座的走线方向: 模块沿行级联时数据沿模块行走(Horizontal), 沿列级联时沿模块列走
        /// (Vertical). 级联方式未定(match_load, Undefined)时按带载的排布: 模块列数不少于行数为
        /// Horizontal. 数据组数不改变走线方向.
        /// </summary>
        public static OutletMode GetOutLetMode(ScannerCascadeType cascade, int modCols, int modRows, DataGroupType group)
        {
            if (cascade == ScannerCascadeType.match_load || cascade == ScannerCascadeType.Undefined)
            {
                return modCols >= modRows ? OutletMode.Horizontal : OutletMode.Vertical;
            }
            return IsCascadeAlongRow(cascade) ? OutletMode.Horizontal : OutletMode.Vertical;
        }

        /// <summary>
        /// 写 Gamma 表文件: R, G, B 三张表, 每张 256 项, 输入 x 的输出为
        /// max × (x/255)^gamma, max 为 65535(b16Bits, 每项 2 字节, 低字节在前)或 255(每项 1 字节).
        /// 目录不存在时建立; 失败返回 false.
        /// </summary>
        public static bool WriteGammaTable(string fileName, double gammaR, double gammaG, double gammaB, bool b16Bits)
        {
            if (string.IsNullOrEmpty(fileName) || gammaR <= 0 || gammaG <= 0 || gammaB <= 0)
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
                int max = b16Bits ? ushort.MaxValue : byte.MaxValue;
                using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    foreach (double gamma in new double[] { gammaR, gammaG, gammaB })
                    {
                        for (int x = 0; x < 256; x++)
                        {
                            int value = (int)Math.Round(max * Math.Pow(x / 255.0, gamma));
                            stream.WriteByte((byte)(value & 0xff));
                            if (b16Bits)
                            {
                                stream.WriteByte((byte)((value >> 8) & 0xff));
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return false;
            }
        }

        #endregion
    }
}
