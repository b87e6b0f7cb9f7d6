namespace Nova.LCT.UI
{
    partial class FormConfigDisp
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
            this.components = new System.ComponentModel.Container();
            this.panel_DisplayZone = new System.Windows.Forms.Panel();
            this.panel_BackupDispZone = new System.Windows.Forms.Panel();
            this.timer_Fliker = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // panel_DisplayZone
            // 
            this.panel_DisplayZone.Location = new System.Drawing.Point(0, 0);
            this.panel_DisplayZone.Name = "panel_DisplayZone";
            this.panel_DisplayZone.Size = new System.Drawing.Size(135, 134);
            this.panel_DisplayZone.TabIndex = 0;
            this.panel_DisplayZone.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_DisplayZone_Paint);
            // 
            // panel_BackupDispZone
            // 
            this.panel_BackupDispZone.Location = new System.Drawing.Point(178, 95);
            this.panel_BackupDispZone.Name = "panel_BackupDispZone";
            this.panel_BackupDispZone.Size = new System.Drawing.Size(46, 30);
            this.panel_BackupDispZone.TabIndex = 1;
            this.panel_BackupDispZone.Visible = false;
            // 
            // timer_Fliker
            // 
            this.timer_Fliker.Enabled = true;
            this.timer_Fliker.Interval = 400;
            this.timer_Fliker.Tick += new System.EventHandler(this.timer_Fliker_Tick);
            // 
            // FormConfigDisp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(292, 157);
            this.Controls.Add(this.panel_BackupDispZone);
            this.Controls.Add(this.panel_DisplayZone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormConfigDisp";
            this.ShowInTaskbar = false;
            this.Text = "FormConfigDisp";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_DisplayZone;
        private System.Windows.Forms.Panel panel_BackupDispZone;
        private System.Windows.Forms.Timer timer_Fliker;
    }
}
