using System;
using System.Drawing;
using System.Windows.Forms;

using Nova.LCT.Communication;

namespace Nova.LCT.UI
{
    /// <summary>
    /// 程序入口：创建服务操作对象和承载配置向导的窗体
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainForm(new LCTServerOperator(), args.Length > 0 ? args[0] : null));
        }

        /// <summary>
        /// 创建主窗体：UC_ConfigGuid承载于窗体中，服务的回复交给UpdateControl；
        /// 配置向导加载（各步骤页面创建）后更新语言，未给出语言文件时用内置的中文
        /// </summary>
        public static Form CreateMainForm(LCTServerOperator serverOperator, string lanFileName)
        {
            Form mainForm = new Form();
            mainForm.Text = "配置向导";
            mainForm.ClientSize = new Size(1000, 680);
            UC_ConfigGuid configGuid = new UC_ConfigGuid(serverOperator);
            configGuid.Dock = DockStyle.Fill;
            mainForm.Controls.Add(configGuid);
            serverOperator.ReplyReceived += configGuid.UpdateControl;
            configGuid.Load += delegate { configGuid.UpdateLanguage(lanFileName ?? ""); };
            return mainForm;
        }
    }
}
