namespace Nova.LCT.UI
{
    partial class Form_AutoSetStep6
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_StatusSwitch = new System.Windows.Forms.Label();
            this.radioButton_Status1 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status3 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status5 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status7 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status9 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status11 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status15 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status13 = new System.Windows.Forms.RadioButton();
            this.comboBox_Status1 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status3 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status5 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status7 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status9 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status11 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status13 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status15 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status16 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status14 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status12 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status10 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status8 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status6 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status4 = new System.Windows.Forms.ComboBox();
            this.comboBox_Status2 = new System.Windows.Forms.ComboBox();
            this.radioButton_Status16 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status14 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status12 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status10 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status8 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status6 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status4 = new System.Windows.Forms.RadioButton();
            this.radioButton_Status2 = new System.Windows.Forms.RadioButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_nextStep = new Nova.Control.CrystalButton();
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Scan4 = new System.Windows.Forms.Panel();
            this.panel_Scan8 = new System.Windows.Forms.Panel();
            this.panel_Scan16 = new System.Windows.Forms.Panel();
            this.panel_Oper = new System.Windows.Forms.Panel();
            this.timer_SwitchStatus = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel_Main.SuspendLayout();
            this.panel_Scan4.SuspendLayout();
            this.panel_Scan8.SuspendLayout();
            this.panel_Scan16.SuspendLayout();
            this.panel_Oper.SuspendLayout();
            this.SuspendLayout();
            // 
            // _configForm
            // 
            this._configForm.Location = new System.Drawing.Point(22, 29);
            // 
            // label_StatusSwitch
            // 
            this.label_StatusSwitch.BackColor = System.Drawing.Color.Transparent;
            this.label_StatusSwitch.Location = new System.Drawing.Point(3, 0);
            this.label_StatusSwitch.Name = "label_StatusSwitch";
            this.label_StatusSwitch.Size = new System.Drawing.Size(371, 33);
            this.label_StatusSwitch.TabIndex = 1;
            this.label_StatusSwitch.Text = "状态会3秒切换一次,请仔细观察各种状态下模块的显示现象并分别作出选择.";
            this.label_StatusSwitch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButton_Status1
            // 
            this.radioButton_Status1.AutoCheck = false;
            this.radioButton_Status1.AutoSize = true;
            this.radioButton_Status1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status1.Location = new System.Drawing.Point(11, 8);
            this.radioButton_Status1.Name = "radioButton_Status1";
            this.radioButton_Status1.Size = new System.Drawing.Size(29, 16);
            this.radioButton_Status1.TabIndex = 4;
            this.radioButton_Status1.TabStop = true;
            this.radioButton_Status1.Text = "1";
            this.radioButton_Status1.UseVisualStyleBackColor = false;
            this.radioButton_Status1.Click += new System.EventHandler(this.radioButton_Status1_Click);
            // 
            // radioButton_Status3
            // 
            this.radioButton_Status3.AutoCheck = false;
            this.radioButton_Status3.AutoSize = true;
            this.radioButton_Status3.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status3.Location = new System.Drawing.Point(11, 34);
            this.radioButton_Status3.Name = "radioButton_Status3";
            this.radioButton_Status3.Size = new System.Drawing.Size(29, 16);
            this.radioButton_Status3.TabIndex = 5;
            this.radioButton_Status3.TabStop = true;
            this.radioButton_Status3.Text = "3";
            this.radioButton_Status3.UseVisualStyleBackColor = false;
            this.radioButton_Status3.Click += new System.EventHandler(this.radioButton_Status3_Click);
            // 
            // radioButton_Status5
            // 
            this.radioButton_Status5.AutoCheck = false;
            this.radioButton_Status5.AutoSize = true;
            this.radioButton_Status5.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status5.Location = new System.Drawing.Point(11, 5);
            this.radioButton_Status5.Name = "radioButton_Status5";
            this.radioButton_Status5.Size = new System.Drawing.Size(29, 16);
            this.radioButton_Status5.TabIndex = 6;
            this.radioButton_Status5.TabStop = true;
            this.radioButton_Status5.Text = "5";
            this.radioButton_Status5.UseVisualStyleBackColor = false;
            this.radioButton_Status5.Click += new System.EventHandler(this.radioButton_Status5_Click);
            // 
            // radioButton_Status7
            // 
            this.radioButton_Status7.AutoCheck = false;
            this.radioButton_Status7.AutoSize = true;
            this.radioButton_Status7.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status7.Location = new System.Drawing.Point(11, 31);
            this.radioButton_Status7.Name = "radioButton_Status7";
            this.radioButton_Status7.Size = new System.Drawing.Size(29, 16);
            this.radioButton_Status7.TabIndex = 7;
            this.radioButton_Status7.TabStop = true;
            this.radioButton_Status7.Text = "7";
            this.radioButton_Status7.UseVisualStyleBackColor = false;
            this.radioButton_Status7.Click += new System.EventHandler(this.radioButton_Status7_Click);
            // 
            // radioButton_Status9
            // 
            this.radioButton_Status9.AutoCheck = false;
            this.radioButton_Status9.AutoSize = true;
            this.radioButton_Status9.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status9.Location = new System.Drawing.Point(11, 5);
            this.radioButton_Status9.Name = "radioButton_Status9";
            this.radioButton_Status9.Size = new System.Drawing.Size(29, 16);
            this.radioButton_Status9.TabIndex = 8;
            this.radioButton_Status9.TabStop = true;
            this.radioButton_Status9.Text = "9";
            this.radioButton_Status9.UseVisualStyleBackColor = false;
            this.radioButton_Status9.Click += new System.EventHandler(this.radioButton_Status9_Click);
            // 
            // radioButton_Status11
            // 
            this.radioButton_Status11.AutoCheck = false;
            this.radioButton_Status11.AutoSize = true;
            this.radioButton_Status11.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status11.Location = new System.Drawing.Point(11, 31);
            this.radioButton_Status11.Name = "radioButton_Status11";
            this.radioButton_Status11.Size = new System.Drawing.Size(35, 16);
            this.radioButton_Status11.TabIndex = 9;
            this.radioButton_Status11.TabStop = true;
            this.radioButton_Status11.Text = "11";
            this.radioButton_Status11.UseVisualStyleBackColor = false;
            this.radioButton_Status11.Click += new System.EventHandler(this.radioButton_Status11_Click);
            // 
            // radioButton_Status15
            // 
            this.radioButton_Status15.AutoCheck = false;
            this.radioButton_Status15.AutoSize = true;
            this.radioButton_Status15.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status15.Location = new System.Drawing.Point(11, 83);
            this.radioButton_Status15.Name = "radioButton_Status15";
            this.radioButton_Status15.Size = new System.Drawing.Size(35, 16);
            this.radioButton_Status15.TabIndex = 11;
            this.radioButton_Status15.TabStop = true;
            this.radioButton_Status15.Text = "15";
            this.radioButton_Status15.UseVisualStyleBackColor = false;
            this.radioButton_Status15.Click += new System.EventHandler(this.radioButton_Status15_Click);
            // 
            // radioButton_Status13
            // 
            this.radioButton_Status13.AutoCheck = false;
            this.radioButton_Status13.AutoSize = true;
            this.radioButton_Status13.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status13.Location = new System.Drawing.Point(11, 57);
            this.radioButton_Status13.Name = "radioButton_Status13";
            this.radioButton_Status13.Size = new System.Drawing.Size(35, 16);
            this.radioButton_Status13.TabIndex = 10;
            this.radioButton_Status13.TabStop = true;
            this.radioButton_Status13.Text = "13";
            this.radioButton_Status13.UseVisualStyleBackColor = false;
            this.radioButton_Status13.Click += new System.EventHandler(this.radioButton_Status13_Click);
            // 
            // comboBox_Status1
            // 
            this.comboBox_Status1.FormattingEnabled = true;
            this.comboBox_Status1.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status1.Location = new System.Drawing.Point(47, 7);
            this.comboBox_Status1.Name = "comboBox_Status1";
            this.comboBox_Status1.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status1.TabIndex = 26;
            // 
            // comboBox_Status3
            // 
            this.comboBox_Status3.FormattingEnabled = true;
            this.comboBox_Status3.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status3.Location = new System.Drawing.Point(47, 33);
            this.comboBox_Status3.Name = "comboBox_Status3";
            this.comboBox_Status3.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status3.TabIndex = 27;
            // 
            // comboBox_Status5
            // 
            this.comboBox_Status5.FormattingEnabled = true;
            this.comboBox_Status5.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status5.Location = new System.Drawing.Point(47, 4);
            this.comboBox_Status5.Name = "comboBox_Status5";
            this.comboBox_Status5.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status5.TabIndex = 28;
            // 
            // comboBox_Status7
            // 
            this.comboBox_Status7.FormattingEnabled = true;
            this.comboBox_Status7.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status7.Location = new System.Drawing.Point(47, 30);
            this.comboBox_Status7.Name = "comboBox_Status7";
            this.comboBox_Status7.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status7.TabIndex = 29;
            // 
            // comboBox_Status9
            // 
            this.comboBox_Status9.FormattingEnabled = true;
            this.comboBox_Status9.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status9.Location = new System.Drawing.Point(47, 4);
            this.comboBox_Status9.Name = "comboBox_Status9";
            this.comboBox_Status9.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status9.TabIndex = 30;
            // 
            // comboBox_Status11
            // 
            this.comboBox_Status11.FormattingEnabled = true;
            this.comboBox_Status11.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status11.Location = new System.Drawing.Point(47, 30);
            this.comboBox_Status11.Name = "comboBox_Status11";
            this.comboBox_Status11.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status11.TabIndex = 31;
            // 
            // comboBox_Status13
            // 
            this.comboBox_Status13.FormattingEnabled = true;
            this.comboBox_Status13.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status13.Location = new System.Drawing.Point(47, 56);
            this.comboBox_Status13.Name = "comboBox_Status13";
            this.comboBox_Status13.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status13.TabIndex = 32;
            // 
            // comboBox_Status15
            // 
            this.comboBox_Status15.FormattingEnabled = true;
            this.comboBox_Status15.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status15.Location = new System.Drawing.Point(47, 82);
            this.comboBox_Status15.Name = "comboBox_Status15";
            this.comboBox_Status15.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status15.TabIndex = 33;
            // 
            // comboBox_Status16
            // 
            this.comboBox_Status16.FormattingEnabled = true;
            this.comboBox_Status16.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status16.Location = new System.Drawing.Point(231, 79);
            this.comboBox_Status16.Name = "comboBox_Status16";
            this.comboBox_Status16.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status16.TabIndex = 49;
            // 
            // comboBox_Status14
            // 
            this.comboBox_Status14.FormattingEnabled = true;
            this.comboBox_Status14.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status14.Location = new System.Drawing.Point(231, 53);
            this.comboBox_Status14.Name = "comboBox_Status14";
            this.comboBox_Status14.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status14.TabIndex = 48;
            // 
            // comboBox_Status12
            // 
            this.comboBox_Status12.FormattingEnabled = true;
            this.comboBox_Status12.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status12.Location = new System.Drawing.Point(231, 27);
            this.comboBox_Status12.Name = "comboBox_Status12";
            this.comboBox_Status12.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status12.TabIndex = 47;
            // 
            // comboBox_Status10
            // 
            this.comboBox_Status10.FormattingEnabled = true;
            this.comboBox_Status10.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status10.Location = new System.Drawing.Point(231, 1);
            this.comboBox_Status10.Name = "comboBox_Status10";
            this.comboBox_Status10.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status10.TabIndex = 46;
            // 
            // comboBox_Status8
            // 
            this.comboBox_Status8.FormattingEnabled = true;
            this.comboBox_Status8.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status8.Location = new System.Drawing.Point(231, 27);
            this.comboBox_Status8.Name = "comboBox_Status8";
            this.comboBox_Status8.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status8.TabIndex = 45;
            // 
            // comboBox_Status6
            // 
            this.comboBox_Status6.FormattingEnabled = true;
            this.comboBox_Status6.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status6.Location = new System.Drawing.Point(231, 1);
            this.comboBox_Status6.Name = "comboBox_Status6";
            this.comboBox_Status6.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status6.TabIndex = 44;
            // 
            // comboBox_Status4
            // 
            this.comboBox_Status4.FormattingEnabled = true;
            this.comboBox_Status4.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status4.Location = new System.Drawing.Point(231, 33);
            this.comboBox_Status4.Name = "comboBox_Status4";
            this.comboBox_Status4.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status4.TabIndex = 43;
            // 
            // comboBox_Status2
            // 
            this.comboBox_Status2.FormattingEnabled = true;
            this.comboBox_Status2.Items.AddRange(new object[] {
            "有亮行(列)",
            "全黑"});
            this.comboBox_Status2.Location = new System.Drawing.Point(231, 7);
            this.comboBox_Status2.Name = "comboBox_Status2";
            this.comboBox_Status2.Size = new System.Drawing.Size(135, 20);
            this.comboBox_Status2.TabIndex = 42;
            // 
            // radioButton_Status16
            // 
            this.radioButton_Status16.AutoCheck = false;
            this.radioButton_Status16.AutoSize = true;
            this.radioButton_Status16.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status16.Location = new System.Drawing.Point(195, 80);
            this.radioButton_Status16.Name = "radioButton_Status16";
            this.radioButton_Status16.Size = new System.Drawing.Size(35, 16);
            this.radioButton_Status16.TabIndex = 41;
            this.radioButton_Status16.TabStop = true;
            this.radioButton_Status16.Text = "16";
            this.radioButton_Status16.UseVisualStyleBackColor = false;
            this.radioButton_Status16.Click += new System.EventHandler(this.radioButton_Status16_Click);
            // 
            // radioButton_Status14
            // 
            this.radioButton_Status14.AutoCheck = false;
            this.radioButton_Status14.AutoSize = true;
            this.radioButton_Status14.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status14.Location = new System.Drawing.Point(195, 54);
            this.radioButton_Status14.Name = "radioButton_Status14";
            this.radioButton_Status14.Size = new System.Drawing.Size(35, 16);
            this.radioButton_Status14.TabIndex = 40;
            this.radioButton_Status14.TabStop = true;
            this.radioButton_Status14.Text = "14";
            this.radioButton_Status14.UseVisualStyleBackColor = false;
            this.radioButton_Status14.Click += new System.EventHandler(this.radioButton_Status14_Click);
            // 
            // radioButton_Status12
            // 
            this.radioButton_Status12.AutoCheck = false;
            this.radioButton_Status12.AutoSize = true;
            this.radioButton_Status12.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status12.Location = new System.Drawing.Point(195, 28);
            this.radioButton_Status12.Name = "radioButton_Status12";
            this.radioButton_Status12.Size = new System.Drawing.Size(35, 16);
            this.radioButton_Status12.TabIndex = 39;
            this.radioButton_Status12.TabStop = true;
            this.radioButton_Status12.Text = "12";
            this.radioButton_Status12.UseVisualStyleBackColor = false;
            this.radioButton_Status12.Click += new System.EventHandler(this.radioButton_Status12_Click);
            // 
            // radioButton_Status10
            // 
            this.radioButton_Status10.AutoCheck = false;
            this.radioButton_Status10.AutoSize = true;
            this.radioButton_Status10.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status10.Location = new System.Drawing.Point(195, 2);
            this.radioButton_Status10.Name = "radioButton_Status10";
            this.radioButton_Status10.Size = new System.Drawing.Size(35, 16);
            this.radioButton_Status10.TabIndex = 38;
            this.radioButton_Status10.TabStop = true;
            this.radioButton_Status10.Text = "10";
            this.radioButton_Status10.UseVisualStyleBackColor = false;
            this.radioButton_Status10.Click += new System.EventHandler(this.radioButton_Status10_Click);
            // 
            // radioButton_Status8
            // 
            this.radioButton_Status8.AutoCheck = false;
            this.radioButton_Status8.AutoSize = true;
            this.radioButton_Status8.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status8.Location = new System.Drawing.Point(195, 28);
            this.radioButton_Status8.Name = "radioButton_Status8";
            this.radioButton_Status8.Size = new System.Drawing.Size(29, 16);
            this.radioButton_Status8.TabIndex = 37;
            this.radioButton_Status8.TabStop = true;
            this.radioButton_Status8.Text = "8";
            this.radioButton_Status8.UseVisualStyleBackColor = false;
            this.radioButton_Status8.Click += new System.EventHandler(this.radioButton_Status8_Click);
            // 
            // radioButton_Status6
            // 
            this.radioButton_Status6.AutoCheck = false;
            this.radioButton_Status6.AutoSize = true;
            this.radioButton_Status6.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status6.Location = new System.Drawing.Point(195, 2);
            this.radioButton_Status6.Name = "radioButton_Status6";
            this.radioButton_Status6.Size = new System.Drawing.Size(29, 16);
            this.radioButton_Status6.TabIndex = 36;
            this.radioButton_Status6.TabStop = true;
            this.radioButton_Status6.Text = "6";
            this.radioButton_Status6.UseVisualStyleBackColor = false;
            this.radioButton_Status6.Click += new System.EventHandler(this.radioButton_Status6_Click);
            // 
            // radioButton_Status4
            // 
            this.radioButton_Status4.AutoCheck = false;
            this.radioButton_Status4.AutoSize = true;
            this.radioButton_Status4.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status4.Location = new System.Drawing.Point(195, 34);
            this.radioButton_Status4.Name = "radioButton_Status4";
            this.radioButton_Status4.Size = new System.Drawing.Size(29, 16);
            this.radioButton_Status4.TabIndex = 35;
            this.radioButton_Status4.TabStop = true;
            this.radioButton_Status4.Text = "4";
            this.radioButton_Status4.UseVisualStyleBackColor = false;
            this.radioButton_Status4.Click += new System.EventHandler(this.radioButton_Status4_Click);
            // 
            // radioButton_Status2
            // 
            this.radioButton_Status2.AutoCheck = false;
            this.radioButton_Status2.AutoSize = true;
            this.radioButton_Status2.BackColor = System.Drawing.Color.White;
            this.radioButton_Status2.Location = new System.Drawing.Point(195, 8);
            this.radioButton_Status2.Name = "radioButton_Status2";
            this.radioButton_Status2.Size = new System.Drawing.Size(29, 16);
            this.radioButton_Status2.TabIndex = 34;
            this.radioButton_Status2.TabStop = true;
            this.radioButton_Status2.Text = "2";
            this.radioButton_Status2.UseVisualStyleBackColor = false;
            this.radioButton_Status2.Click += new System.EventHandler(this.radioButton_Status2_Click);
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
            this.crystalButton_Cancel.Location = new System.Drawing.Point(305, 11);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_Cancel.TabIndex = 51;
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
            this.crystalButton_nextStep.Location = new System.Drawing.Point(231, 11);
            this.crystalButton_nextStep.Name = "crystalButton_nextStep";
            this.crystalButton_nextStep.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_nextStep.TabIndex = 50;
            this.crystalButton_nextStep.Text = "下一步";
            this.crystalButton_nextStep.Transparency = 50;
            this.crystalButton_nextStep.UseVisualStyleBackColor = false;
            this.crystalButton_nextStep.Click += new System.EventHandler(this.crystalButton_nextStep_Click);
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_Main.ColumnCount = 1;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Controls.Add(this.label_StatusSwitch, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Scan4, 0, 1);
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Scan8, 0, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Scan16, 0, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Oper, 0, 4);
            this.tableLayoutPanel_Main.Location = new System.Drawing.Point(1, 2);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 5;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Size = new System.Drawing.Size(377, 312);
            this.tableLayoutPanel_Main.TabIndex = 52;
            // 
            // panel_Scan4
            // 
            this.panel_Scan4.Controls.Add(this.comboBox_Status1);
            this.panel_Scan4.Controls.Add(this.radioButton_Status1);
            this.panel_Scan4.Controls.Add(this.radioButton_Status3);
            this.panel_Scan4.Controls.Add(this.comboBox_Status3);
            this.panel_Scan4.Controls.Add(this.radioButton_Status2);
            this.panel_Scan4.Controls.Add(this.radioButton_Status4);
            this.panel_Scan4.Controls.Add(this.comboBox_Status2);
            this.panel_Scan4.Controls.Add(this.comboBox_Status4);
            this.panel_Scan4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Scan4.Location = new System.Drawing.Point(0, 42);
            this.panel_Scan4.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Scan4.Name = "panel_Scan4";
            this.panel_Scan4.Size = new System.Drawing.Size(377, 56);
            this.panel_Scan4.TabIndex = 2;
            // 
            // panel_Scan8
            // 
            this.panel_Scan8.Controls.Add(this.comboBox_Status5);
            this.panel_Scan8.Controls.Add(this.radioButton_Status5);
            this.panel_Scan8.Controls.Add(this.radioButton_Status7);
            this.panel_Scan8.Controls.Add(this.comboBox_Status7);
            this.panel_Scan8.Controls.Add(this.radioButton_Status6);
            this.panel_Scan8.Controls.Add(this.radioButton_Status8);
            this.panel_Scan8.Controls.Add(this.comboBox_Status6);
            this.panel_Scan8.Controls.Add(this.comboBox_Status8);
            this.panel_Scan8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Scan8.Location = new System.Drawing.Point(0, 98);
            this.panel_Scan8.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Scan8.Name = "panel_Scan8";
            this.panel_Scan8.Size = new System.Drawing.Size(377, 54);
            this.panel_Scan8.TabIndex = 3;
            // 
            // panel_Scan16
            // 
            this.panel_Scan16.Controls.Add(this.comboBox_Status12);
            this.panel_Scan16.Controls.Add(this.radioButton_Status9);
            this.panel_Scan16.Controls.Add(this.radioButton_Status11);
            this.panel_Scan16.Controls.Add(this.comboBox_Status16);
            this.panel_Scan16.Controls.Add(this.radioButton_Status13);
            this.panel_Scan16.Controls.Add(this.comboBox_Status14);
            this.panel_Scan16.Controls.Add(this.radioButton_Status15);
            this.panel_Scan16.Controls.Add(this.comboBox_Status9);
            this.panel_Scan16.Controls.Add(this.comboBox_Status10);
            this.panel_Scan16.Controls.Add(this.comboBox_Status11);
            this.panel_Scan16.Controls.Add(this.radioButton_Status16);
            this.panel_Scan16.Controls.Add(this.comboBox_Status13);
            this.panel_Scan16.Controls.Add(this.radioButton_Status14);
            this.panel_Scan16.Controls.Add(this.comboBox_Status15);
            this.panel_Scan16.Controls.Add(this.radioButton_Status12);
            this.panel_Scan16.Controls.Add(this.radioButton_Status10);
            this.panel_Scan16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Scan16.Location = new System.Drawing.Point(0, 152);
            this.panel_Scan16.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Scan16.Name = "panel_Scan16";
            this.panel_Scan16.Size = new System.Drawing.Size(377, 108);
            this.panel_Scan16.TabIndex = 4;
            // 
            // panel_Oper
            // 
            this.panel_Oper.Controls.Add(this.crystalButton_nextStep);
            this.panel_Oper.Controls.Add(this.crystalButton_Cancel);
            this.panel_Oper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Oper.Location = new System.Drawing.Point(0, 260);
            this.panel_Oper.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Oper.Name = "panel_Oper";
            this.panel_Oper.Size = new System.Drawing.Size(377, 52);
            this.panel_Oper.TabIndex = 5;
            // 
            // timer_SwitchStatus
            // 
            this.timer_SwitchStatus.Interval = 3000;
            this.timer_SwitchStatus.Tick += new System.EventHandler(this.timer_SwitchStatus_Tick);
            // 
            // Form_AutoSetStep6
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.newLayout;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(378, 316);
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_AutoSetStep6";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "智能设置向导6";
            this.Load += new System.EventHandler(this.Form_AutoSetStep6_Load);
            this.Shown += new System.EventHandler(this.Form_AutoSetStep6_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_AutoSetStep6_FormClosing);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.panel_Scan4.ResumeLayout(false);
            this.panel_Scan4.PerformLayout();
            this.panel_Scan8.ResumeLayout(false);
            this.panel_Scan8.PerformLayout();
            this.panel_Scan16.ResumeLayout(false);
            this.panel_Scan16.PerformLayout();
            this.panel_Oper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_StatusSwitch;
        private System.Windows.Forms.RadioButton radioButton_Status1;
        private System.Windows.Forms.RadioButton radioButton_Status3;
        private System.Windows.Forms.RadioButton radioButton_Status5;
        private System.Windows.Forms.RadioButton radioButton_Status7;
        private System.Windows.Forms.RadioButton radioButton_Status9;
        private System.Windows.Forms.RadioButton radioButton_Status11;
        private System.Windows.Forms.RadioButton radioButton_Status15;
        private System.Windows.Forms.RadioButton radioButton_Status13;
        private System.Windows.Forms.ComboBox comboBox_Status1;
        private System.Windows.Forms.ComboBox comboBox_Status3;
        private System.Windows.Forms.ComboBox comboBox_Status5;
        private System.Windows.Forms.ComboBox comboBox_Status7;
        private System.Windows.Forms.ComboBox comboBox_Status9;
        private System.Windows.Forms.ComboBox comboBox_Status11;
        private System.Windows.Forms.ComboBox comboBox_Status13;
        private System.Windows.Forms.ComboBox comboBox_Status15;
        private System.Windows.Forms.ComboBox comboBox_Status16;
        private System.Windows.Forms.ComboBox comboBox_Status14;
        private System.Windows.Forms.ComboBox comboBox_Status12;
        private System.Windows.Forms.ComboBox comboBox_Status10;
        private System.Windows.Forms.ComboBox comboBox_Status8;
        private System.Windows.Forms.ComboBox comboBox_Status6;
        private System.Windows.Forms.ComboBox comboBox_Status4;
        private System.Windows.Forms.RadioButton radioButton_Status16;
        private System.Windows.Forms.RadioButton radioButton_Status14;
        private System.Windows.Forms.RadioButton radioButton_Status12;
        private System.Windows.Forms.RadioButton radioButton_Status10;
        private System.Windows.Forms.RadioButton radioButton_Status8;
        private System.Windows.Forms.RadioButton radioButton_Status6;
        private System.Windows.Forms.RadioButton radioButton_Status4;
        private System.Windows.Forms.RadioButton radioButton_Status2;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_nextStep;
        public System.Windows.Forms.ComboBox comboBox_Status2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        private System.Windows.Forms.Panel panel_Scan4;
        private System.Windows.Forms.Panel panel_Scan8;
        private System.Windows.Forms.Panel panel_Scan16;
        private System.Windows.Forms.Panel panel_Oper;
        private System.Windows.Forms.Timer timer_SwitchStatus;
    }
}
