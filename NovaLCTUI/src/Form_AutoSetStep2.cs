/*
 * Runs the second step of the smart-setup wizard as a chain of hardware commands, each stage
 * started by a method that sets a stage flag and sends commands, and ended in UpdateControl when
 * the matching reply arrives. Loading the form starts the chain with the scan type. Then follow
 * the default point-distribution table, the lowest-capability timing for the chip type on card 0,
 * a reset of the OE bit, the assigner links, gamma and brightness, a black screen and, if needed,
 * turning correction off. It ends by lighting white points and waiting for the user. Next then
 * writes the chosen OE type to every card, restores normal display and closes with a success or
 * failure result. Any failed reply stops the chain through InitOperFailed.
 */
using LCT.Common;
using Nova.LCT.Communication;
using Nova.LCT.Data;
using Nova.Windows.Forms;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Nova.LCT.UI
{
    /// <summary>
    /// 智能设置步骤2
    /// </summary>
    public class Form_AutoSetStep2 : SmartSetForm
    {
        #region 私有变量
        /// <summary>
        /// Each flag below marks a stage whose replies UpdateControl is waiting for. The flag is
        /// set when the stage's commands are sent and cleared when its last reply or a failure is
        /// seen, so it routes replies to one stage at a time.
        /// </summary>
        private bool _isResetOE;//是否设置OE值
        private bool _isBlack;//是否设置黑屏
        private bool _isNormal;//是否设置正常显示
        /// <summary>
        /// Set by SendParameters and cleared on the last card's WriteOESignificantBit reply; it is
        /// kept apart from _isResetOE, which waits for the same reply name.
        /// </summary>
        private bool _isSetOE;//是否设置OE可变范围（界面上OE值可变）
        /// <summary>
        /// Collects a failure from any card during the OE write, so the result is reported only
        /// once the last card has answered.
        /// </summary>
        private bool _isSetOEFailed;//是否设置OE可变范围失败
        private bool _bSetScanType;//是否设置扫描方式
        private bool _bDisnableCoef;//是否禁用校正
        /// <summary>
        /// Set once the distribution commands have been sent; the SetGroupInterval reply ends this
        /// stage.
        /// </summary>
        private bool _bSetDefaultDistribute;//设置走线
        /// <summary>
        /// Collects any failed distribution reply, so the stage can report only after its final
        /// reply.
        /// </summary>
        private bool _bSetDefaultDbtFailed;//设置走线是否失败
        private bool _bSetGammaAndBright;//设置伽玛和亮度
        private bool _bSetLowestCapability;//是否设置能力
        private bool _bSetDefaultAssignerInfo;//是否设置分配器配置连接信息
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public Form_AutoSetStep2()
        {
            // InitializeComponent runs first because it sets up the inherited _configForm that the
            // lines below change.
            InitializeComponent();

            // The inherited config form stays open but is kept out of the taskbar, on top and
            // fully transparent, so it cannot be seen; FormClosing closes it.
            this._configForm.ShowInTaskbar = false;
            this._configForm.TopMost = true;
            this._configForm.Opacity = 0;
        }

        #endregion 构造函数

        #region 进度条委托

        /// <summary>
        /// 操作结果回调函数
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="info"></param>
        /// <param name="res"></param>
        public override void UpdateControl(byte addr, string info, FreamResults res)
        {
            // Every stage below reads the card count and the chip info of card 0 from this server
            // operator.
            LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            // Scan type and scan-line parameters are sent only to card 0, so only replies with
            // address 0 belong to this stage.
            if (_bSetScanType && (addr == 0))
            {
                if ((info == "SetScanType") || (info == "SetScanlinePara"))
                {
                    // A failure of either reply ends the whole chain; a successful SetScanType
                    // reply only returns and waits for SetScanlinePara.
                    if (res != FreamResults.OPT_SUCCESS)
                    {
                        _bSetScanType = false;
                        this.InitOperFailed();

                        return;
                    }

                    if (info == "SetScanlinePara")
                    {
                        _bSetScanType = false;

                        // Starts the distribution stage with the static point table; if the table
                        // file cannot be written or no cards exist, the chain stops here.
                        if (false == SetDefaultDistribute(ConstDefine.DEFAULT_POINTFILE, ScanType.STATIC))
                        {
                            this.InitOperFailed();

                            return;
                        }

                        // The point count is capped at MAX_DBTPOINT_COUNT and then used for both
                        // the scan-line string length and the scan interval. The table interval is
                        // 0 and the group interval 2048. SetGroupInterval is sent last because its
                        // reply ends the next stage.
                        int pointCnt = ConfigGuid_ModuleAutoSetting.GetPointCountOfPointTable(ScanType.STATIC);

                        lct.ICtrler.SetScanLineStringTotalLength(0, Math.Min(ConstDefine.MAX_DBTPOINT_COUNT, pointCnt));
                        UC_ConfigGuid.OutputDebugInfo("****设置每扫线串长度:" + Math.Min(ConstDefine.MAX_DBTPOINT_COUNT, pointCnt).ToString());
                        lct.ICtrler.SetTableInterval(0, 0);
                        UC_ConfigGuid.OutputDebugInfo("****设置表间隔:" + "0");
                        lct.ICtrler.SetScanInterval(0, Math.Min(ConstDefine.MAX_DBTPOINT_COUNT, pointCnt));
                        UC_ConfigGuid.OutputDebugInfo("****设置扫描间隔:" + Math.Min(ConstDefine.MAX_DBTPOINT_COUNT, pointCnt).ToString());
                        lct.ICtrler.SetGroupInterval(0, 2048);
                        UC_ConfigGuid.OutputDebugInfo("****设置组间隔:" + "2048");

                        _bSetDefaultDistribute = true;
                        _bSetDefaultDbtFailed = false;
                    }

                    return;
                }
            }

            // Replies from the distribution commands sent to card 0. A failure is only recorded
            // here, and the stage keeps waiting for the SetGroupInterval reply before it reports.
            if (_bSetDefaultDistribute && (addr == 0))
            {
                if ((info == "SetPointCountInDistribute") || (info == "SendPointDistributeTable") || (info == "SetGroupInterval")
                     || (info == "SetScanLineStringTotalLength") || (info == "SetTableInterval") || (info == "SetScanInterval"))
                {
                    if (res != FreamResults.OPT_SUCCESS)
                    {
                        _bSetDefaultDbtFailed = true;
                    }

                    if (info == "SetGroupInterval")
                    {
                        _bSetDefaultDistribute = false;

                        if (_bSetDefaultDbtFailed)
                        {
                            this.InitOperFailed();

                            return;
                        }

                        // The chip type of card 0 picks the timing routine; the scan count of 16
                        // matches the S16_Scan mode set at the start. Each routine sends its own
                        // last command, which the next stage waits for.
                        if (lct.LedInf.ChipInfoList[0].chip == ChipType.CHIP_MBI5042)
                        {
                            SetLowestCapability5042(16, true, true, true, true);
                        }
                        else if (lct.LedInf.ChipInfoList[0].chip == ChipType.CHIP_TC62D722)
                        {
                            SetLowestCapabilityTC62D722(16, true, true, true, true);
                        }
                        else
                        {
                            SetLowestCapability(16, true, true, true, true, true);
                        }

                        _bSetLowestCapability = true;
                    }

                    return;
                }
            }

            // This check ignores the reply address, so a failed timing reply from any card stops
            // the chain.
            if (_bSetLowestCapability)
            {
                if ((info == "SetShiftClock") || (info == "SetWithload") || (info == "Set60HzRefresh") || (info == "SetSubfield")
                     || (info == "SendOETable") || (info == "SetLightTimePerField"))
                {
                    if (res != FreamResults.OPT_SUCCESS)
                    {
                        _bSetLowestCapability = false;
                        this.InitOperFailed();

                        return;
                    }

                    // The final reply differs by chip: SendOETable for the general routine,
                    // SetLightTimePerField for MBI5042 and TC62D722, which send no OE table. If the
                    // order of sends in those routines changes, this test must change too.
                    if ((addr == (lct.LedInf.ChipCount - 1)) && (((info == "SendOETable") && (lct.LedInf.ChipInfoList[0].chip != ChipType.CHIP_MBI5042)) || ((info == "SetLightTimePerField") && (lct.LedInf.ChipInfoList[0].chip == ChipType.CHIP_MBI5042))
                        || ((info == "SetLightTimePerField") && (lct.LedInf.ChipInfoList[0].chip == ChipType.CHIP_TC62D722))))
                    {
                        _bSetLowestCapability = false;

                        this.ResetOEType();
                    }

                    return;
                }
            }

            // This check must stay ahead of the _isSetOE check, because both handle
            // WriteOESignificantBit. ResetOEType writes only to card 0, hence the address test.
            if (_isResetOE && (addr == 0) && (info == "WriteOESignificantBit"))
            {
                _isResetOE = false;

                if (res != FreamResults.OPT_SUCCESS)
                {
                    this.InitOperFailed();

                    return;
                }

                this.SetDefaultAssignerInfo();

                return;
            }

            // Replies here can come from any card; SetDefaultAssignerInfo sends three commands to
            // each card.
            if (_bSetDefaultAssignerInfo)
            {
                // Each card sends three replies; the stage ends on the last card's
                // WriteScannerAlignment, so a failure of any card is seen.
                if ((info == "SetAssignerConnect") || (info == "WriteHorizontalTrans") || (info == "WriteScannerAlignment")) 
                {
                    if (res != FreamResults.OPT_SUCCESS)
                    {
                        _bSetDefaultAssignerInfo = false;
                        this.InitOperFailed();

                        return;
                    }

                    if ((info == "WriteScannerAlignment") && (addr == (lct.LedInf.ChipCount - 1)))
                    {
                        _bSetDefaultAssignerInfo = false;
                        this.SetDefaultGammaAndBright();
                    }

                    return;
                }
            }

            // Brightness-mode, brightness and gamma replies from any card; a single failure stops
            // the chain.
            if (_bSetGammaAndBright)
            {
                if ((info == "SetBrightAutoAdjustType") || (info == "SetBright") || (info == "SendGammaTable"))
                {
                    if (res != FreamResults.OPT_SUCCESS)
                    {
                        _bSetGammaAndBright = false;
                        this.InitOperFailed();

                        return;
                    }

                    // SendGammaTable is sent last per card in SetDefaultGammaAndBright, so the last
                    // card's reply ends this stage.
                    if ((info == "SendGammaTable") && (addr == (lct.LedInf.ChipCount - 1)))
                    {
                        _bSetGammaAndBright = false;
                        this.SetBlackScreen();
                    }

                    return;
                }
            }

            // The black-screen command goes only to card 0, so only its reply ends this stage.
            if (_isBlack && (addr == 0) && (info == "SetCtl_black"))
            {
                _isBlack = false;

                if (res != FreamResults.OPT_SUCCESS)
                {
                    this.InitOperFailed();

                    return;
                }

                // Checked again here because the next line reads card 0's chip info, which must
                // exist.
                if (lct == null || !lct.IsHasChips())
                {
                    this.InitOperFailed();

                    return;
                }

                // The correction state of card 0 decides whether an extra stage runs; both paths
                // end by hiding the progress form and lighting white points.
                if (lct.LedInf.ChipInfoList[0].coefEnable != CoefEnableType.Disable)
                {
                    this.DisnnableCoef();//关闭校正
                }
                else
                {
                    this.HideProcessForm();

                    // The chain stops here and waits; the next step starts only when the user
                    // clicks Next, which calls SendParameters.
                    this.ShowDisplayZoneByPoints(Color.White);//出亮白点
                }

                return;
            }

            // The stage ends on the last card's reply, or on the first failure of any card.
            if (_bDisnableCoef && ((addr == (lct.LedInf.ChipCount - 1)) || (res != FreamResults.OPT_SUCCESS)) && (info == "SetEnableCoefs_disable"))
            {
                // Cleared before the result is checked, so any later SetEnableCoefs_disable
                // replies are ignored.
                _bDisnableCoef = false;

                if (res != FreamResults.OPT_SUCCESS)
                {
                    this.InitOperFailed();

                    return;
                }

                this.HideProcessForm();

                this.ShowDisplayZoneByPoints(Color.White);//出亮白点

                return;
            }

            // The last stage: both a failed and a successful normal-display reply raise the finish
            // event and close the form, with the matching result.
            if (_isNormal && (addr == 0) && (info == "SetCtl_normal"))
            {
                _isNormal = false;

                if (res != FreamResults.OPT_SUCCESS)
                {
                    string warning = "无法使当前显示屏正常显示!";
                    // The localized text is looked up under a lower-cased key; if the table or the
                    // key is missing, the built-in Chinese text is shown.
                    if (_hsLangTable != null && _hsLangTable.Contains("SetNormalCtrlFailed".ToLower())) { warning = (string)_hsLangTable["SetNormalCtrlFailed".ToLower()]; }

                    CustomMessageBox.ShowCustomMessageBox(this, warning);

                    this.InvokeFinishEvent(AutoSetStepType.OE, false);

                    this.Close(); 
                    
                    return;
                }

                this.InvokeFinishEvent(AutoSetStepType.OE, true);

                this.Close();

                return;
            }

            // A failure from any card is recorded, but the result is decided only on the last
            // card's reply, which is taken to end the write.
            if (_isSetOE && (info == "WriteOESignificantBit"))
            {
                if (res != FreamResults.OPT_SUCCESS)
                {
                    _isSetOEFailed = true;
                }

                if ((addr == (lct.LedInf.ChipCount - 1)))
                {
                    _isSetOE = false;

                    if (_isSetOEFailed)
                    {
                        string warning = "OE设置失败!";
                        if (_hsLangTable != null && _hsLangTable.Contains("OESetFailed".ToLower())) { warning = (string)_hsLangTable["OESetFailed".ToLower()]; }

                        CustomMessageBox.ShowCustomMessageBox(this, warning);

                        this.InvokeFinishEvent(AutoSetStepType.OE, false);

                        this.Close(); 
                        
                        return;
                    }

                    // On success, normal display is restored; the SetCtl_normal reply then closes
                    // the form through the _isNormal stage.
                    this.SetNormalScreen();
                }
            }
        }

        /// <summary>
        /// 发送参数
        /// </summary>
        public override bool SendParameters()
        {
            // Writes the OE type chosen in the OE panel to every card and arms the _isSetOE stage.
            // It returns true in every case, even when no server or cards exist and nothing is
            // sent.
            LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                // The failure flag is reset here so that a result from an earlier run cannot carry
                // over.
                _isSetOE = true;
                _isSetOEFailed = false;

                OESignificantBitType oeType = configGuid_AutomaticParm_OE.OEType;

                for (byte i = 0; i < lct.LedInf.ChipCount; i++)
                {
                    lct.ICtrler.WriteOESignificantBit(i, oeType);
                    UC_ConfigGuid.OutputDebugInfo("****设置OE:" + oeType.ToString());
                }
            }

            return true;
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        public override void InitParameters()
        {
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Starts the chain: it sets 16-scan mode and the scan-line map on card 0, then shows the
        /// progress form. If there is no server or no cards, nothing is sent and the chain never
        /// starts.
        /// </summary>
        private void SetScanType()
        {
            LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                _bSetScanType = true;

                lct.ICtrler.SetScanType(0, ScanType.S16_Scan);
                UC_ConfigGuid.OutputDebugInfo("****设置扫描方式16扫");

                // Default map is one line per scan slot. NonDecodeH uses single-bit codes 1, 2,
                // 4, 8 with the rest 0; NonDecodeL uses the inverted codes 14, 13, 11, 7 with
                // the rest 15.
                byte[] scanMap = new byte[16] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                if (lct.LedInf.ChipInfoList[0].decode == DecodeType.NonDecodeH)
                {
                    scanMap[0] = 1; scanMap[1] = 2; scanMap[2] = 4; scanMap[3] = 8;

                    for (int i = 4; i < 16; i++) { scanMap[i] = 0; }
                }
                else if (lct.LedInf.ChipInfoList[0].decode == DecodeType.NonDecodeL)
                {
                    scanMap[0] = 14; scanMap[1] = 13; scanMap[2] = 11; scanMap[3] = 7;

                    for (int i = 4; i < 16; i++) { scanMap[i] = 15; }
                }

                lct.ICtrler.SetScanlinePara(0, scanMap);

                // Builds a log string with a dash after every value, for example "0-1-2-…-15-" for
                // the default map.
                string strMap = "";
                for (int i = 0; i < scanMap.Length; i++)
                {
                    strMap += scanMap[i].ToString() + "-";
                }

                UC_ConfigGuid.OutputDebugInfo("****设置扫描线参数:" + strMap);

                // The progress form is shown after the sends; it stays up until InitOperFailed or
                // the white-point display hides it.
                this.ShowProcessForm(AutoSetStepType.OE);
            }
        }

        /// <summary>
        /// Writes a table that maps each point to itself: pointCnt entries of two bytes each, low
        /// byte first. For example, index 300 is written as 44 then 1. Any existing file is
        /// replaced, so the file ends up 2 × pointCnt bytes long.
        /// </summary>
        public static bool SaveDefaultDistributeFile(int pointCnt, string fileName)
        {
            if (!System.IO.Directory.Exists(Path.GetDirectoryName(fileName)))
            {
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            }

            FileStream fileStream = null;

            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // Errors raised inside this block close the stream, are traced, and turn into a
                // false return.
                fileStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);

                for (int i = 0; i < pointCnt; i++)
                {
                    byte low;
                    byte high;

                    low = (byte)((i & 0xff));
                    // The mask keeps only bits 8–15, so indexes above 65535 would wrap in the
                    // file.
                    high = (byte)((i & 0xff00) >> 8);

                    fileStream.WriteByte(low);
                    fileStream.WriteByte(high);
                }

                fileStream.Close();
            }

            catch (Exception ex)
            {
                if (fileStream != null)
                { fileStream.Close(); }

                Trace.WriteLine(ex.Message);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the default distribution table to card 0 and returns whether the sends were
        /// issued. It returns false if there is no server, no cards, or the file could not be
        /// written.
        /// </summary>
        public static bool SetDefaultDistribute(string fileName, ScanType scan)
        {
            Nova.LCT.Communication.LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                int pointCnt = ConfigGuid_ModuleAutoSetting.GetPointCountOfPointTable(scan);
                // For example, a point table of 5000 points becomes min(MAX_DBTPOINT_COUNT, 5000).
                // The same cap is applied in UpdateControl.
                pointCnt = Math.Min(ConstDefine.MAX_DBTPOINT_COUNT, pointCnt);

                // The file always holds MAX_DBTPOINT_COUNT entries, while the count sent next is
                // the capped point count.
                if (!SaveDefaultDistributeFile(ConstDefine.MAX_DBTPOINT_COUNT, fileName))
                {
                    return false;
                }

                lct.ICtrler.SetPointCountInDistribute(0, pointCnt);
                UC_ConfigGuid.OutputDebugInfo("****设置走线总点数:" + pointCnt.ToString());

                // SendPointDistributeTable gets the file name, so the file must be written
                // completely before this line runs.
                lct.ICtrler.SendPointDistributeTable(0, fileName);
                UC_ConfigGuid.OutputDebugInfo("****设置走线表:" + fileName);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes OE significant bit 1 to card 0 only and arms the _isResetOE stage; the reply then
        /// leads on to SetDefaultAssignerInfo.
        /// </summary>
        private void ResetOEType()
        {
            Nova.LCT.Communication.LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                _isResetOE = true;

                OESignificantBitType type = OESignificantBitType.OESignificantBit1;
                lct.ICtrler.WriteOESignificantBit(0, type);
                UC_ConfigGuid.OutputDebugInfo("****设置OE:" + type.ToString());
            }
        }

        /// <summary>
        /// Blanks the display through card 0 and arms the _isBlack stage.
        /// </summary>
        private void SetBlackScreen()
        {
            Nova.LCT.Communication.LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                _isBlack = true;

                lct.ICtrler.SetCtl(0, CtrlMode.Black);
                UC_ConfigGuid.OutputDebugInfo("****设置黑屏");
            }
        }

        /// <summary>
        /// Sets normal display through card 0; this is the last command of the chain before the
        /// form closes.
        /// </summary>
        private void SetNormalScreen()
        {
            Nova.LCT.Communication.LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                _isNormal = true;

                lct.ICtrler.SetCtl(0, CtrlMode.Normal);
                UC_ConfigGuid.OutputDebugInfo("****设置正常显示");
            }
        }

        /// <summary>
        /// Common failure path. It hides the progress form, shows a localized message and raises
        /// the finish event with false. It does not close the form, and it does not reset other
        /// stage flags.
        /// </summary>
        private void InitOperFailed()
        {
            this.HideProcessForm();

            string warning = "智能设置环境初始化失败!";
            if (_hsLangTable != null && _hsLangTable.Contains("InitAutoEvironmentFail".ToLower())) { warning = (string)_hsLangTable["InitAutoEvironmentFail".ToLower()]; }

            CustomMessageBox.ShowCustomMessageBox(this, warning);

            this.InvokeFinishEvent(AutoSetStepType.OE, false);
        }

        /// <summary>
        /// Gives every card the same defaults: up-down assigner connection, horizontal transfer
        /// type 0 and chained scanner alignment. WriteScannerAlignment is sent last for each card,
        /// so the last card's reply ends the stage.
        /// </summary>
        private void SetDefaultAssignerInfo()
        {
            Nova.LCT.Communication.LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                _bSetDefaultAssignerInfo = true;

                for (byte i = 0; i < lct.LedInf.ChipCount; i++)
                {
                    lct.ICtrler.SetAssignerConnect(i, 0,  AssignerConnectType.UpDown, 0);
                    UC_ConfigGuid.OutputDebugInfo("设置前后八口带载:" + AssignerConnectType.UpDown.ToString());

                    lct.ICtrler.WriteHorizontalTrans(i, HorizontalTransType.HorizontalTrans_0);
                    UC_ConfigGuid.OutputDebugInfo("设置传输方式:" + HorizontalTransType.HorizontalTrans_0.ToString());

                    lct.ICtrler.WriteScannerAlignment(i, ScannerAlignmentType.ScannerAlignment_Chain);
                    UC_ConfigGuid.OutputDebugInfo("设置连接方式:" + ScannerAlignmentType.ScannerAlignment_Chain.ToString());
                }
            }
        }

        /// <summary>
        /// Builds timing for the lowest settings: unit cycle 10, refresh 1, 8-bit grey and F mode.
        /// The frame rate comes from card 0 when it is known.
        /// </summary>
        public static ScannerCapability GetLowestCapability(int scanCount)
        {
            byte unitCycle = 10;
            byte refreshRate = 1;
            int grayScale = 8;
            float frameRate = 60;

            LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                // FieldRate is stored in hundredths, so 6000 gives 60; 0 means unknown and falls
                // back to 60.
                frameRate = lct.LedInf.ChipInfoList[0].FieldRate == 0 ? 60 : (float)lct.LedInf.ChipInfoList[0].FieldRate / 100;
            }

            // For example, 60 gives 1000 / 60 ≈ 16.67, and 50 gives 20.
            float fieldTime = 1000 / frameRate;//场时间
            GrayModeType grayMode = GrayModeType.F_Mode; //基础参数算法方式

            ScannerCapability scanCap = new ScannerCapability();

            scanCap.UpdateParameters(unitCycle, refreshRate, scanCount, grayScale, grayMode, fieldTime);
     
            return scanCap;
        }

        /// <summary>
        /// Sends the general lowest-capability timing to every card, with each part switched on by
        /// its flag. With bOE set, SendOETable is the last command per card, and the stage-end
        /// check in UpdateControl relies on that.
        /// </summary>
        public static void SetLowestCapability(int scanCnt, bool bClock, bool bTotalUnitNum, bool bLightTime, bool bRefresh, bool bOE)
        {
            Nova.LCT.Communication.LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                byte unitCycle = 10;
                byte refreshRate = 1;
                byte dutyCycle = 4;
                int grayScale = 8;

                ScannerCapability scanCap = GetLowestCapability(scanCnt);

                // The OE table file is written once, before the loop, and the same file is sent to
                // every card.
                string oeTable = ConstDefine.APPDATA_PATH + "\\Temp\\LowestOETable.dat";

                // These subfield counts stay 0 unless bOE is set, and they are only sent when bOE
                // is set.
                byte s1ntime = 0, s2ntime = 0, s3ntime = 0, s4ntime = 0;

                if (bOE) 
                {
                    // Splits the capability's subfield count per refresh into the four values that
                    // SetSubfield takes.
                    ScannerCapability.DivideSubFieldNumPerRef(scanCap.SubFieldNumPerRef, ref s1ntime, ref s2ntime, ref s3ntime, ref s4ntime);

                    scanCap.SaveAsOETableFile(oeTable);
                }

                for (byte i = 0; i < lct.LedInf.ChipCount; i++)
                {
                    if (bClock)
                    {
                        lct.ICtrler.SetShiftClock(i, unitCycle,6, dutyCycle);
                        UC_ConfigGuid.OutputDebugInfo("****设置移位时钟:" + unitCycle.ToString() 
                                                   +"-相位:6-占空比:" + dutyCycle.ToString());
                    }

                    if (bTotalUnitNum)
                    {
                        lct.ICtrler.SetWithload(i, scanCap.TotalUnitNumPerSubField);
                        UC_ConfigGuid.OutputDebugInfo("****设置每一子场包含的移位周期数(totalUnitNum):"
                                                                    + scanCap.TotalUnitNumPerSubField.ToString());

                        // With grayScale 8 this casts 0 to GrayScale, the enum's first step.
                        lct.ICtrler.SetCurrentGrayScale(i, (GrayScale)(grayScale - 8));
                        UC_ConfigGuid.OutputDebugInfo("****设置灰度级数:"+ ((GrayScale)(grayScale - 8)).ToString());
                    }

                    if (bLightTime)
                    {
                        // Light time is one unit fewer than the units per subfield, times the unit
                        // cycle; for example, 100 units give (100 − 1) × 10 = 990.
                        lct.ICtrler.SetLightTimePerField(i, (scanCap.TotalUnitNumPerSubField-1) * unitCycle);
                        UC_ConfigGuid.OutputDebugInfo("****设置点亮时间:" + ((scanCap.TotalUnitNumPerSubField-1) * unitCycle).ToString());
                    }

                    if(bRefresh)
                    {
                        lct.ICtrler.Set60HzRefresh(i, refreshRate);
                        UC_ConfigGuid.OutputDebugInfo("****设置刷新率:" + refreshRate.ToString());
                    }
   
                    if (bOE)
                    {
                        lct.ICtrler.SetSubfield(i, s1ntime, s2ntime, s3ntime, s4ntime);
                        UC_ConfigGuid.OutputDebugInfo("****设置1/4子场:" + s1ntime.ToString() + "-" + s2ntime.ToString()
                                                                    + "-" + s3ntime.ToString() + "-" + s4ntime.ToString());

                        lct.ICtrler.SendOETable(i, oeTable);
                        UC_ConfigGuid.OutputDebugInfo("****设置OE表:" + oeTable);
                    }
                }
            }
        }

        /// <summary>
        /// MBI5042 version of the capability calculation. It uses the same frame-rate rule as
        /// GetLowestCapability, with refresh slices (DSPlines) of 10 and a clock ratio of 1.
        /// </summary>
        public static ScannerCapability5042 GetLowestCapability5042(int scanCount)
        {
            byte unitCycle = 10;
            byte refreshRate = 1;
            float frameRate = 60;

            LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                frameRate = lct.LedInf.ChipInfoList[0].FieldRate == 0 ? 60 : (float)lct.LedInf.ChipInfoList[0].FieldRate / 100;
            }

            float fieldTime = 1000 / frameRate;//场时间

            byte DSPlines = 10; //刷新时间片
            float displayRate = 1; //时钟降频比

            ScannerCapability5042 scanCap = new ScannerCapability5042();
            scanCap.UpdateParameters(unitCycle, DSPlines, refreshRate, scanCount, fieldTime, displayRate);

            return scanCap;
        }

        /// <summary>
        /// MBI5042 version: GCLK is written through SetSubfield's first argument, and the blanking
        /// time through SetLightTimePerField, sent last per card as the reply handler expects.
        /// </summary>
        public static void SetLowestCapability5042(int scanCnt, bool bClock, bool bTotalUnitNum, bool bBlackTime, bool bRefresh)
        {
            Nova.LCT.Communication.LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                // GCLK has the same value, 10, as the shift-clock unit cycle.
                byte unitCycle = 10;
                byte refreshRate = 1;
                byte dutyCycle = 4;
                byte GCLK = 10;

                ScannerCapability5042 scanCap = GetLowestCapability5042(scanCnt);

                for (byte i = 0; i < lct.LedInf.ChipCount; i++)
                {
                    if (bClock)
                    {
                        lct.ICtrler.SetShiftClock(i, unitCycle, 6, dutyCycle);
                        UC_ConfigGuid.OutputDebugInfo("****设置DCLK:" + unitCycle + "-相位:6-占空比:" + dutyCycle);

                        //对5042的DCLK和GCLK两个值进行写入
                        lct.ICtrler.SetSubfield(i, GCLK, 0, 0, 0);
                        UC_ConfigGuid.OutputDebugInfo("****设置GCLK:" + GCLK);
                    }

                    if (bRefresh)
                    {
                        lct.ICtrler.Set60HzRefresh(i, refreshRate);
                        UC_ConfigGuid.OutputDebugInfo("****设置刷新率:" + refreshRate);
                    }

                    if (bTotalUnitNum)
                    {
                        // For this chip the load count is the units per scan, where the general
                        // routine uses the units per subfield.
                        lct.ICtrler.SetWithload(i, scanCap.TotalUnitNumPerScan);
                        UC_ConfigGuid.OutputDebugInfo("****设置实际每扫Unit数(totalUnitNum):"
                                                                     + scanCap.TotalUnitNumPerScan.ToString());

                        lct.ICtrler.SetCurrentGrayScale(i, GrayScale.GrayScale8);
                        UC_ConfigGuid.OutputDebugInfo("****设置灰度级数:" + GrayScale.GrayScale8.ToString());
                    }

                    if (bBlackTime) 
                    {
                        lct.ICtrler.SetLightTimePerField(i, scanCap.BlackingTime);//消隐时间
                        UC_ConfigGuid.OutputDebugInfo("****设置消隐时间:" + scanCap.BlackingTime);
                    }
                }
            }
        }

        /// <summary>
        /// TC62D722 version: it computes its own capability from the frame rate of card 0 and sends
        /// clock, grey bits, refresh, load and blanking time to every card. SetLightTimePerField is
        /// last per card when bBlackTime is set.
        /// </summary>
        public static void SetLowestCapabilityTC62D722(int scanCnt, bool bClock, bool bTotalUnitNum, bool bBlackTime, bool bRefresh)
        {
            byte unitCycle = 10;
            byte refreshRate = 1;
            float frameRate = 60;
            // Flag value 10 is passed both to the capability calculation and to the grey-bit
            // conversion below, so the two stay consistent.
            byte actTotalUnitNumFlag = 10;

            LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                frameRate = lct.LedInf.ChipInfoList[0].FieldRate == 0 ? 60 : (float)lct.LedInf.ChipInfoList[0].FieldRate / 100;
            }

            float fieldTime = 1000 / frameRate;//场时间
            byte DSPlines = 10; //刷新时间片
            byte dutyCycle = 4;
            // Integer division: 100 / 10 gives 10.
            int displayRate = (100 / unitCycle);
            byte clockPhase = 6;

            if (lct != null && lct.IsHasChips())
            {
                ScannerCapabilityTC62D722 scanCap = new ScannerCapabilityTC62D722();
                scanCap.UpdateParameters(unitCycle, DSPlines, refreshRate, scanCnt, fieldTime, displayRate, actTotalUnitNumFlag);

                for (byte i = 0; i < lct.LedInf.ChipCount; i++)
                {
                    ///参数触发条件判断
                    if (bClock)
                    {
                        lct.ICtrler.SetShiftClock(i, unitCycle, clockPhase, dutyCycle);
                        UC_ConfigGuid.OutputDebugInfo("****设置DCLK:" + unitCycle + "-相位:" + clockPhase + "-占空比:" + dutyCycle);

                        // The grey bits are turned into a hardware code, and the grey scale sent
                        // to the card is derived back from that same code, so the two values
                        // match.
                        byte grayRate = GrayBitsConvertor.GetHardwareGrayBitsFromBits(actTotalUnitNumFlag);

                        // For this chip, the first SetSubfield argument carries the refresh slices
                        // as GCLK, and the third carries the grey-bit code.
                        lct.ICtrler.SetSubfield(i, DSPlines, 0, grayRate, 0);
                        UC_ConfigGuid.OutputDebugInfo("****设置GCLK:" + DSPlines);

                        UC_ConfigGuid.OutputDebugInfo("****设置GrayBits:" + grayRate);

                        GrayScale grayScale = GrayBitsConvertor.GetGrayScaleFromHardwareBits(grayRate);

                        lct.ICtrler.SetCurrentGrayScale(i, grayScale);
                        UC_ConfigGuid.OutputDebugInfo("****设置灰度级数:" + grayScale.ToString());
                    }

                    if (bRefresh)
                    {
                        lct.ICtrler.Set60HzRefresh(i, refreshRate);
                        UC_ConfigGuid.OutputDebugInfo("****设置刷新率:" + refreshRate);
                    }

                    if (bTotalUnitNum)
                    {
                        // A scan count of 1 means static mode. The load count is then worked out
                        // per card from that card's scan-line string length; this form always
                        // passes 16, so it takes the first branch.
                        if(scanCnt != 1)
                        { 
                            lct.ICtrler.SetWithload(i,scanCap.TotalUnitNumPerScan);
                            UC_ConfigGuid.OutputDebugInfo("****设置实际每扫Unit数(totalUnitNum):" 
                                                                      + scanCap.TotalUnitNumPerScan.ToString());
                        }
                        else
                        {
                            //动态计算WithloadCount值
                            int DWithloadCount = scanCap.GetTotalUnitNumPerScanOfStaticLed(lct.LedInf.ChipInfoList[i].ScanLineStringTotalLength);
                            lct.ICtrler.SetWithload(i, DWithloadCount);
                            UC_ConfigGuid.OutputDebugInfo("****设置实际每扫Unit数(totalUnitNum):" + DWithloadCount.ToString());
                        }                       
                    }

                    if (bBlackTime)
                    {
                        lct.ICtrler.SetLightTimePerField(i, scanCap.BlackingTime);
                        UC_ConfigGuid.OutputDebugInfo("****设置消隐时间:" + scanCap.BlackingTime);
                    }
                }
            }
        }

        /// <summary>
        /// Turns correction off on every card; the last card's reply is awaited.
        /// </summary>
        private void DisnnableCoef()
        {
            Nova.LCT.Communication.LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (lct != null && lct.IsHasChips())
            {
                _bDisnableCoef = true;

                // Each card gets the disable command; the stage is cleared on the last card's
                // reply or on the first failure.
                for (byte i = 0; i < lct.LedInf.ChipCount; i++)
                {
                    lct.ICtrler.SetEnableCoefs(i, CoefEnableType.Disable);
                }

                UC_ConfigGuid.OutputDebugInfo("****关闭校正");
            }
        }

        /// <summary>
        /// Writes the default gamma table file, records the same curve in the shared GammaPara,
        /// then sends brightness and gamma to every card. SendGammaTable is last per card because
        /// the reply handler waits for it.
        /// </summary>
        private void SetDefaultGammaAndBright()
        {
            Nova.LCT.Communication.LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if ((lct != null) && lct.IsHasChips())
            {
                _bSetGammaAndBright = true;

                // The file is written before the loop because SendGammaTable sends each card this
                // same file.
                LCTServerOperator.WriteGammaTable(ConstDefine.STR_GAMATABLES_FILE, ConstDefine.DEFALUT_GAMMA,
                                                    ConstDefine.DEFALUT_GAMMA, ConstDefine.DEFALUT_GAMMA, true);

                // The shared parameters describe the curve just written: input 0–255 mapped to
                // output 0–65535, with the default gamma on all three channels.
                UC_ConfigGuid.GammaPara.StartX = 0;
                UC_ConfigGuid.GammaPara.EndX = 255;
                UC_ConfigGuid.GammaPara.StartY = 0;
                UC_ConfigGuid.GammaPara.EndY = 65535;
                UC_ConfigGuid.GammaPara.GammaR = (float)ConstDefine.DEFALUT_GAMMA;
                UC_ConfigGuid.GammaPara.GammaG = (float)ConstDefine.DEFALUT_GAMMA;
                UC_ConfigGuid.GammaPara.GammaB = (float)ConstDefine.DEFALUT_GAMMA;

                for (byte i = 0; i < lct.LedInf.ChipCount; i++)
                {
                    //伽玛校正、降灰模式、（RGBABC等，普通显示数据修正模式）
                    lct.ICtrler.SetBrightAutoAdjustType(i, BrightAutoAdjustType.GrayParaDisable);
                    lct.ICtrler.SetBright(i, ConstDefine.DEFALUT_BRIGHT, ConstDefine.DEFALUT_BRIGHT,
                                                ConstDefine.DEFALUT_BRIGHT, ConstDefine.DEFALUT_BRIGHT);
                    lct.ICtrler.SendGammaTable(i, ConstDefine.STR_GAMATABLES_FILE);
                }
            }
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// Cancel only reports failure through the finish event; it neither closes the form nor
        /// clears any stage flag.
        /// </summary>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            this.InvokeFinishEvent(AutoSetStepType.OE, false);
        }

        private void Form_AutoSetStep2_Load(object sender, EventArgs e)
        {
            // Loading the form starts the automatic chain; no user action is needed until the
            // white points appear.
            this.SetScanType();
        }

        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            // The OE write is sent before the start event is raised.
            this.SendParameters();
            this.InvokeStartEvent(AutoSetStepType.OE);
        }

        private void Form_AutoSetStep2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the hidden config form opened with this one.
            this._configForm.Close();

            Nova.LCT.Communication.LCTServerOperator lct = ConfigGuid_ModuleAutoSetting.ServerOper;

            if ((lct != null) && (lct.IsHasChips()))
            {
                // If card 0 still reports a black screen, for example after closing partway
                // through, normal display is restored on card 0.
                if (lct.LedInf.ChipInfoList[0].ctrl == CtrlMode.Black)//处于黑屏状态
                {
                    lct.ICtrler.SetCtl(0, CtrlMode.Normal);
                    UC_ConfigGuid.OutputDebugInfo("****设置正常显示");
                }
            }

            // IsClosing makes sure this failure event is raised only while the flag is still
            // false, and then sets it.
            if (!this.IsClosing)
            {
                this.IsClosing = true;

                this.InvokeFinishEvent(AutoSetStepType.OE, false);
            }
        }

        private void Form_AutoSetStep2_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        #endregion

        #region 自动生成代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer controls: Next and Cancel buttons, and the OE panel whose OEType SendParameters
        /// reads.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_nextStep;
        private ConfigGuid_AutomaticParm_OE configGuid_AutomaticParm_OE;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup: the components container is disposed only on an explicit
            // Dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_nextStep = new Nova.Control.CrystalButton();
            this.configGuid_AutomaticParm_OE = new ConfigGuid_AutomaticParm_OE();
            this.SuspendLayout();
            // 
            // _configForm
            // 
            this._configForm.Location = new Point(22, 29);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 5;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(374, 77);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_Cancel.TabIndex = 45;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_nextStep
            // 
            this.crystalButton_nextStep.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_nextStep.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_nextStep.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_nextStep.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_nextStep.ButtonCornorRadius = 5;
            this.crystalButton_nextStep.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_nextStep.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_nextStep.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_nextStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_nextStep.IsButtonFoucs = false;
            this.crystalButton_nextStep.Location = new System.Drawing.Point(295, 77);
            this.crystalButton_nextStep.Name = "crystalButton_nextStep";
            this.crystalButton_nextStep.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_nextStep.TabIndex = 44;
            this.crystalButton_nextStep.Text = "下一步";
            this.crystalButton_nextStep.Transparency = 50;
            this.crystalButton_nextStep.UseVisualStyleBackColor = false;
            this.crystalButton_nextStep.Click += new System.EventHandler(this.crystalButton_nextStep_Click);
            // 
            // configGuid_AutomaticParm_OE
            // 
            this.configGuid_AutomaticParm_OE.BackColor = System.Drawing.Color.Transparent;
            this.configGuid_AutomaticParm_OE.Location = new System.Drawing.Point(2, 2);
            this.configGuid_AutomaticParm_OE.Name = "configGuid_AutomaticParm_OE";
            this.configGuid_AutomaticParm_OE.Size = new System.Drawing.Size(408, 74);
            this.configGuid_AutomaticParm_OE.TabIndex = 46;
            // 
            // Form_AutoSetStep2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.newLayout;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(463, 121);
            this.Controls.Add(this.configGuid_AutomaticParm_OE);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_nextStep);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_AutoSetStep2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "智能设置向导2";
            this.Load += new System.EventHandler(this.Form_AutoSetStep2_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_AutoSetStep2_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_AutoSetStep2_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
