namespace Nova.LCT.UI
{
    partial class ConfigGuid_CtrllerInfo_LeftRight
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
            this.label_ScannerRows = new System.Windows.Forms.Label();
            this.numericUpDown_ScannerRows = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ScannerCols = new System.Windows.Forms.NumericUpDown();
            this.label_ScannerCols = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScannerRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScannerCols)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown_ScannerRows
            // 
            this.numericUpDown_ScannerRows.Location = new System.Drawing.Point(144, 36);
            this.numericUpDown_ScannerRows.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDown_ScannerRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScannerRows.Name = "numericUpDown_ScannerRows";
            this.numericUpDown_ScannerRows.Size = new System.Drawing.Size(65, 21);
            this.numericUpDown_ScannerRows.TabIndex = 9;
            this.numericUpDown_ScannerRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});

            // 
            // numericUpDown_ScannerCols
            // 
            this.numericUpDown_ScannerCols.Location = new System.Drawing.Point(144, 7);
            this.numericUpDown_ScannerCols.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_ScannerCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScannerCols.Name = "numericUpDown_ScannerCols";
            this.numericUpDown_ScannerCols.Size = new System.Drawing.Size(65, 21);
            this.numericUpDown_ScannerCols.TabIndex = 7;
            this.numericUpDown_ScannerCols.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});

            // 
            // label_ScannerRows
            // 
            this.label_ScannerRows.Location = new System.Drawing.Point(4, 31);
            this.label_ScannerRows.Name = "label_ScannerRows";
            this.label_ScannerRows.Size = new System.Drawing.Size(131, 25);
            this.label_ScannerRows.TabIndex = 8;
            this.label_ScannerRows.Text = "单个网口的扫描板个数:";
            this.label_ScannerRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ScannerCols
            // 
            this.label_ScannerCols.Location = new System.Drawing.Point(4, 4);
            this.label_ScannerCols.Name = "label_ScannerCols";
            this.label_ScannerCols.Size = new System.Drawing.Size(134, 27);
            this.label_ScannerCols.TabIndex = 6;
            this.label_ScannerCols.Text = "带载扫描板的网口数:";
            this.label_ScannerCols.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ConfigGuid_CtrllerInfo_LeftRight
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label_ScannerRows);
            this.Controls.Add(this.numericUpDown_ScannerRows);
            this.Controls.Add(this.numericUpDown_ScannerCols);
            this.Controls.Add(this.label_ScannerCols);
            this.Name = "ConfigGuid_CtrllerInfo_LeftRight";
            this.Size = new System.Drawing.Size(217, 62);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScannerRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScannerCols)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_ScannerRows;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScannerRows;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScannerCols;
        private System.Windows.Forms.Label label_ScannerCols;


    }
}
