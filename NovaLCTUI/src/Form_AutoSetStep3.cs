/*
 * Runs the RGB-mapping step of the automatic setup wizard. On load it writes a default mapping to
 * chip 0. Once that write is acknowledged, it lights the display zone in green and enables the
 * selection control so the user can pick what the screen shows. The next button reads that choice
 * into _rgbParamA and writes it to every chip. Controller replies arrive through UpdateControl,
 * where the _isResetRGBMap and _isParamA flags tell which batch a reply belongs to, and failures
 * are gathered until the last expected address replies; the step then reports success or failure
 * through InvokeFinishEvent and closes.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

using Nova.LCT.Parse;
using Nova.LCT.Communication;
using Nova.Windows.Forms;
using LCT.Common;

#endregion

namespace Nova.LCT.UI
{
    public class Form_AutoSetStep3 : SmartSetForm
    {
        #region Attribute

        private ConfigGuid_AutomaticParm_RGB smartSet_RGB;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_nextStep;
        /// <summary>
        /// Filled by reference from the selection control in SendParameters and written unchanged
        /// to each chip.
        /// </summary>
        private ConfigGuid_AutomaticParm_RGB.RGBParam _rgbParamA = new ConfigGuid_AutomaticParm_RGB.RGBParam();
        private ConfigGuid_AutomaticParm_RGB.RGBParam _rgbParamB = new ConfigGuid_AutomaticParm_RGB.RGBParam();

        // 是否重置RGB映射
        private bool _isResetRGBMap;
        // 重置是否失败
        private bool _isResetRGBMapFailed;
        // 1223执行参数1阶段
        private bool _isParamA;
        // 1223执行参数2阶段
        private bool _isParamB;
        // 设置OERGB映射失败标记
        private bool _isSetRGBMapFailed;

        // 各子场时间（由点分布步骤写入，再发送到各控制器）
        public static byte SubField1_8Time;
        public static byte SubField1_4Time;
        public static byte SubField1_2Time;
        public static byte SubField1Time;
        #endregion

        public Form_AutoSetStep3()
        {
            InitializeComponent();
        }

        #region Method

         /// <summary>
        /// 件监听客户端发送的数据
        /// </summary>
        /// <param name="addr">网口号</param>
        /// <param name="info">接收到的消息</param>
        public override void UpdateControl(byte addr, string info, FreamResults res)
        {
            // Replies for all operations pass through here, so the type and exact info text are
            // both checked before a reply is treated as an RGB mapping acknowledgement.
            TransUpdateType type = LCTServerMethodParse.GetTransInfoType(info);
            LCTServerOperator ServerOper = ConfigGuid_ModuleAutoSetting.ServerOper;

            // 监听客户端发送的返回信息, 设置映射
            if (type == TransUpdateType.WriteRGBMapping && info == "WriteRGBMapping")
            {
                if (_isResetRGBMap)
                {
                    // A single failed reply marks the whole batch as failed, and the flag stays
                    // set until a new batch clears it.
                    if (res != FreamResults.OPT_SUCCESS)
                    {
                        _isResetRGBMapFailed = true;
                    }

                    // The reset writes only chip 0, so the reply from address 0 ends the reset
                    // batch.
                    if (0 == addr)
                    {
                        _isResetRGBMap = false;
                        if (_isResetRGBMapFailed)
                        {
                            string warning = "重置RGB映射参数失败!";
                            // Language table keys are looked up in lower case, and the built-in
                            // Chinese text is kept when no translation exists.
                            if (_hsLangTable != null && _hsLangTable.Contains("ResetRGBMapFailed".ToLower()))
                            {
                                warning = (string)_hsLangTable["ResetRGBMapFailed".ToLower()];
                            }
                            CustomMessageBox.ShowCustomMessageBox(this, warning);
                            InvokeFinishEvent(AutoSetStepType.RGBMapping, false);
                            HideProcessForm();
                            this.Close();
                        }
                        else
                        {
                            HideProcessForm();
                            // The user judges the mapping from this green output, so the selection
                            // control is enabled only after the reset has succeeded.
                            ShowDisplayZoneByPoints(Color.Green);
                            smartSet_RGB.dispForm = _configForm;
                            smartSet_RGB.SetStatusSwitch(true);
                        }
                    }
                }
                else if (_isParamA || _isParamB)
                {
                    if (res != FreamResults.OPT_SUCCESS)
                    {
                        _isSetRGBMapFailed = true;
                    }

                    // The reply from the highest chip address closes the batch. For example, with
                    // ChipCount 4 the reply for address 3 decides the outcome, and any failures on
                    // addresses 0 to 2 are already in _isSetRGBMapFailed.
                    if (addr == ServerOper.LedInf.ChipCount - 1)
                    {
                        if (_isSetRGBMapFailed)
                        {
                            if (_isParamA)
                            {
                                _isParamA = false;
                            }
                            string warning = "OERGB映射设置失败!";
                            if (_hsLangTable != null && _hsLangTable.Contains("RGBMapFailed".ToLower()))
                            {
                                warning = (string)_hsLangTable["RGBMapFailed".ToLower()];
                            }
                            CustomMessageBox.ShowCustomMessageBox(this, warning);
                            InvokeFinishEvent(AutoSetStepType.RGBMapping, false);
                            this.Close();
                        }
                        else if (_isParamA)
                        {
                            _isParamA = false;
                            InvokeFinishEvent(AutoSetStepType.RGBMapping, true);
                            this.Close();
                        }
                    }
                }
            }

            // The base class still receives every message, including the ones handled above.
            base.UpdateControl(addr, info, res);
        }

        public override void UpdateLanguage(string lanFileName)
        {
            base.UpdateLanguage(lanFileName);
            smartSet_RGB.UploadLanguage(lanFileName);
        }

        /// <summary>
        /// 下发第三步需要的参数
        /// </summary>
        /// <returns></returns>
        public override bool SendParameters()
        {
            // GetRGBParam returns false when the user's selection cannot be turned into a mapping,
            // and the form then stays open for another choice.
            if (!smartSet_RGB.GetRGBParam(ref _rgbParamA))
            {
                string warning = "选择错误,请正确选择观察到的屏上的现象!";

                if (_hsLangTable != null && _hsLangTable.Contains("SelectRGB".ToLower()))
                {
                    warning = (string)_hsLangTable["SelectRGB".ToLower()];
                }
                CustomMessageBox.ShowCustomMessageBox(this, warning, "Error", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            // Disabled so the choice cannot change while the mapping is being written.
            smartSet_RGB.SetStatusSwitch(false);

            LCTServerOperator ServerOper = ConfigGuid_ModuleAutoSetting.ServerOper;
            // When there is no server or no chips, nothing is sent but true is still returned, so
            // the caller starts the step anyway.
            if (ServerOper != null && ServerOper.IsHasChips())
            {
                // Set before any write so that replies arriving during the loop are counted toward
                // this batch.
                _isParamA = true;
                _isSetRGBMapFailed = false;
                for (byte chipPos = 0; chipPos < ServerOper.LedInf.ChipCount; chipPos++)
                {
                    ServerOper.ICtrler.WriteRGBMapping(chipPos, _rgbParamA.M0, _rgbParamA.M1, _rgbParamA.M2, _rgbParamA.M3);
                    UC_ConfigGuid.OutputDebugInfo("****设置RGB映射:" + _rgbParamA.M0 + _rgbParamA.M1 + _rgbParamA.M2 + _rgbParamA.M3);
                }
            }

            return true;
        }
        
        /// <summary>
        /// 重置RGB映射排列
        /// </summary>
        private void ResetRGBMapType()
        {
            LCTServerOperator ServerOper = ConfigGuid_ModuleAutoSetting.ServerOper;
            if (ServerOper != null && ServerOper.IsHasChips())
            {
                _isResetRGBMap = true;
                _isResetRGBMapFailed = false;
                // Only chip 0 receives the identity order 0,1,2,3, and UpdateControl waits for
                // that single reply.
                ServerOper.ICtrler.WriteRGBMapping(0, 0, 1, 2, 3);
                UC_ConfigGuid.OutputDebugInfo("****设置RGB映射:0123");
                // The progress form stays up until UpdateControl receives the reset reply.
                ShowProcessForm(AutoSetStepType.RGBMapping);
            }
        }

        #endregion

        private void Form_AutoSetStep3_Load(object sender, EventArgs e)
        {
            // The reset runs before the selection control gets its display form and server, and
            // the success path in UpdateControl sets dispForm again.
            ResetRGBMapType();

            smartSet_RGB.dispForm = this._configForm;
            smartSet_RGB.ServerOperator = ConfigGuid_ModuleAutoSetting.ServerOper;
        }

        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            // Returns early without sending anything when communication is not possible.
            if (!UC_ConfigGuid.IsCanCommunicate(ConfigGuid_ModuleAutoSetting.ServerOper, this))
            {
                return;
            }

            if (SendParameters())
            {
                this.InvokeStartEvent(AutoSetStepType.RGBMapping);
            }
        }

        private void Form_AutoSetStep3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the companion display form along with this one.
            this._configForm.Close();
            smartSet_RGB.SetStatusSwitch(false);

            // IsClosing limits the failure report to closes that have not already been marked as
            // closing.
            if (!IsClosing)
            {
                IsClosing = true;
                this.InvokeFinishEvent(AutoSetStepType.RGBMapping, false);
            }
        }

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // Only reports the step as failed and does not close this form itself.
            this.InvokeFinishEvent(AutoSetStepType.RGBMapping, false);
        }
        #region Components

        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets only the location of _configForm, because that instance is not created here.
        /// </summary>
        private void InitializeComponent()
        {
            this.smartSet_RGB = new ConfigGuid_AutomaticParm_RGB();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_nextStep = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // _configForm
            // 
            this._configForm.Location = new System.Drawing.Point(22, 29);
            // 
            // smartSet_RGB
            // 
            this.smartSet_RGB.BackColor = System.Drawing.Color.Transparent;
            this.smartSet_RGB.Location = new System.Drawing.Point(2, 3);
            this.smartSet_RGB.Name = "smartSet_RGB";
            this.smartSet_RGB.Size = new System.Drawing.Size(367, 177);
            this.smartSet_RGB.TabIndex = 0;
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
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(285, 186);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_Cancel.TabIndex = 47;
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
            this.crystalButton_nextStep.Location = new System.Drawing.Point(219, 186);
            this.crystalButton_nextStep.Name = "crystalButton_nextStep";
            this.crystalButton_nextStep.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_nextStep.TabIndex = 46;
            this.crystalButton_nextStep.Text = "下一步";
            this.crystalButton_nextStep.Transparency = 50;
            this.crystalButton_nextStep.UseVisualStyleBackColor = false;
            this.crystalButton_nextStep.Click += new System.EventHandler(this.crystalButton_nextStep_Click);
            // 
            // Form_AutoSetStep3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.newLayout;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(369, 224);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_nextStep);
            this.Controls.Add(this.smartSet_RGB);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_AutoSetStep3";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "智能设置向导3";
            this.Load += new System.EventHandler(this.Form_AutoSetStep3_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_AutoSetStep3_FormClosing);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
