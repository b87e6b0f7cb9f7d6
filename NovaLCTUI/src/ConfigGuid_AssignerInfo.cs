/*
 * Lets the user choose how each chip's assigner divides its load (left/right or up/down) and which
 * way the scanners on one port are chained, then sends those settings to every chip and tracks the
 * replies. A button click queues one command per chip through the server operator. Each reply
 * comes back through UpdateControl, which redraws the picture and buttons from chip 0's stored
 * state and then sorts the reply into whichever batch its flags mark as running. When the last
 * chip's closing reply arrives, the batch is reported through GuidOperResEvent as Finished or
 * HasFailed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using LCT.Common;
using Nova.Control.GuidGrouper;
using Nova.Control.Panel;
using Nova.LCT.UI.Properties;
using Nova.LCT.Communication;
using Nova.LCT.Parse;

namespace Nova.LCT.UI
{
    public class ConfigGuid_AssignerInfo : UserControl, IUpdate, IConfigGuid
    {
        /// <summary>
        /// Always raised with step AssignerLoadType. The status is Waiting once a batch is queued,
        /// then Finished or HasFailed when it completes. BeginInvoke runs handlers on a thread-pool
        /// thread.
        /// </summary>
        public event GuidOperEventHandler GuidOperResEvent;

        private bool _isSetTransType = false;       // 是否正在设置传输类型
        private bool _isSetAlignment = false;        // 是否正在设置扫描板对齐方式
        private bool _isSetAlignHasFailed = false;  // 是否设置扫描板对齐方式的过程中失败了
        private bool _isSetTransHasFailed = false;  // 是否设置传输类型的过程中失败过
        private bool _isSetConnectedType = false;           // 是否正在设置分配器级连类型
        private bool _isSetConnectedTypeFailed = false;     // 是否设置分配器级连类型的过程中失败
        private bool _isSetLeftRight = false;               // 正在设置的级连类型是否为左右
        /// <summary>
        /// Only the up/down click resets this and only the up/down completion check reads it. The
        /// left/right path ignores it.
        /// </summary>
        private bool _isLastTransReplied = false;           // 最后一个芯片的传输方式是否已回复

        /// <summary>
        /// Shared by all members: LedInf gives the chip list and count, ICtrler sends the per-chip
        /// commands, and HdwareStatusManager holds the size table used when resizing.
        /// </summary>
        private LCTServerOperator _serverOperator = null;

        /// <summary>
        /// 与服务通信对象
        /// </summary>
        public LCTServerOperator ServerOperator
        {
            get { return _serverOperator; }
            set { _serverOperator = value; }
        }

        /// <summary>
        /// Turns all six buttons on or off together. A later UI refresh still disables the four
        /// direction buttons when the connect type is not Auto.
        /// </summary>
        public void EnableControls(bool enable)
        {
            radioButton_LR.Enabled = enable;
            radioButton_UD.Enabled = enable;
            radioButton_directLR.Enabled = enable;
            radioButton_directRL.Enabled = enable;
            radioButton_directDownUp.Enabled = enable;
            radioButton_directUpDown.Enabled = enable;
        }

        /// <summary>
        /// Leaves the server operator null, so ServerOperator must be set before use. Until then,
        /// the null-checking methods only write a trace line.
        /// </summary>
        public ConfigGuid_AssignerInfo()
            : base()
        {
            InitializeComponent();
        }

        public ConfigGuid_AssignerInfo(LCTServerOperator serverOperator)
            : base()
        {
            this.InitializeComponent();
            _serverOperator = serverOperator;
        }

        /// <summary>
        /// Called once per reply, with addr as the chip that answered, info as the command name and
        /// res as its outcome. Each active batch flag routes the reply, and the failure flags
        /// collect any non-success result.
        /// </summary>
        public void UpdateControl(byte addr, string info, FreamResults res)
        {
            if (_serverOperator == null)
            {
                Trace.WriteLine("异常!!-" + this.Name + ":与服务通信对象为空!");
                return;
            }
            TransUpdateType transInfoType = LCTServerMethodParse.GetTransInfoType(info);

            // Every controller or voltage-port reply rebuilds the buttons from cached chip state,
            // so the view follows the stored settings while a batch is still running.
            if ( transInfoType == TransUpdateType.VoltagePortInfo || transInfoType == TransUpdateType.Controller)
            {
                InitAssignerInfoUI();
            }
            if (transInfoType == TransUpdateType.Controller)
            {
                // While an alignment batch runs, its replies are handled here first and never
                // reach the connect-type branch below.
                if (_isSetAlignment && info == "WriteScannerAlignment")
                {
                    if (FreamResults.OPT_SUCCESS != res)
                        _isSetAlignHasFailed = true;

                    // Completion depends on the last chip's address, not on a count of replies.
                    // With 4 chips, the reply from addr 3 closes the batch, and any earlier
                    // failure stays recorded in the flag.
                    if (addr == _serverOperator.LedInf.ChipCount - 1)
                    {// 最后一个芯片
                        _isSetAlignment = false;
                        if (GuidOperResEvent != null)
                        {
                            GuidOperResEvent.BeginInvoke(GuidOperStep.AssignerLoadType,
                                                         _isSetAlignHasFailed ? GuidItem.GuidStatus.HasFailed : GuidItem.GuidStatus.Finished, 0, null, null);
                        }
                    }
                }
                else
                {
                    if (_isSetTransType)
                    {// 正在设置传输扫描方式                       
                        if (info == "WriteHorizontalTrans" || info == "SetMaxWidth" || info == "SetSize")
                        {
                            if (FreamResults.OPT_SUCCESS != res)
                                _isSetTransHasFailed = true;

                            // The size is sent after every WriteHorizontalTrans, failed or not,
                            // so the last chip's SetSize always comes back and closes the batch.
                            if (info == "WriteHorizontalTrans")
                                SendWidthAndHeight(addr);

                            if (addr == _serverOperator.LedInf.ChipCount - 1 && info == "SetSize")
                            {// 最后一个芯片
                                _isSetTransType = false;
                                if (GuidOperResEvent != null)
                                {
                                    GuidOperResEvent.BeginInvoke(GuidOperStep.AssignerLoadType,
                                                                 _isSetTransHasFailed ? GuidItem.GuidStatus.HasFailed : GuidItem.GuidStatus.Finished, 0, null, null);
                                }
                            }
                            // Returning here keeps a reply that belongs to the scan-direction
                            // batch from also being counted by the connect-type batch when both
                            // are active.
                            return;
                        }
                    }
                    if (_isSetConnectedType)
                    {// 正在修改分配器级连
                        // The up/down click ends in SetSize per chip and the left/right click in
                        // SetAssignerConnect, so completion is only declared when the last chip's
                        // closing reply arrives. Every listed reply, including SetAssignerConnect and
                        // WriteScannerAlignment, can mark the batch failed, and one failure stays
                        // recorded until the next click clears the flag.
                        if (info == "SetAssignerConnect" || info == "WriteHorizontalTrans" || info == "WriteScannerAlignment" || info == "SetMaxWidth" || info == "SetSize")
                        {
                            if (FreamResults.OPT_SUCCESS != res)
                                _isSetConnectedTypeFailed = true;

                            // As in the scan-direction branch, this resizes after a failed
                            // WriteHorizontalTrans too, so SetSize still comes back for every chip
                            // and the last-chip check can fire. An up/down batch closes only on the
                            // SetSize that follows the last chip's WriteHorizontalTrans, not on the
                            // one of a first split point pulled back to 8.
                            if (info == "WriteHorizontalTrans")
                            {
                                SendWidthAndHeight(addr);
                                _isLastTransReplied |= addr == _serverOperator.LedInf.ChipCount - 1;
                            }

                            if (addr == _serverOperator.LedInf.ChipCount - 1 && (_isSetLeftRight ? info == "SetAssignerConnect" : info == "SetSize" && _isLastTransReplied))
                            {// 最后一个芯片
                                _isSetConnectedType = false;
                                if (GuidOperResEvent != null)
                                {
                                    GuidOperResEvent.BeginInvoke(GuidOperStep.AssignerLoadType,
                                                                 _isSetConnectedTypeFailed ? GuidItem.GuidStatus.HasFailed : GuidItem.GuidStatus.Finished, 0, null, null);
                                }
                            }
                        }
                    }
                }

            }
        }

        public virtual void UpdateLanguage(string lanFileName)
        { }

        /// <summary>
        /// Reads only the first chip's assigner 0 and treats it as the state of the whole screen.
        /// With no chips, nothing changes.
        /// </summary>
        private void InitAssignerInfoUI()
        {
            if (_serverOperator == null)
            {
                Trace.WriteLine("异常!!-" + this.Name + ":与服务通信对象为空!");
                return;
            }
            if (_serverOperator.IsHasChips())
            {
                ChipInfo chip = _serverOperator.LedInf.ChipInfoList[0];

                AssignerConnectType connType;
                int connHeight;
                chip.controllerInfo.GetAssignerConnect(0, out connType, out connHeight);
                // An up/down connection always shows as top-down scanning. A connect type that is
                // neither UpDown nor Auto leaves the picture and direction buttons as they were.
                if (connType == AssignerConnectType.UpDown)
                {
                    pictureBox_showGeneralView.BackgroundImage = Resources.disUpDown;
                    radioButton_directUpDown.Checked = true;
                }
                else if (connType == AssignerConnectType.Auto)
                {
                    // Under Auto, the transmission side and alignment point pick one of four
                    // pictures. Left+Start is left-to-right, Left+End is right-to-left, Top+Start
                    // is top-down and Top+End is bottom-up. Any other pair leaves the direction
                    // view unchanged.
                    if (chip.HorizontalTrans == HorizontalTransType.Left && chip.ScannerAlignment == ScannerAlignmentType.StartPoint)
                    {
                        pictureBox_showGeneralView.BackgroundImage = Resources.LR;
                        radioButton_directLR.Checked = true;
                    }
                    else if (chip.HorizontalTrans == HorizontalTransType.Left && chip.ScannerAlignment == ScannerAlignmentType.EndPoint)
                    {
                        pictureBox_showGeneralView.BackgroundImage = Resources.RL;
                        radioButton_directRL.Checked = true;
                    }
                    else if (chip.HorizontalTrans == HorizontalTransType.Top && chip.ScannerAlignment == ScannerAlignmentType.StartPoint)
                    {
                        pictureBox_showGeneralView.BackgroundImage = Resources.UD;
                        radioButton_directUpDown.Checked = true;
                    }
                    else if (chip.HorizontalTrans == HorizontalTransType.Top && chip.ScannerAlignment == ScannerAlignmentType.EndPoint)
                    {
                        pictureBox_showGeneralView.BackgroundImage = Resources.DU;
                        radioButton_directDownUp.Checked = true;
                    }
                }

                // Setting Checked here does not raise the Click handlers, so refreshing the view
                // never sends commands back to the chips.
                radioButton_LR.Checked = connType == AssignerConnectType.Auto;
                // Exactly one load-type button is checked. Any connect type other than Auto
                // shows as up/down.
                radioButton_UD.Checked = !radioButton_LR.Checked;

                EnableLeftRightReferControl(connType);
            }
        }

        /// <summary>
        /// Scan direction can be chosen only when the assigner splits left/right (Auto). In every
        /// other mode the four direction buttons are locked.
        /// </summary>
        private void EnableLeftRightReferControl(AssignerConnectType type)
        {
            if (type == AssignerConnectType.Auto)
            {
                radioButton_directLR.Enabled = true;
                radioButton_directRL.Enabled = true;
                radioButton_directUpDown.Enabled = true;
                radioButton_directDownUp.Enabled = true;
            }
            else
            {
                radioButton_directLR.Enabled = false;
                radioButton_directRL.Enabled = false;
                radioButton_directUpDown.Enabled = false;
                radioButton_directDownUp.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds one chip's controller size from its assigner 0 split points and the hardware
        /// size table, then sends it. The SetSize reply that follows is what closes the
        /// scan-direction and up/down batches.
        /// </summary>
        private void SendWidthAndHeight(int chipAddr)
        {
            byte splitPos1, splitPos2;
            _serverOperator.LedInf.ChipInfoList[chipAddr].controllerInfo.GetAssignerInfo(0, out splitPos1, out splitPos2);

            int width, height;
            LEDLocation.GetControllerSizeFromScanner(_serverOperator.HdwareStatusManager.CtrllerSizeInfoList, chipAddr, splitPos1, splitPos2, out width, out height);
            _serverOperator.SetControllerSize(chipAddr, width, height);
        }

        #region 设置配置参数，包括显示方向、分屏方向、传输与扫描面方向

        /// <summary>
        /// Starts a scan-direction batch, clearing the failure flag first so an earlier failure
        /// does not carry over. With no chips, nothing is sent, no flag is set and no event is
        /// raised.
        /// </summary>
        private void SetTransType(HorizontalTransType transType)
        {
            if (_serverOperator == null)
            {
                Trace.WriteLine("异常!!-" + this.Name + ":与服务通信对象为空!");
                return;
            }
            if (_serverOperator.IsHasChips())
            {
                _isSetTransType = true;
                _isSetTransHasFailed = false;
                for (byte chipAddr = 0; chipAddr < _serverOperator.LedInf.ChipCount; chipAddr++)
                {
                    _serverOperator.ICtrler.WriteHorizontalTrans(chipAddr, transType);
                }

                if (GuidOperResEvent != null)
                {
                    // Waiting is raised after all writes are queued, and replies may come back
                    // before it.
                    GuidOperResEvent.BeginInvoke(GuidOperStep.AssignerLoadType, GuidItem.GuidStatus.Waiting, 0, null, null);
                }
            }
        }
        /// <summary>
        /// Same pattern for the alignment point. The direction buttons call SetTransType and then
        /// this method, so one click runs two separate batches and can raise two Waiting events and
        /// two completion events.
        /// </summary>
        private void SetVerticalTrsDirection(ScannerAlignmentType transDirection)
        {
            if (_serverOperator == null)
            {
                Trace.WriteLine("异常!!-" + this.Name + ":与服务通信对象为空!");
                return;
            }
            if (_serverOperator.IsHasChips())
            {
                _isSetAlignment = true;
                _isSetAlignHasFailed = false;
                for (byte chipAddr = 0; chipAddr < _serverOperator.LedInf.ChipCount; chipAddr++)
                {
                    _serverOperator.ICtrler.WriteScannerAlignment(chipAddr, transDirection);
                }
                if (GuidOperResEvent != null)
                {
                    GuidOperResEvent.BeginInvoke(GuidOperStep.AssignerLoadType, GuidItem.GuidStatus.Waiting, 0, null, null);
                }
            }
        }
        #endregion        

        /// <summary>
        /// Shows the chips' current settings when the control first loads, replacing the designer
        /// defaults.
        /// </summary>
        private void ConfigGuid_AssignerInfo_Load(object sender, EventArgs e)
        {
            InitAssignerInfoUI();
        }

        /// <summary>
        /// Unlike the direction clicks, this handler raises no Waiting event. Only the final
        /// Finished or HasFailed is reported.
        /// </summary>
        private void radioButton_LeftRight_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(_serverOperator, this.ParentForm))
            {
                return;
            }
            _isSetConnectedType = true;
            _isSetConnectedTypeFailed = false;
            // Tells UpdateControl to close on SetAssignerConnect rather than SetSize.
            _isSetLeftRight = true;
            for (byte chipAddr = 0; chipAddr < _serverOperator.LedInf.ChipCount; chipAddr++)
            {
                // Choosing left/right writes a connect height of 0 and sends no transmission or
                // alignment settings. Chips answer only with SetAssignerConnect here, so the last
                // chip's SetAssignerConnect reply closes the batch.
                _serverOperator.ICtrler.SetAssignerConnect(chipAddr, 0, AssignerConnectType.Auto, 0);
            }
        }

        /// <summary>
        /// For each chip, switches the assigner to up/down, then forces top transmission and
        /// start-point alignment. The resulting replies end in SetSize through the resize done in
        /// UpdateControl.
        /// </summary>
        private void radioButton_UpDown_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(_serverOperator, this.ParentForm))
            {
                return;
            }
            _isSetConnectedType = true;
            _isSetConnectedTypeFailed = false;
            _isSetLeftRight = false;
            _isLastTransReplied = false;
            AssignerConnectType connType;
            int connHeight;
            int chipWidth;
            for (byte chipAddr = 0; chipAddr < _serverOperator.LedInf.ChipCount; chipAddr++)
            {
                // A chip that is already up/down is re-sent with its existing connect height. Any
                // other chip gets its controller height as the connect height.
                _serverOperator.LedInf.ChipInfoList[chipAddr].controllerInfo.GetAssignerConnect(0, out connType, out connHeight);
                if (connType == AssignerConnectType.UpDown)
                    _serverOperator.ICtrler.SetAssignerConnect(chipAddr, 0, AssignerConnectType.UpDown, connHeight);
                else
                {
                    byte splitPos1, splitPos2;
                    _serverOperator.LedInf.ChipInfoList[chipAddr].controllerInfo.GetAssignerInfo(0, out splitPos1, out splitPos2);

                    // Worked case: splitPos1 = 10, pixColsInMod = 32 and modColsInScanner = 4 give
                    // a width of 32 * 4 * 8 = 1024. The chip is resized to that width at its
                    // current height, and the first split point is set to 8.
                    if (splitPos1 > 8)
                    {// 将分割点后移动，防止大于8口
                        chipWidth = _serverOperator.LedInf.ChipInfoList[chipAddr].controllerInfo.pixColsInMod * _serverOperator.LedInf.ChipInfoList[chipAddr].controllerInfo.modColsInScanner * 8;
                        _serverOperator.SetControllerSize(chipAddr, chipWidth, _serverOperator.LedInf.ChipInfoList[chipAddr].controllerInfo.height);
                        _serverOperator.ICtrler.SetAssignerInfo(chipAddr, 0, 8, splitPos2);
                    }
                    _serverOperator.ICtrler.SetAssignerConnect(chipAddr, 0, AssignerConnectType.UpDown, _serverOperator.LedInf.ChipInfoList[chipAddr].controllerInfo.height);
                }

                // These two writes match what InitAssignerInfoUI shows for an up/down connection:
                // top-down scanning, with the direction buttons disabled.
                _serverOperator.ICtrler.WriteHorizontalTrans(chipAddr, HorizontalTransType.Top);
                _serverOperator.ICtrler.WriteScannerAlignment(chipAddr, ScannerAlignmentType.StartPoint);
            }
        }

        /// <summary>
        /// Each of the four direction handlers pairs a transmission side with an alignment point,
        /// using the same mapping InitAssignerInfoUI reads back. They rely on the null and chip
        /// checks inside the two setters.
        /// </summary>
        private void radioButton_directLR_Click(object sender, EventArgs e)
        {
            SetTransType(HorizontalTransType.Left);
            SetVerticalTrsDirection(ScannerAlignmentType.StartPoint);
        }
        private void radioButton_directRL_Click(object sender, EventArgs e)
        {
            SetTransType(HorizontalTransType.Left);
            SetVerticalTrsDirection(ScannerAlignmentType.EndPoint);
        }
        private void radioButton_directUpDown_Click(object sender, EventArgs e)
        {
            SetTransType(HorizontalTransType.Top);
            SetVerticalTrsDirection(ScannerAlignmentType.StartPoint);
        }
        private void radioButton_directDownUp_Click(object sender, EventArgs e)
        {
            SetTransType(HorizontalTransType.Top);
            SetVerticalTrsDirection(ScannerAlignmentType.EndPoint);
        }
                
        #region 组件设计器生成

        /// <summary>
        /// components is never assigned by InitializeComponent, so only the base class disposes the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Left/right and top-down start checked until Load replaces them with
        /// chip state. Commands are wired to Click, not CheckedChanged, so only user clicks send
        /// settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButton_UD = new System.Windows.Forms.RadioButton();
            this.radioButton_LR = new System.Windows.Forms.RadioButton();
            this.label_AssignerLoadTypeNote = new System.Windows.Forms.Label();
            this.panel_First8Last8 = new System.Windows.Forms.Panel();
            this.label_First8AndLast8 = new System.Windows.Forms.Label();
            this.panel_Direction = new System.Windows.Forms.Panel();
            this.radioButton_directLR = new System.Windows.Forms.RadioButton();
            this.radioButton_directRL = new System.Windows.Forms.RadioButton();
            this.radioButton_directUpDown = new System.Windows.Forms.RadioButton();
            this.radioButton_directDownUp = new System.Windows.Forms.RadioButton();
            this.label_ScannerConnectDirect = new System.Windows.Forms.Label();
            this.seperatePanel_AssignerLoadType = new Nova.Control.Panel.SeperatePanel();
            this.pictureBox_showGeneralView = new System.Windows.Forms.PictureBox();
            this.panel_First8Last8.SuspendLayout();
            this.panel_Direction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_showGeneralView)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButton_UD
            // 
            this.radioButton_UD.AutoSize = true;
            this.radioButton_UD.Location = new System.Drawing.Point(126, 3);
            this.radioButton_UD.Name = "radioButton_UD";
            this.radioButton_UD.Size = new System.Drawing.Size(47, 16);
            this.radioButton_UD.TabIndex = 57;
            this.radioButton_UD.Text = "上下";
            this.radioButton_UD.UseVisualStyleBackColor = true;
            this.radioButton_UD.Click += new System.EventHandler(this.radioButton_UpDown_Click);
            // 
            // radioButton_LR
            // 
            this.radioButton_LR.AutoSize = true;
            this.radioButton_LR.Checked = true;
            this.radioButton_LR.Location = new System.Drawing.Point(15, 3);
            this.radioButton_LR.Name = "radioButton_LR";
            this.radioButton_LR.Size = new System.Drawing.Size(47, 16);
            this.radioButton_LR.TabIndex = 58;
            this.radioButton_LR.TabStop = true;
            this.radioButton_LR.Text = "左右";
            this.radioButton_LR.UseVisualStyleBackColor = true;
            this.radioButton_LR.Click += new System.EventHandler(this.radioButton_LeftRight_Click);
            // 
            // label_AssignerLoadTypeNote
            // 
            this.label_AssignerLoadTypeNote.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AssignerLoadTypeNote.ForeColor = System.Drawing.Color.Black;
            this.label_AssignerLoadTypeNote.Location = new System.Drawing.Point(10, 223);
            this.label_AssignerLoadTypeNote.Name = "label_AssignerLoadTypeNote";
            this.label_AssignerLoadTypeNote.Size = new System.Drawing.Size(424, 39);
            this.label_AssignerLoadTypeNote.TabIndex = 71;
            this.label_AssignerLoadTypeNote.Text = "注意:如上参数配置后，请在'控制器配置'中重新配置各个控制器的控制板带载和大小。";
            // 
            // panel_First8Last8
            // 
            this.panel_First8Last8.Controls.Add(this.radioButton_LR);
            this.panel_First8Last8.Controls.Add(this.radioButton_UD);
            this.panel_First8Last8.Location = new System.Drawing.Point(27, 61);
            this.panel_First8Last8.Name = "panel_First8Last8";
            this.panel_First8Last8.Size = new System.Drawing.Size(227, 23);
            this.panel_First8Last8.TabIndex = 70;
            // 
            // label_First8AndLast8
            // 
            this.label_First8AndLast8.Location = new System.Drawing.Point(23, 30);
            this.label_First8AndLast8.Name = "label_First8AndLast8";
            this.label_First8AndLast8.Size = new System.Drawing.Size(214, 29);
            this.label_First8AndLast8.TabIndex = 69;
            this.label_First8AndLast8.Text = "分配器前8口与后8口带载面积分布:";
            this.label_First8AndLast8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Direction
            // 
            this.panel_Direction.Controls.Add(this.radioButton_directLR);
            this.panel_Direction.Controls.Add(this.radioButton_directRL);
            this.panel_Direction.Controls.Add(this.radioButton_directUpDown);
            this.panel_Direction.Controls.Add(this.radioButton_directDownUp);
            this.panel_Direction.Location = new System.Drawing.Point(26, 126);
            this.panel_Direction.Name = "panel_Direction";
            this.panel_Direction.Size = new System.Drawing.Size(228, 72);
            this.panel_Direction.TabIndex = 68;
            // 
            // radioButton_directLR
            // 
            this.radioButton_directLR.AutoSize = true;
            this.radioButton_directLR.Location = new System.Drawing.Point(13, 39);
            this.radioButton_directLR.Name = "radioButton_directLR";
            this.radioButton_directLR.Size = new System.Drawing.Size(71, 16);
            this.radioButton_directLR.TabIndex = 61;
            this.radioButton_directLR.TabStop = true;
            this.radioButton_directLR.Text = "从左到右";
            this.radioButton_directLR.UseVisualStyleBackColor = true;
            this.radioButton_directLR.Click += new System.EventHandler(this.radioButton_directLR_Click);
            // 
            // radioButton_directRL
            // 
            this.radioButton_directRL.AutoSize = true;
            this.radioButton_directRL.Location = new System.Drawing.Point(127, 39);
            this.radioButton_directRL.Name = "radioButton_directRL";
            this.radioButton_directRL.Size = new System.Drawing.Size(71, 16);
            this.radioButton_directRL.TabIndex = 62;
            this.radioButton_directRL.TabStop = true;
            this.radioButton_directRL.Text = "从右到左";
            this.radioButton_directRL.UseVisualStyleBackColor = true;
            this.radioButton_directRL.Click += new System.EventHandler(this.radioButton_directRL_Click);
            // 
            // radioButton_directUpDown
            // 
            this.radioButton_directUpDown.AutoSize = true;
            this.radioButton_directUpDown.Checked = true;
            this.radioButton_directUpDown.Location = new System.Drawing.Point(13, 15);
            this.radioButton_directUpDown.Name = "radioButton_directUpDown";
            this.radioButton_directUpDown.Size = new System.Drawing.Size(71, 16);
            this.radioButton_directUpDown.TabIndex = 63;
            this.radioButton_directUpDown.TabStop = true;
            this.radioButton_directUpDown.Text = "从上到下";
            this.radioButton_directUpDown.UseVisualStyleBackColor = true;
            this.radioButton_directUpDown.Click += new System.EventHandler(this.radioButton_directUpDown_Click);
            // 
            // radioButton_directDownUp
            // 
            this.radioButton_directDownUp.AutoSize = true;
            this.radioButton_directDownUp.Location = new System.Drawing.Point(127, 15);
            this.radioButton_directDownUp.Name = "radioButton_directDownUp";
            this.radioButton_directDownUp.Size = new System.Drawing.Size(71, 16);
            this.radioButton_directDownUp.TabIndex = 64;
            this.radioButton_directDownUp.TabStop = true;
            this.radioButton_directDownUp.Text = "从下到上";
            this.radioButton_directDownUp.UseVisualStyleBackColor = true;
            this.radioButton_directDownUp.Click += new System.EventHandler(this.radioButton_directDownUp_Click);
            // 
            // label_ScannerConnectDirect
            // 
            this.label_ScannerConnectDirect.Location = new System.Drawing.Point(22, 86);
            this.label_ScannerConnectDirect.Name = "label_ScannerConnectDirect";
            this.label_ScannerConnectDirect.Size = new System.Drawing.Size(218, 38);
            this.label_ScannerConnectDirect.TabIndex = 67;
            this.label_ScannerConnectDirect.Text = "分配器同一网口接出的扫描板的连接方向：";
            this.label_ScannerConnectDirect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // seperatePanel_AssignerLoadType
            // 
            this.seperatePanel_AssignerLoadType.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_AssignerLoadType.GradualStartColor = System.Drawing.Color.DeepSkyBlue;
            this.seperatePanel_AssignerLoadType.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_AssignerLoadType.Location = new System.Drawing.Point(10, 11);
            this.seperatePanel_AssignerLoadType.Name = "seperatePanel_AssignerLoadType";
            this.seperatePanel_AssignerLoadType.SeperateLineHeight = 2;
            this.seperatePanel_AssignerLoadType.Size = new System.Drawing.Size(422, 19);
            this.seperatePanel_AssignerLoadType.TabIndex = 66;
            this.seperatePanel_AssignerLoadType.Text = "分配器带载方式";
            // 
            // pictureBox_showGeneralView
            // 
            this.pictureBox_showGeneralView.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_showGeneralView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_showGeneralView.Location = new System.Drawing.Point(260, 27);
            this.pictureBox_showGeneralView.Name = "pictureBox_showGeneralView";
            this.pictureBox_showGeneralView.Size = new System.Drawing.Size(166, 163);
            this.pictureBox_showGeneralView.TabIndex = 72;
            this.pictureBox_showGeneralView.TabStop = false;
            // 
            // ConfigGuid_AssignerInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictureBox_showGeneralView);
            this.Controls.Add(this.label_AssignerLoadTypeNote);
            this.Controls.Add(this.panel_First8Last8);
            this.Controls.Add(this.label_First8AndLast8);
            this.Controls.Add(this.panel_Direction);
            this.Controls.Add(this.label_ScannerConnectDirect);
            this.Controls.Add(this.seperatePanel_AssignerLoadType);
            this.Name = "ConfigGuid_AssignerInfo";
            this.Size = new System.Drawing.Size(443, 365);
            this.Load += new System.EventHandler(this.ConfigGuid_AssignerInfo_Load);
            this.panel_First8Last8.ResumeLayout(false);
            this.panel_First8Last8.PerformLayout();
            this.panel_Direction.ResumeLayout(false);
            this.panel_Direction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_showGeneralView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Stays null in this control and is checked in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its background image is swapped in InitAssignerInfoUI to show the current scan
        /// direction.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox_showGeneralView;
        private System.Windows.Forms.RadioButton radioButton_UD;
        private System.Windows.Forms.RadioButton radioButton_LR;
        private System.Windows.Forms.Label label_AssignerLoadTypeNote;
        private System.Windows.Forms.Panel panel_First8Last8;
        private System.Windows.Forms.Label label_First8AndLast8;
        private System.Windows.Forms.Panel panel_Direction;
        private System.Windows.Forms.RadioButton radioButton_directLR;
        private System.Windows.Forms.RadioButton radioButton_directRL;
        private System.Windows.Forms.RadioButton radioButton_directUpDown;
        private System.Windows.Forms.RadioButton radioButton_directDownUp;
        private System.Windows.Forms.Label label_ScannerConnectDirect;
        private Nova.Control.Panel.SeperatePanel seperatePanel_AssignerLoadType;

    }
}
