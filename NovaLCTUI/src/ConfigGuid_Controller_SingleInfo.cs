/*
 * A WinForms user control that edits one LED controller's scan-board (assigner) load layout, its
 * mapped X/Y position and its width and height, and sends each change to the hardware through an
 * LCTServerOperator. UpdateControls loads the chosen chip's stored values into the fields, and
 * _isUpdataControl keeps the edit handlers quiet while it does. The arrow buttons, numeric boxes
 * and scroll bars compute new values and call ChangeControllerPos or SetControllerSize, and the
 * Set button sends a whole assigner batch. UpdateControl takes each reply by command name, reloads
 * the fields and reports Waiting, Finished or HasFailed to GuidOperResEvent subscribers. The size
 * scroll bars hold an offset above _minSize, so _minSize must describe the current scanner grid
 * whenever a size is read back or sent.
 */
namespace Nova.LCT.UI
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Nova.Control;
    using Nova.Control.GuidGrouper;
    using Nova.LCT.Communication;
    using global::LCT.Common;
    using Nova.LCT.Parse;
    using Nova.Resource.Language;
    using Nova.Windows.Forms;

    /// <summary>
    /// UpdateControls selects which chip the control edits by address, and UpdateControl handles
    /// each reply frame for that chip; the edit paths below all act on that selected chip.
    /// </summary>
    public class ConfigGuid_Controller_SingleInfo : UserControl, IUpdate, IConfigGuid
    {
        /// <summary>
        /// Container that owns timer_Reset, because the timer is constructed with it; Dispose
        /// releases it.
        /// </summary>
        private IContainer components;
        private NumericUpDown numericUpDown_Left;
        private Label label_ledHeight;
        private Label label_ledWidht;
        private HScrollBar hScrollBar_height;
        private HScrollBar hScrollBar_width;
        private GroupBox groupBox_ScanBdSet;
        /// <summary>
        /// One step value shared by all eight arrow buttons; its designer minimum of 1 means each
        /// press moves the position by at least 1.
        /// </summary>
        private NumericUpDown numericUpDown_step;
        private Timer timer_Reset;
        private Label label_Ctrller_step;
        private NumericUpDown numericUpDown_Top;
        private Button btn_left;
        private Label label_Ctrller_MapY;
        private Button btn_orgin;
        private Label label_Ctrller_MapX;
        private Button btn_up;
        private Button btn_right;
        private Button btn_downRight;
        private Button btn_upRight;
        private Button btn_downLeft;
        private GroupBox groupBox_CtrlerScreen;
        private Button btn_upLeft;
        private Button btn_down;
        private TableLayoutPanel tableLayoutPanel_Main;
        private Label label_Height;
        private Label label_Width;
        private CrystalButton crystalButton_SetCtrllerInf;
        private Panel panel_AssignerLoadInfo;
        private CrystalButton crystalButton_AdvSetting;
        /// <summary>
        /// Backing delegate for GuidOperResEvent; every report in this class checks it for null
        /// first and then calls it with BeginInvoke.
        /// </summary>
        private GuidOperEventHandler _guidOperResHandler;
        /// <summary>
        /// The chip whose settings the fields show. Only UpdateControls assigns it, taking whatever
        /// ChipInfoList holds at the last accepted address, so it stays null until an address has
        /// been accepted.
        /// </summary>
        private ChipInfo _curChipInfo;
        /// <summary>
        /// Size bounds derived from a scanner grid by GetMinAndMaxSizebyScanner; the width and
        /// height scroll bars store their values as offsets above _minSize.
        /// </summary>
        private Size _maxSize;
        private Size _minSize;
        /// <summary>
        /// True only while UpdateControls is writing into the controls; the ValueChanged and Scroll
        /// handlers test it before sending anything.
        /// </summary>
        private bool _isUpdataControl;
        /// <summary>
        /// Set when the Set button sends its batch and cleared by the SetAssignerConnect reply;
        /// while it is set, the batch replies add up to one result.
        /// </summary>
        private bool _isSetScannerColRow;
        /// <summary>
        /// Reset to false at the start of each batch, and set by any batch reply whose result is
        /// not OPT_SUCCESS.
        /// </summary>
        private bool _isSetScanColRowHasFailed;
        /// <summary>
        /// Pending flag for a single position command, set just before SetPos is sent and cleared
        /// by the first matching SetPos reply.
        /// </summary>
        private bool _isSetPos;
        /// <summary>
        /// Pending flag for a size-only command sent by SetControllerSize; the first matching
        /// SetSize reply clears it and reports the result.
        /// </summary>
        private bool _isSetSize;
        /// <summary>
        /// Stays null when the parameterless constructor is used and nothing sets ServerOperator;
        /// UpdateControls, ChangeControllerPos and SetControllerSize then write a trace line and
        /// return.
        /// </summary>
        private LCTServerOperator _serverOperator;
        /// <summary>
        /// Filled by UpdateLanguage. The message boxes look up lower-cased keys here and keep their
        /// built-in text when the table is null or the key is missing.
        /// </summary>
        private Hashtable _hsLangTable;
        /// <summary>
        /// Both assigner panels are created with the control and docked into panel_AssignerLoadInfo
        /// by InitAssignConnectTypeControl; which of the two is visible is the connect mode that
        /// the Set button sends.
        /// </summary>
        private ConfigGuid_CtrllerInfo_LeftRight _lrAssignerConfig = new ConfigGuid_CtrllerInfo_LeftRight();
        private ConfigGuid_CtrllerInfo_UpDown _udAssingerConfig = new ConfigGuid_CtrllerInfo_UpDown();
        
        /// <summary>
        /// Releases the component container, and with it timer_Reset, before the base class
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The X and Y boxes take -10000..10000 (the decimal int array whose last
        /// word carries the sign bit encodes -10000), although the arrow buttons and ValueChanged
        /// handlers clamp to 0 or more before sending. The scroll bars start at 0..2048 with
        /// LargeChange 1, and UpdateControls replaces that range for each chip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.numericUpDown_Left = new System.Windows.Forms.NumericUpDown();
            this.label_ledHeight = new System.Windows.Forms.Label();
            this.label_ledWidht = new System.Windows.Forms.Label();
            this.hScrollBar_height = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_width = new System.Windows.Forms.HScrollBar();
            this.groupBox_ScanBdSet = new System.Windows.Forms.GroupBox();
            this.crystalButton_AdvSetting = new Nova.Control.CrystalButton();
            this.panel_AssignerLoadInfo = new System.Windows.Forms.Panel();
            this.crystalButton_SetCtrllerInf = new Nova.Control.CrystalButton();
            this.numericUpDown_step = new System.Windows.Forms.NumericUpDown();
            this.timer_Reset = new System.Windows.Forms.Timer(this.components);
            this.label_Ctrller_step = new System.Windows.Forms.Label();
            this.numericUpDown_Top = new System.Windows.Forms.NumericUpDown();
            this.label_Ctrller_MapY = new System.Windows.Forms.Label();
            this.label_Ctrller_MapX = new System.Windows.Forms.Label();
            this.groupBox_CtrlerScreen = new System.Windows.Forms.GroupBox();
            this.label_Height = new System.Windows.Forms.Label();
            this.label_Width = new System.Windows.Forms.Label();
            this.btn_left = new System.Windows.Forms.Button();
            this.btn_orgin = new System.Windows.Forms.Button();
            this.btn_up = new System.Windows.Forms.Button();
            this.btn_right = new System.Windows.Forms.Button();
            this.btn_downRight = new System.Windows.Forms.Button();
            this.btn_upRight = new System.Windows.Forms.Button();
            this.btn_downLeft = new System.Windows.Forms.Button();
            this.btn_upLeft = new System.Windows.Forms.Button();
            this.btn_down = new System.Windows.Forms.Button();
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left)).BeginInit();
            this.groupBox_ScanBdSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_step)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Top)).BeginInit();
            this.groupBox_CtrlerScreen.SuspendLayout();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_Left
            // 
            this.numericUpDown_Left.Location = new System.Drawing.Point(155, 24);
            this.numericUpDown_Left.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_Left.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numericUpDown_Left.Name = "numericUpDown_Left";
            this.numericUpDown_Left.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_Left.TabIndex = 46;
            this.numericUpDown_Left.ValueChanged += new System.EventHandler(this.numericUpDown_Left_ValueChanged);
            // 
            // label_ledHeight
            // 
            this.label_ledHeight.Location = new System.Drawing.Point(115, 78);
            this.label_ledHeight.Name = "label_ledHeight";
            this.label_ledHeight.Size = new System.Drawing.Size(32, 30);
            this.label_ledHeight.TabIndex = 41;
            this.label_ledHeight.Text = "高度:";
            this.label_ledHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ledWidht
            // 
            this.label_ledWidht.Location = new System.Drawing.Point(115, 45);
            this.label_ledWidht.Name = "label_ledWidht";
            this.label_ledWidht.Size = new System.Drawing.Size(32, 30);
            this.label_ledWidht.TabIndex = 40;
            this.label_ledWidht.Text = "宽度:";
            this.label_ledWidht.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hScrollBar_height
            // 
            this.hScrollBar_height.LargeChange = 1;
            this.hScrollBar_height.Location = new System.Drawing.Point(152, 79);
            this.hScrollBar_height.Maximum = 2048;
            this.hScrollBar_height.Name = "hScrollBar_height";
            this.hScrollBar_height.Size = new System.Drawing.Size(111, 21);
            this.hScrollBar_height.TabIndex = 43;
            this.hScrollBar_height.TabStop = true;
            this.hScrollBar_height.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_height_Scroll);
            // 
            // hScrollBar_width
            // 
            this.hScrollBar_width.LargeChange = 1;
            this.hScrollBar_width.Location = new System.Drawing.Point(152, 50);
            this.hScrollBar_width.Maximum = 2048;
            this.hScrollBar_width.Name = "hScrollBar_width";
            this.hScrollBar_width.Size = new System.Drawing.Size(111, 21);
            this.hScrollBar_width.TabIndex = 42;
            this.hScrollBar_width.TabStop = true;
            this.hScrollBar_width.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_width_Scroll);
            // 
            // groupBox_ScanBdSet
            // 
            this.groupBox_ScanBdSet.Controls.Add(this.crystalButton_AdvSetting);
            this.groupBox_ScanBdSet.Controls.Add(this.panel_AssignerLoadInfo);
            this.groupBox_ScanBdSet.Controls.Add(this.crystalButton_SetCtrllerInf);
            this.groupBox_ScanBdSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ScanBdSet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_ScanBdSet.Location = new System.Drawing.Point(5, 6);
            this.groupBox_ScanBdSet.Margin = new System.Windows.Forms.Padding(5, 6, 5, 3);
            this.groupBox_ScanBdSet.Name = "groupBox_ScanBdSet";
            this.groupBox_ScanBdSet.Size = new System.Drawing.Size(292, 158);
            this.groupBox_ScanBdSet.TabIndex = 12;
            this.groupBox_ScanBdSet.TabStop = false;
            this.groupBox_ScanBdSet.Text = "分配器带载配置";
            // 
            // crystalButton_AdvSetting
            // 
            this.crystalButton_AdvSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AdvSetting.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AdvSetting.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AdvSetting.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AdvSetting.ButtonCornorRadius = 5;
            this.crystalButton_AdvSetting.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AdvSetting.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AdvSetting.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AdvSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AdvSetting.IsButtonFoucs = false;
            this.crystalButton_AdvSetting.Location = new System.Drawing.Point(227, 28);
            this.crystalButton_AdvSetting.Name = "crystalButton_AdvSetting";
            this.crystalButton_AdvSetting.Size = new System.Drawing.Size(59, 32);
            this.crystalButton_AdvSetting.TabIndex = 10;
            this.crystalButton_AdvSetting.Text = "配置";
            this.crystalButton_AdvSetting.Transparency = 50;
            this.crystalButton_AdvSetting.UseVisualStyleBackColor = false;
            this.crystalButton_AdvSetting.Visible = false;
            // 
            // panel_AssignerLoadInfo
            // 
            this.panel_AssignerLoadInfo.Location = new System.Drawing.Point(6, 26);
            this.panel_AssignerLoadInfo.Name = "panel_AssignerLoadInfo";
            this.panel_AssignerLoadInfo.Size = new System.Drawing.Size(218, 115);
            this.panel_AssignerLoadInfo.TabIndex = 9;
            // 
            // crystalButton_SetCtrllerInf
            // 
            this.crystalButton_SetCtrllerInf.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetCtrllerInf.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetCtrllerInf.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetCtrllerInf.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetCtrllerInf.ButtonCornorRadius = 5;
            this.crystalButton_SetCtrllerInf.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetCtrllerInf.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetCtrllerInf.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetCtrllerInf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetCtrllerInf.IsButtonFoucs = false;
            this.crystalButton_SetCtrllerInf.Location = new System.Drawing.Point(227, 76);
            this.crystalButton_SetCtrllerInf.Name = "crystalButton_SetCtrllerInf";
            this.crystalButton_SetCtrllerInf.Size = new System.Drawing.Size(59, 32);
            this.crystalButton_SetCtrllerInf.TabIndex = 2;
            this.crystalButton_SetCtrllerInf.Text = "设置";
            this.crystalButton_SetCtrllerInf.Transparency = 50;
            this.crystalButton_SetCtrllerInf.UseVisualStyleBackColor = false;
            this.crystalButton_SetCtrllerInf.Click += new System.EventHandler(this.crystalButton_SetCtrllerInf_Click);
            // 
            // numericUpDown_step
            // 
            this.numericUpDown_step.Location = new System.Drawing.Point(219, 108);
            this.numericUpDown_step.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_step.Name = "numericUpDown_step";
            this.numericUpDown_step.Size = new System.Drawing.Size(58, 21);
            this.numericUpDown_step.TabIndex = 48;
            this.numericUpDown_step.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // timer_Reset
            // 
            this.timer_Reset.Interval = 1000;
            // 
            // label_Ctrller_step
            // 
            this.label_Ctrller_step.Location = new System.Drawing.Point(114, 111);
            this.label_Ctrller_step.Name = "label_Ctrller_step";
            this.label_Ctrller_step.Size = new System.Drawing.Size(83, 15);
            this.label_Ctrller_step.TabIndex = 49;
            this.label_Ctrller_step.Text = "调整步长:";
            this.label_Ctrller_step.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Top
            // 
            this.numericUpDown_Top.Location = new System.Drawing.Point(235, 24);
            this.numericUpDown_Top.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_Top.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numericUpDown_Top.Name = "numericUpDown_Top";
            this.numericUpDown_Top.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_Top.TabIndex = 47;
            this.numericUpDown_Top.ValueChanged += new System.EventHandler(this.numericUpDown_Top_ValueChanged);
            // 
            // label_Ctrller_MapY
            // 
            this.label_Ctrller_MapY.AutoSize = true;
            this.label_Ctrller_MapY.Location = new System.Drawing.Point(212, 28);
            this.label_Ctrller_MapY.Name = "label_Ctrller_MapY";
            this.label_Ctrller_MapY.Size = new System.Drawing.Size(17, 12);
            this.label_Ctrller_MapY.TabIndex = 39;
            this.label_Ctrller_MapY.Text = "Y:";
            this.label_Ctrller_MapY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Ctrller_MapX
            // 
            this.label_Ctrller_MapX.AutoSize = true;
            this.label_Ctrller_MapX.Location = new System.Drawing.Point(118, 29);
            this.label_Ctrller_MapX.Name = "label_Ctrller_MapX";
            this.label_Ctrller_MapX.Size = new System.Drawing.Size(17, 12);
            this.label_Ctrller_MapX.TabIndex = 38;
            this.label_Ctrller_MapX.Text = "X:";
            this.label_Ctrller_MapX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_CtrlerScreen
            // 
            this.groupBox_CtrlerScreen.Controls.Add(this.numericUpDown_step);
            this.groupBox_CtrlerScreen.Controls.Add(this.label_Ctrller_step);
            this.groupBox_CtrlerScreen.Controls.Add(this.numericUpDown_Top);
            this.groupBox_CtrlerScreen.Controls.Add(this.numericUpDown_Left);
            this.groupBox_CtrlerScreen.Controls.Add(this.label_Height);
            this.groupBox_CtrlerScreen.Controls.Add(this.label_Width);
            this.groupBox_CtrlerScreen.Controls.Add(this.label_ledHeight);
            this.groupBox_CtrlerScreen.Controls.Add(this.label_ledWidht);
            this.groupBox_CtrlerScreen.Controls.Add(this.hScrollBar_height);
            this.groupBox_CtrlerScreen.Controls.Add(this.hScrollBar_width);
            this.groupBox_CtrlerScreen.Controls.Add(this.btn_left);
            this.groupBox_CtrlerScreen.Controls.Add(this.label_Ctrller_MapY);
            this.groupBox_CtrlerScreen.Controls.Add(this.btn_orgin);
            this.groupBox_CtrlerScreen.Controls.Add(this.label_Ctrller_MapX);
            this.groupBox_CtrlerScreen.Controls.Add(this.btn_up);
            this.groupBox_CtrlerScreen.Controls.Add(this.btn_right);
            this.groupBox_CtrlerScreen.Controls.Add(this.btn_downRight);
            this.groupBox_CtrlerScreen.Controls.Add(this.btn_upRight);
            this.groupBox_CtrlerScreen.Controls.Add(this.btn_downLeft);
            this.groupBox_CtrlerScreen.Controls.Add(this.btn_upLeft);
            this.groupBox_CtrlerScreen.Controls.Add(this.btn_down);
            this.groupBox_CtrlerScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_CtrlerScreen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_CtrlerScreen.Location = new System.Drawing.Point(3, 172);
            this.groupBox_CtrlerScreen.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.groupBox_CtrlerScreen.Name = "groupBox_CtrlerScreen";
            this.groupBox_CtrlerScreen.Size = new System.Drawing.Size(296, 143);
            this.groupBox_CtrlerScreen.TabIndex = 40;
            this.groupBox_CtrlerScreen.TabStop = false;
            this.groupBox_CtrlerScreen.Text = "控制器映射位置和大小";
            // 
            // label_Height
            // 
            this.label_Height.AutoSize = true;
            this.label_Height.Location = new System.Drawing.Point(269, 86);
            this.label_Height.Name = "label_Height";
            this.label_Height.Size = new System.Drawing.Size(11, 12);
            this.label_Height.TabIndex = 45;
            this.label_Height.Text = "0";
            // 
            // label_Width
            // 
            this.label_Width.AutoSize = true;
            this.label_Width.Location = new System.Drawing.Point(269, 58);
            this.label_Width.Name = "label_Width";
            this.label_Width.Size = new System.Drawing.Size(11, 12);
            this.label_Width.TabIndex = 44;
            this.label_Width.Text = "0";
            // 
            // btn_left
            // 
            this.btn_left.BackgroundImage = global::Nova.LCT.UI.Properties.Resources.left;
            this.btn_left.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_left.FlatAppearance.BorderSize = 0;
            this.btn_left.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_left.Location = new System.Drawing.Point(7, 63);
            this.btn_left.Name = "btn_left";
            this.btn_left.Size = new System.Drawing.Size(32, 32);
            this.btn_left.TabIndex = 29;
            this.btn_left.UseVisualStyleBackColor = true;
            this.btn_left.Click += new System.EventHandler(this.btn_left_Click);
            // 
            // btn_orgin
            // 
            this.btn_orgin.BackgroundImage = global::Nova.LCT.UI.Properties.Resources.orign;
            this.btn_orgin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_orgin.FlatAppearance.BorderSize = 0;
            this.btn_orgin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_orgin.Location = new System.Drawing.Point(43, 63);
            this.btn_orgin.Name = "btn_orgin";
            this.btn_orgin.Size = new System.Drawing.Size(32, 32);
            this.btn_orgin.TabIndex = 25;
            this.btn_orgin.UseVisualStyleBackColor = true;
            this.btn_orgin.Click += new System.EventHandler(this.btn_orgin_Click);
            // 
            // btn_up
            // 
            this.btn_up.BackgroundImage = global::Nova.LCT.UI.Properties.Resources.u;
            this.btn_up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_up.FlatAppearance.BorderSize = 0;
            this.btn_up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_up.Location = new System.Drawing.Point(43, 28);
            this.btn_up.Name = "btn_up";
            this.btn_up.Size = new System.Drawing.Size(32, 32);
            this.btn_up.TabIndex = 27;
            this.btn_up.UseVisualStyleBackColor = true;
            this.btn_up.Click += new System.EventHandler(this.btn_up_Click);
            // 
            // btn_right
            // 
            this.btn_right.BackgroundImage = global::Nova.LCT.UI.Properties.Resources.right;
            this.btn_right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_right.FlatAppearance.BorderSize = 0;
            this.btn_right.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_right.Location = new System.Drawing.Point(79, 63);
            this.btn_right.Name = "btn_right";
            this.btn_right.Size = new System.Drawing.Size(32, 32);
            this.btn_right.TabIndex = 30;
            this.btn_right.UseVisualStyleBackColor = true;
            this.btn_right.Click += new System.EventHandler(this.btn_right_Click);
            // 
            // btn_downRight
            // 
            this.btn_downRight.BackgroundImage = global::Nova.LCT.UI.Properties.Resources.rd;
            this.btn_downRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_downRight.FlatAppearance.BorderSize = 0;
            this.btn_downRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_downRight.Location = new System.Drawing.Point(79, 98);
            this.btn_downRight.Name = "btn_downRight";
            this.btn_downRight.Size = new System.Drawing.Size(32, 32);
            this.btn_downRight.TabIndex = 33;
            this.btn_downRight.UseVisualStyleBackColor = true;
            this.btn_downRight.Click += new System.EventHandler(this.btn_downRight_Click);
            // 
            // btn_upRight
            // 
            this.btn_upRight.BackgroundImage = global::Nova.LCT.UI.Properties.Resources.lr;
            this.btn_upRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_upRight.FlatAppearance.BorderSize = 0;
            this.btn_upRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_upRight.Location = new System.Drawing.Point(79, 28);
            this.btn_upRight.Name = "btn_upRight";
            this.btn_upRight.Size = new System.Drawing.Size(32, 32);
            this.btn_upRight.TabIndex = 28;
            this.btn_upRight.UseVisualStyleBackColor = true;
            this.btn_upRight.Click += new System.EventHandler(this.btn_upRight_Click);
            // 
            // btn_downLeft
            // 
            this.btn_downLeft.BackgroundImage = global::Nova.LCT.UI.Properties.Resources.ld;
            this.btn_downLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_downLeft.FlatAppearance.BorderSize = 0;
            this.btn_downLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_downLeft.Location = new System.Drawing.Point(7, 98);
            this.btn_downLeft.Name = "btn_downLeft";
            this.btn_downLeft.Size = new System.Drawing.Size(32, 32);
            this.btn_downLeft.TabIndex = 31;
            this.btn_downLeft.UseVisualStyleBackColor = true;
            this.btn_downLeft.Click += new System.EventHandler(this.btn_downLeft_Click);
            // 
            // btn_upLeft
            // 
            this.btn_upLeft.BackgroundImage = global::Nova.LCT.UI.Properties.Resources.lu;
            this.btn_upLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_upLeft.FlatAppearance.BorderSize = 0;
            this.btn_upLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_upLeft.Location = new System.Drawing.Point(7, 28);
            this.btn_upLeft.Name = "btn_upLeft";
            this.btn_upLeft.Size = new System.Drawing.Size(32, 32);
            this.btn_upLeft.TabIndex = 26;
            this.btn_upLeft.UseVisualStyleBackColor = true;
            this.btn_upLeft.Click += new System.EventHandler(this.btn_upLeft_Click);
            // 
            // btn_down
            // 
            this.btn_down.BackgroundImage = global::Nova.LCT.UI.Properties.Resources.d;
            this.btn_down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_down.FlatAppearance.BorderSize = 0;
            this.btn_down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_down.Location = new System.Drawing.Point(43, 98);
            this.btn_down.Name = "btn_down";
            this.btn_down.Size = new System.Drawing.Size(32, 32);
            this.btn_down.TabIndex = 32;
            this.btn_down.UseVisualStyleBackColor = true;
            this.btn_down.Click += new System.EventHandler(this.btn_down_Click);
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_Main.ColumnCount = 1;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.87569F));
            this.tableLayoutPanel_Main.Controls.Add(this.groupBox_ScanBdSet, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.groupBox_CtrlerScreen, 0, 1);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 2;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 167F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tableLayoutPanel_Main.Size = new System.Drawing.Size(302, 318);
            this.tableLayoutPanel_Main.TabIndex = 42;
            // 
            // ConfigGuid_Controller_SingleInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::Nova.LCT.UI.Properties.Resources.newLayout;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.DoubleBuffered = true;
            this.Name = "ConfigGuid_Controller_SingleInfo";
            this.Size = new System.Drawing.Size(302, 318);
            this.Load += new System.EventHandler(this.ConfigGuid_Controller_SingleInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Left)).EndInit();
            this.groupBox_ScanBdSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_step)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Top)).EndInit();
            this.groupBox_CtrlerScreen.ResumeLayout(false);
            this.groupBox_CtrlerScreen.PerformLayout();
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Subscribers receive the step, the status and the chip address: Waiting when a command
        /// goes out, then Finished or HasFailed when its reply is matched.
        /// </summary>
        public event GuidOperEventHandler GuidOperResEvent
        {
            // The add and remove accessors are synchronized, so subscribing from another thread
            // does not lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this._guidOperResHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this._guidOperResHandler -= value;
            }
        }

        /// <summary>
        /// Setting this only stores the operator; the fields keep their old contents until
        /// UpdateControls is called for an address.
        /// </summary>
        public LCTServerOperator ServerOperator
        {
            get
            {
                return this._serverOperator;
            }
            set
            {
                this._serverOperator = value;
            }
        }
        
        /// <summary>
        /// With no operator the control still builds its layout and assigner panels; ServerOperator
        /// can be set later.
        /// </summary>
        public ConfigGuid_Controller_SingleInfo()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because it parents the assigner panels to
            // panel_AssignerLoadInfo, which InitializeComponent creates.
            this.InitAssignConnectTypeControl();
        }

        public ConfigGuid_Controller_SingleInfo(LCTServerOperator serverOperator)
        {
            this.InitializeComponent();
            this._serverOperator = serverOperator;
            this.InitAssignConnectTypeControl();
        }

        /// <summary>
        /// Loads chip addr into every field: the assigner panel that matches the stored connect
        /// type, the X and Y boxes, and the size scroll bars as offsets over bounds computed from
        /// the stored scanner grid. A value that ControlRestrict.SetControlValue reports as out of
        /// range is still loaded, and its label and field turn red.
        /// </summary>
        public void UpdateControls(int addr)
        {
           
            if (this._serverOperator == null)
            {
                // Only a trace line is written; the user sees nothing and the fields keep their
                // old contents.
                System.Diagnostics.Trace.WriteLine("异常!!-" + this.Name + ":与服务通信对象为空!");
                return;
            }
            // Addresses outside 0..ChipCount-1 are ignored, and the controls keep showing the
            // previous chip.
            if ((addr < 0) || (addr >= this._serverOperator.LedInf.ChipCount))
            {
                return;
            }
            // While this flag is set, the value-changed and scroll handlers do not send commands.
            // This keeps the values written below from being sent back to the hardware.
            this._isUpdataControl = true;
            // The assigner queries below pass index 0, the same index that
            // crystalButton_SetCtrllerInf_Click uses when it writes these settings.
            this._curChipInfo = this._serverOperator.LedInf.ChipInfoList[addr];
            byte scannerCols = 0;
            byte scannerRows = 0;
            if (this._curChipInfo != null)
            {
                this._curChipInfo.controllerInfo.GetAssignerInfo(0, out scannerCols, out scannerRows);
                AssignerConnectType assignerConnectType = AssignerConnectType.Auto;
                int first8CarryPixelRows = 0;
                this._curChipInfo.controllerInfo.GetAssignerConnect(0, out assignerConnectType, out first8CarryPixelRows);

                // Auto selects the left-right panel. Any other connect type shows the up-down
                // panel, and crystalButton_SetCtrllerInf_Click will then send it as UpDown.
                if (assignerConnectType == AssignerConnectType.Auto)
                {
                    this._lrAssignerConfig.Visible = true;
                    this._udAssingerConfig.Visible = false;
                    this._lrAssignerConfig.ScannerCols = scannerCols;
                    this._lrAssignerConfig.ScannerRows = scannerRows;
                }
                else
                {
                    this._lrAssignerConfig.Visible = false;
                    this._udAssingerConfig.Visible = true;
                    this._udAssingerConfig.First8ScannerCols = scannerCols;
                    this._udAssingerConfig.First8PixelRows = first8CarryPixelRows;
                    // In UpDown mode the last-8 rows are not read from the controller but derived
                    // from its height. For example, a height of 256 with 96 rows carried by the
                    // first 8 ports gives 160 last-8 rows.
                    this._udAssingerConfig.Last8PixelRows = this._curChipInfo.controllerInfo.height - first8CarryPixelRows;
                }

                bool outOfRange = false;
                ControlRestrict.SetControlValue(this.numericUpDown_Left, this._curChipInfo.controllerInfo.xpos, out outOfRange);
                // Red on both the X label and its box marks a stored position that SetControlValue
                // reported out of range; a later load that fits turns them black again.
                if (outOfRange)
                {
                    this.label_Ctrller_MapX.ForeColor = Color.Red;
                    this.numericUpDown_Left.ForeColor = Color.Red;
                }
                else
                {
                    this.label_Ctrller_MapX.ForeColor = Color.Black;
                    this.numericUpDown_Left.ForeColor = Color.Black;
                }
                // The Y position gets the same out-of-range check and colouring as X.
                ControlRestrict.SetControlValue(this.numericUpDown_Top, this._curChipInfo.controllerInfo.ypos, out outOfRange);
                if (outOfRange)
                {
                    this.label_Ctrller_MapY.ForeColor = Color.Red;
                    this.numericUpDown_Top.ForeColor = Color.Red;
                }
                else
                {
                    this.label_Ctrller_MapY.ForeColor = Color.Black;
                    this.numericUpDown_Top.ForeColor = Color.Black;
                }

                // The bounds come from the grid stored on the chip and overwrite _minSize and
                // _maxSize, which the scroll handlers and SetControllerSize read afterwards.
                this.GetMinAndMaxSizebyScanner(this._curChipInfo, scannerCols, scannerRows, out this._minSize, out this._maxSize);

                this.hScrollBar_width.Minimum = 1;
                // The scroll bar holds the offset above the minimum size, not the absolute size.
                // Math.Max keeps the maximum at 1 or more even when max equals min.
                this.hScrollBar_width.Maximum = Math.Max(1, this._maxSize.Width - this._minSize.Width);
                this.hScrollBar_height.Minimum = 1;
                this.hScrollBar_height.Maximum = Math.Max(1, this._maxSize.Height - this._minSize.Height);
                // The controller width is converted into a scroll offset. For example, a width of
                // 200 with a minimum of 128 gives a value of 72. When the value falls outside the
                // bar's range, the out-of-range flag turns the labels red.
                int scrollValue = this._curChipInfo.controllerInfo.width - this._minSize.Width;
                ControlRestrict.SetControlValue(this.hScrollBar_width, scrollValue, out outOfRange);
                if (outOfRange)
                {
                    this.label_Width.ForeColor = Color.Red;
                    this.label_ledWidht.ForeColor = Color.Red;
                }
                else
                {
                    this.label_Width.ForeColor = Color.Black;
                    this.label_ledWidht.ForeColor = Color.Black;
                }

                scrollValue = this._curChipInfo.controllerInfo.height - this._minSize.Height;
                ControlRestrict.SetControlValue(this.hScrollBar_height, scrollValue, out outOfRange);
                if (outOfRange)
                {
                    this.label_Height.ForeColor = Color.Red;
                    this.label_ledHeight.ForeColor = Color.Red;
                }
                else
                {
                    this.label_Height.ForeColor = Color.Black;
                    this.label_ledHeight.ForeColor = Color.Black;
                }

                // The labels show the stored absolute size, not minimum plus offset, so they stay
                // exact even when the offset was out of the scroll bar's range.
                this.label_Width.Text = this._curChipInfo.controllerInfo.width.ToString();
                this.label_Height.Text = this._curChipInfo.controllerInfo.height.ToString();
            }
            // The flag is cleared after the chip-info block as well as when the chip info is null.
            // An early return above it would leave every edit handler silenced.
            this._isUpdataControl = false;
        }

        /// <summary>
        /// Handles one reply frame, where info names the command and res gives its outcome. Only
        /// Controller-type replies for the chip now shown are handled. Each one reloads the fields
        /// first, and then three separate checks pass it to the batch, position or size report, so
        /// one SetSize reply can feed both the batch and a pending size-only change.
        /// </summary>
        public void UpdateControl(byte addr, string info, FreamResults res)
        {
            TransUpdateType transInfoType = LCTServerMethodParse.GetTransInfoType(info);

            #region 更新下载屏体配置命令反馈
            if (transInfoType == TransUpdateType.Controller)
            {
                if ((this._curChipInfo != null) && (this._curChipInfo.addr == addr))
                {
                    // The reload runs for any Controller reply for this chip, including command
                    // names not listed below, so the fields always show what the chip info holds
                    // after the reply.
                    this.UpdateControls(addr);
                    // These four replies belong to one scan-board setup. The step is reported only
                    // when the last one, SetAssignerConnect, arrives. A failure in any earlier
                    // reply is remembered in _isSetScanColRowHasFailed.
                    if ((info == "SetMaxWidth")
                     || (info == "SetSize")
                     || (info == "SetAssignerInfo")
                     || (info == "SetAssignerConnect"))
                    {
                        //只有扫描板配置时，才更新GUIDoper的扫描板页面的设置成功或超时状态
                        if (this._isSetScannerColRow)
                        {
                            if (res != FreamResults.OPT_SUCCESS)
                            {
                                // A failure is only recorded here; the status goes out once, when
                                // the batch closes.
                                this._isSetScanColRowHasFailed = true;
                            }
                            // SetAssignerConnect is the last of the four sent in
                            // crystalButton_SetCtrllerInf_Click, so its reply closes the batch and
                            // reports HasFailed if any reply in it failed.
                            if (info == "SetAssignerConnect")
                            {
                                this._isSetScannerColRow = false;
                                GuidItem.GuidStatus guidStatus = this._isSetScanColRowHasFailed ? GuidItem.GuidStatus.HasFailed : GuidItem.GuidStatus.Finished;
                                if (this._guidOperResHandler != null)
                                {
                                    // The handler is invoked asynchronously, so subscribers run
                                    // off the calling thread and must marshal any UI work.
                                    this._guidOperResHandler.BeginInvoke(GuidOperStep.ControllerInfo, guidStatus, addr, null, null);
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region 更新下载屏体位置命令反馈
            if (transInfoType == TransUpdateType.Controller)
            {
                if ((this._curChipInfo != null) && (this._curChipInfo.addr == addr) && (info == "SetPos"))
                {
                    // The pending flag is cleared on the first matching reply, so a duplicate
                    // reply is not reported twice.
                    if (this._isSetPos)
                    {
                        // Clearing before invoking means a second SetPos reply finds the flag
                        // false and reports nothing.
                        this._isSetPos = false;
                        if (this._guidOperResHandler != null)
                        {
                            GuidItem.GuidStatus guidStatus = (res == FreamResults.OPT_SUCCESS) ? GuidItem.GuidStatus.Finished : GuidItem.GuidStatus.HasFailed;
                            this._guidOperResHandler.BeginInvoke(GuidOperStep.ControllerInfo, guidStatus, addr, null, null);
                        }
                    }
                }
            }
            #endregion

            #region 更新下载屏体大小命令反馈
            if (transInfoType == TransUpdateType.Controller)
            {
                // A SetSize reply can also belong to a scan-board batch. It reports its own result
                // only when a size-only change is pending (_isSetSize).
                if ((this._curChipInfo != null) && (this._curChipInfo.addr == addr) && (info == "SetSize"))
                {
                    if (this._isSetSize)
                    {
                        // The flag is cleared whether the reply succeeded or failed; the status is
                        // chosen from res.
                        this._isSetSize = false;
                        if (this._guidOperResHandler != null)
                        {
                            GuidItem.GuidStatus guidStatus = (res == FreamResults.OPT_SUCCESS) ? GuidItem.GuidStatus.Finished : GuidItem.GuidStatus.HasFailed;
                            this._guidOperResHandler.BeginInvoke(GuidOperStep.ControllerInfo, guidStatus, addr, null, null);
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// The "ControllerInfo" section of the language file supplies the message-box texts, and
        /// the "UC_ConfigGuid" section relabels this control's own captions.
        /// </summary>
        public void UpdateLanguage(string lanFileName)
        {
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "ControllerInfo", ref this._hsLangTable);
            MultiLanguageUtils.UpdateLanguage(lanFileName, "UC_ConfigGuid", this);
        }

        /// <summary>
        /// Switches the direction buttons, the X, Y and step boxes, both size scroll bars and the
        /// Set button together. The two assigner panels and the hidden advanced-setting button are
        /// left as they are.
        /// </summary>
        public void EnableControls(bool enable)
        {
            this.btn_upLeft.Enabled = enable;
            this.btn_up.Enabled = enable;
            this.btn_upRight.Enabled = enable;
            this.btn_left.Enabled = enable;
            this.btn_orgin.Enabled = enable;
            this.btn_right.Enabled = enable;
            this.btn_downLeft.Enabled = enable;
            this.btn_down.Enabled = enable;
            this.btn_downRight.Enabled = enable;

            this.numericUpDown_Left.Enabled = enable;
            this.numericUpDown_Top.Enabled = enable;
            this.hScrollBar_width.Enabled = enable;
            this.hScrollBar_height.Enabled = enable;
            this.numericUpDown_step.Enabled = enable;
            this.crystalButton_SetCtrllerInf.Enabled = enable;
        }

        /// <summary>
        /// The maximum size comes from the scanner grid. The minimum is one scan board narrower and
        /// one board shorter than that, and it is clamped at 0. For example, a maximum width of 512
        /// with 32 pixels per module times 4 modules gives a minimum width of 384.
        /// </summary>
        private void GetMinAndMaxSizebyScanner(ChipInfo CurChipInfo, int scannerCols, int scannerRows, out Size minSize, out Size maxSize)
        {
            int maxWidth = 0, maxHeight = 0;
            // The maximum comes from LEDLocation for this chip's address, using the hardware
            // status manager's size list and the given grid.
            LEDLocation.GetControllerSizeFromScanner(this._serverOperator.HdwareStatusManager.CtrllerSizeInfoList, CurChipInfo.addr, scannerCols, scannerRows, out maxWidth, out maxHeight);
            maxSize = new Size(maxWidth, maxHeight);
            minSize = new Size();
            // One scan board is pixColsInMod * modColsInScanner pixels wide and pixRowsInMod *
            // modRowsInScanner pixels high.
            minSize.Width = maxSize.Width - CurChipInfo.controllerInfo.pixColsInMod * CurChipInfo.controllerInfo.modColsInScanner;
            minSize.Height = maxSize.Height - CurChipInfo.controllerInfo.pixRowsInMod * CurChipInfo.controllerInfo.modRowsInScanner;
            // If the maximum is smaller than one board, for example 100 wide against a 128-pixel
            // board, the minimum becomes 0 and not -28.
            minSize.Width = Math.Max(minSize.Width, 0);
            minSize.Height = Math.Max(minSize.Height, 0);
        }

        /// <summary>
        /// Sends SetPos, marks it pending so UpdateControl reports its reply, and reports Waiting
        /// at once. The X and Y boxes are not changed here; they change only when the reply makes
        /// UpdateControl call UpdateControls.
        /// </summary>
        private void ChangeControllerPos(int Left, int Top)
        {
            if (this._serverOperator == null)
            {
                System.Diagnostics.Trace.WriteLine("异常!!-" + this.Name + ":与服务通信对象为空!");
                return;
            }
            // The address is checked against the chip count again, because the chip list can
            // shrink after UpdateControls ran. _curChipInfo must be non-null here.
            if (this._serverOperator.IsHasChips() && (this._curChipInfo.addr < this._serverOperator.LedInf.ChipCount))
            {
                // The flag is set before the send, so a reply that arrives quickly is still
                // matched.
                this._isSetPos = true;

                this._serverOperator.ICtrler.SetPos(this._curChipInfo.addr, Left, Top);
                if (this._guidOperResHandler != null)
                {
                    this._guidOperResHandler.BeginInvoke(GuidOperStep.ControllerInfo, GuidItem.GuidStatus.Waiting, this._curChipInfo.addr, null, null);
                }
            }
        }

        /// <summary>
        /// Sends the size chosen on the scroll bars. The pattern is the same as
        /// ChangeControllerPos: set the pending flag, send the command, report Waiting. Only the
        /// two Scroll handlers call it.
        /// </summary>
        private void SetControllerSize()
        {
            if (this._serverOperator == null)
            {
                System.Diagnostics.Trace.WriteLine("异常!!-" + this.Name + ":与服务通信对象为空!");
                return;
            }
            if (this._serverOperator.IsHasChips() && (this._curChipInfo.addr < this._serverOperator.LedInf.ChipCount))
            {
                // The absolute size is rebuilt from the stored minimum plus the scroll offset.
                // This holds only while _minSize matches the current scanner grid.
                int width = this._minSize.Width + this.hScrollBar_width.Value;
                int height = this._minSize.Height + this.hScrollBar_height.Value;
                this._isSetSize = true;

                // Both dimensions are always sent, so moving one scroll bar also resends the
                // current value of the other.
                this._serverOperator.ICtrler.SetSize(this._curChipInfo.addr, width, height);
                if (this._guidOperResHandler != null)
                {
                    this._guidOperResHandler.BeginInvoke(GuidOperStep.ControllerInfo, GuidItem.GuidStatus.Waiting, this._curChipInfo.addr, null, null);
                }
            }
        }

        /// <summary>
        /// Rows must fit in one byte and be nonzero: 1..255.
        /// </summary>
        public static bool IsRowsValid(int rows)
        {
            if (rows <= 0)
            {
                return false;
            }
            if (rows > 255)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Auto allows 1..16 columns and UpDown allows 1..8. Any other connect type passes
        /// unchecked.
        /// </summary>
        public static bool IsColumnsValid(AssignerConnectType AssCnType, int cols)
        {
            bool isCorrect = true;
            if (AssCnType == AssignerConnectType.Auto)
            {
                if ((cols > 16) || (cols <= 0))
                {
                    isCorrect = false;
                }
            }

            if (AssCnType == AssignerConnectType.UpDown)
            {
                if ((cols > 8) || (cols <= 0))
                {
                    isCorrect = false;
                }
            }

            return isCorrect;
        }

        /// <summary>
        /// Zero and above are valid. It only reports; ConfineControllerPos is the method that
        /// clamps.
        /// </summary>
        public static bool IsControllerPosValid(int Pos)
        {
            if (Pos < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The start row must be positive and even.
        /// </summary>
        public static bool IsLast8StartPixelRowsValid(int startPixelRows)
        {
            if (startPixelRows <= 0)
            {
                return false;
            }
            if (startPixelRows % 2 != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Negative positions become 0. There is no upper bound here.
        /// </summary>
        public int ConfineControllerPos(int Pos)
        {
            return Math.Max(0, Pos);
        }

        /// <summary>
        /// Both assigner panels share one host panel and fill it. Only one should be visible, and
        /// that visibility decides the connect type when the settings are sent.
        /// </summary>
        private void InitAssignConnectTypeControl()
        {
            // Setting Parent adds each panel to panel_AssignerLoadInfo.Controls. Because both fill
            // it and overlap fully, Visible alone decides which one the user sees.
            this._lrAssignerConfig.Parent = this.panel_AssignerLoadInfo;
            this._lrAssignerConfig.Dock = DockStyle.Fill;
            this._lrAssignerConfig.Visible = true;

            this._udAssingerConfig.Parent = this.panel_AssignerLoadInfo;
            this._udAssingerConfig.Dock = DockStyle.Fill;
            this._udAssingerConfig.Visible = false;
        }
        #region 控制器组控件事件响应
        /// <summary>
        /// Sends the full assigner setup together with a size. It reads the mode and grid from the
        /// visible panel, checks rows and columns, recomputes the bounds for the new grid, works
        /// out width and height, and then sends the batch that UpdateControl tracks through
        /// _isSetScannerColRow.
        /// </summary>
        private void crystalButton_SetCtrllerInf_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
            {
                return;
            }

            int controllerWidth;
            int controllerHeight;
            byte scannerCols = 0;
            int scannerRows = 0;
            AssignerConnectType assignerConnectType;
            // Stays 0 in Auto mode, and SetAssignerConnect receives that 0 there.
            int first8Rows = 0;
            int totalPixelRows = 0;

            #region 解析界面信息
            // The visible panel decides the mode: the left-right panel means Auto, and the other
            // means UpDown.
            if (this._lrAssignerConfig.Visible)
            {
                assignerConnectType = AssignerConnectType.Auto;
                scannerCols = Convert.ToByte(this._lrAssignerConfig.ScannerCols);
                scannerRows = this._lrAssignerConfig.ScannerRows;
            }
            else
            {
                assignerConnectType = AssignerConnectType.UpDown;
                first8Rows = this._udAssingerConfig.First8PixelRows;
                scannerCols = Convert.ToByte(this._udAssingerConfig.First8ScannerCols);

                // The first-8 pixel rows must be a whole multiple of one scan-board row height
                // (pixels per module row times module rows per board). The message box shows
                // before anything is sent, and the method returns.
                if (first8Rows % (this._curChipInfo.controllerInfo.pixRowsInMod * this._curChipInfo.controllerInfo.modRowsInScanner) != 0)
                {
                    string str = "前8口带载像素行数必须是扫描板行像素的整数倍, 请重新设置!";

                    if (this._hsLangTable != null && this._hsLangTable.Contains("InvalidFirst8Rows".ToLower()))
                    {
                        str = (string)this._hsLangTable["InvalidFirst8Rows".ToLower()];
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                int scannerRowPixel = this._curChipInfo.controllerInfo.pixRowsInMod * this._curChipInfo.controllerInfo.modRowsInScanner;
                // Pixel rows are rounded up to whole scan-board rows: with 32 pixels per board
                // row, 80 pixels gives 80/32 = 2 with remainder 16, so 3 rows.
                int first8ScannerRows = this._udAssingerConfig.First8PixelRows % scannerRowPixel == 0 ? this._udAssingerConfig.First8PixelRows / scannerRowPixel : this._udAssingerConfig.First8PixelRows / scannerRowPixel + 1;
                // The last-8 pixel rows are rounded up the same way, so a partly filled board row
                // still counts as a whole row.
                int last8ScannerRows = this._udAssingerConfig.Last8PixelRows % scannerRowPixel == 0 ? this._udAssingerConfig.Last8PixelRows / scannerRowPixel : this._udAssingerConfig.Last8PixelRows / scannerRowPixel + 1;
                // For example, 96 + 160 = 256 pixel rows with 32-pixel board rows gives 3 + 5 = 8
                // scanner rows, and the 256 becomes the controller height below.
                totalPixelRows = this._udAssingerConfig.First8PixelRows + this._udAssingerConfig.Last8PixelRows;
                scannerRows = first8ScannerRows + last8ScannerRows;
            }
            #endregion

            #region 行列有效性检查
            // The check keeps scannerRows within 1..255, so the later cast to byte keeps its
            // value.
            if (IsRowsValid(scannerRows) == false)
            {
                string str = "行数设置不合理!";

                if (this._hsLangTable != null && this._hsLangTable.Contains("InvalidRows".ToLower()))
                {
                    str = (string)this._hsLangTable["InvalidRows".ToLower()];
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            // The column limit depends on the mode chosen above: 16 for Auto and 8 for UpDown.
            if (IsColumnsValid(assignerConnectType, scannerCols) == false)
            {
                string str = "列数不合理!";

                if (this._hsLangTable != null && this._hsLangTable.Contains("InvalidCols".ToLower()))
                {
                    str = (string)this._hsLangTable["InvalidCols".ToLower()];
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            // The minimum and maximum are recomputed for the new grid before the width and height
            // are derived from the scroll bars.
            this.GetMinAndMaxSizebyScanner(this._curChipInfo, scannerCols, scannerRows, out this._minSize, out this._maxSize);

            // In UpDown mode the height is the sum of the two pixel-row counts. Otherwise it comes
            // from the scroll offset over the newly computed minimum.
            if (assignerConnectType == AssignerConnectType.UpDown)
            {
                // UpDown ignores the height scroll bar; the height is exactly the first-8 plus
                // last-8 pixel rows.
                controllerHeight = totalPixelRows;
            }
            else
            {
                // The old scroll offset is applied over the new minimum. For example, an offset of
                // 32 over a new minimum height of 96 sends 128.
                controllerHeight = this._minSize.Height + this.hScrollBar_height.Value;
            }

            // The width is computed the same way in both modes, from the width offset over the
            // recomputed minimum.
            controllerWidth = this._minSize.Width + this.hScrollBar_width.Value;
            // These labels change before any reply. UpdateControls overwrites them with the stored
            // values once a reply for this chip comes in.
            this.label_Width.Text = controllerWidth.ToString();
            this.label_Height.Text = controllerHeight.ToString();
            // The batch flags are set before the commands are sent, so replies that arrive early
            // are still counted.
            this._isSetScannerColRow = true;
            this._isSetScanColRowHasFailed = false;

            // The order matters: the size first, then assigner info, then connect. The reply
            // handler treats the SetAssignerConnect reply as the end of the batch.
            this._serverOperator.SetControllerSize(this._curChipInfo.addr, controllerWidth, controllerHeight);
            this._serverOperator.ICtrler.SetAssignerInfo(this._curChipInfo.addr, 0, scannerCols, (byte)scannerRows);
            this._serverOperator.ICtrler.SetAssignerConnect(this._curChipInfo.addr, 0, assignerConnectType, first8Rows);
            // SetAssignerFirst8CarryRows is sent last, after SetAssignerConnect; its reply name is
            // not among those that UpdateControl counts for the batch.
            if (assignerConnectType == AssignerConnectType.Auto)
            {
                // In Auto mode the whole controller height is passed as the first-8 carry rows.
                this._serverOperator.ICtrler.SetAssignerFirst8CarryRows(this._curChipInfo.addr, controllerHeight);
            }
            else
            {
                this._serverOperator.ICtrler.SetAssignerFirst8CarryRows(this._curChipInfo.addr, this._udAssingerConfig.First8PixelRows);
            }

            if (this._guidOperResHandler != null)
            {
                // Waiting is reported once for the whole batch; Finished or HasFailed follows when
                // the SetAssignerConnect reply arrives.
                this._guidOperResHandler.BeginInvoke(GuidOperStep.ControllerInfo, GuidItem.GuidStatus.Waiting, this._curChipInfo.addr, null, null);
            }
            #endregion
        }
        /// <summary>
        /// Each direction button moves from the values now in the X and Y boxes by the shared step,
        /// then sends both coordinates through ChangeControllerPos.
        /// </summary>
        private void btn_upLeft_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
            {
                return;
            }

            // The step is subtracted and then clamped at 0, so moving left or up from near the
            // origin stops at 0 instead of going negative.
            int controllerXPos = this.ConfineControllerPos((int)(this.numericUpDown_Left.Value - this.numericUpDown_step.Value));
            int controllerYPos = this.ConfineControllerPos((int)(this.numericUpDown_Top.Value - this.numericUpDown_step.Value));
            this.ChangeControllerPos(controllerXPos, controllerYPos);
        }

        /// <summary>
        /// Only X changes. Y is resent unchanged because SetPos always takes both coordinates.
        /// </summary>
        private void btn_left_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
            {
                return;
            }
            int controllerXPos = this.ConfineControllerPos((int)(this.numericUpDown_Left.Value - this.numericUpDown_step.Value));
            int controllerYPos = this.ConfineControllerPos((int)this.numericUpDown_Top.Value);
            this.ChangeControllerPos(controllerXPos, controllerYPos);
        }

        /// <summary>
        /// X decreases and Y increases. For example, X 3 and Y 100 with step 5 give 0 (clamped from
        /// -2) and 105.
        /// </summary>
        private void btn_downLeft_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
            {
                return;
            }

            int controllerXPos = this.ConfineControllerPos((int)(this.numericUpDown_Left.Value - this.numericUpDown_step.Value));
            int controllerYPos = this.ConfineControllerPos((int)(this.numericUpDown_Top.Value + this.numericUpDown_step.Value));
            this.ChangeControllerPos(controllerXPos, controllerYPos);
        }

        /// <summary>
        /// Adding the step is clamped only below; no upper limit is applied here, so Y can pass the
        /// box's maximum of 10000.
        /// </summary>
        private void btn_down_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
            {
                return;
            }
            int controllerXPos = this.ConfineControllerPos((int)this.numericUpDown_Left.Value);
            int controllerYPos = this.ConfineControllerPos((int)(this.numericUpDown_Top.Value + this.numericUpDown_step.Value));
            this.ChangeControllerPos(controllerXPos, controllerYPos);
        }

        /// <summary>
        /// Both coordinates increase by the step, for example 40,40 with step 10 gives 50,50.
        /// </summary>
        private void btn_downRight_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
            {
                return;
            }
            int controllerXPos = this.ConfineControllerPos((int)(this.numericUpDown_Left.Value + this.numericUpDown_step.Value));
            int controllerYPos = this.ConfineControllerPos((int)(this.numericUpDown_Top.Value + this.numericUpDown_step.Value));
            this.ChangeControllerPos(controllerXPos, controllerYPos);
        }

        /// <summary>
        /// Only X increases; Y is resent as it stands.
        /// </summary>
        private void btn_right_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
            {
                return;
            }
            int controllerXPos = this.ConfineControllerPos((int)(this.numericUpDown_Left.Value + this.numericUpDown_step.Value));
            int controllerYPos = this.ConfineControllerPos((int)this.numericUpDown_Top.Value);
            this.ChangeControllerPos(controllerXPos, controllerYPos);
        }

        /// <summary>
        /// X increases and Y decreases; only the Y result can be clamped to 0.
        /// </summary>
        private void btn_upRight_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
            {
                return;
            }
            int controllerXPos = this.ConfineControllerPos((int)(this.numericUpDown_Left.Value + this.numericUpDown_step.Value));
            int controllerYPos = this.ConfineControllerPos((int)(this.numericUpDown_Top.Value - this.numericUpDown_step.Value));
            this.ChangeControllerPos(controllerXPos, controllerYPos);
        }

        /// <summary>
        /// Only Y decreases, clamped at 0.
        /// </summary>
        private void btn_up_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
            {
                return;
            }
            int controllerXPos = this.ConfineControllerPos((int)(this.numericUpDown_Left.Value));
            int controllerYPos = this.ConfineControllerPos((int)(this.numericUpDown_Top.Value - this.numericUpDown_step.Value));
            this.ChangeControllerPos(controllerXPos, controllerYPos);
        }

        /// <summary>
        /// Sends 0,0 directly, without reading the boxes or clamping.
        /// </summary>
        private void btn_orgin_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
            {
                return;
            }
            this.ChangeControllerPos(0, 0);
        }

        private void numericUpDown_Left_ValueChanged(object sender, EventArgs e)
        {
            // A request is sent only for a change the user made, not for one set by
            // UpdateControls, and only when the value differs from the stored position.
            if ((this._isUpdataControl == false) && ((int)this.numericUpDown_Left.Value != this._curChipInfo.controllerInfo.xpos))
            {
                if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
                {
                    return;
                }
                // Typing a new X sends X together with the Y that is now in its box, because
                // SetPos takes both.
                int controllerXPos = this.ConfineControllerPos((int)this.numericUpDown_Left.Value);
                int controllerYPos = this.ConfineControllerPos((int)this.numericUpDown_Top.Value);
                this.ChangeControllerPos(controllerXPos, controllerYPos);
            }
        }

        /// <summary>
        /// Mirrors the X handler: a change the user makes to Y sends both coordinates when it
        /// differs from the stored ypos.
        /// </summary>
        private void numericUpDown_Top_ValueChanged(object sender, EventArgs e)
        {
            if ((this._isUpdataControl == false) && ((int)this.numericUpDown_Top.Value != this._curChipInfo.controllerInfo.ypos))
            {
                if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
                {
                    return;
                }
                int controllerXPos = this.ConfineControllerPos((int)this.numericUpDown_Left.Value);
                int controllerYPos = this.ConfineControllerPos((int)this.numericUpDown_Top.Value);
                this.ChangeControllerPos(controllerXPos, controllerYPos);
            }
        }

        private void hScrollBar_width_Scroll(object sender, ScrollEventArgs e)
        {
            // The command is sent only when the drag ends (EndScroll), so a drag does not flood
            // the hardware. The label below still updates on every scroll event.
            if ((e.Type == ScrollEventType.EndScroll) && (!this._isUpdataControl))
            {
                if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
                {
                    return;
                }
                // SetControllerSize reads both scroll bars, so ending a width drag also resends
                // the current height.
                this.SetControllerSize();
            }
            // For example, a minimum width of 128 and an offset of 72 shows 200 while dragging,
            // before any command goes out.
            this.label_Width.Text = (this._minSize.Width + this.hScrollBar_width.Value).ToString();
        }

        /// <summary>
        /// Mirrors the width handler: the command is sent only when the height drag ends, and the
        /// height label updates on every event.
        /// </summary>
        private void hScrollBar_height_Scroll(object sender, ScrollEventArgs e)
        {
            if ((e.Type == ScrollEventType.EndScroll) && (!this._isUpdataControl))
            {
                if (!UC_ConfigGuid.IsCanCommunicate(this._serverOperator, this.ParentForm))
                {
                    return;
                }
                this.SetControllerSize();
            }
            this.label_Height.Text = (this._minSize.Height + this.hScrollBar_height.Value).ToString();
        }

        /// <summary>
        /// Nothing runs on Load; the constructors do all of the setup.
        /// </summary>
        private void ConfigGuid_Controller_SingleInfo_Load(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
