// Stand-in for the controller command set of the maker's LED control system (the operator's
// ICtrler, namespace Nova.LCT.GigabitSystem.Common.LedCtrller). Every command to a controller
// checks the address and the value, stores what it carries in that controller's ChipInfo and
// posts its reply (address, command name, result) through the operator, later, on the UI thread.
// The program-download and serial boot-loader commands keep the received file sizes.
using System;
using System.IO;
using LCT.Common;
using Nova.LCT.Communication;
using Nova.LCT.Data;
using Nova.LCT.EmbeddedOS;

namespace Nova.LCT.GigabitSystem.Common.LedCtrller
{
    public class LedController
    {
        private readonly LCTServerOperator _oper;
        /// <summary>串口加载程序所用的串口, null 表示未启动.</summary>
        private string _bootComPort;
        private bool _updatingProgram;
        private byte _downloadFpgaOver;

        public LedController(LCTServerOperator oper)
        {
            _oper = oper;
        }

        /// <summary>正在更新程序(BeginUpdateHardwareProgram 与 EndUpdateHardwareProgram 之间).</summary>
        public bool IsUpdatingProgram
        {
            get { return _updatingProgram; }
        }

        private static bool IsDefined<T>(T value)
        {
            return Enum.IsDefined(typeof(T), value);
        }

        /// <summary>读文件内容; 文件不存在或为空时返回 null.</summary>
        internal static byte[] ReadFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return null;
            }
            try
            {
                byte[] data = File.ReadAllBytes(fileName);
                return data.Length > 0 ? data : null;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return null;
            }
        }

        #region 模块

        public void SetVirtualMode(byte addr, VirtualModeType mode)
        {
            _oper.Execute(addr, "SetVirtualMode", chip =>
            {
                if (!IsDefined(mode)) return false;
                chip.VirtualMode = mode;
                return true;
            });
        }

        public void SetChipType(byte addr, ChipType chipType)
        {
            _oper.Execute(addr, "SetChipType", chip =>
            {
                if (!IsDefined(chipType)) return false;
                chip.chip = chipType;
                return true;
            });
        }

        public void SetRGBCurrentPlus(byte addr, byte red, byte green, byte blue)
        {
            _oper.Execute(addr, "SetRGBCurrentPlus", chip =>
            {
                chip.redCurrentPlus = red;
                chip.greenCurrentPlus = green;
                chip.blueCurrentPlus = blue;
                return true;
            });
        }

        public void SetDataGroupType(byte addr, DataGroupType group)
        {
            _oper.Execute(addr, "SetDataGroupType", chip =>
            {
                if (!IsDefined(group) || Convert.ToInt32(group) < 1) return false;
                chip.Datagroup = group;
                return true;
            });
        }

        public void SetDecodeType(byte addr, DecodeType decode)
        {
            _oper.Execute(addr, "SetDecodeType", chip =>
            {
                if (!IsDefined(decode)) return false;
                chip.decode = decode;
                return true;
            });
        }

        public void SetOutletMode(byte addr, OutletMode mode)
        {
            _oper.Execute(addr, "SetOutletMode", chip =>
            {
                if (!IsDefined(mode)) return false;
                chip.Outlet = mode;
                return true;
            });
        }

        public void SetScannerCascade(byte addr, ScannerCascadeType cascade)
        {
            _oper.Execute(addr, "SetScannerCascade", chip =>
            {
                if (!IsDefined(cascade)) return false;
                chip.ScannerCascade = cascade;
                return true;
            });
        }

        public void SetScanType(byte addr, ScanType scan)
        {
            _oper.Execute(addr, "SetScanType", chip =>
            {
                if (!IsDefined(scan)) return false;
                chip.scan = scan;
                return true;
            });
        }

        /// <summary>扫描行的顺序表, 1..64 项.</summary>
        public void SetScanlinePara(byte addr, byte[] para)
        {
            _oper.Execute(addr, "SetScanlinePara", chip =>
            {
                if (para == null || para.Length == 0 || para.Length > 64) return false;
                chip.ScanLinePara = (byte[])para.Clone();
                return true;
            });
        }

        public void WriteOESignificantBit(byte addr, OESignificantBitType type)
        {
            _oper.Execute(addr, "WriteOESignificantBit", chip =>
            {
                if (!IsDefined(type)) return false;
                chip.OESignificantBit = type;
                return true;
            });
        }

        /// <summary>RGB 映射: 四个通道的芯片组号(0..3), 各不相同.</summary>
        public void WriteRGBMapping(byte addr, byte m0, byte m1, byte m2, byte m3)
        {
            _oper.Execute(addr, "WriteRGBMapping", chip =>
            {
                byte[] map = new byte[] { m0, m1, m2, m3 };
                for (int i = 0; i < map.Length; i++)
                {
                    if (map[i] > 3) return false;
                    for (int j = 0; j < i; j++)
                    {
                        if (map[i] == map[j]) return false;
                    }
                }
                chip.RGBMapping = map;
                return true;
            });
        }

        /// <summary>显示控制: 回复名带上模式, 如 SetCtl_black, SetCtl_normal.</summary>
        public void SetCtl(byte addr, CtrlMode mode)
        {
            _oper.Execute(addr, "SetCtl_" + mode.ToString().ToLower(), chip =>
            {
                if (!IsDefined(mode)) return false;
                chip.ctrl = mode;
                return true;
            });
        }

        #endregion

        #region 扫描板

        /// <summary>移位时钟: 单位周期 ≥ 1, 相位与占空比(高电平周期数 − 1)小于单位周期.</summary>
        public void SetShiftClock(byte addr, byte unitCycle, byte phase, byte dutyCycle)
        {
            _oper.Execute(addr, "SetShiftClock", chip =>
            {
                if (unitCycle < 1 || phase >= unitCycle || dutyCycle >= unitCycle) return false;
                chip.ShiftClockFrequency = unitCycle;
                chip.ShiftClockPhase = phase;
                chip.ShiftClockDutycycle = dutyCycle;
                return true;
            });
        }

        /// <summary>每场刷新次数, 至少 1.</summary>
        public void Set60HzRefresh(byte addr, byte refreshNumPerVs)
        {
            _oper.Execute(addr, "Set60HzRefresh", chip =>
            {
                if (refreshNumPerVs < 1) return false;
                chip.Refresh60Hz = refreshNumPerVs;
                return true;
            });
        }

        public void SetSubfield(byte addr, byte subfield1, byte subfield2, byte subfield3, byte subfield4)
        {
            _oper.Execute(addr, "SetSubfield", chip =>
            {
                chip.Subfield1 = subfield1;
                chip.Subfield2 = subfield2;
                chip.Subfield3 = subfield3;
                chip.Subfield4 = subfield4;
                return true;
            });
        }

        public void SetLightTimePerField(byte addr, int lightTime)
        {
            _oper.Execute(addr, "SetLightTimePerField", chip =>
            {
                if (lightTime < 0) return false;
                chip.LightTimePerField = lightTime;
                return true;
            });
        }

        public void SetCurrentGrayScale(byte addr, GrayScale grayScale)
        {
            _oper.Execute(addr, "SetCurrentGrayScale", chip =>
            {
                if (!IsDefined(grayScale)) return false;
                chip.CurrentGrayScale = grayScale;
                return true;
            });
        }

        public void SetWithload(byte addr, int unitCount)
        {
            _oper.Execute(addr, "SetWithload", chip =>
            {
                if (unitCount < 0) return false;
                chip.Withload = unitCount;
                return true;
            });
        }

        public void SetPointCountInDistribute(byte addr, int pointCount)
        {
            _oper.Execute(addr, "SetPointCountInDistribute", chip =>
            {
                if (pointCount < 1) return false;
                chip.PointCountInDistribute = pointCount;
                return true;
            });
        }

        public void SetScanInterval(byte addr, int interval)
        {
            _oper.Execute(addr, "SetScanInterval", chip =>
            {
                if (interval < 0) return false;
                chip.ScanInterval = interval;
                return true;
            });
        }

        public void SetScanLineStringTotalLength(byte addr, int length)
        {
            _oper.Execute(addr, "SetScanLineStringTotalLength", chip =>
            {
                if (length < 0) return false;
                chip.ScanLineStringTotalLength = length;
                return true;
            });
        }

        public void SetTableInterval(byte addr, int interval)
        {
            _oper.Execute(addr, "SetTableInterval", chip =>
            {
                if (interval < 0) return false;
                chip.TableInterval = interval;
                return true;
            });
        }

        public void SetGroupInterval(byte addr, int interval)
        {
            _oper.Execute(addr, "SetGroupInterval", chip =>
            {
                if (interval < 0) return false;
                chip.GroupInterval = interval;
                return true;
            });
        }

        /// <summary>走线表文件: 每点 2 字节, 文件须存在且长度为偶数.</summary>
        public void SendPointDistributeTable(byte addr, string fileName)
        {
            byte[] data = ReadFile(fileName);
            _oper.Execute(addr, "SendPointDistributeTable", chip =>
            {
                if (data == null || data.Length % 2 != 0) return false;
                chip.PointDistributeTable = data;
                return true;
            });
        }

        public void SendOETable(byte addr, string fileName)
        {
            byte[] data = ReadFile(fileName);
            _oper.Execute(addr, "SendOETable", chip =>
            {
                if (data == null) return false;
                chip.OETable = data;
                return true;
            });
        }

        #endregion

        #region 分配器, 位置, 大小

        public void SetAssignerConnect(byte addr, int assignerIndex, AssignerConnectType connectType, int first8CarryRows)
        {
            _oper.Execute(addr, "SetAssignerConnect", chip =>
            {
                if (assignerIndex < 0 || !IsDefined(connectType) || first8CarryRows < 0) return false;
                AssignerSetting setting = chip.controllerInfo.GetOrAddAssigner(assignerIndex);
                setting.ConnectType = connectType;
                setting.First8CarryRows = first8CarryRows;
                return true;
            });
        }

        /// <summary>分配器带载的扫描板列数(网口数)与每口扫描板数, 均至少 1.</summary>
        public void SetAssignerInfo(byte addr, int assignerIndex, byte scannerCols, byte scannerRows)
        {
            _oper.Execute(addr, "SetAssignerInfo", chip =>
            {
                if (assignerIndex < 0 || scannerCols < 1 || scannerRows < 1) return false;
                AssignerSetting setting = chip.controllerInfo.GetOrAddAssigner(assignerIndex);
                setting.ScannerCols = scannerCols;
                setting.ScannerRows = scannerRows;
                return true;
            });
        }

        /// <summary>分配器 0 前 8 口带载的像素行数.</summary>
        public void SetAssignerFirst8CarryRows(byte addr, int rows)
        {
            _oper.Execute(addr, "SetAssignerFirst8CarryRows", chip =>
            {
                if (rows < 0) return false;
                chip.controllerInfo.GetOrAddAssigner(0).First8CarryRows = rows;
                return true;
            });
        }

        public void WriteHorizontalTrans(byte addr, HorizontalTransType trans)
        {
            _oper.Execute(addr, "WriteHorizontalTrans", chip =>
            {
                if (!IsDefined(trans)) return false;
                chip.HorizontalTrans = trans;
                return true;
            });
        }

        public void WriteScannerAlignment(byte addr, ScannerAlignmentType alignment)
        {
            _oper.Execute(addr, "WriteScannerAlignment", chip =>
            {
                if (!IsDefined(alignment)) return false;
                chip.ScannerAlignment = alignment;
                return true;
            });
        }

        /// <summary>控制器区域的位置, 不能为负.</summary>
        public void SetPos(byte addr, int x, int y)
        {
            _oper.Execute(addr, "SetPos", chip =>
            {
                if (x < 0 || y < 0) return false;
                chip.controllerInfo.xpos = x;
                chip.controllerInfo.ypos = y;
                return true;
            });
        }

        /// <summary>控制器的带载宽高, 须大于 0.</summary>
        public void SetSize(byte addr, int width, int height)
        {
            _oper.Execute(addr, "SetSize", chip =>
            {
                if (width <= 0 || height <= 0 || width > ushort.MaxValue || height > ushort.MaxValue) return false;
                chip.controllerInfo.width = width;
                chip.controllerInfo.height = height;
                return true;
            });
        }

        #endregion

        #region 系统参数

        public void SetMcuTime(byte addr, int hour, int minute, int second)
        {
            _oper.Execute(addr, "SetMcuTime", chip =>
            {
                if (hour < 0 || hour > 23 || minute < 0 || minute > 59 || second < 0 || second > 59) return false;
                _oper.SetMcuClock(chip, hour, minute, second);
                return true;
            });
        }

        public void SetBrightAutoAdjustType(byte addr, BrightAutoAdjustType type)
        {
            _oper.Execute(addr, "SetBrightAutoAdjustType", chip =>
            {
                if (!IsDefined(type)) return false;
                chip.BrightAutoAdjust = type;
                return true;
            });
        }

        public void SetTimeParas(byte addr, byte para1, byte para2, byte para3, byte para4, byte para5, byte para6)
        {
            _oper.Execute(addr, "SetTimeParas", chip =>
            {
                chip.timePara1 = para1;
                chip.timePara2 = para2;
                chip.timePara3 = para3;
                chip.timePara4 = para4;
                chip.timePara5 = para5;
                chip.timePara6 = para6;
                return true;
            });
        }

        public void SetBrightTheashold(byte addr, byte threshold)
        {
            _oper.Execute(addr, "SetBrightTheashold", chip =>
            {
                chip.brightTheashold = threshold;
                return true;
            });
        }

        /// <summary>亮度: 红, 绿, 蓝, 总亮度.</summary>
        public void SetBright(byte addr, byte red, byte green, byte blue, byte brightness)
        {
            _oper.Execute(addr, "SetBright", chip =>
            {
                chip.BrightR = red;
                chip.BrightG = green;
                chip.BrightB = blue;
                chip.BrightV = brightness;
                return true;
            });
        }

        public void SendGammaTable(byte addr, string fileName)
        {
            byte[] data = ReadFile(fileName);
            _oper.Execute(addr, "SendGammaTable", chip =>
            {
                if (data == null) return false;
                chip.GammaTable = data;
                return true;
            });
        }

        /// <summary>校正开关: 回复名 SetEnableCoefs_enable 或 SetEnableCoefs_disable.</summary>
        public void SetEnableCoefs(byte addr, CoefEnableType enable)
        {
            string info = "SetEnableCoefs_" + (enable == CoefEnableType.Enable ? "enable" : "disable");
            _oper.Execute(addr, info, chip =>
            {
                if (!IsDefined(enable)) return false;
                chip.coefEnable = enable;
                return true;
            });
        }

        public void SetCoefsMode(byte addr, CoefModeType mode)
        {
            _oper.Execute(addr, "SetCoefsMode", chip =>
            {
                if (!IsDefined(mode)) return false;
                chip.coefMode = mode;
                return true;
            });
        }

        /// <summary>把控制器的当前参数存入 Flash(固化).</summary>
        public void SaveParasToFlash(byte addr)
        {
            _oper.Execute(addr, "SaveParasToFlash", chip =>
            {
                _oper.SaveToFlash(chip);
                return true;
            });
        }

        /// <summary>恢复出厂设置(设置文件中的参数).</summary>
        public void ReturnInitSetting(byte addr)
        {
            _oper.Execute(addr, "ReturnInitSetting", chip =>
            {
                _oper.RestoreFactorySettings(chip);
                return true;
            });
        }

        #endregion

        #region 程序下载

        public void BeginUpdateHardwareProgram()
        {
            _oper.ExecuteGlobal("BeginUpdateHardwareProgram", () =>
            {
                _updatingProgram = true;
                return true;
            });
        }

        public void EndUpdateHardwareProgram()
        {
            _oper.ExecuteGlobal("EndUpdateHardwareProgram", () =>
            {
                bool wasUpdating = _updatingProgram;
                _updatingProgram = false;
                return wasUpdating;
            });
        }

        public void SetDownloadFpgaOver(byte value)
        {
            _oper.ExecuteGlobal("SetDownloadFpgaOver", () =>
            {
                _downloadFpgaOver = value;
                return true;
            });
        }

        /// <summary>向控制器下载 MCU 程序文件(须能读出).</summary>
        public void DownloadMcuProgram(byte addr, string mcuFile)
        {
            McuProgramImage image = McuProgramImage.Load(mcuFile);
            _oper.Execute(addr, "DownloadMcuProgram", chip =>
            {
                if (image == null) return false;
                chip.McuProgramSize = image.Length;
                return true;
            });
        }

        public void SendSenderFileData(byte addr, byte[] data, int length)
        {
            _oper.Execute(addr, "SendSenderFileData", chip =>
            {
                if (data == null || length < 1 || length > data.Length) return false;
                chip.SenderFileSize = length;
                return true;
            });
        }

        public void SendAssignerFileData(byte addr, byte[] data, int length)
        {
            _oper.Execute(addr, "SendAssignerFileData", chip =>
            {
                if (data == null || length < 1 || length > data.Length) return false;
                chip.AssignerFileSize = length;
                return true;
            });
        }

        public void SendScannerFileData(byte addr, byte[] data, int length)
        {
            _oper.Execute(addr, "SendScannerFileData", chip =>
            {
                if (data == null || length < 1 || length > data.Length) return false;
                chip.ScannerFileSize = length;
                return true;
            });
        }

        /// <summary>停止正常通信(串口加载程序之前); 之后发往控制器的命令以通信错误回复.</summary>
        public void Terminate()
        {
            _oper.CommunicationStopped = true;
            _oper.PostReply(0, "Terminate", true);
        }

        /// <summary>在串口 comPort 上启动加载程序; 串口名为空时失败.</summary>
        public void InitalizeDownLoadMcuBoot(string comPort)
        {
            bool ok = !string.IsNullOrEmpty(comPort);
            _bootComPort = ok ? comPort : null;
            _oper.PostReply(0, "InitalizeDownLoadMcuBoot", ok);
        }

        /// <summary>经串口加载程序下载 MCU 程序: 加载程序须已启动, 文件须能读出.</summary>
        public void DownloadMcuProgramBoot(byte addr, string mcuFile)
        {
            McuProgramImage image = McuProgramImage.Load(mcuFile);
            _oper.PostReply(addr, "DownloadMcuProgramBoot", _bootComPort != null && image != null);
        }

        /// <summary>停止串口加载程序, 恢复正常通信.</summary>
        public void TerminateDownLoadMcuBoot()
        {
            bool wasRunning = _bootComPort != null;
            _bootComPort = null;
            _oper.CommunicationStopped = false;
            _oper.PostReply(0, "TerminateDownLoadMcuBoot", wasRunning);
        }

        #endregion
    }
}
