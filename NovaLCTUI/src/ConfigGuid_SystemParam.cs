/*
 * Fills a wizard page from chip 0's cached state and pushes the page's settings back to every
 * chip. The set button checks the user's choices and the scanner pixel limit. It then sends, per
 * chip, the clock, the brightness mode, schedule parameters when needed, the threshold, the
 * correction enable and the correction mode. Replies come back through UpdateControl, which
 * redraws the page and tracks failures through two flags shared with the click handler. When the
 * last chip's SetCoefsMode reply arrives, it reports Finished or HasFailed on GuidOperResEvent. A
 * server operator must be supplied before Load, or every refresh only writes a trace line.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using Nova.Communciation;
using Nova.LCT.Communication;
using Nova.LCT.GigabitSystem.Common;
using LCT.Common;
using Nova.LCT.Parse;
using Nova.Control.GuidGrouper;
using Nova.Control;
using Nova.Control.Panel;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Communciation.ControllerFrame;

namespace Nova.LCT.UI
{
    /// <summary>
    /// Wizard step for controller clock, brightness mode and correction mode. Reads chip 0 to fill
    /// the UI and writes the same settings to every chip when the set button is pressed.
    /// </summary>
    public class ConfigGuid_SystemParam : System.Windows.Forms.UserControl, IUpdate, IConfigGuid
    {
        private System.ComponentModel.IContainer components = null;
        private SeperatePanel seperatePanel_CtrllerSystemTime;
        private System.Windows.Forms.DateTimePicker dateTimePicker_CtrllerSysTime;
        private SeperatePanel seperatePanel_TimeAdjustType;
        private System.Windows.Forms.ComboBox comboBox_AdjustBrightType;
        private CrystalButton crystalButton_SetSystemParam;
        private SeperatePanel seperatePanel_Correction;
        private System.Windows.Forms.RadioButton radioButton_BrightCoef;
        private System.Windows.Forms.RadioButton radioButton_HueCoef;
        private GradualColorPanel gradualColorPanel_Setting;
        private System.Windows.Forms.CheckBox checkBox_EnableCorrect;
        private SeperatePanel seperatePanel_CorrectMode;
        private CrystalButton crystalButton_SaveSystemConfigFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Save;

        /// <summary>
        /// Display strings in combo index order: 0 manual, 1 scheduled, 2 automatic. The set
        /// handler and InitSystemParamInfoUI both rely on this order. The array is static, so a
        /// language change affects every instance.
        /// </summary>
        static string[] stc_BrightMode = new string[] { "手动亮度", "程控亮度", "自动亮度" };
        static string stc_GammaFile = ConstDefine.APPDATA_PATH + "\\defaultTimeGammaTables.rbf";
        /// <summary>
        /// True from the moment a set starts until the last chip's SetCoefsMode reply. While it is
        /// true, UpdateControl counts failures and watches for completion.
        /// </summary>
        private bool _isSetBasicParam = false;
        /// <summary>
        /// Sticky failure marker for the current set. It is reset only when a new set starts, so
        /// any non-success reply during the set makes the final status HasFailed.
        /// </summary>
        private bool _isSetBscParamFailed = false;
        /// <summary>
        /// Holds chip data and controller commands. When it is null, UpdateControl and
        /// InitSystemParamInfoUI only trace and return.
        /// </summary>
        private LCTServerOperator _serverOperator = null;
        /// <summary>
        /// Filled by UpdateLanguage and looked up with lower-case keys. While it is null or lacks a
        /// key, the built-in Chinese text is shown instead.
        /// </summary>
        private Hashtable _hsLangTable;
        /// <summary>
        /// Backing delegate for GuidOperResEvent. Both the click handler and UpdateControl raise
        /// it, and they check it for null first.
        /// </summary>
        private GuidOperEventHandler _guidOperResHandler;

        /// <summary>
        /// Subscribers receive Waiting once after the commands of a set are issued, then Finished
        /// or HasFailed when the last chip's SetCoefsMode reply arrives.
        /// </summary>
        public event GuidOperEventHandler GuidOperResEvent
        {
            add { _guidOperResHandler += value; }
            remove { _guidOperResHandler -= value; }
        }

        /// <summary>
        /// The setter only stores the operator and does not refresh the controls. The page shows
        /// the new data on the next Load or handled reply.
        /// </summary>
        public Nova.LCT.Communication.LCTServerOperator ServerOperator
        {
            get { return _serverOperator; }
            set
            {
                _serverOperator = value;
            }
        }

        /// <summary>
        /// Leaves the server operator null, so the ServerOperator property has to be assigned
        /// before the page can show or send anything.
        /// </summary>
        public ConfigGuid_SystemParam()
        {
            InitializeComponent();
        }

        public ConfigGuid_SystemParam(Nova.LCT.Communication.LCTServerOperator serverOperator)
        {
            InitializeComponent();
            _serverOperator = serverOperator;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The three combo items added here are cleared and replaced by
        /// UpdateLanguage, which keeps the same index order.
        /// </summary>
        private void InitializeComponent()
        {
            this.seperatePanel_CtrllerSystemTime = new SeperatePanel();
            this.dateTimePicker_CtrllerSysTime = new System.Windows.Forms.DateTimePicker();
            this.seperatePanel_TimeAdjustType = new SeperatePanel();
            this.comboBox_AdjustBrightType = new System.Windows.Forms.ComboBox();
            this.crystalButton_SetSystemParam = new CrystalButton();
            this.seperatePanel_Correction = new SeperatePanel();
            this.radioButton_BrightCoef = new System.Windows.Forms.RadioButton();
            this.radioButton_HueCoef = new System.Windows.Forms.RadioButton();
            this.gradualColorPanel_Setting = new GradualColorPanel();
            this.checkBox_EnableCorrect = new System.Windows.Forms.CheckBox();
            this.seperatePanel_CorrectMode = new SeperatePanel();
            this.crystalButton_SaveSystemConfigFile = new CrystalButton();
            this.saveFileDialog_Save = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // seperatePanel_CtrllerSystemTime
            // 
            this.seperatePanel_CtrllerSystemTime.ColorGradualType = default(GradualColorPanel.GradualType);
            this.seperatePanel_CtrllerSystemTime.GradualStartColor = System.Drawing.Color.DeepSkyBlue;
            this.seperatePanel_CtrllerSystemTime.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_CtrllerSystemTime.Location = new System.Drawing.Point(7, 12);
            this.seperatePanel_CtrllerSystemTime.Name = "seperatePanel_CtrllerSystemTime";
            this.seperatePanel_CtrllerSystemTime.SeperateLineHeight = 2;
            this.seperatePanel_CtrllerSystemTime.Size = new System.Drawing.Size(162, 19);
            this.seperatePanel_CtrllerSystemTime.TabIndex = 14;
            this.seperatePanel_CtrllerSystemTime.Text = "控制系统时间";
            // 
            // dateTimePicker_CtrllerSysTime
            // 
            this.dateTimePicker_CtrllerSysTime.CalendarForeColor = System.Drawing.Color.Black;
            this.dateTimePicker_CtrllerSysTime.CalendarTrailingForeColor = System.Drawing.SystemColors.ControlLight;
            this.dateTimePicker_CtrllerSysTime.Enabled = false;
            this.dateTimePicker_CtrllerSysTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_CtrllerSysTime.Location = new System.Drawing.Point(24, 39);
            this.dateTimePicker_CtrllerSysTime.Name = "dateTimePicker_CtrllerSysTime";
            this.dateTimePicker_CtrllerSysTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dateTimePicker_CtrllerSysTime.ShowUpDown = true;
            this.dateTimePicker_CtrllerSysTime.Size = new System.Drawing.Size(124, 21);
            this.dateTimePicker_CtrllerSysTime.TabIndex = 15;
            // 
            // seperatePanel_TimeAdjustType
            // 
            this.seperatePanel_TimeAdjustType.ColorGradualType = default(GradualColorPanel.GradualType);
            this.seperatePanel_TimeAdjustType.GradualStartColor = System.Drawing.Color.DeepSkyBlue;
            this.seperatePanel_TimeAdjustType.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_TimeAdjustType.Location = new System.Drawing.Point(175, 12);
            this.seperatePanel_TimeAdjustType.Name = "seperatePanel_TimeAdjustType";
            this.seperatePanel_TimeAdjustType.SeperateLineHeight = 2;
            this.seperatePanel_TimeAdjustType.Size = new System.Drawing.Size(258, 19);
            this.seperatePanel_TimeAdjustType.TabIndex = 16;
            this.seperatePanel_TimeAdjustType.Text = "亮度调节模式";
            // 
            // comboBox_AdjustBrightType
            // 
            this.comboBox_AdjustBrightType.FormattingEnabled = true;
            this.comboBox_AdjustBrightType.Items.AddRange(new object[] {
            "手动亮度",
            "程控亮度",
            "自动亮度"});
            this.comboBox_AdjustBrightType.Location = new System.Drawing.Point(190, 39);
            this.comboBox_AdjustBrightType.Name = "comboBox_AdjustBrightType";
            this.comboBox_AdjustBrightType.Size = new System.Drawing.Size(229, 20);
            this.comboBox_AdjustBrightType.TabIndex = 24;
            // 
            // crystalButton_SetSystemParam
            // 
            this.crystalButton_SetSystemParam.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetSystemParam.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetSystemParam.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetSystemParam.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetSystemParam.ButtonCornorRadius = 5;
            this.crystalButton_SetSystemParam.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetSystemParam.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetSystemParam.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetSystemParam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetSystemParam.IsButtonFoucs = false;
            this.crystalButton_SetSystemParam.Location = new System.Drawing.Point(332, 188);
            this.crystalButton_SetSystemParam.Name = "crystalButton_SetSystemParam";
            this.crystalButton_SetSystemParam.Size = new System.Drawing.Size(77, 32);
            this.crystalButton_SetSystemParam.TabIndex = 42;
            this.crystalButton_SetSystemParam.Text = "设置";
            this.crystalButton_SetSystemParam.Transparency = 50;
            this.crystalButton_SetSystemParam.UseVisualStyleBackColor = false;
            this.crystalButton_SetSystemParam.Click += new System.EventHandler(this.crystalButton_SetSystemParam_Click);
            // 
            // seperatePanel_Correction
            // 
            this.seperatePanel_Correction.ColorGradualType = default(GradualColorPanel.GradualType);
            this.seperatePanel_Correction.ForeColor = System.Drawing.Color.Black;
            this.seperatePanel_Correction.GradualStartColor = System.Drawing.Color.DeepSkyBlue;
            this.seperatePanel_Correction.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_Correction.Location = new System.Drawing.Point(7, 69);
            this.seperatePanel_Correction.Name = "seperatePanel_Correction";
            this.seperatePanel_Correction.SeperateLineHeight = 2;
            this.seperatePanel_Correction.Size = new System.Drawing.Size(426, 19);
            this.seperatePanel_Correction.TabIndex = 43;
            this.seperatePanel_Correction.Text = "显示屏校正";
            // 
            // radioButton_BrightCoef
            // 
            this.radioButton_BrightCoef.Location = new System.Drawing.Point(24, 143);
            this.radioButton_BrightCoef.Name = "radioButton_BrightCoef";
            this.radioButton_BrightCoef.Size = new System.Drawing.Size(124, 32);
            this.radioButton_BrightCoef.TabIndex = 44;
            this.radioButton_BrightCoef.TabStop = true;
            this.radioButton_BrightCoef.Text = "亮度校正";
            this.radioButton_BrightCoef.UseVisualStyleBackColor = true;
            // 
            // radioButton_HueCoef
            // 
            this.radioButton_HueCoef.Location = new System.Drawing.Point(205, 143);
            this.radioButton_HueCoef.Name = "radioButton_HueCoef";
            this.radioButton_HueCoef.Size = new System.Drawing.Size(124, 32);
            this.radioButton_HueCoef.TabIndex = 45;
            this.radioButton_HueCoef.TabStop = true;
            this.radioButton_HueCoef.Text = "色度校正";
            this.radioButton_HueCoef.UseVisualStyleBackColor = true;
            // 
            // gradualColorPanel_Setting
            // 
            this.gradualColorPanel_Setting.ColorGradualType = default(GradualColorPanel.GradualType);
            this.gradualColorPanel_Setting.GradualStartColor = System.Drawing.Color.LightBlue;
            this.gradualColorPanel_Setting.GradualStopColor = System.Drawing.Color.DeepSkyBlue;
            this.gradualColorPanel_Setting.Location = new System.Drawing.Point(9, 180);
            this.gradualColorPanel_Setting.Name = "gradualColorPanel_Setting";
            this.gradualColorPanel_Setting.Size = new System.Drawing.Size(424, 2);
            this.gradualColorPanel_Setting.TabIndex = 47;
            // 
            // checkBox_EnableCorrect
            // 
            this.checkBox_EnableCorrect.AutoSize = true;
            this.checkBox_EnableCorrect.Location = new System.Drawing.Point(24, 97);
            this.checkBox_EnableCorrect.Name = "checkBox_EnableCorrect";
            this.checkBox_EnableCorrect.Size = new System.Drawing.Size(72, 16);
            this.checkBox_EnableCorrect.TabIndex = 48;
            this.checkBox_EnableCorrect.Text = "使能校正";
            this.checkBox_EnableCorrect.UseVisualStyleBackColor = true;
            // 
            // seperatePanel_CorrectMode
            // 
            this.seperatePanel_CorrectMode.ColorGradualType = default(GradualColorPanel.GradualType);
            this.seperatePanel_CorrectMode.ForeColor = System.Drawing.Color.Black;
            this.seperatePanel_CorrectMode.GradualStartColor = System.Drawing.Color.DeepSkyBlue;
            this.seperatePanel_CorrectMode.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_CorrectMode.Location = new System.Drawing.Point(10, 121);
            this.seperatePanel_CorrectMode.Name = "seperatePanel_CorrectMode";
            this.seperatePanel_CorrectMode.SeperateLineHeight = 2;
            this.seperatePanel_CorrectMode.Size = new System.Drawing.Size(426, 19);
            this.seperatePanel_CorrectMode.TabIndex = 50;
            this.seperatePanel_CorrectMode.Text = "校正模式";
            // 
            // crystalButton_SaveSystemConfigFile
            // 
            this.crystalButton_SaveSystemConfigFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveSystemConfigFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveSystemConfigFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveSystemConfigFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveSystemConfigFile.ButtonCornorRadius = 5;
            this.crystalButton_SaveSystemConfigFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveSystemConfigFile.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveSystemConfigFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveSystemConfigFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveSystemConfigFile.IsButtonFoucs = false;
            this.crystalButton_SaveSystemConfigFile.Location = new System.Drawing.Point(21, 188);
            this.crystalButton_SaveSystemConfigFile.Name = "crystalButton_SaveSystemConfigFile";
            this.crystalButton_SaveSystemConfigFile.Size = new System.Drawing.Size(145, 32);
            this.crystalButton_SaveSystemConfigFile.TabIndex = 53;
            this.crystalButton_SaveSystemConfigFile.Text = "保存系统配置到文件";
            this.crystalButton_SaveSystemConfigFile.Transparency = 50;
            this.crystalButton_SaveSystemConfigFile.UseVisualStyleBackColor = false;
            this.crystalButton_SaveSystemConfigFile.Click += new System.EventHandler(this.crystalButton_SaveSystemConfigFile_Click_1);
            // 
            // saveFileDialog_Save
            // 
            this.saveFileDialog_Save.FileName = "SystemConfig";
            this.saveFileDialog_Save.Filter = "Config Files(*.cng)|*.cng";
            // 
            // ConfigGuid_SystemParam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_SaveSystemConfigFile);
            this.Controls.Add(this.radioButton_HueCoef);
            this.Controls.Add(this.radioButton_BrightCoef);
            this.Controls.Add(this.seperatePanel_CorrectMode);
            this.Controls.Add(this.checkBox_EnableCorrect);
            this.Controls.Add(this.gradualColorPanel_Setting);
            this.Controls.Add(this.seperatePanel_Correction);
            this.Controls.Add(this.crystalButton_SetSystemParam);
            this.Controls.Add(this.comboBox_AdjustBrightType);
            this.Controls.Add(this.seperatePanel_TimeAdjustType);
            this.Controls.Add(this.dateTimePicker_CtrllerSysTime);
            this.Controls.Add(this.seperatePanel_CtrllerSystemTime);
            this.Name = "ConfigGuid_SystemParam";
            this.Size = new System.Drawing.Size(443, 378);
            this.Load += new System.EventHandler(this.ConfigGuid_SystemParam_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only the two buttons are toggled; the combo, check box and radio buttons stay editable
        /// either way.
        /// </summary>
        public void EnableControls(bool enable)
        {
            crystalButton_SetSystemParam.Enabled = enable;
            crystalButton_SaveSystemConfigFile.Enabled = enable;
        }

        /// <summary>
        /// 更新系统参数界面
        /// </summary>
        public void UpdateControl(byte addr, string info, global::LCT.Common.FreamResults res)
        {
            // Without an operator there is no chip list to read and no chip count to judge
            // completion, so the reply is dropped.
            if (_serverOperator == null)
            {
                Trace.WriteLine("异常!!-" + this.Name + ":与服务通信对象为空!");
                return;
            }

            // A reply counts for this page if its type is Basic or if its info names one of the
            // commands below.
            TransUpdateType transType = LCTServerMethodParse.GetTransInfoType(info);
            // Any reply related to this page refreshes the UI from chip 0, including replies to
            // the commands this page sends.
            if (transType == TransUpdateType.Basic ||
                info == "SetMcuTime" ||
                info == "ReadMcuTime" ||
                info == "SetBrightAutoAdjustType" ||
                info == "ReadBrightAutoAdjustType" ||
                info == "SetTimeParas" ||
                info == "ReadTimeParas" ||
                info == "SendTimeGammaTables" ||
                info == "SetBrightTheashold" ||
                info == "ReadBrightTheashold" ||
                info == "SetEnableCoefs_enable" ||
                info == "SetEnableCoefs_disable" ||
                info == "ReadEnableCoefs" ||
                info == "SetCoefsMode" ||
                info == "ReadCoefsMode")
            {
                // The UI is redrawn on every reply, even while a set sequence is still running.
                InitSystemParamInfoUI();
                if (_isSetBasicParam)
                {
                    // Any result other than OPT_SUCCESS counts, including results of read replies
                    // that arrive during the set.
                    if (res != FreamResults.OPT_SUCCESS)
                    {
                        // The flag stays set until the next set starts, so one failed chip marks
                        // the whole step HasFailed.
                        _isSetBscParamFailed = true;
                    }

                    // Completion is judged only on the reply from the last chip address (ChipCount
                    // - 1), and only when that reply is SetCoefsMode, the last command sent per
                    // chip. A failure from any earlier reply is still counted through
                    // _isSetBscParamFailed.
                    if (addr == _serverOperator.LedInf.ChipCount - 1)
                    {
                        // Example: with ChipCount 3, only a reply with addr 2 and info
                        // SetCoefsMode ends the set; a SetEnableCoefs reply from addr 2 does not.
                        if (info == "SetCoefsMode")
                        {
                            // Clearing the flag first stops later read replies from reporting the
                            // step again.
                            _isSetBasicParam = false;
                            // Finished only if no non-success reply was seen since the set began.
                            GuidItem.GuidStatus status = _isSetBscParamFailed ? GuidItem.GuidStatus.HasFailed : GuidItem.GuidStatus.Finished;
                            if (_guidOperResHandler != null)
                            {
                                // BeginInvoke runs the handler asynchronously on a thread-pool
                                // thread, so subscribers must marshal to the UI thread themselves.
                                // This only works for a single-subscriber delegate; BeginInvoke
                                // throws on a multicast one.
                                _guidOperResHandler.BeginInvoke(GuidOperStep.BasicParam, status, addr, null, null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the "SystemParameters" section of the language file. Each of the three mode names
        /// is replaced only if its key is present, so missing keys keep the previous text.
        /// </summary>
        public void UpdateLanguage(string lanFileName)
        {
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "SystemParameters", ref _hsLangTable);
            if (_hsLangTable != null && _hsLangTable.Contains("ManualBright".ToLower()))
            {
                stc_BrightMode[0] = (string)_hsLangTable["ManualBright".ToLower()];
            }

            if (_hsLangTable != null && _hsLangTable.Contains("SchedualBright".ToLower()))
            {
                stc_BrightMode[1] = (string)_hsLangTable["SchedualBright".ToLower()];
            }

            if (_hsLangTable != null && _hsLangTable.Contains("AutoBright".ToLower()))
            {
                stc_BrightMode[2] = (string)_hsLangTable["AutoBright".ToLower()];
            }

            // The selection is saved before Items.Clear resets it, then restored. If it was -1 it
            // stays unselected.
            int selindex = comboBox_AdjustBrightType.SelectedIndex;
            // Clearing the items resets SelectedIndex, which is why the index is saved first.
            comboBox_AdjustBrightType.Items.Clear();
            for (int i = 0; i < stc_BrightMode.Length; i++)
            {
                comboBox_AdjustBrightType.Items.Add(stc_BrightMode[i]);
            }
            // The list always holds three entries, so a saved index of 0 to 2 is valid again after
            // the rebuild.
            comboBox_AdjustBrightType.SelectedIndex = selindex;
        }
        /// <summary>
        /// 初始化系统控制参数界面数据
        /// </summary>
        private void InitSystemParamInfoUI()
        {
            // The same guard as UpdateControl; this method is also called from Load, which may run
            // before the operator is assigned.
            if (_serverOperator == null)
            {
                Trace.WriteLine("异常!!-" + this.Name + ":与服务通信对象为空!");
                return;
            }

            // With no chips the controls keep whatever they showed before.
            if (_serverOperator.IsHasChips())
            {
                // Only chip 0 is shown, on the assumption that all chips were set to the same
                // values.
                ChipInfo tempSysInfo = _serverOperator.LedInf.ChipInfoList[0];

                // This is the reverse of the mapping in the set handler: Auto gives 2, Time gives
                // 1, Manual gives 0.
                if (tempSysInfo.BrightAutoAdjust == BrightAutoAdjustType.Auto)
                {
                    comboBox_AdjustBrightType.SelectedIndex = 2;
                }
                else if (tempSysInfo.BrightAutoAdjust == BrightAutoAdjustType.Time)
                {
                    comboBox_AdjustBrightType.SelectedIndex = 1;
                }
                else if (tempSysInfo.BrightAutoAdjust == BrightAutoAdjustType.Manual)
                {
                    comboBox_AdjustBrightType.SelectedIndex = 0;
                }
                else
                {
                    // An unknown mode leaves the combo empty, so the set handler refuses until the
                    // user picks a mode.
                    comboBox_AdjustBrightType.SelectedIndex = -1;
                }

                // DateTime throws if the controller's hour, minute or second is out of range. The
                // section title turns red instead of the exception escaping.
                try
                {
                    // Today's date is combined with the controller's time; the picker is in Time
                    // format, so only the time of day is visible.
                    dateTimePicker_CtrllerSysTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                                    tempSysInfo.hour, tempSysInfo.minute, tempSysInfo.second);
                    // Resets the colour in case an earlier refresh turned the title red.
                    seperatePanel_CtrllerSystemTime.ForeColor = Color.Black;
                }
                catch
                {
                    seperatePanel_CtrllerSystemTime.ForeColor = Color.Red;
                }

                // Both radio buttons are cleared first so that an unknown mode leaves neither one
                // checked, which the set handler then rejects.
                radioButton_BrightCoef.Checked = false;
                // The check box is cleared here as well and set again from coefEnable a few lines
                // below.
                checkBox_EnableCorrect.Checked = false;
                radioButton_HueCoef.Checked = false;

                // Colours are reset on every refresh so red marks from an earlier unknown mode do
                // not remain once the mode is valid.
                seperatePanel_Correction.ForeColor = Color.Black;
                radioButton_BrightCoef.ForeColor = Color.Black;
                checkBox_EnableCorrect.ForeColor = Color.Black;
                radioButton_HueCoef.ForeColor = Color.Black;

                // Any value other than Enable shows the box unchecked.
                checkBox_EnableCorrect.Checked = tempSysInfo.coefEnable == CoefEnableType.Enable;
                if (tempSysInfo.coefMode == CoefModeType.ChromaMode)
                {
                    radioButton_HueCoef.Checked = true;
                }
                else if (tempSysInfo.coefMode == CoefModeType.LightMode)
                {
                    radioButton_BrightCoef.Checked = true;
                }
                else
                {
                    // Red text marks a correction mode that is neither chroma nor light.
                    radioButton_BrightCoef.ForeColor = Color.Red;
                    radioButton_HueCoef.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// 点击设置系统参数按钮的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SetSystemParam_Click(object sender, EventArgs e)
        {
            // If the communication check fails, nothing is validated or sent and the flags stay
            // unchanged.
            if (!UC_ConfigGuid.IsCanCommunicate(_serverOperator, this.ParentForm))
            {
                return;
            }
            // With no chips the click does nothing, and no Waiting status is reported.
            if (_serverOperator.IsHasChips())
            {
                // Both choices must be made before anything is sent. These are UI checks only.
                if (comboBox_AdjustBrightType.SelectedIndex == -1)
                {
                    string info = "请选择亮度调节模式!";
                    if (_hsLangTable != null && _hsLangTable.Contains("SelBrightMode".ToLower()))
                    {
                        info = (string)_hsLangTable["SelBrightMode".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info);
                    return;
                }

                if (radioButton_BrightCoef.Checked == false && radioButton_HueCoef.Checked == false)
                {
                    string info = "请选择校正方式!";
                    if (_hsLangTable != null && _hsLangTable.Contains("SelCoefType".ToLower()))
                    {
                        info = (string)_hsLangTable["SelCoefType".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info);
                    return;
                }

                // Index 0, manual, is the default; indices 1 and 2 override it.
                global::LCT.Common.BrightAutoAdjustType adType = BrightAutoAdjustType.Manual;
                if (comboBox_AdjustBrightType.SelectedIndex == 1)
                {
                    adType = BrightAutoAdjustType.Time;
                }
                else if (comboBox_AdjustBrightType.SelectedIndex == 2)
                {
                    adType = BrightAutoAdjustType.Auto;
                }
                // These starting values are always replaced below, because both choices were
                // already checked.
                CoefModeType coefModeType = CoefModeType.LightMode;
                CoefEnableType coefEnable = CoefEnableType.Disable;

                if (checkBox_EnableCorrect.Checked == true)
                {
                    coefEnable = CoefEnableType.Enable;
                }
                else
                {
                    coefEnable = CoefEnableType.Disable;
                }

                if (radioButton_BrightCoef.Checked == true)
                {
                    coefModeType = CoefModeType.LightMode;
                }
                else if (radioButton_HueCoef.Checked == true)
                {
                    coefModeType = CoefModeType.ChromaMode;
                }

                // Only chip 0's controller layout is read for the pixel check.
                ControllerInfo configInfo = _serverOperator.LedInf.ChipInfoList[0].controllerInfo;
                // Pixels loaded per scanner, for example 32x16 pixels per module times 4x2 modules
                // = 4096. The limit depends on the mode, and the check uses chip 0's controller
                // info for every chip.
                int pixels = configInfo.pixColsInMod * configInfo.pixRowsInMod * configInfo.modColsInScanner * configInfo.modRowsInScanner;
                // Each mode is checked only against its own limit. Rejecting here returns before
                // the flags are set, so later replies are not treated as part of a set.
                if ((coefModeType == CoefModeType.LightMode && pixels > ConstDefine.MAXPIXELS_LIGHTCOEF) ||
                    (coefModeType == CoefModeType.ChromaMode && pixels > ConstDefine.MAXPIXELS_CHROMACOEF))
                {
                    string info = "当前无法支持所选校正方式, 请将扫描板带载面积改小后再进行设置!";
                    if (_hsLangTable != null && _hsLangTable.Contains("ChangeScannerSize".ToLower()))
                    {
                        info = (string)_hsLangTable["ChangeScannerSize".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info);
                    return;
                }

                // The flags are set before any command is sent, so replies to these commands are
                // recognised as part of this set.
                _isSetBasicParam = true;
                _isSetBscParamFailed = false;
                // Chip 0 is the source of the schedule parameters used for every chip.
                ChipInfo tempSysinfo = _serverOperator.LedInf.ChipInfoList[0];
                // The loop index is a byte, so a ChipCount above 255 would never end the loop.
                for (byte index = 0; index < _serverOperator.LedInf.ChipCount; index++)
                {
                    // Controller clocks are set to the PC's current time of day. The picker then
                    // shows that time.
                    _serverOperator.ICtrler.SetMcuTime(index, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    // The picker is updated on each pass, so it ends showing the time of the last
                    // chip's command.
                    dateTimePicker_CtrllerSysTime.Value = DateTime.Now;
                    _serverOperator.ICtrler.SetBrightAutoAdjustType(index,
                        adType);
                    if (adType == BrightAutoAdjustType.Time)
                    {
                        // Schedule parameters are sent only in scheduled mode, and they come from
                        // chip 0.
                        _serverOperator.ICtrler.SetTimeParas(index,
                        tempSysinfo.timePara1, tempSysinfo.timePara2,
                        tempSysinfo.timePara3, tempSysinfo.timePara4,
                        tempSysinfo.timePara5, tempSysinfo.timePara6);
                    }

                    // Every chip receives chip 0's brightness threshold, not its own.
                    _serverOperator.ICtrler.SetBrightTheashold(index, _serverOperator.LedInf.ChipInfoList[0].brightTheashold);

                    // Correction commands are addressed by each chip's addr, while the commands
                    // above use the loop index.
                    _serverOperator.ICtrler.SetEnableCoefs(_serverOperator.LedInf.ChipInfoList[index].addr, coefEnable);
                    _serverOperator.ICtrler.SetCoefsMode(_serverOperator.LedInf.ChipInfoList[index].addr, coefModeType);
                }

                // The Waiting status carries address 0 regardless of how many chips were
                // addressed.
                if (_guidOperResHandler != null)
                {
                    // Waiting is reported once, after every command has been issued. Finished or HasFailed
                    // arrives later through UpdateControl.
                    _guidOperResHandler.BeginInvoke(GuidOperStep.BasicParam, GuidItem.GuidStatus.Waiting, 0, null, null);
                }
            }
        }

        /// <summary>
        /// Fills the page once when it loads; later refreshes come only from UpdateControl replies.
        /// </summary>
        private void ConfigGuid_SystemParam_Load(object sender, EventArgs e)
        {
            InitSystemParamInfoUI();
        }

        /// <summary>
        /// 将系统配置信息保存到本地配置文件中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SaveSystemConfigFile_Click_1(object sender, EventArgs e)
        {
            // The same communication check as the set button, applied before the save dialog is
            // shown.
            if (!UC_ConfigGuid.IsCanCommunicate(_serverOperator, this.ParentForm))
            {
                return;
            }
            // Cancelling the dialog ends the click with no message.
            if (saveFileDialog_Save.ShowDialog() == DialogResult.OK)
            {
                // GammaPara is passed along with the settings, so the saved file holds them
                // together.
                if (!_serverOperator.SaveSystemParamToFile(saveFileDialog_Save.FileName, UC_ConfigGuid.GammaPara))
                {
                    string info = "保存系统配置信息失败!";
                    if (_hsLangTable != null && _hsLangTable.Contains("SaveSystemInfoFailed".ToLower()))
                    {
                        info = (string)_hsLangTable["SaveSystemInfoFailed".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info);
                    return;
                }

                // Shown only after SaveSystemParamToFile returns true.
                string strInfo = "保存系统配置信息成功!";
                if (_hsLangTable != null && _hsLangTable.Contains("SaveSystemInfoSuc".ToLower()))
                {
                    strInfo = (string)_hsLangTable["SaveSystemInfoSuc".ToLower()];
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strInfo);
            }
        }
    }
}
