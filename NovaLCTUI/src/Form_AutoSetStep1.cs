/*
 * Wizard step that edits the LED module settings: screen type, driver chip with per-colour current
 * gain, pixel size, data groups, row decoding and cascade direction. On load, InitParameters
 * copies the settings of the first chip entry of the shared server operator into the controls.
 * Clicking next validates the input with CheckParamtersValid, then SendParameters sends a batch of
 * commands to every address and sets _bAutoSet. Each reply comes back through UpdateControl, which
 * records failures. When the SetScannerCascade reply of the last address arrives, it raises the
 * finish event with the overall success flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using LCT.Common;
using Nova.LCT.Communication;
using Nova.Windows.Forms;
namespace Nova.LCT.UI
{
    /// <summary>
    /// 模块数据参数窗口
    /// </summary>
    public partial class Form_AutoSetStep1 : SmartSetForm
    {
        /// <summary>
        /// True from the start of a SendParameters batch until the reply ending that batch arrives.
        /// While false, IsSmartSet and IsSmartSetFinished both return false, so replies from
        /// outside a run are ignored.
        /// </summary>
        private bool _bAutoSet;
        /// <summary>
        /// Static, so the value is shared by every instance and outlives this form. SendParameters
        /// overwrites it with the direction the user picked, while the device itself is sent
        /// Right2Left.
        /// </summary>
        public static ScannerCascadeType stc_CascadeType = ScannerCascadeType.Right2Left; //模块的级联方向
        /// <summary>
        /// Static like stc_CascadeType. SendParameters stores the user's screen-type choice here,
        /// while every address is sent VirtualModeType.RGB.
        /// </summary>
        public static VirtualModeType stc_VirtualMode = VirtualModeType.RGB; //用于保存单屏亮度点设置方式

        /// <summary>
        /// Upper bound on pixels per data group. CheckParamtersValid rejects a module when total
        /// pixels divided by the group count reaches this value.
        /// </summary>
        public static readonly Int32 MAXPOINT_INGROUP = 8192; //每组数据的最大值
        /// <summary>
        /// Entry order must match the case indices in GetChipType, since the combo box is rebuilt
        /// from this array. The array is static, so UpdateLanguage replacing entry 0 changes it for
        /// all instances.
        /// </summary>
        private static string[] stc_ChipType = { "通用芯片(MBI5024/TP62726/DM13A)", "MBI5036", "MBI5028", "MBI5030", "MBI5040", "MBI5042", "MBI5050", "TC62D722" };
        /// <summary>
        /// Cleared when a batch starts and set by UpdateControl on any non-success reply. Its
        /// negation is passed to the finish event as the success flag.
        /// </summary>
        private bool _bAutoSetHasFailRes;//表明自动设置中是否有应答失败
        /// <summary>
        /// 构造函数
        /// </summary>
        public Form_AutoSetStep1()
        {
            // Only builds the controls; the values are filled from the device data when
            // Form_AutoSetStep1_Load calls InitParameters.
            InitializeComponent();
        }

        /// <summary>
        /// 自动设置中刷新控件
        /// </summary>
        /// <param name="addr">地址</param>
        /// <param name="info">信息名称</param>
        public override void UpdateControl(byte addr, string info,FreamResults res)
        {
            // Only replies whose message name is in the IsSmartSet list count, and only while a
            // batch is running. Other replies leave the failure flag and finish detection
            // untouched.
            if (IsSmartSet(info))//需要自动设置的信息
            {
                // One failed reply is enough to mark the whole batch as failed; later successes
                // never clear the flag.
                if (res != FreamResults.OPT_SUCCESS)//如果有返回不成功
                    _bAutoSetHasFailRes = true;

                // SetScannerCascade is the last command sent per address in SendParameters, so its
                // reply from the highest address ends the batch. Changing the command order in the
                // loop would change when this fires.
                if (IsSmartSetFinished(addr, info))//智能设置的最后一个信息
                {
                    // Cleared before raising the event, so replies that arrive after the finish
                    // are no longer counted.
                    _bAutoSet = false;
                    // Reports success only if no counted reply in this batch was a failure.
                    InvokeFinishEvent(AutoSetStepType.Module,!_bAutoSetHasFailRes);//激发事件
                }
            }
        }

        /// <summary>
        /// 将参数发送至设备
        /// </summary>
        public override bool SendParameters() 
        {
            // Every read below comes from the controls once, before the loop, so all addresses get
            // the same values.
            LCTServerOperator lctOper = ConfigGuid_ModuleAutoSetting.ServerOper;
            VirtualModeType virtualMode = GetVirtualMode();
            ChipType chipType = GetChipType();
            DataGroupType dataGroup = GetDataGroupType();
            DecodeType decodeType = GetDecodeType();
            ScannerCascadeType modCascade = GetModConnectType();
            // Convert.ToByte throws an OverflowException above 255. The click path calls
            // CheckParamtersValid first, which rejects rows or columns over 255.
            Byte pixelCols = Convert.ToByte(numericUpDown_pixColsInMod.Value);
            Byte pixelRows = Convert.ToByte(numericUpDown_pixRowsInMod.Value);
            UC_ConfigGuid.OutputDebugInfo("");
            // With no operator or no chips, nothing is sent and no run is started, yet the method
            // still returns true.
            if ((lctOper!= null) && (lctOper.IsHasChips()))
            {
                // Both flags are set before the first command, so replies to this batch are
                // counted and failures from an earlier batch do not carry over.
                _bAutoSet = true;//自动设置开始标记
                _bAutoSetHasFailRes = false;
                // 1：修改各昇显卡信息
                for (byte addr = 0; addr < lctOper.LedInf.ChipCount; addr++)
                {
                    // The loop sends the same command sequence to each address from 0 to ChipCount
                    // - 1. The statics written inside it get the same value on every pass.
                    stc_VirtualMode = virtualMode; 

                    //⒈*虚拟类型
                    lctOper.ICtrler.SetVirtualMode(addr, VirtualModeType.RGB);
                    // The logged mode is the constant sent to the device, not the user's
                    // selection.
                    UC_ConfigGuid.OutputDebugInfo("****设置虚拟方式:" + VirtualModeType.RGB.ToString());//记录调试信息
   
                    //⒉*芯片类型
                    lctOper.ICtrler.SetChipType(addr, chipType);
                    UC_ConfigGuid.OutputDebugInfo("****设置芯片类型:" + chipType.ToString());//记录调试信息
                    //⒊*电流增益
                  if (chipType != ChipType.StandardChip)
                  {
                      // The gain is sent only for non-standard chips, matching the gain panel
                      // being disabled for StandardChip. The scroll bars run 0 to 255, so each
                      // value fits the byte cast.
                      lctOper.ICtrler.SetRGBCurrentPlus(addr, (byte)(this.hScrollBar_RGain.Value), (byte)(this.hScrollBar_GGain.Value), (byte)(this.hScrollBar_BGain.Value));
                      UC_ConfigGuid.OutputDebugInfo("****设置RGB电流增益:" + hScrollBar_RGain.Value + "-" + hScrollBar_GGain.Value + "-" + hScrollBar_BGain.Value);//记录调试信息
                  }

                    //7*1个扫描板的信息（组合右侧各昇显卡所见的点数）
                    lctOper.SendModuleInfo(addr, pixelCols, pixelRows, 1, 1);
                    UC_ConfigGuid.OutputDebugInfo("****设置控制板带载信息:" + pixelCols + "-" + pixelRows + "-"  + "1-1");//记录调试信息
                    //⒏数据组数
                    lctOper.ICtrler.SetDataGroupType(addr, dataGroup);
                    UC_ConfigGuid.OutputDebugInfo("****设置数组组数:" + dataGroup.ToString());//记录调试信息

                    //⒐*设置译码


                    lctOper.ICtrler.SetDecodeType(addr, decodeType);
                    UC_ConfigGuid.OutputDebugInfo("****设置解码方式:" + decodeType.ToString());//记录调试信息
                    //双插座件设置每块扫描板使用插座方式
                    OutletMode outletMode = Communication.LCTServerOperator.GetOutLetMode(ScannerCascadeType.Right2Left, 1, 1, dataGroup);
                    // The outlet mode is computed from fixed Right2Left and 1, 1 arguments plus
                    // the selected data group, so it is the same for every address.
                    lctOper.ICtrler.SetOutletMode(addr, outletMode);
                    UC_ConfigGuid.OutputDebugInfo("****设置插座方式:" + ((int)outletMode).ToString());//记录调试信息

                    //⒑*扫描板级联方式
                    stc_CascadeType = modCascade;
                    // The device always gets Right2Left; the user's direction only reaches
                    // stc_CascadeType above.
                    lctOper.ICtrler.SetScannerCascade(addr, ScannerCascadeType.Right2Left);
                    UC_ConfigGuid.OutputDebugInfo("****设置级联方式:" + ScannerCascadeType.Right2Left.ToString());//记录调试信息
                }
                // Called once after all addresses have been queued, not per address.
                UC_ConfigGuid.SaveConfigInfo();
            }
            return true;
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        public override void InitParameters()
        {
            // Without an operator or chips the controls keep their designer defaults.
            LCTServerOperator lctOper = ConfigGuid_ModuleAutoSetting.ServerOper;
            if ((lctOper != null) && (lctOper.IsHasChips()))
            {
                // Only the first chip entry is read, so the form shows address 0's settings even
                // though SendParameters writes to every address.
                ChipInfo chipInf = lctOper.LedInf.ChipInfoList[0];
                SetLEDScreenControl(chipInf);
                SetChipTypeControl(chipInf);
                SetModuleInfoControl(chipInf);
                SetModuleConnectControl(chipInf);
                // Runs after SetModuleInfoControl, so its explicit mapping replaces the index that
                // method set by casting for the three known decode types. Other types keep the
                // earlier selection.
                SetDecodeControl(chipInf.decode);

            }
        }

        /// <summary>
        /// 窗口加载时更新语言
        /// </summary>
        /// <param name="lanFileName"></param>
        public override void UpdateLanguage(string lanFileName)
        {
            base.UpdateLanguage(lanFileName);
            //初始化选项
            comboBox_VirLEDArray.Items.Clear();
            // Keys are lowercased before lookup. A missing table or key falls back to the built-in
            // Chinese text, so the items are always added in the same order.
            if (_hsLangTable != null && _hsLangTable.Contains("ThreeLedVirtual".ToLower()))
            {
                comboBox_VirLEDArray.Items.Add((string)_hsLangTable["ThreeLedVirtual".ToLower()]);
            }
            else
            {
                comboBox_VirLEDArray.Items.Add("三灯虚拟");
            }

            if (_hsLangTable != null && _hsLangTable.Contains("FourLedVirtual".ToLower()))
            {
                comboBox_VirLEDArray.Items.Add((string)_hsLangTable["FourLedVirtual".ToLower()]);

            }
            else
            {
                comboBox_VirLEDArray.Items.Add("四灯虚拟");
            }

            // The rebuilt order, 138 decode then high then low, must stay aligned with the indices
            // in GetDecodeType and SetDecodeControl.
            comboBox_Code.Items.Clear();
            if (_hsLangTable != null && _hsLangTable.Contains("138Decode".ToLower()))
            {
                comboBox_Code.Items.Add((string)_hsLangTable["138Decode".ToLower()]);
            }
            else
            {
                comboBox_Code.Items.Add("138译码");
            }
            if (_hsLangTable != null && _hsLangTable.Contains("NoDecode_High".ToLower()))
            {
                comboBox_Code.Items.Add((string)_hsLangTable["NoDecode_High".ToLower()]);
            }
            else
            {
                comboBox_Code.Items.Add("无需译码(高选通)");
            }
            if (_hsLangTable != null && _hsLangTable.Contains("NoDecode_Low".ToLower()))
            {
                comboBox_Code.Items.Add((string)_hsLangTable["NoDecode_Low".ToLower()]);
            }
            else
            {
                comboBox_Code.Items.Add("无需译码(低选通)");
            }

            // Only the first chip name is translated; the model names stay as they are.
            if (_hsLangTable != null && _hsLangTable.Contains("CommonChip".ToLower()))
            {
                stc_ChipType[0] = (string)_hsLangTable["CommonChip".ToLower()];
            }

            // The list is cleared and refilled from stc_ChipType so that its indices match
            // GetChipType.
            comboBox_LEDChipType.Items.Clear();
            for (int i = 0; i < stc_ChipType.Length; i++)
            {
                comboBox_LEDChipType.Items.Add(stc_ChipType[i]);
            }
        }

        /// <summary>
        /// 是否为智能设置信息
        /// </summary>
        /// <param name="info">信息名称</param>
        /// <returns>是则返回 true，否则返回 false</returns>
        protected override bool IsSmartSet(string info) 
        {
            // Returns true only during a running batch and only for the listed message names. The
            // names are compared exactly and are case-sensitive.
            return (_bAutoSet && ((info == "SetVirtualMode") || (info == "SetChipType")
               || (info == "SetRGBCurrentPlus") || (info == "SetMaxWidth")
               || (info == "SetSize") || (info == "SetControllerInfo") || (info == "SetDataGroupType") || (info == "SetDecodeType") ||
                (info == "SetScannerCascade") || (info == "SetOutletMode")));
        }

        /// <summary>
        /// 是否为智能设置最后一个信息
        /// </summary>
        /// <param name="addr">地址</param>
        /// <param name="info">信息名称</param>
        /// <returns>是则返回 true，否则返回 false</returns>
        protected override bool IsSmartSetFinished(byte addr, string info) 
        {
            // This reads ChipCount from the shared operator at reply time. For address 0 with
            // ChipCount 1, the batch ends on the first SetScannerCascade reply.
            return (_bAutoSet && (info == "SetScannerCascade") && (addr == ConfigGuid_ModuleAutoSetting.ServerOper.LedInf.ChipCount - 1));
        }

        /// <summary>
        /// 检查页面输入的值是否为有效值,模块上的点数小于8192
        /// </summary>
        /// <returns></returns>
        private bool CheckParamtersValid()
        {
            String strMessage = "";
            // Checks run in a fixed order and stop at the first failure, showing one warning
            // (translated when the key exists) and returning false.
            if (radioButton_VirRGBLED.Checked == false && radioButton_RGBLED.Checked == false)
            {
                strMessage = "请选择显示屏类型!";
                if (_hsLangTable != null && _hsLangTable.Contains("PleaseChooseScreenType".ToLower()))
                {
                    strMessage = (string)_hsLangTable["PleaseChooseScreenType".ToLower()];
                }
                CustomMessageBox.ShowCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            else
                if (radioButton_VirRGBLED.Checked == true && comboBox_VirLEDArray.SelectedIndex == -1)
                {
                    // A virtual screen needs one of the virtual arrangements picked; a plain RGB
                    // screen skips this check.
                    strMessage = "请选择虚拟方式!";
                    if (_hsLangTable != null && _hsLangTable.Contains("PleaseChooseVirWay".ToLower()))
                    {
                        strMessage = (string)_hsLangTable["PleaseChooseVirWay".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return false;
                }

            // SelectedIndex -1 is what SetChipTypeControl leaves when the device reports
            // Unassigned.
            if (comboBox_LEDChipType.SelectedIndex == -1)
            {
                strMessage = "请选择模块驱动芯片类型!";
                if (_hsLangTable != null && _hsLangTable.Contains("PleaseChooseChipType".ToLower()))
                {
                    strMessage = (string)_hsLangTable["PleaseChooseChipType".ToLower()];
                }
                CustomMessageBox.ShowCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            // Same -1 test; an Unassigned decode type from the device leaves the combo empty.
            if (comboBox_Code.SelectedIndex == -1)
            {
                strMessage = "请选择译码方式!";
                if (_hsLangTable != null && _hsLangTable.Contains("PleaseCodingWay".ToLower()))
                {
                    strMessage = (string)_hsLangTable["PleaseCodingWay".ToLower()];
                }
                CustomMessageBox.ShowCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            // Must pass before the divisibility checks below, which use SelectedIndex + 1 as the
            // group count.
            if (comboBox_DataGroup.SelectedIndex == -1)
            {
                strMessage = "请选择数据组数!";
                if (_hsLangTable != null && _hsLangTable.Contains("PleaseChooseDataCount".ToLower()))
                {
                    strMessage = (string)_hsLangTable["PleaseChooseDataCount".ToLower()];
                }
                CustomMessageBox.ShowCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            //z组合模块的信息必须正确
            if (radioButton_RightLeft.Checked || radioButton_LeftRight.Checked)
            {
                // Left or right cascades need the rows to split evenly over the data groups. For
                // example, 16 rows with three groups (index 2) gives 16 % 3 = 1 and is rejected,
                // while 15 rows pass.
                if (numericUpDown_pixRowsInMod.Value % (comboBox_DataGroup.SelectedIndex + 1) != 0)
                {
                    strMessage = "模块的像素行数设置不正确!";
                    if (_hsLangTable != null && _hsLangTable.Contains("ModulePixelRowsError".ToLower()))
                    {
                        strMessage = (string)_hsLangTable["ModulePixelRowsError".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return false;
                }
            }
            else
            {
                // Top or bottom cascades, and the case with no direction radio checked, test
                // columns instead of rows against the same group count.
                if ((numericUpDown_pixColsInMod.Value % (comboBox_DataGroup.SelectedIndex + 1)) != 0)
                {
                    strMessage = "模块的像素列数设置不正确!";
                    if (_hsLangTable != null && _hsLangTable.Contains("ModulePixelColsError".ToLower()))
                    {
                        strMessage = (string)_hsLangTable["ModulePixelColsError".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return false;
                }
            }

            //因为在模块上也有行列限制，当模块上设置点数超过255时，需要进一步设置
            if (numericUpDown_pixRowsInMod.Value > 255 || numericUpDown_pixColsInMod.Value > 255)
            {
                // Enforces the byte range later used by Convert.ToByte in SendParameters.
                strMessage = "模块的像素行或列不能超过255!";
                if (_hsLangTable != null && _hsLangTable.Contains("ModColRowLessThan255".ToLower()))
                {
                    strMessage = (string)_hsLangTable["ModColRowLessThan255".ToLower()];
                }
                CustomMessageBox.ShowCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            // Both values are at most 255 here, so the product is at most 65025 and fits Int32.
            Int32 total = (Int32)(numericUpDown_pixColsInMod.Value * numericUpDown_pixRowsInMod.Value);
            DataGroupType dataGroup = GetDataGroupType();
            // The enum's numeric value is used as the divisor. The data-group check above ensures
            // the value returned is not Unassigned.
            Int32 groupCount = (Int32)dataGroup;

            // For example, with groupCount 2, 128 × 128 = 16384 gives 8192 per group and is
            // rejected because the test is >=. A size of 128 × 127 gives 8128 and passes.
            if ((total/groupCount) >= MAXPOINT_INGROUP)
            {
                strMessage = "当前模块大小超出了支持范围!";
                if (_hsLangTable != null && _hsLangTable.Contains("UnsupportedSize".ToLower()))
                {
                    strMessage = (string)_hsLangTable["UnsupportedSize".ToLower()];
                }
                CustomMessageBox.ShowCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 得到用户选择的芯片类型
        /// </summary>
        /// <returns></returns>
        private ChipType GetChipType()
        {
            // Index order follows stc_ChipType. No selection (-1) or any unknown index falls back
            // to StandardChip.
            switch (comboBox_LEDChipType.SelectedIndex)
            {
                case 0:
                    return ChipType.StandardChip;
                case 1:
                    return ChipType.CHIP_MBI5036;
                case 2:
                    return ChipType.MBI5028;
                case 3:
                    return ChipType.MBI5030;
                case 4:
                    return ChipType.MBI5040;
                case 5:
                    return ChipType.CHIP_MBI5042;
                case 6:
                    return ChipType.MBI5050;
                case 7:
                    return ChipType.CHIP_TC62D722;
                default:
                    return ChipType.StandardChip;
            }
        }

        /// <summary>
        /// 得到用户选择的虚拟方式
        /// </summary>
        /// <returns></returns>
        private VirtualModeType GetVirtualMode()
        {
            // RGB wins if checked. A virtual screen with no arrangement chosen, or neither radio
            // checked, yields Unassigned.
            if (radioButton_RGBLED.Checked)
                return VirtualModeType.RGB;
            else
                if (radioButton_VirRGBLED.Checked)
                {
                    switch (comboBox_VirLEDArray.SelectedIndex)
                    {
                        case 0:
                            return VirtualModeType.VirRGB_3_16S_1LinePer16S;
                        case 1:
                            return VirtualModeType.VirRGB_4Normal_1RowByGroup;
                        default:
                            return VirtualModeType.Unassigned;
                    }
                }
                else
                    return VirtualModeType.Unassigned;
        }

        /// <summary>
        /// 得到用户选择的译码方式
        /// </summary>
        /// <returns></returns>
        private DecodeType GetDecodeType()
        {
            // With no selection this returns Decode138 rather than an unassigned value.
            // CheckParamtersValid blocks that case on the click path.
            switch (comboBox_Code.SelectedIndex)
            {
                case 0:
                    return DecodeType.Decode138;
                case 1:
                    return DecodeType.NonDecodeH;
                case 2:
                    return DecodeType.NonDecodeL;
                default:
                    return DecodeType.Decode138;
            }
        }

        /// <summary>
        /// 得到用户选择的数据组数
        /// </summary>
        /// <returns></returns>
        private DataGroupType GetDataGroupType()
        {
            // Index 0 to 2 maps to one to three groups; no selection gives Unassigned.
            switch (comboBox_DataGroup.SelectedIndex)
            {
                case 0:
                    return DataGroupType.SinDataSingle;
                case 1:
                    return DataGroupType.SinDataDouble;
                case 2:
                    return DataGroupType.SinDataThree;
                default:
                    return DataGroupType.Unassigned;
            }
        }

        /// <summary>
        /// 得到用户选择的模块级联方向
        /// </summary>
        /// <returns></returns>
        private ScannerCascadeType GetModConnectType()
        {
            // Radios are tested in order. If none is checked, the final else returns Bottom2Top.
            if (radioButton_LeftRight.Checked)
                return ScannerCascadeType.Left2Right;
            else
                if (radioButton_RightLeft.Checked)
                    return ScannerCascadeType.Right2Left;
                else
                    if (radioButton_TopBottom.Checked)
                        return ScannerCascadeType.Top2Bottom;
                    else
                        return ScannerCascadeType.Bottom2Top;
        }

        #region "内部功能函数"

        /// <summary>
        /// 设置LED屏类型控件
        /// </summary>
        /// <param name="chipInf">芯片信息</param>
        private void SetLEDScreenControl(ChipInfo chipInf)
        {

            // A plain RGB screen disables the virtual-arrangement label and combo box, mirroring
            // radioButton_VirRGBLED_CheckedChanged.
            if (chipInf.VirtualMode == VirtualModeType.RGB)
            {
                radioButton_RGBLED.Checked = true;
                radioButton_VirRGBLED.Checked = false;
                radioButton_RGBLED.ForeColor = Color.Black;
                radioButton_VirRGBLED.ForeColor = Color.Black;
                label_VirPixelType.ForeColor = Color.Black;
                //控件状态
                label_VirPixelType.Enabled = false;
                comboBox_VirLEDArray.Enabled = false;
            }
            else
                if (chipInf.VirtualMode == VirtualModeType.Unassigned)
                {
                    // Unassigned clears both radios and paints the screen-type texts red to flag
                    // the missing value. The Enabled state of the virtual controls is left as it
                    // was.
                    radioButton_RGBLED.Checked = false;
                    radioButton_VirRGBLED.Checked = false;
                    radioButton_RGBLED.ForeColor = Color.Red;
                    radioButton_VirRGBLED.ForeColor = Color.Red;
                    comboBox_VirLEDArray.SelectedIndex = -1;
                    label_VirPixelType.ForeColor = Color.Red;
                }
                else
                {
                    // Any other mode counts as virtual and enables the arrangement combo.
                    radioButton_RGBLED.Checked = false;
                    radioButton_VirRGBLED.Checked = true;
                    radioButton_RGBLED.ForeColor = Color.Black;
                    radioButton_VirRGBLED.ForeColor = Color.Black;
                    label_VirPixelType.ForeColor = Color.Black;
                    //控件状态
                    label_VirPixelType.Enabled = true;
                    comboBox_VirLEDArray.Enabled = true;

                    // Only the two known arrangements select an item; other virtual modes leave
                    // the previous selection in place.
                    if (chipInf.VirtualMode == VirtualModeType.VirRGB_3_16S_1LinePer16S)
                    {
                        comboBox_VirLEDArray.SelectedIndex = 0;
                    }
                    else
                        if (chipInf.VirtualMode == VirtualModeType.VirRGB_4Normal_1RowByGroup)
                        {
                            comboBox_VirLEDArray.SelectedIndex = 1;
                        }
                }
        }

        /// <summary>
        /// 设置芯片类型控件
        /// </summary>
        /// <param name="chipInf">芯片信息</param>
        private void SetChipTypeControl(ChipInfo chipInf)
        {
            // An unassigned chip clears the selection, paints the label red and disables the gain
            // controls.
            if (chipInf.chip == ChipType.Unassigned)
            {
                label_LedChipType.ForeColor = Color.Red;
                comboBox_LEDChipType.SelectedIndex = -1;
                panel_CurrentGain.Enabled = false;
                button_DefaultValue.Enabled = false;
            }
            else
            {
                label_LedChipType.ForeColor = Color.Black;
                // The enum's numeric value is used as the list index, so this only lines up with
                // GetChipType while the enum order matches stc_ChipType.
                comboBox_LEDChipType.SelectedIndex = (Int32)chipInf.chip;
                // The scroll bars are loaded from the device only for chips that use a current
                // gain. For the standard chip they keep their current values.
                if (chipInf.chip != ChipType.StandardChip)
                {
                    panel_CurrentGain.Enabled = true;
                    button_DefaultValue.Enabled = true;
                    hScrollBar_BGain.Value = chipInf.blueCurrentPlus;
                    hScrollBar_GGain.Value = chipInf.greenCurrentPlus;
                    hScrollBar_RGain.Value = chipInf.redCurrentPlus;
                }
                else
                {
                    panel_CurrentGain.Enabled = false;
                    button_DefaultValue.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 设置模块的设置控件
        /// </summary>
        /// <param name="chipInf">芯片信息</param>
        private void SetModuleInfoControl(ChipInfo chipInf)
        {
            Boolean isWarnColor;
            // Each size control is painted red when SetControlValue reports isWarnColor, and black
            // otherwise.
            ControlRestrict.SetControlValue(numericUpDown_pixColsInMod, chipInf.controllerInfo.pixColsInMod, out isWarnColor);//列
            numericUpDown_pixColsInMod.ForeColor = isWarnColor ? Color.Red : Color.Black;
            ControlRestrict.SetControlValue(numericUpDown_pixRowsInMod, chipInf.controllerInfo.pixRowsInMod, out isWarnColor);//行
            numericUpDown_pixRowsInMod.ForeColor = isWarnColor ? Color.Red : Color.Black;

            // An unassigned group count clears the combo and flags its label red, which
            // CheckParamtersValid later catches as "no selection".
            if (chipInf.Datagroup == DataGroupType.Unassigned)
            {
                label_DataGroupCount.ForeColor = Color.Red;
                comboBox_DataGroup.SelectedIndex = -1;
            }
            else
            {
                label_DataGroupCount.ForeColor = Color.Black;
                // This is the reverse of GetDataGroupType: the enum value minus one gives the
                // index.
                comboBox_DataGroup.SelectedIndex = (Int32)chipInf.Datagroup - 1;
            }

            if (chipInf.decode == DecodeType.Unassigned)
            {
                label_CodeType.ForeColor = Color.Red;
                comboBox_Code.SelectedIndex = -1;
            }
            else
            {
                label_CodeType.ForeColor = Color.Black;
                // The enum value is used directly as an index; SetDecodeControl, called afterwards
                // by InitParameters, then sets the three known types explicitly.
                comboBox_Code.SelectedIndex = (Int32)chipInf.decode;
            }
        }

        /// <summary>
        /// 设置模块级联方式控件
        /// </summary>
        /// <param name="chipInf">芯片信息</param>
        private void SetModuleConnectControl(ChipInfo chipInf)
        {
            // An unknown direction leaves the radios as they are, which on first load is the
            // designer's checked right-to-left.
            switch (chipInf.ScannerCascade)//模块的级联
            {
                case ScannerCascadeType.Left2Right:
                    radioButton_LeftRight.Checked = true;
                    break;
                case ScannerCascadeType.Right2Left:
                    radioButton_RightLeft.Checked = true;
                    break;
                case ScannerCascadeType.Top2Bottom:
                    radioButton_TopBottom.Checked = true;
                    break;
                case ScannerCascadeType.Bottom2Top:
                    radioButton_BottomTop.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 设置译码方式控件
        /// </summary>
        /// <param name="type">译码类型</param>
        private void SetDecodeControl(DecodeType type)
        {
            // Unknown types leave the combo unchanged.
            switch (type)
            {
                case DecodeType.Decode138:
                    comboBox_Code.SelectedIndex = 0;
                    break;
                case DecodeType.NonDecodeH:
                    comboBox_Code.SelectedIndex = 1;
                    break;
                case DecodeType.NonDecodeL:
                    comboBox_Code.SelectedIndex = 2;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 设置电流增益的默认值
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        private void SetDefaultValueInCurrentGainControl(ChipType chipType)
        {
            // Chips without their own case, such as StandardChip and TC62D722, keep 128.
            double gianValue = 128;//默认为128

            switch (chipType)
            {
                case ChipType.MBI5030:
                    gianValue = 171;//0x00AB
                    break;
                case ChipType.MBI5040:
                    gianValue = 255;
                    break;
                case ChipType.CHIP_MBI5042:
                    gianValue = 172;
                    break;
                case ChipType.MBI5050:
                    gianValue = 172;
                    break;
                case ChipType.CHIP_MBI5036:
                    gianValue = 172;
                    break;
                case ChipType.MBI5028:
                    gianValue = 128;
                    break;
            }
            // All three colours get the same default. Each value is between 128 and 255, so it is
            // within the scroll bars' 0 to 255 range.
            hScrollBar_RGain.Value = (int)gianValue;
            hScrollBar_GGain.Value = (int)gianValue;
            hScrollBar_BGain.Value = (int)gianValue;
        }  

        #endregion

        #region "控件事件函数"

        /// <summary>
        /// 选择虚拟方式时改变按钮状态
        /// </summary>
        private void radioButton_VirRGBLED_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the virtual-arrangement controls usable only while the virtual screen type is
            // chosen.
            label_VirPixelType.Enabled = radioButton_VirRGBLED.Checked;
            comboBox_VirLEDArray.Enabled = radioButton_VirRGBLED.Checked;
        }

        /// <summary>
        /// 选择芯片类型指标改变时函数
        /// </summary>
        private void comboBox_LEDChipType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection maps to StandardChip in GetChipType, so clearing the combo also
            // disables the gain controls.
            if (GetChipType() == ChipType.StandardChip)
            {
                panel_CurrentGain.Enabled = false;
                button_DefaultValue.Enabled = false;
            }
            else
            {
                panel_CurrentGain.Enabled = true;
                button_DefaultValue.Enabled = true;
            }
        }

        /// <summary>
        /// 点击下一步按钮时发送各控件中的命令
        /// </summary>
        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            //检查是否可以通讯
            if (UC_ConfigGuid.IsCanCommunicate(ConfigGuid_ModuleAutoSetting.ServerOper, this) == false)
                return;

            // Stops before sending anything if communication is not possible or any field is
            // invalid. Each of these checks shows its own message.
            if (CheckParamtersValid() == false)
                return;

            // SendParameters returns true on every path, including when there are no chips, so the
            // start event is raised whenever validation passes.
            if (SendParameters())
                InvokeStartEvent(AutoSetStepType.Module);//激发事件
        }

        /// <summary>
        /// R增益改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_RGain_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the number beside each bar in step with it, including when code sets Value in
            // SetChipTypeControl or SetDefaultValueInCurrentGainControl.
            label_rPlus.Text = hScrollBar_RGain.Value.ToString();
        }

        /// <summary>
        /// G增益改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_GGain_ValueChanged(object sender, EventArgs e)
        {
            label_gPlus.Text = hScrollBar_GGain.Value.ToString();
        }

        /// <summary>
        /// B增益改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_BGain_ValueChanged(object sender, EventArgs e)
        {
            label_bPlus.Text = hScrollBar_BGain.Value.ToString();
        }

        /// <summary>
        /// 点击默认设置输入电流增益的默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_DefaultValue_Click(object sender, EventArgs e)
        {
            // The defaults depend on the chip currently selected, not on the one read from the
            // device.
            SetDefaultValueInCurrentGainControl(GetChipType());
        }

        /// <summary>
        /// 窗口装载时
        /// </summary>
        private void Form_AutoSetStep1_Load(object sender, EventArgs e)
        {
            // Runs on each load, so reopening the form reloads address 0's stored settings into
            // the controls.
            InitParameters();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // Ends the step as unsuccessful without sending anything.
            InvokeFinishEvent(AutoSetStepType.Module,false);
        }

        private void Form_AutoSetStep1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IsClosing makes sure closing the window raises the failed finish event at most once.
            if(IsClosing == false)
            {
                IsClosing = true;
                InvokeFinishEvent(AutoSetStepType.Module,false);
            }
        }
        #endregion
    }
}
