/*
 * Keeps the notes filling this control: resizing the control stretches the grouper and inner
 * panel, and the panel's resize then fits the label container to the panel's width.
 */
using System;
using System.Windows.Forms;

namespace Nova.LCT.UI
{
    public partial class ConfigGuid_ProgramNote : UserControl
    {

        /// <summary>
        /// constructor
        /// </summary>
        public ConfigGuid_ProgramNote()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 控件大小改变时响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigGuid_ProgramNote_SizeChanged(object sender, EventArgs e)
        {
            this.grouper_Notice.Width = this.Width;
            this.grouper_Notice.Height = this.Height;
            // The panel's Left offset is the margin on both sides and at the bottom; at the
            // designer's Left 4, Top 14, a 192x433 control gives a 184x415 panel.
            this.panel_Main.Width = this.grouper_Notice.Width - 2 * this.panel_Main.Left;
            this.panel_Main.Height = this.grouper_Notice.Height - this.panel_Main.Top - this.panel_Main.Left;

        }

        private void panel_Main_SizeChanged(object sender, EventArgs e)
        {
            this.autoLabelGrouperContainer_Program.Width = this.panel_Main.Width;
            // When the container is taller than the auto-scrolling panel, a vertical scrollbar
            // appears, so 18 pixels are left for it.
            if (this.panel_Main.Height < this.autoLabelGrouperContainer_Program.Height)
            {
                this.autoLabelGrouperContainer_Program.Width = this.panel_Main.Width - 18;
            }
        }

    }
}
