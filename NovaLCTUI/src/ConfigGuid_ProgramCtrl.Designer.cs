namespace Nova.LCT.UI
{
    partial class ConfigGuid_ProgramCtrl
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

        private void InitializeComponent()
        {
            this.comboBox_Program = new System.Windows.Forms.ComboBox();
            this.label_Version = new System.Windows.Forms.Label();
            this.label_VersionNo = new System.Windows.Forms.Label();
            this.crystalButton_ReturnInit = new Nova.Control.CrystalButton();
            this.crystalButton_ChgProgram = new Nova.Control.CrystalButton();
            this.textBox_ProgramPath = new System.Windows.Forms.TextBox();
            this.label_DataPath = new System.Windows.Forms.Label();
            this.crystalButton_Browse = new Nova.Control.CrystalButton();
            this.folderBrowserDialog_ProgramPath = new System.Windows.Forms.FolderBrowserDialog();
            this.radioSeperateBar_ChgProgram = new Nova.Control.Panel.RadioSeperateBar();
            this.radioSeperateBar_ReturnInitSetting = new Nova.Control.Panel.RadioSeperateBar();
            this.crystalButton_LoadSystemConfigFile = new Nova.Control.CrystalButton();
            this.openFileDialog_Open = new System.Windows.Forms.OpenFileDialog();
            this.seperatePanel_LoadSystemParam = new Nova.Control.Panel.SeperatePanel();
            this.SuspendLayout();
            // 
            // comboBox_Program
            // 
            this.comboBox_Program.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Program.FormattingEnabled = true;
            this.comboBox_Program.Location = new System.Drawing.Point(34, 77);
            this.comboBox_Program.Name = "comboBox_Program";
            this.comboBox_Program.Size = new System.Drawing.Size(308, 20);
            this.comboBox_Program.TabIndex = 2;
            this.comboBox_Program.SelectedIndexChanged += new System.EventHandler(this.comboBox_Program_SelectedIndexChanged);
            this.comboBox_Program.Click += new System.EventHandler(this.comboBox_Program_Click);
            // 
            // label_Version
            // 
            this.label_Version.AutoSize = true;
            this.label_Version.Location = new System.Drawing.Point(35, 104);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(35, 12);
            this.label_Version.TabIndex = 3;
            this.label_Version.Text = "版本:";
            // 
            // label_VersionNo
            // 
            this.label_VersionNo.AutoSize = true;
            this.label_VersionNo.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.label_VersionNo.Location = new System.Drawing.Point(97, 103);
            this.label_VersionNo.Name = "label_VersionNo";
            this.label_VersionNo.Size = new System.Drawing.Size(71, 12);
            this.label_VersionNo.TabIndex = 4;
            this.label_VersionNo.Text = "           ";
            // 
            // crystalButton_ReturnInit
            // 
            this.crystalButton_ReturnInit.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReturnInit.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReturnInit.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReturnInit.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ReturnInit.ButtonCornorRadius = 5;
            this.crystalButton_ReturnInit.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReturnInit.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReturnInit.Enabled = false;
            this.crystalButton_ReturnInit.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ReturnInit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ReturnInit.IsButtonFoucs = false;
            this.crystalButton_ReturnInit.Location = new System.Drawing.Point(320, 151);
            this.crystalButton_ReturnInit.Name = "crystalButton_ReturnInit";
            this.crystalButton_ReturnInit.Size = new System.Drawing.Size(115, 32);
            this.crystalButton_ReturnInit.TabIndex = 6;
            this.crystalButton_ReturnInit.Text = "还原到出厂设置";
            this.crystalButton_ReturnInit.Transparency = 50;
            this.crystalButton_ReturnInit.UseVisualStyleBackColor = false;
            this.crystalButton_ReturnInit.Click += new System.EventHandler(this.crystalButton_ReturnInit_Click);
            this.crystalButton_ReturnInit.EnabledChanged += new System.EventHandler(this.crystalButton_ReturnInit_EnabledChanged);
            // 
            // crystalButton_ChgProgram
            // 
            this.crystalButton_ChgProgram.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ChgProgram.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ChgProgram.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ChgProgram.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ChgProgram.ButtonCornorRadius = 5;
            this.crystalButton_ChgProgram.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ChgProgram.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ChgProgram.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ChgProgram.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ChgProgram.IsButtonFoucs = false;
            this.crystalButton_ChgProgram.Location = new System.Drawing.Point(356, 71);
            this.crystalButton_ChgProgram.Name = "crystalButton_ChgProgram";
            this.crystalButton_ChgProgram.Size = new System.Drawing.Size(77, 32);
            this.crystalButton_ChgProgram.TabIndex = 8;
            this.crystalButton_ChgProgram.Text = "更改";
            this.crystalButton_ChgProgram.Transparency = 50;
            this.crystalButton_ChgProgram.UseVisualStyleBackColor = false;
            this.crystalButton_ChgProgram.Click += new System.EventHandler(this.crystalButton_ChgProgram_Click);
            // 
            // textBox_ProgramPath
            // 
            this.textBox_ProgramPath.Location = new System.Drawing.Point(97, 43);
            this.textBox_ProgramPath.Name = "textBox_ProgramPath";
            this.textBox_ProgramPath.ReadOnly = true;
            this.textBox_ProgramPath.Size = new System.Drawing.Size(247, 21);
            this.textBox_ProgramPath.TabIndex = 9;
            // 
            // label_DataPath
            // 
            this.label_DataPath.Location = new System.Drawing.Point(32, 32);
            this.label_DataPath.Name = "label_DataPath";
            this.label_DataPath.Size = new System.Drawing.Size(59, 42);
            this.label_DataPath.TabIndex = 10;
            this.label_DataPath.Text = "程序路径:";
            this.label_DataPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_Browse
            // 
            this.crystalButton_Browse.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Browse.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Browse.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Browse.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Browse.ButtonCornorRadius = 5;
            this.crystalButton_Browse.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Browse.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Browse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_Browse.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Browse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Browse.IsButtonFoucs = false;
            this.crystalButton_Browse.Location = new System.Drawing.Point(356, 33);
            this.crystalButton_Browse.Name = "crystalButton_Browse";
            this.crystalButton_Browse.Size = new System.Drawing.Size(35, 32);
            this.crystalButton_Browse.TabIndex = 11;
            this.crystalButton_Browse.Text = "...";
            this.crystalButton_Browse.Transparency = 50;
            this.crystalButton_Browse.UseVisualStyleBackColor = false;
            this.crystalButton_Browse.Click += new System.EventHandler(this.crystalButton_Browse_Click);
            // 
            // folderBrowserDialog_ProgramPath
            // 
            this.folderBrowserDialog_ProgramPath.ShowNewFolderButton = false;
            // 
            // radioSeperateBar_ChgProgram
            // 
            this.radioSeperateBar_ChgProgram.CheckState = true;
            this.radioSeperateBar_ChgProgram.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.radioSeperateBar_ChgProgram.GradualStartColor = System.Drawing.Color.DeepSkyBlue;
            this.radioSeperateBar_ChgProgram.GradualStopColor = System.Drawing.Color.LightBlue;
            this.radioSeperateBar_ChgProgram.Location = new System.Drawing.Point(13, 7);
            this.radioSeperateBar_ChgProgram.Name = "radioSeperateBar_ChgProgram";
            this.radioSeperateBar_ChgProgram.SeperateLineHeight = 2;
            this.radioSeperateBar_ChgProgram.Size = new System.Drawing.Size(429, 22);
            this.radioSeperateBar_ChgProgram.TabIndex = 12;
            this.radioSeperateBar_ChgProgram.Text = "更改控制系统程序";
            this.radioSeperateBar_ChgProgram.RadioButtonClicked += new System.EventHandler(this.radioSeperateBar_ChgProgram_RadioButtonClicked);
            this.radioSeperateBar_ChgProgram.CheckedChanged += new System.EventHandler(this.radioSeperateBar_ChgProgram_CheckedChanged);
            // 
            // radioSeperateBar_ReturnInitSetting
            // 
            this.radioSeperateBar_ReturnInitSetting.CheckState = false;
            this.radioSeperateBar_ReturnInitSetting.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.radioSeperateBar_ReturnInitSetting.GradualStartColor = System.Drawing.Color.DeepSkyBlue;
            this.radioSeperateBar_ReturnInitSetting.GradualStopColor = System.Drawing.Color.LightBlue;
            this.radioSeperateBar_ReturnInitSetting.Location = new System.Drawing.Point(13, 123);
            this.radioSeperateBar_ReturnInitSetting.Name = "radioSeperateBar_ReturnInitSetting";
            this.radioSeperateBar_ReturnInitSetting.SeperateLineHeight = 2;
            this.radioSeperateBar_ReturnInitSetting.Size = new System.Drawing.Size(428, 22);
            this.radioSeperateBar_ReturnInitSetting.TabIndex = 13;
            this.radioSeperateBar_ReturnInitSetting.Text = "返回出厂设置";
            this.radioSeperateBar_ReturnInitSetting.RadioButtonClicked += new System.EventHandler(this.radioSeperateBar_ReturnInitSetting_RadioButtonClicked);
            this.radioSeperateBar_ReturnInitSetting.CheckedChanged += new System.EventHandler(this.radioSeperateBar_ReturnInitSetting_CheckedChanged);
            // 
            // crystalButton_LoadSystemConfigFile
            // 
            this.crystalButton_LoadSystemConfigFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadSystemConfigFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadSystemConfigFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadSystemConfigFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadSystemConfigFile.ButtonCornorRadius = 5;
            this.crystalButton_LoadSystemConfigFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadSystemConfigFile.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadSystemConfigFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadSystemConfigFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadSystemConfigFile.IsButtonFoucs = false;
            this.crystalButton_LoadSystemConfigFile.Location = new System.Drawing.Point(288, 219);
            this.crystalButton_LoadSystemConfigFile.Name = "crystalButton_LoadSystemConfigFile";
            this.crystalButton_LoadSystemConfigFile.Size = new System.Drawing.Size(147, 32);
            this.crystalButton_LoadSystemConfigFile.TabIndex = 15;
            this.crystalButton_LoadSystemConfigFile.Text = "载入系统配置文件";
            this.crystalButton_LoadSystemConfigFile.Transparency = 50;
            this.crystalButton_LoadSystemConfigFile.UseVisualStyleBackColor = false;
            this.crystalButton_LoadSystemConfigFile.Click += new System.EventHandler(this.crystalButton_LoadSystemConfigFile_Click);
            // 
            // openFileDialog_Open
            // 
            this.openFileDialog_Open.FileName = "SystemConfig";
            this.openFileDialog_Open.Filter = "Config Files(*.cng)|*.cng";
            // 
            // seperatePanel_LoadSystemParam
            // 
            this.seperatePanel_LoadSystemParam.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.seperatePanel_LoadSystemParam.ForeColor = System.Drawing.Color.Black;
            this.seperatePanel_LoadSystemParam.GradualStartColor = System.Drawing.Color.DeepSkyBlue;
            this.seperatePanel_LoadSystemParam.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_LoadSystemParam.Location = new System.Drawing.Point(13, 191);
            this.seperatePanel_LoadSystemParam.Name = "seperatePanel_LoadSystemParam";
            this.seperatePanel_LoadSystemParam.SeperateLineHeight = 2;
            this.seperatePanel_LoadSystemParam.Size = new System.Drawing.Size(426, 19);
            this.seperatePanel_LoadSystemParam.TabIndex = 51;
            this.seperatePanel_LoadSystemParam.Text = "系统配置";
            // 
            // ConfigGuid_ProgramCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.seperatePanel_LoadSystemParam);
            this.Controls.Add(this.crystalButton_LoadSystemConfigFile);
            this.Controls.Add(this.radioSeperateBar_ReturnInitSetting);
            this.Controls.Add(this.radioSeperateBar_ChgProgram);
            this.Controls.Add(this.crystalButton_Browse);
            this.Controls.Add(this.label_DataPath);
            this.Controls.Add(this.textBox_ProgramPath);
            this.Controls.Add(this.crystalButton_ChgProgram);
            this.Controls.Add(this.crystalButton_ReturnInit);
            this.Controls.Add(this.label_VersionNo);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.comboBox_Program);
            this.Name = "ConfigGuid_ProgramCtrl";
            this.Size = new System.Drawing.Size(443, 280);
            this.Load += new System.EventHandler(this.ConfigGuid_ProgramCtrl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_Program;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Label label_VersionNo;
        private Nova.Control.CrystalButton crystalButton_ReturnInit;
        private Nova.Control.CrystalButton crystalButton_ChgProgram;
        private System.Windows.Forms.TextBox textBox_ProgramPath;
        private System.Windows.Forms.Label label_DataPath;
        private Nova.Control.CrystalButton crystalButton_Browse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_ProgramPath;
        private Nova.Control.Panel.RadioSeperateBar radioSeperateBar_ChgProgram;
        private Nova.Control.Panel.RadioSeperateBar radioSeperateBar_ReturnInitSetting;
        private Nova.Control.CrystalButton crystalButton_LoadSystemConfigFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Open;
        private Nova.Control.Panel.SeperatePanel seperatePanel_LoadSystemParam;
    }
}
