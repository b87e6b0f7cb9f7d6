// Stand-in for the maker's Nova.LCT.Parse library: sorts the reply names ("info") that the
// LED control system stand-in (LCTServerOperator) posts into the kinds the pages react to.
// Every name listed here is one the stand-in really posts; anything else is Other / None.
using System;
using System.Collections.Generic;

namespace Nova.LCT.Parse
{
    /// <summary>回复的类别.</summary>
    public enum TransUpdateType
    {
        /// <summary>不属于下面任何一类.</summary>
        Other,
        /// <summary>控制器带载, 位置, 大小, 分配器的设置.</summary>
        Controller,
        /// <summary>电源端口信息(模拟系统不发出).</summary>
        VoltagePortInfo,
        /// <summary>系统参数: 时间, 亮度, 校正.</summary>
        Basic,
        /// <summary>连接设备完成.</summary>
        ConnectDeviceCmd,
        /// <summary>查询控制器(读回全部参数)完成.</summary>
        SearchControllerCmd,
        /// <summary>从文件载入参数完成.</summary>
        OpenFileCmd,
        /// <summary>程序下载与出厂设置的各阶段.</summary>
        ReceiveData,
        /// <summary>通信出错.</summary>
        CommunicationErrorInfo,
        /// <summary>RGB 映射.</summary>
        WriteRGBMapping,
        /// <summary>分配器带载行数.</summary>
        AssignerLoadType,
        /// <summary>控制器参数已重新读出.</summary>
        ReflushProgram,
        /// <summary>控制器程序已更换.</summary>
        ChangeProgram,
    }

    /// <summary>
    /// 下载回复所请求的下一阶段: MCU 程序之后送扫描板(Scanner)数据, 然后分配板(Assigner),
    /// 控制板(Controller), 最后 MCU 表示该控制器完成. ReturnInit 为出厂设置.
    /// </summary>
    public enum DownLoadType
    {
        None,
        ReturnInit,
        Scanner,
        Assigner,
        Controller,
        MCU,
    }

    public static class LCTServerMethodParse
    {
        private static readonly Dictionary<string, TransUpdateType> _transTypes = new Dictionary<string, TransUpdateType>();
        private static readonly Dictionary<string, DownLoadType> _downloadTypes = new Dictionary<string, DownLoadType>();

        static LCTServerMethodParse()
        {
            Add(TransUpdateType.Controller, "SetMaxWidth", "SetSize", "SetPos", "SetControllerInfo",
                "SetAssignerInfo", "SetAssignerConnect", "WriteHorizontalTrans", "WriteScannerAlignment",
                "ReadControllerInfo");
            Add(TransUpdateType.Basic, "SetMcuTime", "ReadMcuTime", "SetBrightAutoAdjustType", "ReadBrightAutoAdjustType",
                "SetTimeParas", "ReadTimeParas", "SetBrightTheashold", "ReadBrightTheashold",
                "SetEnableCoefs_enable", "SetEnableCoefs_disable", "ReadEnableCoefs", "SetCoefsMode", "ReadCoefsMode",
                "SetBright", "SendGammaTable", "SendTimeGammaTables", "SaveParasToFlash");
            Add(TransUpdateType.ReceiveData, "DownloadMcuProgram", "SendSenderFileData", "SendAssignerFileData",
                "SendScannerFileData", "DownloadMcuProgramBoot", "ReturnInitSetting");
            Add(TransUpdateType.ChangeProgram, "BeginUpdateHardwareProgram", "EndUpdateHardwareProgram", "SetDownloadFpgaOver");
            // 正常通信停止(Terminate 之后, 串口加载结束之前)时, 发往控制器的命令都以此回复.
            Add(TransUpdateType.CommunicationErrorInfo, "CommunicationError");
            Add(TransUpdateType.ReflushProgram, "loadCtrllerInfoComplete");
            Add(TransUpdateType.SearchControllerCmd, "ReadAllParameters");
            Add(TransUpdateType.OpenFileCmd, "LoadSystemParamFromFile", "LoadScannerParamFromFile");
            Add(TransUpdateType.WriteRGBMapping, "WriteRGBMapping");
            Add(TransUpdateType.AssignerLoadType, "SetAssignerFirst8CarryRows");

            // 每一阶段的回复请求下一阶段(见 DownLoadType).
            _downloadTypes["DownloadMcuProgram"] = DownLoadType.Scanner;
            _downloadTypes["DownloadMcuProgramBoot"] = DownLoadType.Scanner;
            _downloadTypes["SendSenderFileData"] = DownLoadType.Assigner;
            _downloadTypes["SendAssignerFileData"] = DownLoadType.Controller;
            _downloadTypes["SendScannerFileData"] = DownLoadType.MCU;
            _downloadTypes["ReturnInitSetting"] = DownLoadType.ReturnInit;
        }

        private static void Add(TransUpdateType type, params string[] infos)
        {
            foreach (string info in infos)
            {
                _transTypes[info] = type;
            }
        }

        public static TransUpdateType GetTransInfoType(string info)
        {
            TransUpdateType type;
            if (info != null && _transTypes.TryGetValue(info, out type))
            {
                return type;
            }
            return TransUpdateType.Other;
        }

        public static DownLoadType GetDownloadType(string info)
        {
            DownLoadType type;
            if (info != null && _downloadTypes.TryGetValue(info, out type))
            {
                return type;
            }
            return DownLoadType.None;
        }
    }
}
