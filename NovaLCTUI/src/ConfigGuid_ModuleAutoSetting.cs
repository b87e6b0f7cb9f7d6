using System;
using System.Windows.Forms;

using LCT.Common;
using Nova.LCT.Communication;
using Nova.Control.GuidGrouper;

namespace Nova.LCT.UI
{
    /// <summary>
    /// 导航页模块智能设置：依次打开智能设置向导的各步骤
    /// </summary>
    public class ConfigGuid_ModuleAutoSetting : UserControl, IUpdate, IConfigGuid
    {
        #region 操作返回事件
        private GuidOperEventHandler m_GuidOperResEvent;
        /// <summary>
        /// 操作返回事件
        /// </summary>
        public event GuidOperEventHandler GuidOperResEvent
        {
            add
            {
                m_GuidOperResEvent += value;
            }
            remove
            {
                m_GuidOperResEvent -= value;
            }
        }
        #endregion

        #region 变量
        private static LCTServerOperator stc_serverOper = null;
        private LCTServerOperator _serverOperator = null;
        private string _strLangFile = "";
        private SmartSetForm _curStepForm = null;
        private int _curStepIndex = -1;
        #endregion

        #region 属性
        /// <summary>
        /// 智能设置各步骤使用的服务处理类
        /// </summary>
        public static LCTServerOperator ServerOper
        {
            get { return stc_serverOper; }
        }

        /// <summary>
        /// 服务处理类
        /// </summary>
        public LCTServerOperator ServerOperator
        {
            get { return _serverOperator; }
            set
            {
                _serverOperator = value;
                stc_serverOper = value;
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverOperator">服务处理器</param>
        public ConfigGuid_ModuleAutoSetting(LCTServerOperator serverOperator)
        {
            InitializeComponent();
            this.ServerOperator = serverOperator;
        }

        #region 公有方法
        /// <summary>
        /// 通信过程信息更新控制：转给当前打开的步骤
        /// </summary>
        public void UpdateControl(byte addr, string info, FreamResults res)
        {
            if (_curStepForm != null && !_curStepForm.IsDisposed)
            {
                _curStepForm.UpdateControl(addr, info, res);
            }
        }

        /// <summary>
        /// 更新语言：保存语言文件供各步骤使用
        /// </summary>
        public void UpdateLanguage(string lanFileName)
        {
            _strLangFile = lanFileName;
            FormProcessing.stc_LangFileName = lanFileName;
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(lanFileName, this.Name, this);
        }

        /// <summary>
        /// 启用或禁用控件
        /// </summary>
        public void EnableControls(bool enable)
        {
            this.crystalButton_SmartSet.Enabled = enable;
        }

        /// <summary>
        /// 每个点表中的点数：模块的点数分到每扫描、每数据组
        /// </summary>
        public static int GetPointCountOfPointTable(ScanType scan)
        {
            ChipInfo info = ServerOper.LedInf.ChipInfoList[0];
            int groupCount = Math.Max(1, Convert.ToInt32(info.Datagroup));
            return info.controllerInfo.pixColsInMod * info.controllerInfo.pixRowsInMod / (TypeConvertor.GetScanCount(scan) * groupCount);
        }

        /// <summary>
        /// 把扫描线参数的前paraCount个转换为格雷码
        /// </summary>
        public static byte[] ArrayAsGlayCode(byte[] scanLinePara, int paraCount)
        {
            byte[] glayCode = (byte[])scanLinePara.Clone();
            for (int i = 0; i < Math.Min(paraCount, glayCode.Length); i++)
            {
                glayCode[i] = (byte)(scanLinePara[i] ^ (scanLinePara[i] >> 1));
            }
            return glayCode;
        }
        #endregion

        #region 智能设置步骤
        private static readonly AutoSetStepType[] STEP_ORDER = new AutoSetStepType[]
        {
            AutoSetStepType.Module, AutoSetStepType.OE, AutoSetStepType.RGBMapping,
            AutoSetStepType.UnusedScan, AutoSetStepType.FirstScanLine, AutoSetStepType.PointDistribute
        };

        private void crystalButton_SmartSet_Click(object sender, EventArgs e)
        {
            if (_curStepForm != null || !UC_ConfigGuid.IsCanCommunicate(_serverOperator, this.ParentForm))
            {
                return;
            }
            //没有第5步：每次智能设置都从默认的扫描线顺序开始，不用上次留下的扫描线参数
            Form_AutoSetStep5.OutputScanPara(null);
            OpenStep(0);
        }

        /// <summary>
        /// 打开第index步
        /// </summary>
        private void OpenStep(int index)
        {
            SmartSetForm stepForm = CreateStepForm(STEP_ORDER[index]);
            _curStepIndex = index;
            _curStepForm = stepForm;
            stepForm.SetStartedEvent += new AutoSetBeginEventHandler(OnStepStarted);
            stepForm.SetFinishedEvent += new AutoSetFinishEventHandler(OnStepFinished);
            stepForm.UpdateLanguage(_strLangFile);
            ReportStatus(GuidItem.GuidStatus.Waiting);
            stepForm.Show(this.ParentForm);
        }

        private SmartSetForm CreateStepForm(AutoSetStepType stepType)
        {
            byte[] scanLinePara = Form_AutoSetStep5.stc_ScanLinePara;
            if (scanLinePara == null)
            {
                scanLinePara = new byte[16] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
            }
            switch (stepType)
            {
                case AutoSetStepType.Module:
                    return new Form_AutoSetStep1();
                case AutoSetStepType.OE:
                    return new Form_AutoSetStep2();
                case AutoSetStepType.RGBMapping:
                    return new Form_AutoSetStep3();
                case AutoSetStepType.UnusedScan:
                    Form_AutoSetStep6 step6 = new Form_AutoSetStep6();
                    step6.ScanLineArray = scanLinePara;
                    return step6;
                case AutoSetStepType.FirstScanLine:
                    Form_AutoSetStep7 step7 = new Form_AutoSetStep7();
                    step7.ScanLineArray = scanLinePara;
                    return step7;
                default:
                    Form_AutoSetStepPointDistribute pointDistribute = new Form_AutoSetStepPointDistribute();
                    pointDistribute.ScanLineArray = scanLinePara;
                    // 扫描类型步骤不在向导中：扫描点间隔沿用控制器当前的点间隔
                    Form_AutoSetStep4.stc_scanInterval = ServerOper.LedInf.ChipInfoList[0].PointInterval;
                    return pointDistribute;
            }
        }

        private void OnStepStarted(Form sender, AutoSetStepType type)
        {
            ReportStatus(GuidItem.GuidStatus.Waiting);
        }

        /// <summary>
        /// 一步结束：成功时打开下一步，最后一步成功时完成；失败或取消时结束智能设置
        /// </summary>
        private void OnStepFinished(Form sender, AutoSetStepType type, bool bResult)
        {
            SmartSetForm stepForm = (SmartSetForm)sender;
            if (stepForm != _curStepForm)
            {
                return;
            }
            stepForm.IsClosing = true;
            _curStepForm = null;
            this.BeginInvoke((MethodInvoker)delegate
            {
                if (!stepForm.IsDisposed)
                {
                    stepForm.Close();
                }
                if (!bResult)
                {
                    ReportStatus(GuidItem.GuidStatus.HasFailed);
                }
                else if (_curStepIndex + 1 < STEP_ORDER.Length)
                {
                    OpenStep(_curStepIndex + 1);
                }
                else
                {
                    ReportStatus(GuidItem.GuidStatus.Finished);
                }
            });
        }

        private void ReportStatus(GuidItem.GuidStatus status)
        {
            if (m_GuidOperResEvent != null)
            {
                m_GuidOperResEvent(GuidOperStep.ModuleInfo, status, 0);
            }
        }
        #endregion

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label_Notice = new System.Windows.Forms.Label();
            this.crystalButton_SmartSet = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_Notice
            // 
            this.label_Notice.Location = new System.Drawing.Point(20, 20);
            this.label_Notice.Name = "label_Notice";
            this.label_Notice.Size = new System.Drawing.Size(400, 40);
            this.label_Notice.Text = "按智能设置向导逐步设置模块参数、OE极性、RGB映射、扫描线和走线表。";
            // 
            // crystalButton_SmartSet
            // 
            this.crystalButton_SmartSet.Location = new System.Drawing.Point(20, 70);
            this.crystalButton_SmartSet.Name = "crystalButton_SmartSet";
            this.crystalButton_SmartSet.Size = new System.Drawing.Size(120, 28);
            this.crystalButton_SmartSet.Text = "智能设置";
            this.crystalButton_SmartSet.Click += new System.EventHandler(this.crystalButton_SmartSet_Click);
            // 
            // ConfigGuid_ModuleAutoSetting
            // 
            this.Controls.Add(this.label_Notice);
            this.Controls.Add(this.crystalButton_SmartSet);
            this.Name = "ConfigGuid_ModuleAutoSetting";
            this.Size = new System.Drawing.Size(460, 320);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_Notice;
        private Nova.Control.CrystalButton crystalButton_SmartSet;
    }
}
