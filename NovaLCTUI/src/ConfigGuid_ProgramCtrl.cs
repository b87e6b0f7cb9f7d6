/*
 * Provides a configuration page that downloads a chosen program package to the display's control
 * chips, resets every chip to factory settings, or loads a system configuration file. A button
 * click checks and decrypts the package files, then sends the first command to chip 0, or, when no
 * chip answers, hands the MCU file to a serial boot loader on a port the user picks. After that,
 * UpdateControl receives each device reply and sends the next step, using the counters
 * _downLoadCnt and _initFactoryCnt and the _bLoadProgram flag to track progress. Every outcome is
 * passed to GuidOperResEvent subscribers as Waiting, Finished or HasFailed. Messages come from the
 * table loaded by UpdateLanguage, with built-in Chinese text as the fallback.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using LCT.Common;
using Nova.LCT.Communication;
using Nova.LCT.Parse;
using Nova.Windows.Forms;
using Nova.Control.GuidGrouper;
using Nova.Resource.Language;
using Nova.Codec.KeyCodec;
using Nova.LCT.Files;

namespace Nova.LCT.UI
{
    /// <summary>
    /// 导航页控制模块
    /// </summary>
    /// 
    public partial class ConfigGuid_ProgramCtrl : UserControl, IUpdate, IConfigGuid
    {
        #region 操作返回事件
        /// <summary>
        /// Backing delegate for GuidOperResEvent. Every raise in this class calls BeginInvoke on
        /// it, so subscribers run asynchronously on a thread-pool thread rather than on the UI
        /// thread. Each raise passes the step, the status and a device address, which is 0 when an
        /// operation starts.
        /// </summary>
        private GuidOperEventHandler m_GuidOperResEvent;
        /// <summary>
        /// 操作返回事件
        /// </summary>
        public event GuidOperEventHandler GuidOperResEvent
        {
            // The accessors only forward to the field, so the class can test the delegate for null
            // and call BeginInvoke on it directly.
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
        /// <summary>
        /// Stays null until UpdateLanguage runs. Every lookup therefore checks for null and for the
        /// lower-case key before it replaces the built-in text.
        /// </summary>
        private Hashtable _infoTable = null;             // 信息表
        /// <summary>
        /// UpdateControl checks this for null and logs, but the click handlers use it directly. It
        /// must be set, through the constructor or the property, before any button on the page is
        /// used.
        /// </summary>
        private LCTServerOperator _serverOperator = null;
        #endregion

        #region 属性

        /// <summary>
        /// 服务处理类
        /// </summary>
        public LCTServerOperator ServerOperator
        {
            get { return _serverOperator; }
            set { _serverOperator = value; }
        }

        #endregion

        #region 变量定义
        /// <summary>
        /// The three notices stay empty until UpdateLanguage fills them. An empty
        /// _loadProgramNotice or _returnInitNotice would give an empty confirmation box.
        /// </summary>
        private string _loadProgramNotice = "";
        private string _returnInitNotice = "";
        private string _afterInitNotice = "";

        /// <summary>
        /// Temporary path of the decrypted MCU file. It is set on each program-change click and
        /// read again by UpdateControl when it sends the MCU file to the next chip or deletes the
        /// file.
        /// </summary>
        private string _mcuTempFileName = null;
        /// <summary>
        /// Decrypted board data from record columns 2, 3 and 4. The click handler fills these
        /// arrays before the chain starts, and UpdateControl sends them as each board reply
        /// arrives.
        /// </summary>
        private byte[] _byScanData = null;
        private byte[] _byAssignBdData = null;
        private byte[] _byCtrBdData = null;
        /// <summary>
        /// Count of chips whose MCU step has finished. It is also the index into ChipInfoList for
        /// every send during the current chip's steps.
        /// </summary>
        private int _downLoadCnt;
        /// <summary>
        /// Count of chips that have confirmed a factory reset. It is also the index of the next
        /// chip to reset.
        /// </summary>
        private int _initFactoryCnt;
        /// <summary>
        /// Set only once the multi-chip download has started. UpdateControl continues the chain
        /// only while it is true.
        /// </summary>
        private bool _bLoadProgram;
        /// <summary>
        /// Kept so the serial port dialog can be given the same language file as this page.
        /// </summary>
        private string _strLangFile = "";
        private string _strLangResName = "";
        #endregion

        #region 控制模块及界面加载
        /// <summary>
        /// 构造函数
        /// </summary>
        public ConfigGuid_ProgramCtrl()
        {
            InitializeComponent();

            // Init runs after InitializeComponent because it changes a control that
            // InitializeComponent creates.
            Init();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverOperator">服务处理器</param>
        public ConfigGuid_ProgramCtrl(LCTServerOperator serverOperator)
        {
            InitializeComponent();
            // The operator is stored before Init, in the same order as the parameterless
            // constructor with this extra step.
            this._serverOperator = serverOperator;
            Init();
        }

        /// <summary>
        /// 控件初始化
        /// </summary>
        private void Init()
        {
            // Lets the page background show behind the version label.
            label_VersionNo.BackColor = Color.Transparent;
        }
        /// <summary>
        /// 启用或禁用控件
        /// </summary>
        /// <param name="enable"></param>
        public void EnableControls(bool enable)
        {
            // Turns the page's main controls on or off together, for example while another part of
            // the page is busy.
            this.crystalButton_LoadSystemConfigFile.Enabled = enable;
            this.radioSeperateBar_ChgProgram.Enabled = enable;
            this.radioSeperateBar_ReturnInitSetting.Enabled = enable;
            this.crystalButton_ChgProgram.Enabled = enable;
            // The reset button follows the enable value only while its radio bar is checked.
            // Otherwise the button keeps the state set by the reset bar's CheckedChanged handler.
            if (this.radioSeperateBar_ReturnInitSetting.CheckState)
            {
                this.crystalButton_ReturnInit.Enabled = enable;
            }
        }
        /// <summary>
        /// 通信过程信息更新控制
        /// </summary>
        /// <param name="info">信息描述</param>
        /// <param name="addr">地址值</param>
        /// <param name="res">反馈结果</param>
        public void UpdateControl(byte addr, string info, FreamResults res)
        {
            // Runs for every transfer update. Without an operator there is no chip list to index,
            // so the reply is logged and dropped.
            if (_serverOperator == null)
            {
                System.Diagnostics.Trace.WriteLine("异常!!-" + Name + ":与服务通信对象为空!");
                return;
            }

            // The info text carries both the update type and, for received data, the download
            // type. The switch handles only received data and communication errors, and any other
            // type is ignored.
            TransUpdateType type = LCTServerMethodParse.GetTransInfoType(info);
            switch (type)
            {
                case TransUpdateType.ReceiveData:
                    DownLoadType down = LCTServerMethodParse.GetDownloadType(info);
                    if (down == DownLoadType.ReturnInit)
                    {
                        // Reset replies are handled only when chips are present, which matches
                        // crystalButton_ReturnInit_Click, the only place that starts a reset.
                        if (_serverOperator.IsHasChips())
                        {
                            // Replies that arrive after every chip has answered are ignored, so a
                            // late or repeated reply cannot send a reset to an index past the chip
                            // list.
                            if (_initFactoryCnt >= _serverOperator.LedInf.ChipCount)
                            {
                                return;
                            }
                            else
                            {
                                // Chips are reset one at a time: each correct reply raises the
                                // count and sends the next reset, so with ChipCount 3 the replies
                                // count 1, 2, 3, and only the third one shows success and rereads
                                // parameters.
                                if (res == FreamResults.OPT_SUCCESS)
                                {
                                    _initFactoryCnt++;
                                    if (_initFactoryCnt == _serverOperator.LedInf.ChipCount)
                                    {
                                        //操作成功
                                        if (m_GuidOperResEvent != null)
                                        {
                                            // The address passed is the one from this reply, so
                                            // the Finished event names the last chip that
                                            // answered.
                                            m_GuidOperResEvent.BeginInvoke(GuidOperStep.ReturnInit, GuidItem.GuidStatus.Finished, addr, null, null);
                                        }
                                        info = "返回出厂设置成功!";
                                        if (_infoTable != null && _infoTable.Contains("ReturnInitSuc".ToLower()))
                                        {
                                            info = (string)_infoTable["ReturnInitSuc".ToLower()];
                                        }
                                        // The follow-up steps built by UpdateLanguage are shown
                                        // under the success text.
                                        info += "\r\n" + _afterInitNotice;
                                        CustomMessageBox.ShowCustomMessageBox(ParentForm, info);
                                        // Parameters are read again after the last chip resets so
                                        // the page reflects the factory values.
                                        _serverOperator.ReadAllParameters();
                                    }
                                    else
                                    {
                                        // The next reset goes to the next chip's address, as the
                                        // first one goes to ChipInfoList[0].addr.
                                        _serverOperator.ICtrler.ReturnInitSetting(_serverOperator.LedInf.ChipInfoList[_initFactoryCnt].addr);
                                    }
                                }
                                else
                                {
                                    // A failed reply from any chip stops the chain. No further
                                    // reset is sent, and _initFactoryCnt keeps its value until the
                                    // next click sets it to 0.
                                    if (m_GuidOperResEvent != null)
                                    {
                                        m_GuidOperResEvent.BeginInvoke(GuidOperStep.ReturnInit, GuidItem.GuidStatus.HasFailed, addr, null, null);
                                    }
                                    info = "返回出厂设置失败!";
                                    if (_infoTable != null && _infoTable.Contains("ReturnInitFailed".ToLower()))
                                    {
                                        info = (string)_infoTable["ReturnInitFailed".ToLower()];
                                    }
                                    CustomMessageBox.ShowCustomMessageBox(ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                                }
                            }
                        }
                    }
                    else
                    {
                        //下载程序 
                        if (_serverOperator.IsHasChips() && _bLoadProgram)
                        {
                            // A reply after every chip has finished only clears the busy flag and
                            // turns the button back on.
                            if (_downLoadCnt >= _serverOperator.LedInf.ChipCount)
                            {
                                _bLoadProgram = false;
                                this.crystalButton_ChgProgram.Enabled = true;
                                return;
                            }
                            else
                            {
                                if (res == FreamResults.OPT_SUCCESS)//下载文件正确
                                {
                                    switch (down)
                                    {
                                        // The Scanner reply sends _byScanData, which is read from
                                        // record column 2, the scanner-converter file. The
                                        // controller data follows the Controller reply through
                                        // SendScannerFileData. The chain is driven by these
                                        // pairings, so keep them as they are.
                                        case DownLoadType.Scanner://扫描板
                                            // All board data within one chip go to
                                            // ChipInfoList[_downLoadCnt]. The index moves on only
                                            // at the MCU reply, so every board send targets the
                                            // chip whose MCU step is in progress.
                                            _serverOperator.ICtrler.SendSenderFileData(_serverOperator.LedInf.ChipInfoList[_downLoadCnt].addr, _byScanData, _byScanData.Length);
                                            break;
                                        case DownLoadType.Assigner://分配板
                                            _serverOperator.ICtrler.SendAssignerFileData(_serverOperator.LedInf.ChipInfoList[_downLoadCnt].addr, _byAssignBdData, _byAssignBdData.Length);
                                            break;
                                        case DownLoadType.Controller://控制板
                                            _serverOperator.ICtrler.SendScannerFileData(_serverOperator.LedInf.ChipInfoList[_downLoadCnt].addr, _byCtrBdData, _byCtrBdData.Length);
                                            break;
                                        // The MCU step finishes a chip. When the count equals
                                        // ChipCount, the whole download is done; otherwise the MCU
                                        // file is sent to the next chip's address.
                                        case DownLoadType.MCU://单片机
                                            _downLoadCnt++;
                                            // With ChipCount 2, the first MCU reply makes the
                                            // count 1 and sends the MCU file to ChipInfoList[1].
                                            // The second makes it 2, which equals ChipCount, so
                                            // the download ends.
                                            if (_downLoadCnt == _serverOperator.LedInf.ChipCount)
                                            {
                                                if (m_GuidOperResEvent != null)
                                                {
                                                    //操作成功
                                                    m_GuidOperResEvent.BeginInvoke(GuidOperStep.ChangeProgram, GuidItem.GuidStatus.Finished, addr, null, null);
                                                }
                                                _bLoadProgram = false;
                                                this.crystalButton_ChgProgram.Enabled = true;

                                                info = "加载程序成功!";
                                                if (_infoTable != null && _infoTable.Contains("ProgramDownloadSuc".ToLower()))
                                                {
                                                    info = (string)_infoTable["ProgramDownloadSuc".ToLower()];
                                                }
                                                CustomMessageBox.ShowCustomMessageBox(ParentForm, info);
                                                // The decrypted MCU file is deleted only after the
                                                // last chip has used it, because every chip in the
                                                // chain reads the same temporary file.
                                                if (File.Exists(_mcuTempFileName))
                                                {
                                                    File.Delete(_mcuTempFileName);
                                                }
                                                // Ending the hardware update and setting the
                                                // FPGA-over flag to 0 comes before the parameter
                                                // read, so the read happens outside the update
                                                // session.
                                                _serverOperator.ICtrler.EndUpdateHardwareProgram();
                                                _serverOperator.ICtrler.SetDownloadFpgaOver(0);
                                                _serverOperator.ReadAllParameters();
                                            }
                                            else
                                            {
                                                _serverOperator.ICtrler.DownloadMcuProgram(_serverOperator.LedInf.ChipInfoList[_downLoadCnt].addr, _mcuTempFileName);
                                            }
                                            break;
                                        // Any other download type sends nothing, so the chain
                                        // waits for a further reply.
                                        default:
                                            break;
                                    }

                                }
                                else
                                {
                                    // A failed reply at any step ends the whole download. It does
                                    // the same cleanup as success, closing the update session and
                                    // clearing the FPGA-over flag, but does not read the
                                    // parameters again.
                                    if (m_GuidOperResEvent != null)
                                    {
                                        m_GuidOperResEvent.BeginInvoke(GuidOperStep.ChangeProgram, GuidItem.GuidStatus.HasFailed, addr, null, null);
                                    }
                                    _bLoadProgram = false;
                                    this.crystalButton_ChgProgram.Enabled = true;

                                    info = "加载程序失败!";
                                    if (_infoTable != null && _infoTable.Contains("LoadProgramFailed_Reason".ToLower()))
                                    {
                                        info = (string)_infoTable["LoadProgramFailed_Reason".ToLower()];
                                    }
                                    CustomMessageBox.ShowCustomMessageBox(ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                                    if (File.Exists(_mcuTempFileName))
                                    {
                                        File.Delete(_mcuTempFileName);
                                    }
                                    _serverOperator.ICtrler.EndUpdateHardwareProgram();
                                    _serverOperator.ICtrler.SetDownloadFpgaOver(0);
                                }
                            }
                        }
                        else
                        {
                            // Reached when no chip answered or no multi-chip download is running.
                            // Here a reply typed Scanner is taken as the end of the serial boot
                            // download that crystalButton_ChgProgram_Click started.
                            if (down == DownLoadType.Scanner)//下载单片机程序
                            {
                                System.Diagnostics.Trace.WriteLine("加载结束！开始终止单片机加载程序!");
                                // The serial boot loader is stopped before the result is shown,
                                // whether the download worked or not.
                                _serverOperator.ICtrler.TerminateDownLoadMcuBoot();
                                System.Diagnostics.Trace.WriteLine("加载结束！结束终止单片机加载程序!");
                                if (res == FreamResults.OPT_SUCCESS)
                                {
                                    //操作成功
                                    if (m_GuidOperResEvent != null)
                                    {
                                        m_GuidOperResEvent.BeginInvoke(GuidOperStep.ChangeProgram, GuidItem.GuidStatus.Finished, addr, null, null);
                                    }
                                    info = "加载程序成功!";
                                    if (_infoTable != null && _infoTable.Contains("ProgramDownloadSuc".ToLower()))
                                    {
                                        info = (string)_infoTable["ProgramDownloadSuc".ToLower()];
                                    }
                                    CustomMessageBox.ShowCustomMessageBox(ParentForm, info);
                                }
                                else
                                {
                                    if (m_GuidOperResEvent != null)
                                    {
                                        m_GuidOperResEvent.BeginInvoke(GuidOperStep.ChangeProgram, GuidItem.GuidStatus.HasFailed, addr, null, null);
                                    }
                                    info = "加载程序失败!";
                                    if (_infoTable != null && _infoTable.Contains("ProgramDownloadFailed".ToLower()))
                                    {
                                        info = (string)_infoTable["ProgramDownloadFailed".ToLower()];
                                    }
                                    CustomMessageBox.ShowCustomMessageBox(ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                                }
                                // The temporary MCU file is deleted whatever the outcome, because
                                // the serial download does not reuse it.
                                if (File.Exists(_mcuTempFileName))
                                {
                                    File.Delete(_mcuTempFileName);
                                }
                            }
                        }
                    }
                    break;
                // A communication error only clears the busy state. The counters are left as they
                // are and are reset when the next operation starts.
                case TransUpdateType.CommunicationErrorInfo:
                    _bLoadProgram = false;
                    this.crystalButton_ChgProgram.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// 更改语言
        /// </summary>
        /// <param name="lanFileName">语言文件名称</param>
        public void UpdateLanguage(string lanFileName)
        {
            // Stored so the serial port dialog opened by crystalButton_ChgProgram_Click can be
            // given the same language file.
            _strLangFile = lanFileName;
            // Each built-in Chinese text stays as the fallback when the language table is null or
            // lacks the key. Keys are looked up in lower case.
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "ProgramCtrlInfo", ref _infoTable);
            // Confirmation shown before a multi-chip download. It is read from the
            // "saveparameters" key.
            _loadProgramNotice = "请确保所选程序适用于当前的显示屏,是否继续？";
            if (_infoTable != null && _infoTable.Contains("SaveParameters".ToLower()))
            {
                _loadProgramNotice = (string)_infoTable["SaveParameters".ToLower()];
            }
            // Confirmation shown before a factory reset.
            _returnInitNotice = "注意！执行该操作后，控制系统到所有参数将被出厂默认参数所代替，需要重新进行程序加载和控制系统配置，是否继续？";
            if (_infoTable != null && _infoTable.Contains("ReturnInit".ToLower()))
            {
                _returnInitNotice = (string)_infoTable["ReturnInit".ToLower()];
            }
            // The Chinese fallback already holds all three steps. A localized step 1 replaces it,
            // and steps 2 and 3 are then appended from the table.
            _afterInitNotice = "1: 请选择正确到程序进行'控制系统程序更改';\r\n2: 请继续使用向导配置来完成后之后的配置;\r\n3: 配置结束后，请点击'固化'按钮.";
            if (_infoTable != null && _infoTable.Contains("ReturnInit_Step1".ToLower()))
            {
                _afterInitNotice = (string)_infoTable["ReturnInit_Step1".ToLower()];
            }
            // The three after-reset steps are joined with line breaks. If a step key is missing
            // after a localized step 1, that line is left empty, but the break is still added.
            _afterInitNotice += "\r\n";
            if (_infoTable != null && _infoTable.Contains("ReturnInit_Step2".ToLower()))
            {
                _afterInitNotice += (string)_infoTable["ReturnInit_Step2".ToLower()];
            }
            _afterInitNotice += "\r\n";
            if (_infoTable != null && _infoTable.Contains("ReturnInit_Step3".ToLower()))
            {
                _afterInitNotice += (string)_infoTable["ReturnInit_Step3".ToLower()];
            }
        }
        #endregion


        #region 私有函数操作

        /// <summary>
        /// Fills the program list from the record file in the chosen folder. The first column of
        /// each record is the display name. SelProgramIndex is restored only when it is still in
        /// range; otherwise the first entry is selected.
        /// </summary>
        private void UpdateProgramComboList()
        {
            // The list is cleared first, so an unreadable record file leaves it empty and the
            // change button does nothing.
            this.comboBox_Program.Items.Clear();
            bool blLoad = false;
            // The record file name is a constant joined to the chosen folder. blLoad reports
            // whether it opened; if not, the list stays empty and the version label keeps its old
            // text.
            XmlFPGADictionary xml = new XmlFPGADictionary(UC_ConfigGuid.GuidSysInf.ProgramDataFolder + "\\" + ConstDefine.DATA_LISTNAME, Nova.Xml.XmlFile.XmlFileFlag.ReadOnly, ref blLoad);
            if (blLoad)
            {
                try
                {
                    int Count = xml.GetRecordCount();
                    // The version shown belongs to the record file in the current folder.
                    this.label_VersionNo.Text = xml.GetVersion();
                    string[] record = null;

                    for (int i = 0; i < Count; i++)
                    {
                        record = xml.GetRecordProperty(i);
                        // Combo index i matches record i in the file, which
                        // crystalButton_ChgProgram_Click relies on when it reads the record by
                        // SelectedIndex.
                        this.comboBox_Program.Items.Add(record[0]);
                    }
                    // With no records the selection stays at -1, which makes the change button
                    // return at once.
                    if (this.comboBox_Program.Items.Count == 0)
                    {
                        return;
                    }
                    int selProgramIndex = UC_ConfigGuid.GuidSysInf.SelProgramIndex;
                    // Each SelectedIndex assignment raises SelectedIndexChanged, which writes the
                    // index back and saves the configuration.
                    this.comboBox_Program.SelectedIndex = 0;
                    // For example, with a saved index of 5 and 3 items, the check fails and item 0
                    // is kept. A saved index of 1 selects the second item, and a saved -1 passes
                    // the check and clears the selection.
                    if (selProgramIndex < this.comboBox_Program.Items.Count)
                    {
                        this.comboBox_Program.SelectedIndex = selProgramIndex;
                    }
                    else
                    {
                        this.comboBox_Program.SelectedIndex = 0;
                    }
                }
                catch (System.Exception e)
                {
                    // Any exception only leaves a trace line, and the list keeps the items added
                    // before it.
                    System.Diagnostics.Trace.WriteLine("NovaLCT2009-UpdateProgramComboList:" + e.Message);
                }
                finally
                {
                    // The file is closed on every path once it has opened, including after an
                    // exception.
                    xml.CloseXmlFile();
                }
            }
        }

        /// <summary>
        /// Used before decrypting, because the MCU file is written into this temporary folder.
        /// </summary>
        private bool CreateTempDirectory()
        {
            // Returns whether the folder exists after the attempt. A folder that is already there
            // counts as success.
            if (!System.IO.Directory.Exists(ConstDefine.FPGA_TEMP_PATH))
            {
                System.IO.Directory.CreateDirectory(ConstDefine.FPGA_TEMP_PATH);
                return System.IO.Directory.Exists(ConstDefine.FPGA_TEMP_PATH);
            }
            return true;
        }

        #endregion

        #region 控件响应事件
        /// <summary>
        /// The two radio bars act as a pair: clicking one unchecks the other.
        /// </summary>
        private void radioSeperateBar_ChgProgram_RadioButtonClicked(object sender, EventArgs e)
        {
            this.radioSeperateBar_ReturnInitSetting.CheckState = false;
        }

        private void radioSeperateBar_ChgProgram_CheckedChanged(object sender, EventArgs e)
        {
            // The program list, path box, browse button and change button are usable only while
            // the change-program bar is checked.
            this.comboBox_Program.Enabled = this.radioSeperateBar_ChgProgram.CheckState;
            this.crystalButton_ChgProgram.Enabled = this.radioSeperateBar_ChgProgram.CheckState;
            this.textBox_ProgramPath.Enabled = this.radioSeperateBar_ChgProgram.CheckState;
            this.crystalButton_Browse.Enabled = this.radioSeperateBar_ChgProgram.CheckState;
        }

        private void radioSeperateBar_ReturnInitSetting_RadioButtonClicked(object sender, EventArgs e)
        {
            this.radioSeperateBar_ChgProgram.CheckState = false;
        }

        private void radioSeperateBar_ReturnInitSetting_CheckedChanged(object sender, EventArgs e)
        {
            // The reset button is usable only while its bar is checked.
            this.crystalButton_ReturnInit.Enabled = this.radioSeperateBar_ReturnInitSetting.CheckState;
        }

        /// <summary>
        /// The list is reread on every click, so edits to the folder's record file show up without
        /// reopening the page.
        /// </summary>
        private void comboBox_Program_Click(object sender, EventArgs e)
        {
            UpdateProgramComboList();
        }

        private void comboBox_Program_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is stored as the saved program index, which UpdateProgramComboList
            // restores the next time it fills the list.
            UC_ConfigGuid.GuidSysInf.SelProgramIndex = this.comboBox_Program.SelectedIndex;
            // Every selection change is saved at once, including the one made while the list is
            // being refilled.
            UC_ConfigGuid.SaveConfigInfo();
        }

        private void ConfigGuid_ProgramCtrl_Load(object sender, EventArgs e)
        {
            // The list is filled and the path box is set from the stored folder each time the page
            // loads.
            UpdateProgramComboList();
            this.textBox_ProgramPath.Text = UC_ConfigGuid.GuidSysInf.ProgramDataFolder;
        }

        /// <summary>
        /// The selected record's columns are paths relative to the program folder: 1 is the MCU
        /// file, 2 the scanner-converter file, 3 the assigner file and 4 the controller file. Only
        /// column 1 is needed for the serial path.
        /// </summary>
        private void crystalButton_ChgProgram_Click(object sender, EventArgs e)
        {
            // A -1 index means the list is empty or nothing is selected, so there is no record to
            // read.
            if (comboBox_Program.SelectedIndex == -1)
            {
                return;
            }
            bool blLoad = false;
            // The record file is opened again on each click, so the record used is the one in the
            // file now at that index.
            XmlFPGADictionary xml = new XmlFPGADictionary(UC_ConfigGuid.GuidSysInf.ProgramDataFolder + "\\" + ConstDefine.DATA_LISTNAME, Nova.Xml.XmlFile.XmlFileFlag.ReadOnly, ref blLoad);
            if (!blLoad)
            {
                string strInfo = "格式错误,无法打开:" + UC_ConfigGuid.GuidSysInf.ProgramDataFolder + "\\" + ConstDefine.DATA_LISTNAME;
                if (_infoTable != null && _infoTable.Contains("CanNotOpen".ToLower()))
                {
                    strInfo = (string)_infoTable["CanNotOpen".ToLower()] + UC_ConfigGuid.GuidSysInf.ProgramDataFolder + "\\" + ConstDefine.DATA_LISTNAME;
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            string[] record = xml.GetRecordProperty(this.comboBox_Program.SelectedIndex);
            // The file is closed as soon as the record is read. Only the record array is used
            // after this.
            xml.CloseXmlFile();
            // Column 1 is the MCU file. It is checked and decrypted on both the serial path and
            // the chip path.
            string strScanner = UC_ConfigGuid.GuidSysInf.ProgramDataFolder + "\\" + record[1];//扫描板
            if (strScanner == "" || !System.IO.File.Exists(strScanner))
            {
                string strInfo = "找不到待加载程序文件:" + strScanner;
                if (_infoTable != null && _infoTable.Contains("FileNoExist".ToLower()))
                {
                    strInfo = (string)_infoTable["FileNoExist".ToLower()] + strScanner;
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            if (!CreateTempDirectory())
            {
                string strInfo = "无法创建临时目录:" + ConstDefine.FPGA_TEMP_PATH;
                if (_infoTable != null && _infoTable.Contains("CreateTempDirFailed".ToLower()))
                {
                    strInfo = (string)_infoTable["CreateTempDirFailed".ToLower()] + ConstDefine.FPGA_TEMP_PATH;
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // The MCU file is decrypted to a fixed temporary path. Both paths and the reply
            // handler read it from there, and it is deleted when the download ends.
            _mcuTempFileName = ConstDefine.FPGA_TEMP_PATH + ConstDefine.STR_MCU_FILE_SCAN;
            // DecryptFile writes the plain MCU file to the temporary path. A false return shows
            // the parse error naming the source file.
            if (!DataFileKeyCodec.DecryptFile(strScanner, _mcuTempFileName))
            {
                string strInfo = "文件解析出错!" + strScanner;
                if (_infoTable != null && _infoTable.Contains("FileParseError".ToLower()))
                {
                    strInfo = (string)_infoTable["FileParseError".ToLower()] + strScanner;
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // A decrypt that returns true but leaves no file is treated as the same parse error,
            // because both later paths read this file.
            if (!File.Exists(_mcuTempFileName))
            {
                string strInfo = "文件解析出错!";
                if (_infoTable != null && _infoTable.Contains("FileParseError".ToLower()))
                {
                    strInfo = (string)_infoTable["FileParseError".ToLower()];
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // When no chip answers, the MCU file is written over a serial port chosen by the user.
            // The normal communication thread is stopped first, because the boot loader takes
            // over.
            if (_serverOperator.IsHasChips() == false)
            {
                // The dialog reuses this page's language file and resource name.
                FormComPort frmPort = new FormComPort();
                frmPort.UpdateLanguage(_strLangFile, _strLangResName);
                if (frmPort.ShowDialog() == DialogResult.OK)
                {
                    string curCom = frmPort.ComPortName;
                    // An OK result with no port name counts as a port error, and nothing is
                    // stopped or sent.
                    if (curCom == null)
                    {
                        string strInfo = "串口配置出错!";
                        if (_infoTable != null && _infoTable.Contains("ComError".ToLower()))
                        {
                            strInfo = (string)_infoTable["ComError".ToLower()];
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }
                    System.Diagnostics.Trace.WriteLine("终止通信线程!");
                    // The communication thread is stopped before the boot loader starts on the
                    // chosen port.
                    _serverOperator.ICtrler.Terminate();
                    System.Diagnostics.Trace.WriteLine("开始启动单片机加载线程!");
                    _serverOperator.ICtrler.InitalizeDownLoadMcuBoot(curCom);
                    System.Diagnostics.Trace.WriteLine("启动单片机加载线程成功!500ms后开始加载...");
                    // The 500 ms wait gives the boot loader thread time to start before the
                    // download is sent to address 0.
                    Thread.Sleep(500);
                    System.Diagnostics.Trace.WriteLine("开始加载...");
                    _serverOperator.ICtrler.DownloadMcuProgramBoot(0, _mcuTempFileName);
                }
            }
            else
            {
                //进行程序对比
                FileStream fs = new FileStream(_mcuTempFileName, FileMode.Open, FileAccess.Read);
                fs.Seek(fs.Length - 2, SeekOrigin.Begin);
                byte boardType = (byte)fs.ReadByte();
                fs.Close();

                // Every byte value other than the two tested allows any hardware.
                bool bAllow = true;
                // A byte of 0xe0 blocks the download only for the hardware identification tested
                // in this branch, and 0xf0 only for the one in the next.
                if (boardType == 0xe0)
                {
                    if (_serverOperator.LedInf.HardWareIdentification == HardWareIdentificationType.Talrerex3576_LED)
                    {
                        bAllow = false;
                    }
                }
                else if (boardType == 0xf0)
                {
                    if (_serverOperator.LedInf.HardWareIdentification == HardWareIdentificationType.Talrerex3518_LED)
                    {
                        bAllow = false;
                    }
                }
                if (!bAllow)
                {
                    string strInfo = "所选程序与当前系统不匹配!";
                    if (_infoTable != null && _infoTable.Contains("NoMatchedProgram".ToLower()))
                    {
                        strInfo = (string)_infoTable["NoMatchedProgram".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

                //询问加载
                if (CustomMessageBox.ShowCustomMessageBox(ParentForm, _loadProgramNotice, "Notice", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                // Columns 2, 3 and 4 are used only on the chip path, as byte arrays sent by
                // UpdateControl.
                string strScannerConverter = UC_ConfigGuid.GuidSysInf.ProgramDataFolder + "\\" + record[2];//扫描控板
                string strAssigner = UC_ConfigGuid.GuidSysInf.ProgramDataFolder + "\\" + record[3];//分配板
                string strController = UC_ConfigGuid.GuidSysInf.ProgramDataFolder + "\\" + record[4];//控制板
                // The three extra board files are checked only after the user confirms, and before
                // any data is decrypted, so a missing file stops the operation before the hardware
                // update begins.
                if (strScannerConverter == "" || !System.IO.File.Exists(strScannerConverter))
                {
                    string strInfo = "找不到待加载程序文件:" + strScannerConverter;
                    if (_infoTable != null && _infoTable.Contains("FileNoExist".ToLower()))
                    {
                        strInfo = (string)_infoTable["FileNoExist".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                if (strAssigner == "" || !System.IO.File.Exists(strAssigner))
                {
                    string strInfo = "找不到待加载程序文件:" + strAssigner;
                    if (_infoTable != null && _infoTable.Contains("FileNoExist".ToLower()))
                    {
                        strInfo = (string)_infoTable["FileNoExist".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                if (strController == "" || !System.IO.File.Exists(strController))
                {
                    string strInfo = "找不到待加载程序文件:" + strController;
                    if (_infoTable != null && _infoTable.Contains("FileNoExist".ToLower()))
                    {
                        strInfo = (string)_infoTable["FileNoExist".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                //加载
                if (!DataFileKeyCodec.DecryptFiletoData(strScannerConverter, ref _byScanData))
                {
                    string strInfo = "文件解析出错!" + strScannerConverter;
                    if (_infoTable != null && _infoTable.Contains("FileParseError".ToLower()))
                    {
                        strInfo = (string)_infoTable["FileParseError".ToLower()] + strScannerConverter;
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                if (!DataFileKeyCodec.DecryptFiletoData(strAssigner, ref _byAssignBdData))
                {
                    string strInfo = "文件解析出错!" + strAssigner;
                    if (_infoTable != null && _infoTable.Contains("FileParseError".ToLower()))
                    {
                        strInfo = (string)_infoTable["FileParseError".ToLower()] + strAssigner;
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                if (!DataFileKeyCodec.DecryptFiletoData(strController, ref _byCtrBdData))
                {
                    string strInfo = "文件解析出错!" + strController;
                    if (_infoTable != null && _infoTable.Contains("FileParseError".ToLower()))
                    {
                        strInfo = (string)_infoTable["FileParseError".ToLower()] + strController;
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                // The chain starts with the MCU file for chip 0. The busy flag is set after the
                // first send, and the reply handler only continues the chain while that flag is
                // true.
                _downLoadCnt = 0;
                // The update session opened here is closed by EndUpdateHardwareProgram in
                // UpdateControl, both after the last chip succeeds and after any failed reply.
                _serverOperator.ICtrler.BeginUpdateHardwareProgram();
                _serverOperator.ICtrler.DownloadMcuProgram(this._serverOperator.LedInf.ChipInfoList[0].addr, _mcuTempFileName);
                _bLoadProgram = true;
                // The button stays disabled until UpdateControl ends the download or a
                // communication error turns it back on.
                this.crystalButton_ChgProgram.Enabled = false;
            }
            // Waiting is raised on the serial path even when the port dialog is cancelled.
            if (m_GuidOperResEvent != null)
            {
                // Address 0 is passed because no device has answered yet.
                m_GuidOperResEvent.BeginInvoke(GuidOperStep.ChangeProgram, GuidItem.GuidStatus.Waiting, 0, null, null);
            }
        }

        private void crystalButton_ReturnInit_Click(object sender, EventArgs e)
        {
            // The reset needs live communication. When IsCanCommunicate returns false, nothing is
            // sent.
            if (!UC_ConfigGuid.IsCanCommunicate(_serverOperator, ParentForm))
            {
                return;
            }
            // The reset is confirmed and started only when chips are present; with no chips the
            // click does nothing after the communication check.
            if (_serverOperator.IsHasChips())
            {
                if (CustomMessageBox.ShowCustomMessageBox(ParentForm, _returnInitNotice, "Notice", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // The counter starts at 0 so that the first successful reply makes it 1, and
                // UpdateControl sends the next reset to ChipInfoList[1].
                _initFactoryCnt = 0;
                _serverOperator.ICtrler.ReturnInitSetting(this._serverOperator.LedInf.ChipInfoList[0].addr);
                if (m_GuidOperResEvent != null)
                {
                    m_GuidOperResEvent.BeginInvoke(GuidOperStep.ReturnInit, GuidItem.GuidStatus.Waiting, 0, null, null);
                }
            }
        }

        private void crystalButton_Browse_Click(object sender, EventArgs e)
        {
            // The dialog opens at the stored folder.
            this.folderBrowserDialog_ProgramPath.SelectedPath = UC_ConfigGuid.GuidSysInf.ProgramDataFolder;
            if (this.folderBrowserDialog_ProgramPath.ShowDialog() == DialogResult.OK)
            {
                this.textBox_ProgramPath.Text = this.folderBrowserDialog_ProgramPath.SelectedPath;
                // The new folder is saved before the list is reloaded, because
                // UpdateProgramComboList reads the folder from GuidSysInf.
                UC_ConfigGuid.GuidSysInf.ProgramDataFolder = this.folderBrowserDialog_ProgramPath.SelectedPath;
                UC_ConfigGuid.SaveConfigInfo();
                this.UpdateProgramComboList();
            }
        }

        private void crystalButton_LoadSystemConfigFile_Click(object sender, EventArgs e)
        {
            // Loading a configuration file goes through the operator, so communication is checked
            // first.
            if (!UC_ConfigGuid.IsCanCommunicate(_serverOperator, ParentForm))
            {
                return;
            }
            if (this.openFileDialog_Open.ShowDialog() == DialogResult.OK)
            {
                // Only the true or false result of LoadSystemParamFromFile is shown, as a success
                // or failure message in the current language.
                if (!_serverOperator.LoadSystemParamFromFile(this.openFileDialog_Open.FileName))
                {
                    string strInfo = "载入系统配置信息失败!";
                    if (_infoTable != null && _infoTable.Contains("LoadSystemInfoFailed".ToLower()))
                    {
                        strInfo = (string)_infoTable["LoadSystemInfoFailed".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo);
                }
                else
                {
                    string strInfo = "载入系统配置信息成功!";
                    if (_infoTable != null && _infoTable.Contains("LoadSystemInfoSuc".ToLower()))
                    {
                        strInfo = (string)_infoTable["LoadSystemInfoSuc".ToLower()];
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo);
                }
            }

        }
        #endregion

        private void crystalButton_ReturnInit_EnabledChanged(object sender, EventArgs e)
        {

        }
    }
}
