namespace Nova.LCT.UI
{
    partial class ConfigGuid_ProgramNote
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grouper_Notice = new CodeVendor.Controls.Grouper();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.autoLabelGrouperContainer_Program = new Nova.Control.AutoLableGrouper.AutoLabelGrouperContainer();
            this.singleAutoLableGrouperContainer_ChgProgram = new Nova.Control.AutoLableGrouper.SingleAutoLableGrouperContainer();
            this.autoLable_Note1 = new Nova.Control.AutoLableGrouper.AutoLable_NoLoc();
            this.autoLable_Note2 = new Nova.Control.AutoLableGrouper.AutoLable_NoLoc();
            this.singleAutoLableGrouperContainer_ReturnInit = new Nova.Control.AutoLableGrouper.SingleAutoLableGrouperContainer();
            this.autoLable_ReturnInit_Note1 = new Nova.Control.AutoLableGrouper.AutoLable_NoLoc();
            this.grouper_Notice.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.autoLabelGrouperContainer_Program.SuspendLayout();
            this.singleAutoLableGrouperContainer_ChgProgram.AutoLableSingleGrouper.SuspendLayout();
            this.singleAutoLableGrouperContainer_ReturnInit.AutoLableSingleGrouper.SuspendLayout();
            this.SuspendLayout();
            // 
            // grouper_Notice
            // 
            this.grouper_Notice.BackgroundColor = System.Drawing.Color.White;
            this.grouper_Notice.BackgroundGradientColor = System.Drawing.Color.LightGreen;
            this.grouper_Notice.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.ForwardDiagonal;
            this.grouper_Notice.BorderColor = System.Drawing.Color.DarkGray;
            this.grouper_Notice.BorderThickness = 1F;
            this.grouper_Notice.Controls.Add(this.panel_Main);
            this.grouper_Notice.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper_Notice.GroupImage = null;
            this.grouper_Notice.GroupTitle = "";
            this.grouper_Notice.GroupTitleBorder = true;
            this.grouper_Notice.GroupTitleFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grouper_Notice.GroupTitleIndentMode = CodeVendor.Controls.Grouper.TitleIndentMode.Left;
            this.grouper_Notice.Location = new System.Drawing.Point(0, -8);
            this.grouper_Notice.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grouper_Notice.Name = "grouper_Notice";
            this.grouper_Notice.Padding = new System.Windows.Forms.Padding(20);
            this.grouper_Notice.PaintGroupBox = false;
            this.grouper_Notice.RoundCorners = 10;
            this.grouper_Notice.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper_Notice.ShadowControl = false;
            this.grouper_Notice.ShadowThickness = 3;
            this.grouper_Notice.Size = new System.Drawing.Size(192, 433);
            this.grouper_Notice.TabIndex = 0;
            // 
            // panel_Main
            // 
            this.panel_Main.AutoScroll = true;
            this.panel_Main.Controls.Add(this.autoLabelGrouperContainer_Program);
            this.panel_Main.Location = new System.Drawing.Point(4, 14);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(185, 411);
            this.panel_Main.TabIndex = 5;
            this.panel_Main.SizeChanged += new System.EventHandler(this.panel_Main_SizeChanged);
            // 
            // autoLabelGrouperContainer_Program
            // 
            this.autoLabelGrouperContainer_Program.ContainerBorderColor = System.Drawing.Color.Black;
            this.autoLabelGrouperContainer_Program.Controls.Add(this.singleAutoLableGrouperContainer_ChgProgram);
            this.autoLabelGrouperContainer_Program.Controls.Add(this.singleAutoLableGrouperContainer_ReturnInit);
            this.autoLabelGrouperContainer_Program.Location = new System.Drawing.Point(0, 0);
            this.autoLabelGrouperContainer_Program.Name = "autoLabelGrouperContainer_Program";
            this.autoLabelGrouperContainer_Program.Size = new System.Drawing.Size(172, 435);
            this.autoLabelGrouperContainer_Program.TabIndex = 4;
            // 
            // singleAutoLableGrouperContainer_ChgProgram
            // 
            this.singleAutoLableGrouperContainer_ChgProgram.AutoLableSingleGrouper.ALeftLocation = 29;
            this.singleAutoLableGrouperContainer_ChgProgram.AutoLableSingleGrouper.AutoLableInterval = 4;
            this.singleAutoLableGrouperContainer_ChgProgram.AutoLableSingleGrouper.BackColor = System.Drawing.Color.Transparent;
            this.singleAutoLableGrouperContainer_ChgProgram.AutoLableSingleGrouper.Controls.Add(this.autoLable_Note1);
            this.singleAutoLableGrouperContainer_ChgProgram.AutoLableSingleGrouper.Controls.Add(this.autoLable_Note2);
            this.singleAutoLableGrouperContainer_ChgProgram.AutoLableSingleGrouper.Location = new System.Drawing.Point(1, 30);
            this.singleAutoLableGrouperContainer_ChgProgram.AutoLableSingleGrouper.Name = "singleAutoLableGrouper";
            this.singleAutoLableGrouperContainer_ChgProgram.AutoLableSingleGrouper.Size = new System.Drawing.Size(162, 288);
            this.singleAutoLableGrouperContainer_ChgProgram.AutoLableSingleGrouper.TabIndex = 2;
            this.singleAutoLableGrouperContainer_ChgProgram.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.singleAutoLableGrouperContainer_ChgProgram.BackColor = System.Drawing.Color.Transparent;
            this.singleAutoLableGrouperContainer_ChgProgram.BorderColor = System.Drawing.Color.Transparent;
            this.singleAutoLableGrouperContainer_ChgProgram.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.singleAutoLableGrouperContainer_ChgProgram.Name = "singleAutoLableGrouperContainer_ChgProgram";
            this.singleAutoLableGrouperContainer_ChgProgram.Size = new System.Drawing.Size(168, 320);
            this.singleAutoLableGrouperContainer_ChgProgram.Space = 2;
            this.singleAutoLableGrouperContainer_ChgProgram.TabIndex = 0;
            this.singleAutoLableGrouperContainer_ChgProgram.Text = "更改控制系统程序";
            this.singleAutoLableGrouperContainer_ChgProgram.TitleColor = System.Drawing.Color.Green;
            this.singleAutoLableGrouperContainer_ChgProgram.TitleFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.singleAutoLableGrouperContainer_ChgProgram.TitleImage = global::Nova.LCT.UI.Properties.Resources.Notice;
            // 
            // autoLable_Note1
            // 
            this.autoLable_Note1.Font = new System.Drawing.Font("宋体", 9F);
            this.autoLable_Note1.ForeColor = System.Drawing.Color.Black;
            this.autoLable_Note1.LableTextColor = System.Drawing.Color.Black;
            this.autoLable_Note1.LableWidth = 129;
            this.autoLable_Note1.Name = "autoLable_Note1";
            this.autoLable_Note1.Size = new System.Drawing.Size(129, 111);
            this.autoLable_Note1.TabIndex = 0;
            this.autoLable_Note1.Text = "1.首先选择程序包所在的路径，后在下拉框中选择正确的程序包名称；若下拉框中不存在程序包条目，请检查程序包是否完整；点击\"更改\"开始控制系统程序的更新。";
            this.autoLable_Note1.TextFont = new System.Drawing.Font("宋体", 9F);
            // 
            // autoLable_Note2
            // 
            this.autoLable_Note2.Font = new System.Drawing.Font("宋体", 9F);
            this.autoLable_Note2.ForeColor = System.Drawing.Color.Black;
            this.autoLable_Note2.LableTextColor = System.Drawing.Color.Black;
            this.autoLable_Note2.LableWidth = 129;
            this.autoLable_Note2.Name = "autoLable_Note2";
            this.autoLable_Note2.Size = new System.Drawing.Size(129, 171);
            this.autoLable_Note2.TabIndex = 1;
            this.autoLable_Note2.Text = "2:若控制系统与计算机连接正常但LCT无法检测到控制系统时, 更改程序前必须先关闭控制系统. 点击“更改”后在弹出的对话框中选择控制器连接到的串口, 点击“确定”开始程序的更改。若失败, 请确保上述操作正确或联系厂商。";
            this.autoLable_Note2.TextFont = new System.Drawing.Font("宋体", 9F);
            // 
            // singleAutoLableGrouperContainer_ReturnInit
            // 
            this.singleAutoLableGrouperContainer_ReturnInit.AutoLableSingleGrouper.ALeftLocation = 29;
            this.singleAutoLableGrouperContainer_ReturnInit.AutoLableSingleGrouper.AutoLableInterval = 2;
            this.singleAutoLableGrouperContainer_ReturnInit.AutoLableSingleGrouper.BackColor = System.Drawing.Color.Transparent;
            this.singleAutoLableGrouperContainer_ReturnInit.AutoLableSingleGrouper.Controls.Add(this.autoLable_ReturnInit_Note1);
            this.singleAutoLableGrouperContainer_ReturnInit.AutoLableSingleGrouper.Location = new System.Drawing.Point(1, 30);
            this.singleAutoLableGrouperContainer_ReturnInit.AutoLableSingleGrouper.Name = "singleAutoLableGrouper";
            this.singleAutoLableGrouperContainer_ReturnInit.AutoLableSingleGrouper.Size = new System.Drawing.Size(162, 77);
            this.singleAutoLableGrouperContainer_ReturnInit.AutoLableSingleGrouper.TabIndex = 2;
            this.singleAutoLableGrouperContainer_ReturnInit.BackColor = System.Drawing.Color.Transparent;
            this.singleAutoLableGrouperContainer_ReturnInit.BorderColor = System.Drawing.Color.Transparent;
            this.singleAutoLableGrouperContainer_ReturnInit.ForeColor = System.Drawing.Color.OrangeRed;
            this.singleAutoLableGrouperContainer_ReturnInit.Name = "singleAutoLableGrouperContainer_ReturnInit";
            this.singleAutoLableGrouperContainer_ReturnInit.Size = new System.Drawing.Size(168, 109);
            this.singleAutoLableGrouperContainer_ReturnInit.Space = 2;
            this.singleAutoLableGrouperContainer_ReturnInit.TabIndex = 1;
            this.singleAutoLableGrouperContainer_ReturnInit.Text = "还原到出厂设置";
            this.singleAutoLableGrouperContainer_ReturnInit.TitleColor = System.Drawing.Color.Green;
            this.singleAutoLableGrouperContainer_ReturnInit.TitleFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.singleAutoLableGrouperContainer_ReturnInit.TitleImage = global::Nova.LCT.UI.Properties.Resources.Notice;
            // 
            // autoLable_ReturnInit_Note1
            // 
            this.autoLable_ReturnInit_Note1.BackColor = System.Drawing.Color.Transparent;
            this.autoLable_ReturnInit_Note1.Font = new System.Drawing.Font("宋体", 9F);
            this.autoLable_ReturnInit_Note1.ForeColor = System.Drawing.Color.OrangeRed;
            this.autoLable_ReturnInit_Note1.LableTextColor = System.Drawing.Color.OrangeRed;
            this.autoLable_ReturnInit_Note1.LableWidth = 129;
            this.autoLable_ReturnInit_Note1.Name = "autoLable_ReturnInit_Note1";
            this.autoLable_ReturnInit_Note1.Size = new System.Drawing.Size(129, 75);
            this.autoLable_ReturnInit_Note1.TabIndex = 0;
            this.autoLable_ReturnInit_Note1.Text = "请注意:还原出厂设置后,控制系统的所有参数全部丢失。需要重新更改控制系统程序和重新进行所有参数设置；";
            this.autoLable_ReturnInit_Note1.TextFont = new System.Drawing.Font("宋体", 9F);
            // 
            // ConfigGuid_ProgramNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grouper_Notice);
            this.Name = "ConfigGuid_ProgramNote";
            this.Size = new System.Drawing.Size(192, 433);
            this.SizeChanged += new System.EventHandler(this.ConfigGuid_ProgramNote_SizeChanged);
            this.grouper_Notice.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.autoLabelGrouperContainer_Program.ResumeLayout(false);
            this.singleAutoLableGrouperContainer_ChgProgram.AutoLableSingleGrouper.ResumeLayout(false);
            this.singleAutoLableGrouperContainer_ReturnInit.AutoLableSingleGrouper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CodeVendor.Controls.Grouper grouper_Notice;
        private Nova.Control.AutoLableGrouper.AutoLabelGrouperContainer autoLabelGrouperContainer_Program;
        private Nova.Control.AutoLableGrouper.SingleAutoLableGrouperContainer singleAutoLableGrouperContainer_ChgProgram;
        private Nova.Control.AutoLableGrouper.SingleAutoLableGrouperContainer singleAutoLableGrouperContainer_ReturnInit;
        private Nova.Control.AutoLableGrouper.AutoLable_NoLoc autoLable_Note1;
        private System.Windows.Forms.Panel panel_Main;
        private Nova.Control.AutoLableGrouper.AutoLable_NoLoc autoLable_ReturnInit_Note1;
        private Nova.Control.AutoLableGrouper.AutoLable_NoLoc autoLable_Note2;
    }
}
