namespace Nova.LCT.UI
{
    public class ConfigGuid_AutomaticParm_OE : System.Windows.Forms.UserControl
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
            this.label_CurLEDColor = new System.Windows.Forms.Label();
            this.radioButton_Black = new System.Windows.Forms.RadioButton();
            this.radioButton_Lighted = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label_CurLEDColor
            // 
            this.label_CurLEDColor.AutoSize = true;
            this.label_CurLEDColor.Location = new System.Drawing.Point(13, 13);
            this.label_CurLEDColor.Name = "label_CurLEDColor";
            this.label_CurLEDColor.Size = new System.Drawing.Size(173, 12);
            this.label_CurLEDColor.TabIndex = 5;
            this.label_CurLEDColor.Text = "观察当前显示模块，其显示为：";
            // 
            // radioButton_Black
            // 
            this.radioButton_Black.AutoSize = true;
            this.radioButton_Black.Checked = true;
            this.radioButton_Black.Location = new System.Drawing.Point(46, 42);
            this.radioButton_Black.Name = "radioButton_Black";
            this.radioButton_Black.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Black.TabIndex = 6;
            this.radioButton_Black.TabStop = true;
            this.radioButton_Black.Text = "全黑";
            this.radioButton_Black.UseVisualStyleBackColor = true;
            // 
            // radioButton_Lighted
            // 
            this.radioButton_Lighted.AutoSize = true;
            this.radioButton_Lighted.Location = new System.Drawing.Point(191, 42);
            this.radioButton_Lighted.Name = "radioButton_Lighted";
            this.radioButton_Lighted.Size = new System.Drawing.Size(59, 16);
            this.radioButton_Lighted.TabIndex = 7;
            this.radioButton_Lighted.Text = "有显示";
            this.radioButton_Lighted.UseVisualStyleBackColor = true;
            // 
            // ConfigGuid_AutomaticParm_OE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.radioButton_Lighted);
            this.Controls.Add(this.radioButton_Black);
            this.Controls.Add(this.label_CurLEDColor);
            this.Name = "ConfigGuid_AutomaticParm_OE";
            this.Size = new System.Drawing.Size(408, 88);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_CurLEDColor;
        private System.Windows.Forms.RadioButton radioButton_Black;
        private System.Windows.Forms.RadioButton radioButton_Lighted;

        /// <summary>
        /// 显示是亮OE还是暗OE
        /// </summary>
        public global::LCT.Common.OESignificantBitType OEType
        {
            get
            {
                if (this.radioButton_Black.Checked)
                {
                    return global::LCT.Common.OESignificantBitType.ForceBlack;
                }
                else
                {
                    return global::LCT.Common.OESignificantBitType.Normal;
                }
            }
        }

        public ConfigGuid_AutomaticParm_OE()
        {
            InitializeComponent();
        }

        public void UpdateLanguage(string lanFileName, string resName)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(lanFileName, resName, this);
        }
    }
}
