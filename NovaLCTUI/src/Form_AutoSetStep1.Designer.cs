namespace Nova.LCT.UI
{
    partial class Form_AutoSetStep1
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox_LEDScreenSetting = new System.Windows.Forms.GroupBox();
            this.comboBox_VirLEDArray = new System.Windows.Forms.ComboBox();
            this.label_VirPixelType = new System.Windows.Forms.Label();
            this.radioButton_VirRGBLED = new System.Windows.Forms.RadioButton();
            this.radioButton_RGBLED = new System.Windows.Forms.RadioButton();
            this.groupBox_ModuleInfo = new System.Windows.Forms.GroupBox();
            this.comboBox_Code = new System.Windows.Forms.ComboBox();
            this.label_CodeType = new System.Windows.Forms.Label();
            this.comboBox_DataGroup = new System.Windows.Forms.ComboBox();
            this.label_DataGroupCount = new System.Windows.Forms.Label();
            this.label_PixelRows = new System.Windows.Forms.Label();
            this.numericUpDown_pixColsInMod = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_pixRowsInMod = new System.Windows.Forms.NumericUpDown();
            this.label_PixelCols = new System.Windows.Forms.Label();
            this.label_PixelInfo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_TopBottom = new System.Windows.Forms.RadioButton();
            this.radioButton_BottomTop = new System.Windows.Forms.RadioButton();
            this.radioButton_RightLeft = new System.Windows.Forms.RadioButton();
            this.radioButton_LeftRight = new System.Windows.Forms.RadioButton();
            this.crystalButton_nextStep = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.groupBox_ModuleChip = new System.Windows.Forms.GroupBox();
            this.button_DefaultValue = new System.Windows.Forms.Button();
            this.panel_CurrentGain = new System.Windows.Forms.Panel();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.label_currentR = new System.Windows.Forms.Label();
            this.label_gPlus = new System.Windows.Forms.Label();
            this.label_bPlus = new System.Windows.Forms.Label();
            this.label_rPlus = new System.Windows.Forms.Label();
            this.label_currentB = new System.Windows.Forms.Label();
            this.label_currentG = new System.Windows.Forms.Label();
            this.label_CurrentGain = new System.Windows.Forms.Label();
            this.comboBox_LEDChipType = new System.Windows.Forms.ComboBox();
            this.label_LedChipType = new System.Windows.Forms.Label();
            this.groupBox_LEDScreenSetting.SuspendLayout();
            this.groupBox_ModuleInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox_ModuleChip.SuspendLayout();
            this.panel_CurrentGain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _configForm
            // 
            this._configForm.Location = new System.Drawing.Point(132, 174);
            // 
            // groupBox_LEDScreenSetting
            // 
            this.groupBox_LEDScreenSetting.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_LEDScreenSetting.Controls.Add(this.comboBox_VirLEDArray);
            this.groupBox_LEDScreenSetting.Controls.Add(this.label_VirPixelType);
            this.groupBox_LEDScreenSetting.Controls.Add(this.radioButton_VirRGBLED);
            this.groupBox_LEDScreenSetting.Controls.Add(this.radioButton_RGBLED);
            this.groupBox_LEDScreenSetting.ForeColor = System.Drawing.Color.Black;
            this.groupBox_LEDScreenSetting.Location = new System.Drawing.Point(12, 5);
            this.groupBox_LEDScreenSetting.Name = "groupBox_LEDScreenSetting";
            this.groupBox_LEDScreenSetting.Size = new System.Drawing.Size(411, 76);
            this.groupBox_LEDScreenSetting.TabIndex = 0;
            this.groupBox_LEDScreenSetting.TabStop = false;
            this.groupBox_LEDScreenSetting.Text = "显示屏类型";
            // 
            // comboBox_VirLEDArray
            // 
            this.comboBox_VirLEDArray.FormattingEnabled = true;
            this.comboBox_VirLEDArray.Items.AddRange(new object[] {
            "三灯虚拟",
            "四灯虚拟"});
            this.comboBox_VirLEDArray.Location = new System.Drawing.Point(186, 47);
            this.comboBox_VirLEDArray.Name = "comboBox_VirLEDArray";
            this.comboBox_VirLEDArray.Size = new System.Drawing.Size(209, 20);
            this.comboBox_VirLEDArray.TabIndex = 3;
            // 
            // label_VirPixelType
            // 
            this.label_VirPixelType.Location = new System.Drawing.Point(16, 42);
            this.label_VirPixelType.Name = "label_VirPixelType";
            this.label_VirPixelType.Size = new System.Drawing.Size(164, 30);
            this.label_VirPixelType.TabIndex = 2;
            this.label_VirPixelType.Text = "虚拟方式:";
            this.label_VirPixelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButton_VirRGBLED
            // 
            this.radioButton_VirRGBLED.Location = new System.Drawing.Point(186, 15);
            this.radioButton_VirRGBLED.Name = "radioButton_VirRGBLED";
            this.radioButton_VirRGBLED.Size = new System.Drawing.Size(160, 28);
            this.radioButton_VirRGBLED.TabIndex = 1;
            this.radioButton_VirRGBLED.Text = "全彩虚拟显示屏";
            this.radioButton_VirRGBLED.UseVisualStyleBackColor = true;
            this.radioButton_VirRGBLED.CheckedChanged += new System.EventHandler(this.radioButton_VirRGBLED_CheckedChanged);
            // 
            // radioButton_RGBLED
            // 
            this.radioButton_RGBLED.Checked = true;
            this.radioButton_RGBLED.Location = new System.Drawing.Point(16, 15);
            this.radioButton_RGBLED.Name = "radioButton_RGBLED";
            this.radioButton_RGBLED.Size = new System.Drawing.Size(160, 28);
            this.radioButton_RGBLED.TabIndex = 0;
            this.radioButton_RGBLED.TabStop = true;
            this.radioButton_RGBLED.Text = "全彩实显示屏";
            this.radioButton_RGBLED.UseVisualStyleBackColor = true;
            // 
            // groupBox_ModuleInfo
            // 
            this.groupBox_ModuleInfo.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_ModuleInfo.Controls.Add(this.comboBox_Code);
            this.groupBox_ModuleInfo.Controls.Add(this.label_CodeType);
            this.groupBox_ModuleInfo.Controls.Add(this.comboBox_DataGroup);
            this.groupBox_ModuleInfo.Controls.Add(this.label_DataGroupCount);
            this.groupBox_ModuleInfo.Controls.Add(this.label_PixelRows);
            this.groupBox_ModuleInfo.Controls.Add(this.numericUpDown_pixColsInMod);
            this.groupBox_ModuleInfo.Controls.Add(this.numericUpDown_pixRowsInMod);
            this.groupBox_ModuleInfo.Controls.Add(this.label_PixelCols);
            this.groupBox_ModuleInfo.Controls.Add(this.label_PixelInfo);
            this.groupBox_ModuleInfo.ForeColor = System.Drawing.Color.Black;
            this.groupBox_ModuleInfo.Location = new System.Drawing.Point(12, 221);
            this.groupBox_ModuleInfo.Name = "groupBox_ModuleInfo";
            this.groupBox_ModuleInfo.Size = new System.Drawing.Size(411, 114);
            this.groupBox_ModuleInfo.TabIndex = 1;
            this.groupBox_ModuleInfo.TabStop = false;
            this.groupBox_ModuleInfo.Text = "模块信息";
            // 
            // comboBox_Code
            // 
            this.comboBox_Code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Code.FormattingEnabled = true;
            this.comboBox_Code.Items.AddRange(new object[] {
            "138译码",
            "无需译码(高选通)",
            "无需译码(低选通)"});
            this.comboBox_Code.Location = new System.Drawing.Point(186, 89);
            this.comboBox_Code.Name = "comboBox_Code";
            this.comboBox_Code.Size = new System.Drawing.Size(209, 20);
            this.comboBox_Code.TabIndex = 8;
            // 
            // label_CodeType
            // 
            this.label_CodeType.AutoSize = true;
            this.label_CodeType.Location = new System.Drawing.Point(16, 95);
            this.label_CodeType.Name = "label_CodeType";
            this.label_CodeType.Size = new System.Drawing.Size(71, 12);
            this.label_CodeType.TabIndex = 7;
            this.label_CodeType.Text = "行译码方式:";
            // 
            // comboBox_DataGroup
            // 
            this.comboBox_DataGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataGroup.FormattingEnabled = true;
            this.comboBox_DataGroup.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.comboBox_DataGroup.Location = new System.Drawing.Point(186, 60);
            this.comboBox_DataGroup.Name = "comboBox_DataGroup";
            this.comboBox_DataGroup.Size = new System.Drawing.Size(99, 20);
            this.comboBox_DataGroup.TabIndex = 6;
            // 
            // label_DataGroupCount
            // 
            this.label_DataGroupCount.Location = new System.Drawing.Point(16, 54);
            this.label_DataGroupCount.Name = "label_DataGroupCount";
            this.label_DataGroupCount.Size = new System.Drawing.Size(160, 29);
            this.label_DataGroupCount.TabIndex = 5;
            this.label_DataGroupCount.Text = "数据组数:";
            this.label_DataGroupCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PixelRows
            // 
            this.label_PixelRows.AutoSize = true;
            this.label_PixelRows.Location = new System.Drawing.Point(294, 34);
            this.label_PixelRows.Name = "label_PixelRows";
            this.label_PixelRows.Size = new System.Drawing.Size(17, 12);
            this.label_PixelRows.TabIndex = 4;
            this.label_PixelRows.Text = "y:";
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Location = new System.Drawing.Point(208, 29);
            this.numericUpDown_pixColsInMod.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDown_pixColsInMod.Name = "numericUpDown_pixColsInMod";
            this.numericUpDown_pixColsInMod.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_pixColsInMod.TabIndex = 3;
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_pixRowsInMod
            // 
            this.numericUpDown_pixRowsInMod.Location = new System.Drawing.Point(318, 29);
            this.numericUpDown_pixRowsInMod.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDown_pixRowsInMod.Name = "numericUpDown_pixRowsInMod";
            this.numericUpDown_pixRowsInMod.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_pixRowsInMod.TabIndex = 2;
            this.numericUpDown_pixRowsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label_PixelCols
            // 
            this.label_PixelCols.AutoSize = true;
            this.label_PixelCols.Location = new System.Drawing.Point(184, 34);
            this.label_PixelCols.Name = "label_PixelCols";
            this.label_PixelCols.Size = new System.Drawing.Size(17, 12);
            this.label_PixelCols.TabIndex = 1;
            this.label_PixelCols.Text = "x:";
            // 
            // label_PixelInfo
            // 
            this.label_PixelInfo.Location = new System.Drawing.Point(16, 17);
            this.label_PixelInfo.Name = "label_PixelInfo";
            this.label_PixelInfo.Size = new System.Drawing.Size(164, 39);
            this.label_PixelInfo.TabIndex = 0;
            this.label_PixelInfo.Text = "点数(虚拟屏按实点设置):";
            this.label_PixelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.radioButton_TopBottom);
            this.groupBox1.Controls.Add(this.radioButton_BottomTop);
            this.groupBox1.Controls.Add(this.radioButton_RightLeft);
            this.groupBox1.Controls.Add(this.radioButton_LeftRight);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(13, 339);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(411, 54);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "模块级联方向(从显示屏正面看)";
            // 
            // radioButton_TopBottom
            // 
            this.radioButton_TopBottom.Location = new System.Drawing.Point(223, 20);
            this.radioButton_TopBottom.Name = "radioButton_TopBottom";
            this.radioButton_TopBottom.Size = new System.Drawing.Size(73, 29);
            this.radioButton_TopBottom.TabIndex = 3;
            this.radioButton_TopBottom.Text = "从上到下";
            this.radioButton_TopBottom.UseVisualStyleBackColor = true;
            // 
            // radioButton_BottomTop
            // 
            this.radioButton_BottomTop.Location = new System.Drawing.Point(328, 20);
            this.radioButton_BottomTop.Name = "radioButton_BottomTop";
            this.radioButton_BottomTop.Size = new System.Drawing.Size(73, 29);
            this.radioButton_BottomTop.TabIndex = 2;
            this.radioButton_BottomTop.Text = "从下到上";
            this.radioButton_BottomTop.UseVisualStyleBackColor = true;
            // 
            // radioButton_RightLeft
            // 
            this.radioButton_RightLeft.Checked = true;
            this.radioButton_RightLeft.Location = new System.Drawing.Point(118, 20);
            this.radioButton_RightLeft.Name = "radioButton_RightLeft";
            this.radioButton_RightLeft.Size = new System.Drawing.Size(73, 29);
            this.radioButton_RightLeft.TabIndex = 1;
            this.radioButton_RightLeft.TabStop = true;
            this.radioButton_RightLeft.Text = "从右到左";
            this.radioButton_RightLeft.UseVisualStyleBackColor = true;
            // 
            // radioButton_LeftRight
            // 
            this.radioButton_LeftRight.Location = new System.Drawing.Point(13, 20);
            this.radioButton_LeftRight.Name = "radioButton_LeftRight";
            this.radioButton_LeftRight.Size = new System.Drawing.Size(73, 29);
            this.radioButton_LeftRight.TabIndex = 0;
            this.radioButton_LeftRight.Text = "从左到右";
            this.radioButton_LeftRight.UseVisualStyleBackColor = true;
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
            this.crystalButton_nextStep.Location = new System.Drawing.Point(285, 399);
            this.crystalButton_nextStep.Name = "crystalButton_nextStep";
            this.crystalButton_nextStep.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_nextStep.TabIndex = 42;
            this.crystalButton_nextStep.Text = "下一步";
            this.crystalButton_nextStep.Transparency = 50;
            this.crystalButton_nextStep.UseVisualStyleBackColor = false;
            this.crystalButton_nextStep.Click += new System.EventHandler(this.crystalButton_nextStep_Click);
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
            this.crystalButton_Cancel.Location = new System.Drawing.Point(354, 399);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_Cancel.TabIndex = 43;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // groupBox_ModuleChip
            // 
            this.groupBox_ModuleChip.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_ModuleChip.Controls.Add(this.button_DefaultValue);
            this.groupBox_ModuleChip.Controls.Add(this.panel_CurrentGain);
            this.groupBox_ModuleChip.Controls.Add(this.label_CurrentGain);
            this.groupBox_ModuleChip.Controls.Add(this.comboBox_LEDChipType);
            this.groupBox_ModuleChip.Controls.Add(this.label_LedChipType);
            this.groupBox_ModuleChip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_ModuleChip.Location = new System.Drawing.Point(14, 84);
            this.groupBox_ModuleChip.Name = "groupBox_ModuleChip";
            this.groupBox_ModuleChip.Size = new System.Drawing.Size(409, 134);
            this.groupBox_ModuleChip.TabIndex = 44;
            this.groupBox_ModuleChip.TabStop = false;
            this.groupBox_ModuleChip.Text = "模块芯片";
            // 
            // button_DefaultValue
            // 
            this.button_DefaultValue.Location = new System.Drawing.Point(58, 92);
            this.button_DefaultValue.Name = "button_DefaultValue";
            this.button_DefaultValue.Size = new System.Drawing.Size(63, 29);
            this.button_DefaultValue.TabIndex = 47;
            this.button_DefaultValue.Text = "默认值";
            this.button_DefaultValue.UseVisualStyleBackColor = true;
            this.button_DefaultValue.Click += new System.EventHandler(this.button_DefaultValue_Click);
            // 
            // panel_CurrentGain
            // 
            this.panel_CurrentGain.Controls.Add(this.hScrollBar_BGain);
            this.panel_CurrentGain.Controls.Add(this.hScrollBar_GGain);
            this.panel_CurrentGain.Controls.Add(this.hScrollBar_RGain);
            this.panel_CurrentGain.Controls.Add(this.label_currentR);
            this.panel_CurrentGain.Controls.Add(this.label_gPlus);
            this.panel_CurrentGain.Controls.Add(this.label_bPlus);
            this.panel_CurrentGain.Controls.Add(this.label_rPlus);
            this.panel_CurrentGain.Controls.Add(this.label_currentB);
            this.panel_CurrentGain.Controls.Add(this.label_currentG);
            this.panel_CurrentGain.Location = new System.Drawing.Point(127, 45);
            this.panel_CurrentGain.Name = "panel_CurrentGain";
            this.panel_CurrentGain.Size = new System.Drawing.Size(271, 81);
            this.panel_CurrentGain.TabIndex = 45;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(32, 57);
            this.hScrollBar_BGain.Maximum = 255;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(206, 17);
            this.hScrollBar_BGain.TabIndex = 54;
            this.hScrollBar_BGain.Value = 174;
            this.hScrollBar_BGain.ValueChanged += new System.EventHandler(this.hScrollBar_BGain_ValueChanged);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(32, 31);
            this.hScrollBar_GGain.Maximum = 255;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(206, 17);
            this.hScrollBar_GGain.TabIndex = 53;
            this.hScrollBar_GGain.Value = 174;
            this.hScrollBar_GGain.ValueChanged += new System.EventHandler(this.hScrollBar_GGain_ValueChanged);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(32, 6);
            this.hScrollBar_RGain.Maximum = 255;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(206, 17);
            this.hScrollBar_RGain.TabIndex = 52;
            this.hScrollBar_RGain.Value = 174;
            this.hScrollBar_RGain.ValueChanged += new System.EventHandler(this.hScrollBar_RGain_ValueChanged);
            // 
            // label_currentR
            // 
            this.label_currentR.Image = Properties.Resources.red;
            this.label_currentR.Location = new System.Drawing.Point(6, 6);
            this.label_currentR.Name = "label_currentR";
            this.label_currentR.Size = new System.Drawing.Size(23, 21);
            this.label_currentR.TabIndex = 46;
            this.label_currentR.Text = "R";
            this.label_currentR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_gPlus
            // 
            this.label_gPlus.AutoSize = true;
            this.label_gPlus.Location = new System.Drawing.Point(243, 33);
            this.label_gPlus.Name = "label_gPlus";
            this.label_gPlus.Size = new System.Drawing.Size(23, 12);
            this.label_gPlus.TabIndex = 47;
            this.label_gPlus.Text = "174";
            // 
            // label_bPlus
            // 
            this.label_bPlus.AutoSize = true;
            this.label_bPlus.Location = new System.Drawing.Point(243, 59);
            this.label_bPlus.Name = "label_bPlus";
            this.label_bPlus.Size = new System.Drawing.Size(23, 12);
            this.label_bPlus.TabIndex = 48;
            this.label_bPlus.Text = "174";
            // 
            // label_rPlus
            // 
            this.label_rPlus.AutoSize = true;
            this.label_rPlus.Location = new System.Drawing.Point(243, 9);
            this.label_rPlus.Name = "label_rPlus";
            this.label_rPlus.Size = new System.Drawing.Size(23, 12);
            this.label_rPlus.TabIndex = 49;
            this.label_rPlus.Text = "174";
            // 
            // label_currentB
            // 
            this.label_currentB.Image = Properties.Resources.blue;
            this.label_currentB.Location = new System.Drawing.Point(5, 54);
            this.label_currentB.Name = "label_currentB";
            this.label_currentB.Size = new System.Drawing.Size(23, 21);
            this.label_currentB.TabIndex = 50;
            this.label_currentB.Text = "B";
            this.label_currentB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_currentG
            // 
            this.label_currentG.Image = Properties.Resources.green;
            this.label_currentG.Location = new System.Drawing.Point(6, 30);
            this.label_currentG.Name = "label_currentG";
            this.label_currentG.Size = new System.Drawing.Size(23, 21);
            this.label_currentG.TabIndex = 51;
            this.label_currentG.Text = "G";
            this.label_currentG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_CurrentGain
            // 
            this.label_CurrentGain.AutoSize = true;
            this.label_CurrentGain.Location = new System.Drawing.Point(14, 54);
            this.label_CurrentGain.Name = "label_CurrentGain";
            this.label_CurrentGain.Size = new System.Drawing.Size(59, 12);
            this.label_CurrentGain.TabIndex = 46;
            this.label_CurrentGain.Text = "电流增益:";
            this.label_CurrentGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_LEDChipType
            // 
            this.comboBox_LEDChipType.FormattingEnabled = true;
            this.comboBox_LEDChipType.Items.AddRange(new object[] {
            "通用芯片(MBI5024\\TP62726)",
            "MBI5036",
            "MBI5028",
            "MBI5030",
            "MBI5040",
            "MBI5042",
            "MBI5050",
            "TC62D722"});
            this.comboBox_LEDChipType.Location = new System.Drawing.Point(134, 15);
            this.comboBox_LEDChipType.Name = "comboBox_LEDChipType";
            this.comboBox_LEDChipType.Size = new System.Drawing.Size(259, 20);
            this.comboBox_LEDChipType.TabIndex = 2;
            this.comboBox_LEDChipType.SelectedIndexChanged += new System.EventHandler(this.comboBox_LEDChipType_SelectedIndexChanged);
            // 
            // label_LedChipType
            // 
            this.label_LedChipType.AutoSize = true;
            this.label_LedChipType.Location = new System.Drawing.Point(14, 19);
            this.label_LedChipType.Name = "label_LedChipType";
            this.label_LedChipType.Size = new System.Drawing.Size(59, 12);
            this.label_LedChipType.TabIndex = 1;
            this.label_LedChipType.Text = "模块芯片:";
            this.label_LedChipType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form_AutoSetStep1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.newLayout;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(437, 434);
            this.Controls.Add(this.groupBox_ModuleChip);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_nextStep);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_ModuleInfo);
            this.Controls.Add(this.groupBox_LEDScreenSetting);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_AutoSetStep1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "智能设置向导1";
            this.Load += new System.EventHandler(this.Form_AutoSetStep1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_AutoSetStep1_FormClosing);
            this.groupBox_LEDScreenSetting.ResumeLayout(false);
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.groupBox_ModuleInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox_ModuleChip.ResumeLayout(false);
            this.groupBox_ModuleChip.PerformLayout();
            this.panel_CurrentGain.ResumeLayout(false);
            this.panel_CurrentGain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_LEDScreenSetting;
        private System.Windows.Forms.RadioButton radioButton_VirRGBLED;
        private System.Windows.Forms.RadioButton radioButton_RGBLED;
        private System.Windows.Forms.ComboBox comboBox_VirLEDArray;
        private System.Windows.Forms.Label label_VirPixelType;
        private System.Windows.Forms.GroupBox groupBox_ModuleInfo;
        private System.Windows.Forms.Label label_PixelInfo;
        private System.Windows.Forms.Label label_PixelCols;
        private System.Windows.Forms.ComboBox comboBox_DataGroup;
        private System.Windows.Forms.Label label_DataGroupCount;
        private System.Windows.Forms.Label label_PixelRows;
        private System.Windows.Forms.NumericUpDown numericUpDown_pixColsInMod;
        private System.Windows.Forms.NumericUpDown numericUpDown_pixRowsInMod;
        private System.Windows.Forms.ComboBox comboBox_Code;
        private System.Windows.Forms.Label label_CodeType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_TopBottom;
        private System.Windows.Forms.RadioButton radioButton_BottomTop;
        private System.Windows.Forms.RadioButton radioButton_RightLeft;
        private System.Windows.Forms.RadioButton radioButton_LeftRight;
        private Nova.Control.CrystalButton crystalButton_nextStep;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private System.Windows.Forms.GroupBox groupBox_ModuleChip;
        private System.Windows.Forms.ComboBox comboBox_LEDChipType;
        private System.Windows.Forms.Label label_LedChipType;
        private System.Windows.Forms.Label label_CurrentGain;
        private System.Windows.Forms.Panel panel_CurrentGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.Label label_currentR;
        private System.Windows.Forms.Label label_gPlus;
        private System.Windows.Forms.Label label_bPlus;
        private System.Windows.Forms.Label label_rPlus;
        private System.Windows.Forms.Label label_currentB;
        private System.Windows.Forms.Label label_currentG;
        private System.Windows.Forms.Button button_DefaultValue;
    }
}
