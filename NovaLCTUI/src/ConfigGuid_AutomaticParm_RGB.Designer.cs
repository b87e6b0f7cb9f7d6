namespace Nova.LCT.UI
{
    partial class ConfigGuid_AutomaticParm_RGB
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_RGBSwitchNote = new System.Windows.Forms.Label();
            this.radioButton_Status3 = new System.Windows.Forms.RadioButton();
            this.comboBox_M0 = new System.Windows.Forms.ComboBox();
            this.comboBox_M1 = new System.Windows.Forms.ComboBox();
            this.radioButton_Status1 = new System.Windows.Forms.RadioButton();
            this.comboBox_M2 = new System.Windows.Forms.ComboBox();
            this.radioButton_Status2 = new System.Windows.Forms.RadioButton();
            this.timer_Switch = new System.Windows.Forms.Timer(this.components);
            this.radioButton_Status4 = new System.Windows.Forms.RadioButton();
            this.comboBox_M3 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label_RGBSwitchNote
            // 
            this.label_RGBSwitchNote.Location = new System.Drawing.Point(10, 7);
            this.label_RGBSwitchNote.Name = "label_RGBSwitchNote";
            this.label_RGBSwitchNote.Size = new System.Drawing.Size(345, 44);
            this.label_RGBSwitchNote.TabIndex = 1;
            this.label_RGBSwitchNote.Text = "当前状态3秒切换一次，请仔细观察显示屏左上角模块，并选择哪种颜色的灯被点亮:";
            this.label_RGBSwitchNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButton_Status3
            // 
            this.radioButton_Status3.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Status3.ForeColor = System.Drawing.Color.Black;
            this.radioButton_Status3.Location = new System.Drawing.Point(15, 113);
            this.radioButton_Status3.Name = "radioButton_Status3";
            this.radioButton_Status3.Size = new System.Drawing.Size(40, 27);
            this.radioButton_Status3.TabIndex = 2;
            this.radioButton_Status3.Text = "3";
            this.radioButton_Status3.UseVisualStyleBackColor = false;
            this.radioButton_Status3.Click += new System.EventHandler(this.radioButton_Status3_Click);
            // 
            // comboBox_M0
            // 
            this.comboBox_M0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_M0.FormattingEnabled = true;
            this.comboBox_M0.Items.AddRange(new object[] {
            "红A",
            "绿",
            "蓝",
            "红B或黑"});
            this.comboBox_M0.Location = new System.Drawing.Point(59, 115);
            this.comboBox_M0.Name = "comboBox_M0";
            this.comboBox_M0.Size = new System.Drawing.Size(294, 20);
            this.comboBox_M0.TabIndex = 3;
            // 
            // comboBox_M1
            // 
            this.comboBox_M1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_M1.FormattingEnabled = true;
            this.comboBox_M1.Items.AddRange(new object[] {
            "红A",
            "绿",
            "蓝",
            "红B或黑"});
            this.comboBox_M1.Location = new System.Drawing.Point(59, 53);
            this.comboBox_M1.Name = "comboBox_M1";
            this.comboBox_M1.Size = new System.Drawing.Size(294, 20);
            this.comboBox_M1.TabIndex = 0;
            // 
            // radioButton_Status1
            // 
            this.radioButton_Status1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Status1.ForeColor = System.Drawing.Color.Black;
            this.radioButton_Status1.Location = new System.Drawing.Point(15, 49);
            this.radioButton_Status1.Name = "radioButton_Status1";
            this.radioButton_Status1.Size = new System.Drawing.Size(40, 27);
            this.radioButton_Status1.TabIndex = 4;
            this.radioButton_Status1.Text = "1";
            this.radioButton_Status1.UseVisualStyleBackColor = false;
            this.radioButton_Status1.Click += new System.EventHandler(this.radioButton_Status1_Click);
            // 
            // comboBox_M2
            // 
            this.comboBox_M2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_M2.FormattingEnabled = true;
            this.comboBox_M2.Items.AddRange(new object[] {
            "红A",
            "绿",
            "蓝",
            "红B或黑"});
            this.comboBox_M2.Location = new System.Drawing.Point(59, 83);
            this.comboBox_M2.Name = "comboBox_M2";
            this.comboBox_M2.Size = new System.Drawing.Size(294, 20);
            this.comboBox_M2.TabIndex = 7;
            // 
            // radioButton_Status2
            // 
            this.radioButton_Status2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Status2.ForeColor = System.Drawing.Color.Black;
            this.radioButton_Status2.Location = new System.Drawing.Point(15, 82);
            this.radioButton_Status2.Name = "radioButton_Status2";
            this.radioButton_Status2.Size = new System.Drawing.Size(40, 27);
            this.radioButton_Status2.TabIndex = 6;
            this.radioButton_Status2.Text = "2";
            this.radioButton_Status2.UseVisualStyleBackColor = false;
            this.radioButton_Status2.Click += new System.EventHandler(this.radioButton_Status2_Click);
            // 
            // timer_Switch
            // 
            this.timer_Switch.Interval = 3000;
            this.timer_Switch.Tick += new System.EventHandler(this.timer_Switch_Tick);
            // 
            // radioButton_Status4
            // 
            this.radioButton_Status4.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Status4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Status4.ForeColor = System.Drawing.Color.Black;
            this.radioButton_Status4.Location = new System.Drawing.Point(15, 146);
            this.radioButton_Status4.Name = "radioButton_Status4";
            this.radioButton_Status4.Size = new System.Drawing.Size(40, 27);
            this.radioButton_Status4.TabIndex = 8;
            this.radioButton_Status4.Text = "4";
            this.radioButton_Status4.UseVisualStyleBackColor = false;
            this.radioButton_Status4.Click += new System.EventHandler(this.radioButton_Status4_Click);
            // 
            // comboBox_M3
            // 
            this.comboBox_M3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_M3.FormattingEnabled = true;
            this.comboBox_M3.Items.AddRange(new object[] {
            "红A",
            "绿",
            "蓝",
            "红B或黑"});
            this.comboBox_M3.Location = new System.Drawing.Point(59, 148);
            this.comboBox_M3.Name = "comboBox_M3";
            this.comboBox_M3.Size = new System.Drawing.Size(294, 20);
            this.comboBox_M3.TabIndex = 9;
            // 
            // ConfigGuid_AutomaticParm_RGB
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.comboBox_M3);
            this.Controls.Add(this.radioButton_Status4);
            this.Controls.Add(this.comboBox_M2);
            this.Controls.Add(this.radioButton_Status2);
            this.Controls.Add(this.comboBox_M1);
            this.Controls.Add(this.radioButton_Status1);
            this.Controls.Add(this.comboBox_M0);
            this.Controls.Add(this.radioButton_Status3);
            this.Controls.Add(this.label_RGBSwitchNote);
            this.Name = "ConfigGuid_AutomaticParm_RGB";
            this.Size = new System.Drawing.Size(369, 183);
            this.Load += new System.EventHandler(this.ConfigGuid_AutomaticParm_RGB_Load);
            this.VisibleChanged += new System.EventHandler(this.ConfigGuid_AutomaticParm_RGB_VisibleChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_RGBSwitchNote;
        private System.Windows.Forms.RadioButton radioButton_Status3;
        private System.Windows.Forms.ComboBox comboBox_M0;
        private System.Windows.Forms.ComboBox comboBox_M1;
        private System.Windows.Forms.RadioButton radioButton_Status1;
        private System.Windows.Forms.ComboBox comboBox_M2;
        private System.Windows.Forms.RadioButton radioButton_Status2;
        private System.Windows.Forms.Timer timer_Switch;
        private System.Windows.Forms.RadioButton radioButton_Status4;
        private System.Windows.Forms.ComboBox comboBox_M3;
    }
}
