namespace Nova.LCT.UI
{
    partial class FormProcessing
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
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.label_WaitNote = new System.Windows.Forms.Label();
            this.timer_Wait = new System.Windows.Forms.Timer(this.components);
            this.progressIndicator_Wait = new ProgressControls.ProgressIndicator();
            this.SuspendLayout();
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
            this.crystalButton_Cancel.Location = new System.Drawing.Point(282, 58);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(77, 32);
            this.crystalButton_Cancel.TabIndex = 46;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // label_WaitNote
            // 
            this.label_WaitNote.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.label_WaitNote.Location = new System.Drawing.Point(61, 9);
            this.label_WaitNote.Name = "label_WaitNote";
            this.label_WaitNote.Size = new System.Drawing.Size(298, 46);
            this.label_WaitNote.TabIndex = 47;
            this.label_WaitNote.Text = "                ";
            this.label_WaitNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer_Wait
            // 
            this.timer_Wait.Enabled = true;
            this.timer_Wait.Interval = 200;
            // 
            // progressIndicator_Wait
            // 
            this.progressIndicator_Wait.BackColor = System.Drawing.Color.WhiteSmoke;
            this.progressIndicator_Wait.CircleColor = System.Drawing.Color.Green;
            this.progressIndicator_Wait.Location = new System.Drawing.Point(10, 9);
            this.progressIndicator_Wait.Name = "progressIndicator_Wait";
            this.progressIndicator_Wait.Size = new System.Drawing.Size(47, 47);
            this.progressIndicator_Wait.TabIndex = 48;
            this.progressIndicator_Wait.Text = "progressIndicator1";
            // 
            // FormProcessing
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BackgroundImage = Properties.Resources.newLayout;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(371, 96);
            this.Controls.Add(this.progressIndicator_Wait);
            this.Controls.Add(this.label_WaitNote);
            this.Controls.Add(this.crystalButton_Cancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormProcessing";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form_IsProcessing";
            this.Load += new System.EventHandler(this.FormProcessing_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormProcessing_FormClosed);
            this.ResumeLayout(false);
        }

        private Nova.Control.CrystalButton crystalButton_Cancel;
        private System.Windows.Forms.Label label_WaitNote;
        private System.Windows.Forms.Timer timer_Wait;
        private ProgressControls.ProgressIndicator progressIndicator_Wait;
    }
}
