using System;
using System.Drawing;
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
        private Label label_ComPort;
        private ListBox listBox_ComPort;
        private Button button_OK;
        private Button button_Cancel;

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

        private void InitializeComponent()
        {
            this.label_ComPort = new Label();
            this.listBox_ComPort = new ListBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            this.label_ComPort.AutoSize = true;
            this.label_ComPort.Location = new Point(12, 12);
            this.label_ComPort.Name = "label_ComPort";
            this.label_ComPort.Text = "串口:";
            this.listBox_ComPort.Location = new Point(12, 32);
            this.listBox_ComPort.Name = "listBox_ComPort";
            this.listBox_ComPort.Size = new Size(200, 100);
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_OK.Location = new Point(56, 142);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 25);
            this.button_OK.Text = "确定";
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(137, 142);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 25);
            this.button_Cancel.Text = "取消";
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(224, 179);
            this.Controls.Add(this.label_ComPort);
            this.Controls.Add(this.listBox_ComPort);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormComPort";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "串口选择";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
