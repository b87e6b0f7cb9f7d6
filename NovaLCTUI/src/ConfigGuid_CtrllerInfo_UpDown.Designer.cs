namespace Nova.LCT.UI
{
    partial class ConfigGuid_CtrllerInfo_UpDown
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

        private void InitializeComponent()
        {
            this.label_First8Cols = new System.Windows.Forms.Label();
            this.numericUpDown_ScannerCols = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Last8PixelRows = new System.Windows.Forms.NumericUpDown();
            this.label_Last8PixelRows = new System.Windows.Forms.Label();
            this.label_Last8ScannerCols = new System.Windows.Forms.Label();
            this.textBox_Last8ScannerCols = new System.Windows.Forms.TextBox();
            this.numericUpDown_First8PixelRows = new System.Windows.Forms.NumericUpDown();
            this.label_First8PixelRows = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScannerCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Last8PixelRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_First8PixelRows)).BeginInit();
            this.SuspendLayout();
            // 
            // label_First8Cols
            // 
            this.label_First8Cols.Location = new System.Drawing.Point(3, 2);
            this.label_First8Cols.Name = "label_First8Cols";
            this.label_First8Cols.Size = new System.Drawing.Size(144, 25);
            this.label_First8Cols.TabIndex = 0;
            this.label_First8Cols.Text = "前8口带载扫描板网口数:";
            this.label_First8Cols.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ScannerCols
            // 
            this.numericUpDown_ScannerCols.Location = new System.Drawing.Point(151, 4);
            this.numericUpDown_ScannerCols.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_ScannerCols.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ScannerCols.Name = "numericUpDown_ScannerCols";
            this.numericUpDown_ScannerCols.Size = new System.Drawing.Size(65, 21);
            this.numericUpDown_ScannerCols.TabIndex = 8;
            this.numericUpDown_ScannerCols.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ScannerCols.ValueChanged += new System.EventHandler(this.numericUpDown_ScannerCols_ValueChanged);
            // 
            // numericUpDown_Last8PixelRows
            // 
            this.numericUpDown_Last8PixelRows.Location = new System.Drawing.Point(151, 85);
            this.numericUpDown_Last8PixelRows.Maximum = new decimal(new int[] { 40000, 0, 0, 0 });
            this.numericUpDown_Last8PixelRows.Name = "numericUpDown_Last8PixelRows";
            this.numericUpDown_Last8PixelRows.Size = new System.Drawing.Size(65, 21);
            this.numericUpDown_Last8PixelRows.TabIndex = 14;
            this.numericUpDown_Last8PixelRows.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_Last8PixelRows
            // 
            this.label_Last8PixelRows.Location = new System.Drawing.Point(3, 83);
            this.label_Last8PixelRows.Name = "label_Last8PixelRows";
            this.label_Last8PixelRows.Size = new System.Drawing.Size(144, 24);
            this.label_Last8PixelRows.TabIndex = 13;
            this.label_Last8PixelRows.Text = "后8口带载像素行数:";
            this.label_Last8PixelRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Last8ScannerCols
            // 
            this.label_Last8ScannerCols.Location = new System.Drawing.Point(3, 28);
            this.label_Last8ScannerCols.Name = "label_Last8ScannerCols";
            this.label_Last8ScannerCols.Size = new System.Drawing.Size(144, 25);
            this.label_Last8ScannerCols.TabIndex = 11;
            this.label_Last8ScannerCols.Text = "后8口带载扫描板网口数:";
            this.label_Last8ScannerCols.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Last8ScannerCols
            // 
            this.textBox_Last8ScannerCols.Location = new System.Drawing.Point(151, 31);
            this.textBox_Last8ScannerCols.Name = "textBox_Last8ScannerCols";
            this.textBox_Last8ScannerCols.ReadOnly = true;
            this.textBox_Last8ScannerCols.Size = new System.Drawing.Size(65, 21);
            this.textBox_Last8ScannerCols.TabIndex = 15;
            // 
            // numericUpDown_First8PixelRows
            // 
            this.numericUpDown_First8PixelRows.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_First8PixelRows.Location = new System.Drawing.Point(151, 58);
            this.numericUpDown_First8PixelRows.Maximum = new decimal(new int[] { 40000, 0, 0, 0 });
            this.numericUpDown_First8PixelRows.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_First8PixelRows.Name = "numericUpDown_First8PixelRows";
            this.numericUpDown_First8PixelRows.Size = new System.Drawing.Size(65, 21);
            this.numericUpDown_First8PixelRows.TabIndex = 17;
            this.numericUpDown_First8PixelRows.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label_First8PixelRows
            // 
            this.label_First8PixelRows.Location = new System.Drawing.Point(3, 56);
            this.label_First8PixelRows.Name = "label_First8PixelRows";
            this.label_First8PixelRows.Size = new System.Drawing.Size(144, 25);
            this.label_First8PixelRows.TabIndex = 16;
            this.label_First8PixelRows.Text = "前8口带载像素行数:";
            this.label_First8PixelRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ConfigGuid_CtrllerInfo_UpDown
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.numericUpDown_First8PixelRows);
            this.Controls.Add(this.label_First8PixelRows);
            this.Controls.Add(this.textBox_Last8ScannerCols);
            this.Controls.Add(this.numericUpDown_Last8PixelRows);
            this.Controls.Add(this.label_Last8PixelRows);
            this.Controls.Add(this.label_Last8ScannerCols);
            this.Controls.Add(this.numericUpDown_ScannerCols);
            this.Controls.Add(this.label_First8Cols);
            this.Name = "ConfigGuid_CtrllerInfo_UpDown";
            this.Size = new System.Drawing.Size(217, 113);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScannerCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Last8PixelRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_First8PixelRows)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_First8Cols;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScannerCols;
        private System.Windows.Forms.NumericUpDown numericUpDown_Last8PixelRows;
        private System.Windows.Forms.Label label_Last8PixelRows;
        private System.Windows.Forms.Label label_Last8ScannerCols;
        private System.Windows.Forms.TextBox textBox_Last8ScannerCols;
        private System.Windows.Forms.NumericUpDown numericUpDown_First8PixelRows;
        private System.Windows.Forms.Label label_First8PixelRows;
    }
}
