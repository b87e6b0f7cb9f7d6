/*
 * Runs one wizard step in which the user watches an LED module and reports which of several line
 * states lights its first row or column. Once the form is shown, a 3-second timer sends controller
 * 0 a rotated copy of ScanLineArray on each tick and presses the numbered button for that state;
 * clicking a button jumps to its state and restarts the wait. Next stops the timer, moves the
 * chosen entry to the front, converts the array with ArrayAsGlayCode and sends it to every
 * controller, then raises the start event. UpdateControl collects the "SetScanlinePara" replies
 * and raises the finish event when the reply for the last chip address arrives. ScanLineArray must
 * be assigned before the form is shown, because its setter allocates the buffer that ChangeStatus
 * fills.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LCT.Common;
using Nova.LCT.Communication;
using Nova.Control;
using Nova.Windows.Forms;
using Nova.Control.Button;

namespace Nova.LCT.UI
{
    /// <summary>
    /// 智能接线向导 - 亮点位置设置
    /// </summary>
    public class Form_AutoSetStep7 : SmartSetForm
    {
        /// <summary>
        /// Holds the timer, so Dispose releases the timer along with it.
        /// </summary>
        private System.ComponentModel.IContainer     components;
        private Nova.Control.CrystalButton            crystalButton_Cancel;
        private Nova.Control.CrystalButton            crystalButton_nextStep;
        /// <summary>
        /// Filled by InitStatusCount with count + 1 items, and the last item is always the
        /// "neither" entry.
        /// </summary>
        private System.Windows.Forms.ComboBox         comboBox_SelStatus;
        private System.Windows.Forms.Label            label_BrightStatus;
        private System.Windows.Forms.Label            label_ScanLineStatus;
        /// <summary>
        /// Its interval of 3000 ms is set in InitializeComponent, and each tick calls ChangeStatus.
        /// </summary>
        private System.Windows.Forms.Timer            timer_StatusSwitch;
        /// <summary>
        /// The sixteen buttons map 0-based state indexes 0 to 15 to labels 1 to 16. Only their
        /// Visible and ButtonBorderStyle properties change at run time.
        /// </summary>
        private Nova.Control.Button.PopButton popButton_Status2;
        private Nova.Control.Button.PopButton popButton_Status1;
        private Nova.Control.Button.PopButton popButton_Status3;
        private Nova.Control.Button.PopButton popButton_Status4;
        private Nova.Control.Button.PopButton popButton_Status5;
        private Nova.Control.Button.PopButton popButton_Status8;
        private Nova.Control.Button.PopButton popButton_Status7;
        private Nova.Control.Button.PopButton popButton_Status6;
        private Nova.Control.Button.PopButton popButton_Status16;
        private Nova.Control.Button.PopButton popButton_Status15;
        private Nova.Control.Button.PopButton popButton_Status14;
        private Nova.Control.Button.PopButton popButton_Status13;
        private Nova.Control.Button.PopButton popButton_Status12;
        private Nova.Control.Button.PopButton popButton_Status11;
        private Nova.Control.Button.PopButton popButton_Status10;
        private Nova.Control.Button.PopButton popButton_Status9;

        /// <summary>
        /// The setter stores the caller's array reference, not a copy, so the swap in
        /// SendParameters also changes the caller's array. ChangeStatus reads its first
        /// _lineParaCnt entries.
        /// </summary>
        private byte[] _scanLineArray;
        /// <summary>
        /// Stays null until ScanLineArray receives a non-null array, and ChangeStatus writes into
        /// it without checking.
        /// </summary>
        private byte[] _sameScanLineArray;  // 用于向模块发送的行列参数
        /// <summary>
        /// Set by InitParameters. It is also the wrap point in ChangeStatus and the number of
        /// numbered list entries.
        /// </summary>
        private int _lineParaCnt;           // 行列参数的数量
        /// <summary>
        /// Names the next state to send. ChangeStatus wraps it to 0 at _lineParaCnt and advances it
        /// after each send.
        /// </summary>
        private int _arrayIndex;            // 记录读取索引
        /// <summary>
        /// True from the start of a send round in SendParameters until UpdateControl sees the reply
        /// from the last chip address.
        /// </summary>
        private bool _bSetScanLinePara;
        /// <summary>
        /// Latches true on any non-success reply in the current round, and only SendParameters
        /// clears it.
        /// </summary>
        private bool _bSetScanLineParaFailed;
        #region 定义属性
        /// <summary>
        /// 行/列改变信号的数组
        /// </summary>
        public byte[] ScanLineArray
        {
            // Returns the stored reference. After SendParameters runs, this is the converted
            // array, not the one first assigned.
            get { return _scanLineArray; }
            set 
            { 
                _scanLineArray = value;
                if (value != null)
                {
                    // The send buffer is reallocated to match the new array's length. Assigning
                    // null keeps the previous buffer.
                    _sameScanLineArray = new byte[value.Length];
                }
            }
        }
        #endregion
        #region 定义构造函数
        /// <summary>
        /// 初始化
        /// </summary>        
        public Form_AutoSetStep7()
        {            
            // The state count, button visibility and list entries are filled later, when Load
            // calls InitParameters.
            InitializeComponent();
        }
        #endregion

        #region 实现基类公开的方法
        /// <summary>
        /// 更新界面
        /// </summary>
        /// <param name="info"></param>
        public override void UpdateControl(byte addr, string info, FreamResults res)
        {
            // Replies to other commands, or replies arriving when no send is pending, are ignored.
            if (_bSetScanLinePara && info == "SetScanlinePara")
            {
                // One failed reply from any controller marks the whole round failed, even if later
                // replies succeed.
                if (res != FreamResults.OPT_SUCCESS)
                {
                    _bSetScanLineParaFailed = true;
                }
                // 读到最后的控制器就返回结果
                if (addr == ConfigGuid_ModuleAutoSetting.ServerOper.LedInf.ChipCount - 1)
                {
                    // For example, with ChipCount 3 the round ends on the reply for addr 2, and
                    // the replies for 0 and 1 only update the failure flag.
                    _bSetScanLinePara = false;
                    // The flag is cleared before the event is raised, so any later replies are not
                    // counted again.
                    base.InvokeFinishEvent(AutoSetStepType.FirstScanLine, !_bSetScanLineParaFailed);
                }
            }
        }
        /// <summary>
        /// 传递本步需要的数据
        /// </summary>
        public override void InitParameters()
        {
            // The count is reset first, so with no server or no chips, every button is hidden and
            // only the "neither" entry remains.
            _lineParaCnt = 0;
            // If ServerOper is null, or it has no chips, the count stays at 0.
            LCTServerOperator opr = ConfigGuid_ModuleAutoSetting.ServerOper;
            if (opr != null && opr.IsHasChips())
            {
                // The number of states comes from the scan setting of the first chip only. The
                // same count is then used for all controllers.
                _lineParaCnt = TypeConvertor.GetScanCount(opr.LedInf.ChipInfoList[0].scan);
            }
            // Called even when the count is 0, so the list and buttons are rebuilt on every call.
            InitStatusCount(_lineParaCnt);
        }
        /// <summary>
        /// 向T板发送参数
        /// </summary>
        /// <returns></returns>
        public override bool SendParameters()
        {
            // 参数读出后还需要颠倒第一个数据
            LCTServerOperator opr = ConfigGuid_ModuleAutoSetting.ServerOper;
            // Without a server or chips, nothing is swapped or sent and both flags keep their old
            // values.
            if (opr != null && opr.IsHasChips())
            {
                // The index counts from 0 over the numbered states. The Next handler rejects the
                // final "neither" entry before calling this method.
                int selectIndex = comboBox_SelStatus.SelectedIndex;
                // The swap runs on the raw line order, before the Gray-code conversion below. It
                // moves the entry of the chosen state to position 0 and puts the old first entry
                // where the chosen one was. For example, with selectIndex 2, [a,b,c,d] becomes
                // [c,b,a,d].
                byte temp = _scanLineArray[selectIndex];
                _scanLineArray[selectIndex] = _scanLineArray[0];
                _scanLineArray[0] = temp;

                // Both flags are set before any controller is addressed. This lets UpdateControl
                // count every "SetScanlinePara" reply from this round and start with no earlier
                // failure recorded.
                _bSetScanLinePara = true;
                _bSetScanLineParaFailed = false;
                // The converted array replaces _scanLineArray. Any later swap or rotation works on
                // the converted values, not the original order.
                _scanLineArray = ConfigGuid_ModuleAutoSetting.ArrayAsGlayCode(_scanLineArray, _lineParaCnt);
                // Each controller address from 0 to ChipCount - 1 receives the same converted
                // array, and each reply goes through UpdateControl.
                for (byte i = 0; i < opr.LedInf.ChipCount; i++)
                {                    
                    opr.ICtrler.SetScanlinePara(i, _scanLineArray);
                }
                // 保存点参数到全局
                Form_AutoSetStep5.OutputScanPara(_scanLineArray);
            }
            // This always returns true. Whether the controllers accepted the data is reported
            // later through UpdateControl and the finish event.
            return true;
        }
        #endregion

        #region 内部函数
        /// <summary>
        /// 初始化状态数量
        /// </summary>
        /// <param name="count"></param>
        private void InitStatusCount(int count)
        {
            // There are only 16 buttons, so a count above 16 shows all of them while the list
            // still offers every state.
            this.popButton_Status1.Visible = count >= 1;
            // For example, a count of 5 shows buttons 1 to 5 and hides buttons 6 to 16.
            this.popButton_Status2.Visible = count >= 2;
            this.popButton_Status3.Visible = count >= 3;
            this.popButton_Status4.Visible = count >= 4;
            this.popButton_Status5.Visible = count >= 5;
            this.popButton_Status6.Visible = count >= 6;
            this.popButton_Status7.Visible = count >= 7;
            this.popButton_Status8.Visible = count >= 8;
            this.popButton_Status9.Visible = count >= 9;
            this.popButton_Status10.Visible = count >= 10;
            this.popButton_Status11.Visible = count >= 11;
            this.popButton_Status12.Visible = count >= 12;
            this.popButton_Status13.Visible = count >= 13;
            this.popButton_Status14.Visible = count >= 14;
            this.popButton_Status15.Visible = count >= 15;
            this.popButton_Status16.Visible = count >= 16;
            // The list holds states 1 to count plus one extra "neither" entry, so it has count + 1
            // items. With a count of 0, only the "neither" entry exists.
            comboBox_SelStatus.Items.Clear();
            // For a count of 3 this adds "1", "2" and "3", and the "neither" text below makes four
            // items.
            for (int i = 1; i <= count; i++)
            {
                comboBox_SelStatus.Items.Add(i.ToString());
            }
            // This default text is used when the language table is missing or lacks the key.
            String str = "哪个状态都不是";
            if (_hsLangTable != null && _hsLangTable.Contains("Neither".ToLower()))
            {
                str = (string)_hsLangTable["Neither".ToLower()];
            }
            comboBox_SelStatus.Items.Add(str);
            // The first state is selected and highlighted at the start, matching the designer
            // default where button 1 is Down.
            comboBox_SelStatus.SelectedIndex = 0;
            CheckStatus(0);
        }
        /// <summary>
        /// 切换当前图标
        /// </summary>
        /// <param name="index"></param>
        private void CheckStatus(int index)
        {
            // Every button is raised first, so after the switch below at most one button stays
            // pressed.
            popButton_Status1.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status2.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status3.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status4.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status5.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status6.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status7.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status8.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status9.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status10.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status11.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status12.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status13.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status14.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status15.ButtonBorderStyle = ButtonBorderStyleType.Up;
            popButton_Status16.ButtonBorderStyle = ButtonBorderStyleType.Up;

            // Indexes 0 to 15 press buttons 1 to 16. Any other index, such as 16 or more when the
            // count is above 16, leaves every button raised.
            switch (index)
            {
                case 0:
                    popButton_Status1.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 1:
                    popButton_Status2.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 2:
                    popButton_Status3.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 3:
                    popButton_Status4.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 4:
                    popButton_Status5.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 5:
                    popButton_Status6.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 6:
                    popButton_Status7.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 7:
                    popButton_Status8.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 8:
                    popButton_Status9.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 9:
                    popButton_Status10.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 10:
                    popButton_Status11.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 11:
                    popButton_Status12.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 12:
                    popButton_Status13.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 13:
                    popButton_Status14.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 14:
                    popButton_Status15.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
                case 15:
                    popButton_Status16.ButtonBorderStyle = ButtonBorderStyleType.Down;
                    break;
            }
        }
        /// <summary>
        /// 改变状态
        /// </summary>
        private void ChangeStatus()
        {
            // 重置行参数
            LCTServerOperator opr = ConfigGuid_ModuleAutoSetting.ServerOper;
            // When there is no server or no chips, nothing is sent and _arrayIndex does not move.
            if (opr != null && opr.IsHasChips())
            {
                // This wraps the state index back to 0 after the last state, so the cycle repeats.
                if (_arrayIndex >= _lineParaCnt)
                {
                    _arrayIndex = 0;
                }
                // A local copy walks the line order, so _arrayIndex still names the state being
                // sent when CheckStatus runs.
                int index = _arrayIndex;
                // This fills the buffer with the line order rotated to start at _arrayIndex,
                // wrapping at _lineParaCnt. Slots past _lineParaCnt are zeroed. For example, with
                // a count of 4, a start of 2 and a buffer length of 6, [a,b,c,d] gives
                // [c,d,a,b,0,0].
                for (int i = 0; i < _sameScanLineArray.Length; i++)
                {
                    if (i >= _lineParaCnt)
                    {
                        _sameScanLineArray[i] = 0;
                    }
                    else
                    {
                        // Only the first _lineParaCnt source entries are read, whatever the source
                        // array's length.
                        _sameScanLineArray[i] = _scanLineArray[index];
                        index++;
                        if (index >= _lineParaCnt)
                        {
                            index = 0;
                        }
                    }
                }
                // 传给第一块板
                opr.ICtrler.SetScanlinePara(0, _sameScanLineArray);
                // 保存点参数到全局
                Form_AutoSetStep5.OutputScanPara(_sameScanLineArray);
                // The button is marked before the index advances, so the highlighted button
                // matches the state just sent. The next tick shows the following state.
                CheckStatus(_arrayIndex);
                // After the last state _arrayIndex equals _lineParaCnt, and the wrap at the start
                // of the next call brings it back to 0.
                _arrayIndex++;
            }
        }
        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="index"></param>
        private void ClickChangeStatus(int index)
        {
            // Setting the index before ChangeStatus makes the clicked state the one sent and
            // highlighted.
            _arrayIndex = index;
            ChangeStatus();
            // 为了能让界面一段时间内显示索引的图像
            timer_StatusSwitch.Enabled = false;
            // Turning the timer off and on again restarts the 3-second interval, so the clicked
            // state stays up for a full period before the next tick.
            timer_StatusSwitch.Enabled = true;
        }
        #endregion 私有方法

        #region 事件处理函数
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_AutoSetStep7_Load(object sender, EventArgs e)
        {
            // Sets the count, the buttons and the list before the form is shown, so the first send
            // in Shown uses the right _lineParaCnt.
            InitParameters();
            LCTServerOperator opr = ConfigGuid_ModuleAutoSetting.ServerOper;
            if (opr != null && opr.IsHasChips())
            {
                // 加载亮灯点显示用户控件
                int dispModuleCol = opr.LedInf.ChipInfoList[0].controllerInfo.pixColsInMod * 2;
                // Both display sizes are twice the first chip's module size. For a module 16
                // pixels wide and 8 high, this passes 32 columns and 16 rows.
                int dispModuleRow = opr.LedInf.ChipInfoList[0].controllerInfo.pixRowsInMod * 2;
                // The last argument is the module's pixel column count, not doubled.
                this.ShowLightPointsInDispZone(
                        dispModuleCol,                                                  // 当前模块的显示列数 
                        dispModuleRow,                                                  // 当前模块的显示行数
                        opr.LedInf.ChipInfoList[0].PointCountInDistribute,              // 最小单元显示的个数
                        opr.LedInf.ChipInfoList[0].controllerInfo.pixColsInMod  // 行或者列
                     );
            }
        }
        /// <summary>
        /// 定时器每3秒执行一次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_StatusSwitch_Tick(object sender, EventArgs e)
        {
            // Timer ticks, the first show and button clicks all reach the controller through
            // ChangeStatus.
            ChangeStatus();
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {            
            // Cancel reports the step as finished without success and sends nothing.
            base.InvokeFinishEvent(AutoSetStepType.FirstScanLine, false);            
        }
        /// <summary>
        /// 下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {            
            // Nothing is checked or sent when communication is not possible. The timer keeps
            // cycling in that case.
            if (!UC_ConfigGuid.IsCanCommunicate(ConfigGuid_ModuleAutoSetting.ServerOper, this))
            {
                return;
            }
            // The last item in the list is the "neither" entry added after the numbered states.
            // Choosing it ends here with a message, and nothing is sent.
            if (comboBox_SelStatus.SelectedIndex == comboBox_SelStatus.Items.Count - 1)
            {
                // This default text is used when the language table is missing or lacks the key.
                string str = "无法完成设置, 请联系厂商!";
                if (_hsLangTable != null && _hsLangTable.Contains("DontCompleteSetting".ToLower()))
                {
                    str = (string)_hsLangTable["DontCompleteSetting".ToLower()];
                }
                // After the message the timer keeps cycling, so the user can watch again and pick
                // a numbered state.
                CustomMessageBox.ShowCustomMessageBox(this, str);
                return;
            }              
            // The timer is stopped before sending. Otherwise a tick could overwrite controller 0
            // with a rotated order after the final order has been sent.
            this.timer_StatusSwitch.Enabled = false;
            // SendParameters reads the list's current selection as the state to move to the front.
            SendParameters();
            // The start event follows the sends to every controller. The finish event comes later,
            // from UpdateControl or from closing the window.
            base.InvokeStartEvent(AutoSetStepType.FirstScanLine);
        }
        /// <summary>
        /// 窗口关闭事件(关闭定时器)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_AutoSetStep7_FormClosing(object sender, FormClosingEventArgs e)
        {            
            // The timer is stopped first so no tick touches the controller while the form is
            // closing.
            this.timer_StatusSwitch.Enabled = false;
            
            // _configForm belongs to the base class and is positioned in InitializeComponent. It
            // is closed together with this step.
            _configForm.Close();
            
            // IsClosing guards against raising a second finish event when the step has already
            // ended and is closing the form.
            if (!base.IsClosing)
            {
                // IsClosing is set before the event is raised, so a second FormClosing during that
                // event finds it true and raises nothing more.
                base.IsClosing = true;
                // Closing the window counts as an unsuccessful finish, the same as Cancel.
                base.InvokeFinishEvent(AutoSetStepType.FirstScanLine, false);
            }
        }
        /// <summary>
       /// 显示事件（立即切换一次状态并启动定时器）
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void Form_AutoSetStep7_Shown(object sender, EventArgs e)
        {
            // The first state is sent immediately when the form appears, instead of waiting 3
            // seconds for the first tick.
            timer_StatusSwitch_Tick(sender, e);
            // The timer starts only after the first send, so the second state appears 3 seconds
            // later.
            this.timer_StatusSwitch.Enabled = true;
        }
        /// <summary>
        /// 单击切换状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_Status1_Click(object sender, EventArgs e)
        {
            // Each button passes its 0-based state index, which is one less than its label.
            ClickChangeStatus(0);
        }

        private void popButton_Status2_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(1);
        }

        private void popButton_Status3_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(2);
        }

        private void popButton_Status4_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(3);
        }

        private void popButton_Status5_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(4);
        }

        private void popButton_Status6_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(5);
        }

        private void popButton_Status7_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(6);
        }

        private void popButton_Status8_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(7);
        }

        private void popButton_Status9_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(8);
        }

        private void popButton_Status10_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(9);
        }

        private void popButton_Status11_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(10);
        }

        private void popButton_Status12_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(11);
        }

        private void popButton_Status13_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(12);
        }

        private void popButton_Status14_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(13);
        }

        private void popButton_Status15_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(14);
        }

        private void popButton_Status16_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(15);
        }
        #endregion
        #region 初始化界面
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // components is null only if InitializeComponent never ran. Otherwise it holds the
            // timer.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout. The timer interval is 3000 ms, button 1 starts pressed to match the
        /// initial selection, and the list is a drop-down list, so only its own entries can be
        /// chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_AutoSetStep7));
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_nextStep = new Nova.Control.CrystalButton();
            this.comboBox_SelStatus = new System.Windows.Forms.ComboBox();
            this.label_BrightStatus = new System.Windows.Forms.Label();
            this.label_ScanLineStatus = new System.Windows.Forms.Label();
            this.timer_StatusSwitch = new System.Windows.Forms.Timer(this.components);
            this.popButton_Status2 = new Nova.Control.Button.PopButton();
            this.popButton_Status1 = new Nova.Control.Button.PopButton();
            this.popButton_Status3 = new Nova.Control.Button.PopButton();
            this.popButton_Status4 = new Nova.Control.Button.PopButton();
            this.popButton_Status5 = new Nova.Control.Button.PopButton();
            this.popButton_Status8 = new Nova.Control.Button.PopButton();
            this.popButton_Status7 = new Nova.Control.Button.PopButton();
            this.popButton_Status6 = new Nova.Control.Button.PopButton();
            this.popButton_Status16 = new Nova.Control.Button.PopButton();
            this.popButton_Status15 = new Nova.Control.Button.PopButton();
            this.popButton_Status14 = new Nova.Control.Button.PopButton();
            this.popButton_Status13 = new Nova.Control.Button.PopButton();
            this.popButton_Status12 = new Nova.Control.Button.PopButton();
            this.popButton_Status11 = new Nova.Control.Button.PopButton();
            this.popButton_Status10 = new Nova.Control.Button.PopButton();
            this.popButton_Status9 = new Nova.Control.Button.PopButton();
            this.SuspendLayout();
            // 
            // _configForm
            // 
            this._configForm.Location = new System.Drawing.Point(110, 145);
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
            this.crystalButton_Cancel.Location = new System.Drawing.Point(255, 141);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_Cancel.TabIndex = 60;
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
            this.crystalButton_nextStep.Location = new System.Drawing.Point(186, 141);
            this.crystalButton_nextStep.Name = "crystalButton_nextStep";
            this.crystalButton_nextStep.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_nextStep.TabIndex = 59;
            this.crystalButton_nextStep.Text = "下一步";
            this.crystalButton_nextStep.Transparency = 50;
            this.crystalButton_nextStep.UseVisualStyleBackColor = false;
            this.crystalButton_nextStep.Click += new System.EventHandler(this.crystalButton_nextStep_Click);
            // 
            // comboBox_SelStatus
            // 
            this.comboBox_SelStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SelStatus.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_SelStatus.FormattingEnabled = true;
            this.comboBox_SelStatus.Location = new System.Drawing.Point(165, 106);
            this.comboBox_SelStatus.Name = "comboBox_SelStatus";
            this.comboBox_SelStatus.Size = new System.Drawing.Size(149, 20);
            this.comboBox_SelStatus.TabIndex = 52;
            // 
            // label_BrightStatus
            // 
            this.label_BrightStatus.BackColor = System.Drawing.Color.Transparent;
            this.label_BrightStatus.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BrightStatus.Location = new System.Drawing.Point(14, 100);
            this.label_BrightStatus.Name = "label_BrightStatus";
            this.label_BrightStatus.Size = new System.Drawing.Size(151, 34);
            this.label_BrightStatus.TabIndex = 51;
            this.label_BrightStatus.Text = "当前模块在哪一个状态下第一行(列)是亮的:";
            this.label_BrightStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ScanLineStatus
            // 
            this.label_ScanLineStatus.BackColor = System.Drawing.Color.Transparent;
            this.label_ScanLineStatus.Location = new System.Drawing.Point(8, 3);
            this.label_ScanLineStatus.Name = "label_ScanLineStatus";
            this.label_ScanLineStatus.Size = new System.Drawing.Size(313, 41);
            this.label_ScanLineStatus.TabIndex = 50;
            this.label_ScanLineStatus.Text = "状态会3秒切换一次,请仔细观察当前模块并作出选择.";
            this.label_ScanLineStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer_StatusSwitch
            // 
            this.timer_StatusSwitch.Interval = 3000;
            this.timer_StatusSwitch.Tick += new System.EventHandler(this.timer_StatusSwitch_Tick);
            // 
            // popButton_Status2
            // 
            this.popButton_Status2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status2.BackgroundImage")));
            this.popButton_Status2.BorderLineWidth = 3;
            this.popButton_Status2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status2.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status2.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status2.FlatAppearance.BorderSize = 0;
            this.popButton_Status2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status2.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status2.Location = new System.Drawing.Point(54, 35);
            this.popButton_Status2.Name = "popButton_Status2";
            this.popButton_Status2.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status2.TabIndex = 62;
            this.popButton_Status2.Text = "2";
            this.popButton_Status2.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status2.UseVisualStyleBackColor = true;
            this.popButton_Status2.Click += new System.EventHandler(this.popButton_Status2_Click);
            // 
            // popButton_Status1
            // 
            this.popButton_Status1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status1.BackgroundImage")));
            this.popButton_Status1.BorderLineWidth = 3;
            this.popButton_Status1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Down;
            this.popButton_Status1.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status1.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status1.FlatAppearance.BorderSize = 0;
            this.popButton_Status1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status1.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status1.Location = new System.Drawing.Point(16, 35);
            this.popButton_Status1.Name = "popButton_Status1";
            this.popButton_Status1.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status1.TabIndex = 61;
            this.popButton_Status1.Text = "1";
            this.popButton_Status1.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status1.UseVisualStyleBackColor = true;
            this.popButton_Status1.Click += new System.EventHandler(this.popButton_Status1_Click);
            // 
            // popButton_Status3
            // 
            this.popButton_Status3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status3.BackgroundImage")));
            this.popButton_Status3.BorderLineWidth = 3;
            this.popButton_Status3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status3.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status3.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status3.FlatAppearance.BorderSize = 0;
            this.popButton_Status3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status3.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status3.Location = new System.Drawing.Point(92, 35);
            this.popButton_Status3.Name = "popButton_Status3";
            this.popButton_Status3.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status3.TabIndex = 63;
            this.popButton_Status3.Text = "3";
            this.popButton_Status3.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status3.UseVisualStyleBackColor = true;
            this.popButton_Status3.Click += new System.EventHandler(this.popButton_Status3_Click);
            // 
            // popButton_Status4
            // 
            this.popButton_Status4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status4.BackgroundImage")));
            this.popButton_Status4.BorderLineWidth = 3;
            this.popButton_Status4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status4.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status4.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status4.FlatAppearance.BorderSize = 0;
            this.popButton_Status4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status4.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status4.Location = new System.Drawing.Point(130, 35);
            this.popButton_Status4.Name = "popButton_Status4";
            this.popButton_Status4.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status4.TabIndex = 64;
            this.popButton_Status4.Text = "4";
            this.popButton_Status4.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status4.UseVisualStyleBackColor = true;
            this.popButton_Status4.Click += new System.EventHandler(this.popButton_Status4_Click);
            // 
            // popButton_Status5
            // 
            this.popButton_Status5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status5.BackgroundImage")));
            this.popButton_Status5.BorderLineWidth = 3;
            this.popButton_Status5.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status5.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status5.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status5.FlatAppearance.BorderSize = 0;
            this.popButton_Status5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status5.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status5.Location = new System.Drawing.Point(168, 35);
            this.popButton_Status5.Name = "popButton_Status5";
            this.popButton_Status5.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status5.TabIndex = 65;
            this.popButton_Status5.Text = "5";
            this.popButton_Status5.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status5.UseVisualStyleBackColor = true;
            this.popButton_Status5.Click += new System.EventHandler(this.popButton_Status5_Click);
            // 
            // popButton_Status8
            // 
            this.popButton_Status8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status8.BackgroundImage")));
            this.popButton_Status8.BorderLineWidth = 3;
            this.popButton_Status8.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status8.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status8.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status8.FlatAppearance.BorderSize = 0;
            this.popButton_Status8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status8.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status8.Location = new System.Drawing.Point(282, 35);
            this.popButton_Status8.Name = "popButton_Status8";
            this.popButton_Status8.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status8.TabIndex = 68;
            this.popButton_Status8.Text = "8";
            this.popButton_Status8.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status8.UseVisualStyleBackColor = true;
            this.popButton_Status8.Click += new System.EventHandler(this.popButton_Status8_Click);
            // 
            // popButton_Status7
            // 
            this.popButton_Status7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status7.BackgroundImage")));
            this.popButton_Status7.BorderLineWidth = 3;
            this.popButton_Status7.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status7.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status7.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status7.FlatAppearance.BorderSize = 0;
            this.popButton_Status7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status7.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status7.Location = new System.Drawing.Point(244, 35);
            this.popButton_Status7.Name = "popButton_Status7";
            this.popButton_Status7.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status7.TabIndex = 67;
            this.popButton_Status7.Text = "7";
            this.popButton_Status7.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status7.UseVisualStyleBackColor = true;
            this.popButton_Status7.Click += new System.EventHandler(this.popButton_Status7_Click);
            // 
            // popButton_Status6
            // 
            this.popButton_Status6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status6.BackgroundImage")));
            this.popButton_Status6.BorderLineWidth = 3;
            this.popButton_Status6.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status6.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status6.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status6.FlatAppearance.BorderSize = 0;
            this.popButton_Status6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status6.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status6.Location = new System.Drawing.Point(206, 35);
            this.popButton_Status6.Name = "popButton_Status6";
            this.popButton_Status6.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status6.TabIndex = 66;
            this.popButton_Status6.Text = "6";
            this.popButton_Status6.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status6.UseVisualStyleBackColor = true;
            this.popButton_Status6.Click += new System.EventHandler(this.popButton_Status6_Click);
            // 
            // popButton_Status16
            // 
            this.popButton_Status16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status16.BackgroundImage")));
            this.popButton_Status16.BorderLineWidth = 3;
            this.popButton_Status16.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status16.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status16.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status16.FlatAppearance.BorderSize = 0;
            this.popButton_Status16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status16.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status16.Location = new System.Drawing.Point(282, 69);
            this.popButton_Status16.Name = "popButton_Status16";
            this.popButton_Status16.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status16.TabIndex = 76;
            this.popButton_Status16.Text = "16";
            this.popButton_Status16.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status16.UseVisualStyleBackColor = true;
            this.popButton_Status16.Click += new System.EventHandler(this.popButton_Status16_Click);
            // 
            // popButton_Status15
            // 
            this.popButton_Status15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status15.BackgroundImage")));
            this.popButton_Status15.BorderLineWidth = 3;
            this.popButton_Status15.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status15.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status15.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status15.FlatAppearance.BorderSize = 0;
            this.popButton_Status15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status15.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status15.Location = new System.Drawing.Point(244, 69);
            this.popButton_Status15.Name = "popButton_Status15";
            this.popButton_Status15.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status15.TabIndex = 75;
            this.popButton_Status15.Text = "15";
            this.popButton_Status15.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status15.UseVisualStyleBackColor = true;
            this.popButton_Status15.Click += new System.EventHandler(this.popButton_Status15_Click);
            // 
            // popButton_Status14
            // 
            this.popButton_Status14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status14.BackgroundImage")));
            this.popButton_Status14.BorderLineWidth = 3;
            this.popButton_Status14.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status14.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status14.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status14.FlatAppearance.BorderSize = 0;
            this.popButton_Status14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status14.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status14.Location = new System.Drawing.Point(206, 69);
            this.popButton_Status14.Name = "popButton_Status14";
            this.popButton_Status14.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status14.TabIndex = 74;
            this.popButton_Status14.Text = "14";
            this.popButton_Status14.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status14.UseVisualStyleBackColor = true;
            this.popButton_Status14.Click += new System.EventHandler(this.popButton_Status14_Click);
            // 
            // popButton_Status13
            // 
            this.popButton_Status13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status13.BackgroundImage")));
            this.popButton_Status13.BorderLineWidth = 3;
            this.popButton_Status13.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status13.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status13.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status13.FlatAppearance.BorderSize = 0;
            this.popButton_Status13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status13.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status13.Location = new System.Drawing.Point(168, 69);
            this.popButton_Status13.Name = "popButton_Status13";
            this.popButton_Status13.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status13.TabIndex = 73;
            this.popButton_Status13.Text = "13";
            this.popButton_Status13.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status13.UseVisualStyleBackColor = true;
            this.popButton_Status13.Click += new System.EventHandler(this.popButton_Status13_Click);
            // 
            // popButton_Status12
            // 
            this.popButton_Status12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status12.BackgroundImage")));
            this.popButton_Status12.BorderLineWidth = 3;
            this.popButton_Status12.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status12.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status12.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status12.FlatAppearance.BorderSize = 0;
            this.popButton_Status12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status12.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status12.Location = new System.Drawing.Point(130, 69);
            this.popButton_Status12.Name = "popButton_Status12";
            this.popButton_Status12.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status12.TabIndex = 72;
            this.popButton_Status12.Text = "12";
            this.popButton_Status12.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status12.UseVisualStyleBackColor = true;
            this.popButton_Status12.Click += new System.EventHandler(this.popButton_Status12_Click);
            // 
            // popButton_Status11
            // 
            this.popButton_Status11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status11.BackgroundImage")));
            this.popButton_Status11.BorderLineWidth = 3;
            this.popButton_Status11.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status11.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status11.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status11.FlatAppearance.BorderSize = 0;
            this.popButton_Status11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status11.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status11.Location = new System.Drawing.Point(92, 69);
            this.popButton_Status11.Name = "popButton_Status11";
            this.popButton_Status11.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status11.TabIndex = 71;
            this.popButton_Status11.Text = "11";
            this.popButton_Status11.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status11.UseVisualStyleBackColor = true;
            this.popButton_Status11.Click += new System.EventHandler(this.popButton_Status11_Click);
            // 
            // popButton_Status10
            // 
            this.popButton_Status10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status10.BackgroundImage")));
            this.popButton_Status10.BorderLineWidth = 3;
            this.popButton_Status10.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status10.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status10.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status10.FlatAppearance.BorderSize = 0;
            this.popButton_Status10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status10.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status10.Location = new System.Drawing.Point(54, 69);
            this.popButton_Status10.Name = "popButton_Status10";
            this.popButton_Status10.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status10.TabIndex = 70;
            this.popButton_Status10.Text = "10";
            this.popButton_Status10.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status10.UseVisualStyleBackColor = true;
            this.popButton_Status10.Click += new System.EventHandler(this.popButton_Status10_Click);
            // 
            // popButton_Status9
            // 
            this.popButton_Status9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Status9.BackgroundImage")));
            this.popButton_Status9.BorderLineWidth = 3;
            this.popButton_Status9.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_Status9.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Status9.DownStyleBackColor = System.Drawing.Color.Yellow;
            this.popButton_Status9.FlatAppearance.BorderSize = 0;
            this.popButton_Status9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Status9.LightShadowColor = System.Drawing.Color.LightGray;
            this.popButton_Status9.Location = new System.Drawing.Point(16, 69);
            this.popButton_Status9.Name = "popButton_Status9";
            this.popButton_Status9.Size = new System.Drawing.Size(28, 28);
            this.popButton_Status9.TabIndex = 69;
            this.popButton_Status9.Text = "9";
            this.popButton_Status9.UpStyleBackColor = System.Drawing.Color.LightSteelBlue;
            this.popButton_Status9.UseVisualStyleBackColor = true;
            this.popButton_Status9.Click += new System.EventHandler(this.popButton_Status9_Click);
            // 
            // Form_AutoSetStep7
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::Nova.LCT.UI.Properties.Resources.newLayout;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(331, 182);
            this.Controls.Add(this.popButton_Status16);
            this.Controls.Add(this.popButton_Status15);
            this.Controls.Add(this.popButton_Status14);
            this.Controls.Add(this.popButton_Status13);
            this.Controls.Add(this.popButton_Status12);
            this.Controls.Add(this.popButton_Status11);
            this.Controls.Add(this.popButton_Status10);
            this.Controls.Add(this.popButton_Status9);
            this.Controls.Add(this.popButton_Status8);
            this.Controls.Add(this.popButton_Status7);
            this.Controls.Add(this.popButton_Status6);
            this.Controls.Add(this.popButton_Status5);
            this.Controls.Add(this.popButton_Status4);
            this.Controls.Add(this.popButton_Status3);
            this.Controls.Add(this.popButton_Status2);
            this.Controls.Add(this.popButton_Status1);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_nextStep);
            this.Controls.Add(this.comboBox_SelStatus);
            this.Controls.Add(this.label_BrightStatus);
            this.Controls.Add(this.label_ScanLineStatus);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_AutoSetStep7";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "智能设置向导6";
            this.Load += new System.EventHandler(this.Form_AutoSetStep7_Load);
            this.Shown += new System.EventHandler(this.Form_AutoSetStep7_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_AutoSetStep7_FormClosing);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
