using System;
using System.IO.Ports;
using System.Windows.Forms;

using Nova.Resource.Language;

namespace Nova.LCT.UI
{
    /// <summary>
    /// 串口选择对话框：列出本机串口，确定后给出选中的串口名
    /// </summary>
    public class FormComPort : Form
    {
        public FormComPort()
        {
            InitializeComponent();
            listBox_ComPort.Items.AddRange(SerialPort.GetPortNames());
            if (listBox_ComPort.Items.Count > 0)
            {
                listBox_ComPort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 选中的串口名，未选中时为null
        /// </summary>
        public string ComPortName
        {
            get { return listBox_ComPort.SelectedItem as string; }
        }

        /// <summary>
        /// 更新语言，resName为空时用窗体名作资源段名
        /// </summary>
        public void UpdateLanguage(string lanFileName, string resName)
        {
            MultiLanguageUtils.UpdateLanguage(lanFileName, string.IsNullOrEmpty(resName) ? this.Name : resName, this);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label_ComPort = new System.Windows.Forms.Label();
            this.listBox_ComPort = new System.Windows.Forms.ListBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ComPort
            // 
            this.label_ComPort.AutoSize = true;
            this.label_ComPort.Location = new System.Drawing.Point(12, 12);
            this.label_ComPort.Name = "label_ComPort";
            this.label_ComPort.Text = "串口:";
            // 
            // listBox_ComPort
            // 
            this.listBox_ComPort.Location = new System.Drawing.Point(12, 32);
            this.listBox_ComPort.Name = "listBox_ComPort";
            this.listBox_ComPort.Size = new System.Drawing.Size(200, 100);
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(56, 142);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 25);
            this.button_OK.Text = "确定";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(137, 142);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 25);
            this.button_Cancel.Text = "取消";
            // 
            // FormComPort
            // 
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(224, 179);
            this.Controls.Add(this.label_ComPort);
            this.Controls.Add(this.listBox_ComPort);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormComPort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "串口选择";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_ComPort;
        private System.Windows.Forms.ListBox listBox_ComPort;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
