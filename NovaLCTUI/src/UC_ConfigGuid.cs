/*
 * Runs a step-by-step configuration wizard as a UserControl: step groups on the left, one visible
 * step page in the middle, a result log and a note column. Load reads the GuidSysInf settings,
 * builds one controller item per chip and creates the six step pages with the current
 * LCTServerOperator. With an operator set, UpdateControl logs each server result, rebuilds or
 * clears the controller items when the command calls for it, and forwards the result to every page
 * already created. Pages report progress through OnGuidOperResEvent, while buttons and item clicks
 * switch pages via InitStepInterface, which needs Load to have run.
 */
namespace Nova.LCT.UI
{
    using CodeVendor.Controls;
    using DotNetRemoting;
    using Nova.Codec.KeyCodec;
    using Nova.Control.GuidGrouper;
    using Nova.LCT.Communication;
    using Nova.LCT.Data;
    using Nova.LCT.Parse;
    using Nova.Resource.Language;
    using Nova.Runtime;
    using Nova.Runtime.Serialization;
    using Nova.Windows.Forms;
    using Nova.Xml.XmlFile;
    using global::LCT.Common;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The control keeps two kinds of step items: five fixed GuidItems built in
    /// InitializeComponent, and a variable list of controller items built at run time, one per
    /// chip. ClearAllSteps resets the selection mark on both kinds, and OnGuidOperResEvent sets
    /// progress statuses on both kinds.
    /// </summary>
    public class UC_ConfigGuid : UserControl, IUpdate
    {
        /// <summary>
        /// 无控制系统时的提示信息
        /// </summary>
        public static string stc_NoController = "当前无控制系统!";
        /// <summary>
        /// Text placed before the controller address in each controller item label; UpdateLanguage
        /// may replace it, and ReloadControllerLangRes then rebuilds the labels from it.
        /// </summary>
        public static string stc_ControllerName = "控制器";
        /// <summary>
        /// Text placed after the controller address in each label, so a label is this prefix, the
        /// address, then this suffix.
        /// </summary>
        public static string stc_LoadInfo = "带载信息";
        
        /// <summary>
        /// Pixel width given back to the fourth layout column when IsShowGuidInfo turns it on
        /// again; it is 2 more than the 173 set in InitializeComponent, so hiding and reshowing
        /// widens the control by 2.
        /// </summary>
        private readonly int GUIDINFO_WIDTH = 175;
        /// <summary>
        /// Upper bound on the result log; UpdateControl checks it after each added entry and
        /// empties the log as a whole, rather than dropping the oldest lines.
        /// </summary>
        private readonly int MAX_LIST_COUNT = 2000;
        /// <summary>
        /// Raised from OnGuidOperResEvent with this control as sender, unlike FinishClick, which
        /// passes a new object.
        /// </summary>
        private EventHandler _guidConfigFinished;         //向外界汇报数据灌入状况
        /// <summary>
        /// Created once when the type is first used and shared by every instance, since the field
        /// is static.
        /// </summary>
        public static GammaParam GammaPara = new GammaParam();
        /// <summary>
        /// Null until the first Load; Load fills it from the config file or with defaults, and
        /// SaveConfigInfo writes it back through the static reader.
        /// </summary>
        public static GuidSysInfo GuidSysInf = null;
        /// <summary>
        /// Invoked by crystalButton_Finish_Click only after the flash save commands have been sent
        /// to every chip.
        /// </summary>
        private EventHandler _finishClick;
        /// <summary>
        /// These six step pages stay null until Load creates them, all sharing panel_StepUI; the
        /// methods that skip the null checks therefore fail if they run before Load.
        /// </summary>
        private ConfigGuid_ProgramCtrl _programCtr;
        private ConfigGuid_ModuleAutoSetting _modAutoSetting;
        private ConfigGuid_ScannerInfo _scannerSetting;
        private ConfigGuid_AssignerInfo _assInfo;
        private ConfigGuid_Controller _ctrllerConfig;
        private ConfigGuid_SystemParam _sysParamSetting;

        /// <summary>
        /// Null when the parameterless constructor is used and nothing sets ServerOperator;
        /// UpdateControl, InitControllerConfigUI and IsCanCommunicate test it before use.
        /// </summary>
        private LCTServerOperator _serverOperator;          //与服务交互对象
        /// <summary>
        /// The position of an item in this list is the controller address used by
        /// OnController_gdItem_Click, OnGuidOperResEvent and OnSelectedControllerChanged, so the
        /// list must be rebuilt in address order.
        /// </summary>
        private List<GuidItem> _controllerItemList = new List<GuidItem>();
        /// <summary>
        /// Starts at the default value of GuidUIStep; InitStepInterface has no default case, so a
        /// value that matches no named step leaves the screen as it is.
        /// </summary>
        private GuidUIStep _curGuidStep;
        /// <summary>
        /// Filled by ReadLanguageResource from the ConfigGuidInfo section; UpdateLanguage looks
        /// values up by the lower-cased default texts.
        /// </summary>
        private Hashtable _hsLangTable;
        /// <summary>
        /// Starts true because InitializeComponent gives the fourth column a visible width of 173.
        /// </summary>
        private bool _isShowGuidInf = true;
        /// <summary>
        /// Each instance builds the same path under APPDATA_PATH, so every reader created by a
        /// constructor points at one file.
        /// </summary>
        private string _configFileName = ConstDefine.APPDATA_PATH + "\\GuidConfig.bin";
        /// <summary>
        /// Static, so the reader built by the newest instance is the one used by both Load and
        /// SaveConfigInfo.
        /// </summary>
        private static DataAccessor _configReader = null;

        /// <summary>
        /// Dispose disposes this container only when it is not null.
        /// </summary>
        private IContainer components;
        private Label label_GuidNote;
        /// <summary>
        /// Fills the second row of the fourth column, the column that IsShowGuidInfo shrinks to
        /// zero or widens.
        /// </summary>
        private ConfigGuid_ProgramNote configGuid_ProgramNote1;
        private TableLayoutPanel tableLayoutPanel_Main;
        /// <summary>
        /// Left column holding the six step groups; it spans both rows of the main layout.
        /// </summary>
        private GuidGroupContainer guidGroupContainer_Steps;
        private SingleGuidGrouper grouper_Program;
        private GuidItem GuidItem_LoadProgram;
        private SingleGuidGrouper grouper_Module;
        private GuidItem guidItem_ModuleInfo;
        private SingleGuidGrouper grouper_Scanner;
        private GuidItem guidItem_ScannerInfo;
        /// <summary>
        /// Has no fixed item of its own; InitControllerConfigUI fills it with one item per chip.
        /// </summary>
        private SingleGuidGrouper grouper_Controller;
        private SingleGuidGrouper grouper_SystemParam;
        private GuidItem guidItem_BasicParam;
        private TableLayoutPanel tableLayoutPanel_GuidPage;
        private TableLayoutPanel tableLayoutPanel_GuidButton;
        private Nova.Control.CrystalButton crystalButton_Last;
        private Nova.Control.CrystalButton crystalButton_Finish;
        private Nova.Control.CrystalButton crystalButton_Next;
        /// <summary>
        /// Log of communication results written by UpdateControl, green for success and red for any
        /// other result.
        /// </summary>
        private DotNetListBox dotNetListBox_OperResult;
        private Panel panel_SeperateGuid;
        /// <summary>
        /// Shared parent of the six step pages; each is docked to fill it, so visibility alone
        /// decides which page is seen.
        /// </summary>
        private GroupBox panel_StepUI;
        private Label label_SaveParam;
        private SingleGuidGrouper Grouper_Assigner;
        private GuidItem guidItem_AssignerInfo;
        /// <summary>
        /// Clears the result log on click, independent of the MAX_LIST_COUNT limit.
        /// </summary>
        private Button button_Clear;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_ConfigGuid()
        {
            //初始化
            InitializeComponent();
            // The reader is static, so every new instance replaces it and SaveConfigInfo writes
            // through whichever instance was built last.
            _configReader = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Binary), _configFileName);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_ConfigGuid(LCTServerOperator serverOperator)
        {
            // The layout and fixed step items are built first; the step pages come later, in Load.
            InitializeComponent();
            // The operator is only stored here; the step pages made in Load receive this value as
            // their constructor argument.
            this._serverOperator = serverOperator;
            // This replaces the shared static reader in the same way as the parameterless
            // constructor.
            _configReader = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Binary), _configFileName);
        }

        #region Propertise

        /// <summary>
        /// 与服务交互对象的属性
        /// </summary>
        public LCTServerOperator ServerOperator
        {
            get
            {
                return this._serverOperator;
            }
            set
            {
                // The field is set before forwarding, so pages created later in Load are built
                // with this same value.
                this._serverOperator = value;
                // The step pages exist only after Load, so a new operator is forwarded only to
                // pages already created; pages created later receive the operator held at that
                // time.
                if (this._programCtr != null)
                {
                    this._programCtr.ServerOperator = value;
                }
                if (this._ctrllerConfig != null)
                {
                    this._ctrllerConfig.ServerOperator = value;
                }
                if (this._sysParamSetting != null)
                {
                    this._sysParamSetting.ServerOperator = value;
                }
                if (this._assInfo != null)
                {
                    this._assInfo.ServerOperator = value;
                }
                if (this._modAutoSetting != null)
                {
                    this._modAutoSetting.ServerOperator = value;
                }
                if (this._scannerSetting != null)
                {
                    this._scannerSetting.ServerOperator = value;
                }
            }
        }

        /// <summary>
        /// 向外界汇报数据灌入状况的事件，如果数据已经灌入到控制器中了，则返回真
        /// </summary>
        public event EventHandler GuidConfigFinished
        {
            // Explicit accessors keep the delegate in a private field so OnGuidOperResEvent can
            // test it for null and invoke it directly.
            add
            {
                this._guidConfigFinished += value;
            }
            remove
            {
                this._guidConfigFinished -= value;
            }
        }

        /// <summary>
        /// 指示数据是否已经灌入控制器了，对于引导配置来讲，灌入时机不固定，因此，直接返回真，给灌入控制器赋权
        /// </summary>
        public bool IsSaveToController
        {
            get
            {
                // This always returns true, so callers may write to the controllers at any moment
                // during the wizard.
                return true;
            }
        }

        /// <summary>
        /// 是否显示系统操作结果
        /// </summary>
        public bool IsShowGuidInfo
        {
            get
            {
                return this._isShowGuidInf;
            }
            set
            {
                // Hiding the log column subtracts its current width from the control. Showing it
                // sets the width to GUIDINFO_WIDTH and adds that. For example, 784 minus the
                // designer's 173 gives 611, and showing again adds 175 to give 786.
                if (this._isShowGuidInf && !value)
                {
                    // The index check guards against a layout with fewer than four columns; with
                    // fewer, only the flag changes.
                    if (this.tableLayoutPanel_Main.ColumnStyles.Count > 3)
                    {
                        // Column index 3 is the fourth column, which holds label_GuidNote and
                        // configGuid_ProgramNote1.
                        ColumnStyle style = this.tableLayoutPanel_Main.ColumnStyles[3];
                        // Forcing Absolute makes Width a pixel count, so the value subtracted next
                        // is in pixels rather than a percentage.
                        style.SizeType = SizeType.Absolute;
                        // The control shrinks by the column's width before that width is zeroed;
                        // reversing the two lines would subtract 0.
                        this.Width -= (int)style.Width;
                        style.Width = 0f;
                    }
                }
                else if ((!this._isShowGuidInf && value) && (this.tableLayoutPanel_Main.ColumnStyles.Count > 3))
                {
                    ColumnStyle style = this.tableLayoutPanel_Main.ColumnStyles[3];
                    style.SizeType = SizeType.Absolute;
                    // The width is set before it is added, so the control grows by exactly
                    // GUIDINFO_WIDTH whatever the column held before.
                    style.Width = this.GUIDINFO_WIDTH;
                    this.Width += (int)style.Width;
                }
                // The flag is stored last because both branches compare the old value with the new
                // one to size the control only on a real change.
                this._isShowGuidInf = value;
            }
        }

        /// <summary>
        /// 固化完成的事件
        /// </summary>
        public event EventHandler FinishClick
        {
            // Subscribers are notified by crystalButton_Finish_Click only when IsCanCommunicate
            // succeeds.
            add
            {
                this._finishClick += value;
            }
            remove
            {
                this._finishClick -= value;
            }
        }

        #endregion
        
        /// <summary>
        /// 根据完成动作判断是否刷新对应项目
        /// </summary>
        /// <param name="info">动作信息</param>
        /// <param name="res">完成状态如成功，失败</param>
        public void UpdateControl(byte addr, string info, FreamResults res)
        {            
            // Without an operator nothing is logged and no step page is notified, not even about a
            // program change.
            if (null == _serverOperator)
            {
                // Only a trace line is written; the result log stays unchanged.
                Trace.WriteLine("异常!!-" + this.Name + ":与服务通信对象为空!");
                return;
            }

            //根据命令判断刷新
            TransUpdateType infoType = LCTServerMethodParse.GetTransInfoType(info);
            //控制器情况变化
            if (infoType == TransUpdateType.ReflushProgram || infoType == TransUpdateType.ChangeProgram)
            {
                // A program reload or change may alter the number of chips, so the controller
                // items are rebuilt from ChipCount.
                this.InitControllerConfigUI();
            }
            //加载表信息有变化
            if (infoType == TransUpdateType.AssignerLoadType && res != FreamResults.OPT_SUCCESS)
            {
                // The controller items are removed only when the assigner load type fails; a
                // successful result leaves them in place.
                this.ClearControllerConfigUI();
            }

            //刷新通信消息
            if (res == FreamResults.OPT_SUCCESS)
            {
                // GetTransferInfo turns the address, command text and result into the log line;
                // the two branches differ only in colour.
                this.dotNetListBox_OperResult.AddItem(this._serverOperator.GetTransferInfo(addr, info, res), Color.Green);
            }
            else
            {
                this.dotNetListBox_OperResult.AddItem(this._serverOperator.GetTransferInfo(addr, info, res), Color.Red);
            }

            // Selecting the last entry scrolls the log to the newest message.
            this.dotNetListBox_OperResult.SelectedIndex = this.dotNetListBox_OperResult.Count - 1; //消息框滚动到当前行

            //控制信息框的行数小于2000行
            if (this.dotNetListBox_OperResult.Count > this.MAX_LIST_COUNT)
            {
                // For example, when the 2001st entry is added the log is emptied and shows nothing
                // until the next result arrives.
                this.dotNetListBox_OperResult.Clear();
            }

            //通知子模块，刷新子模块中对应的项
            if (this._programCtr != null)
            {
                // Each created page receives every update whatever its command type, in the order
                // program, controller, system parameter, assigner, module and scanner.
                this._programCtr.UpdateControl(addr, info, res);
            }
            if (this._ctrllerConfig != null)
            {
                this._ctrllerConfig.UpdateControl(addr, info, res);
            }
            if (this._sysParamSetting != null)
            {
                this._sysParamSetting.UpdateControl(addr, info, res);
            }
            if (this._assInfo != null)
            {
                this._assInfo.UpdateControl(addr, info, res);
            }
            if (this._modAutoSetting != null)
            {
                this._modAutoSetting.UpdateControl(addr, info, res);
            }
            if (this._scannerSetting != null)
            {
                this._scannerSetting.UpdateControl(addr, info, res);
            }
        }

        /// <summary>
        /// 改变后刷新语言显示
        /// </summary>
        /// <param name="lanFileName">刷新的语言文件</param>
        public void UpdateLanguage(string lanFileName)
        {
            // Every step page is called without a null check, so this expects Load to have created
            // them.
            MultiLanguageUtils.UpdateLanguage(lanFileName, "UC_ConfigGuid", this);

            // Each page is passed the same language file name right after this control's own texts
            // are updated.
            this._programCtr.UpdateLanguage(lanFileName);
            this._ctrllerConfig.UpdateLanguage(lanFileName);
            this._sysParamSetting.UpdateLanguage(lanFileName);
            this._modAutoSetting.UpdateLanguage(lanFileName);
            this._scannerSetting.UpdateLanguage(lanFileName);
            this._assInfo.UpdateLanguage(lanFileName);

            //加载为英文或者其它语言后的处理
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "ConfigGuidInfo", ref _hsLangTable);
            // The lookup key is the Chinese default text, so a later change of language still
            // finds it; a missing key keeps the current text.
            if (_hsLangTable != null && _hsLangTable.Contains("控制器".ToLower()))
            {
                // The value is cast to string, so the table must map these keys to strings.
                stc_ControllerName = (string)_hsLangTable["控制器".ToLower()];
            }

            if (_hsLangTable != null && _hsLangTable.Contains("带载信息".ToLower()))
            {
                stc_LoadInfo = (string)_hsLangTable["带载信息".ToLower()];
            }

            if (_hsLangTable != null && _hsLangTable.Contains("当前无控制系统!".ToLower()))
            {
                stc_NoController = (string)_hsLangTable["当前无控制系统!".ToLower()];
            }

            // This runs after the static strings are replaced so the controller item labels use
            // the new language.
            this.ReloadControllerLangRes();
            //Messagebox
            CustomMessageBox.LangFileName = lanFileName;

        }

        /// <summary>
        /// 当前光衰设置是否可用
        /// </summary>
        /// <param name="bSet"></param>
        public void IsCanSetLightTime(bool bSet)
        {
            // This needs the scanner page, which exists only after Load.
            this._scannerSetting.LightTimeCanSet(bSet);
        }

        /// <summary>
        /// 设置控件是否有效
        /// </summary>
        /// <param name="enable"></param>
        public void EnableControls(bool enable)
        {
            // Unlike UpdateLanguage, each page is tested for null here, so calling this before
            // Load changes nothing.
            if (this._programCtr != null)
            {
                this._programCtr.EnableControls(enable);
            }
            if (this._modAutoSetting != null)
            {
                this._modAutoSetting.EnableControls(enable);
            }
            if (this._scannerSetting != null)
            {
                this._scannerSetting.EnableControls(enable);
            }
            if (this._assInfo != null)
            {
                this._assInfo.EnableControls(enable);
            }
            if (this._ctrllerConfig != null)
            {
                this._ctrllerConfig.EnableControls(enable);
            }
            if (this._sysParamSetting != null)
            {
                this._sysParamSetting.EnableControls(enable);
            }
        }

        /// <summary>
        /// 根据控制器数量初始化界面
        /// </summary>
        private void InitControllerConfigUI()
        {
            // Without an operator the current controller items are left as they are.
            if (null == _serverOperator)
            {
                Trace.WriteLine("异常!!-" + this.Name + ":与服务通信对象为空!");
                return;
            }
            // The count defaults to 0 so that a missing LedInf still leads to the clearing below
            // and an empty controller group.
            int iCount = 0;
            if (_serverOperator.LedInf != null)
            {
                // With no LED info the count stays 0 and the controller group ends up empty.
                iCount = _serverOperator.LedInf.ChipCount;
            }

            //清空界面
            this.grouper_Controller.Controls.Clear();
            // Emptying the address list makes positions restart at 0, so a rebuild on every
            // program change does not add duplicate addresses.
            this._controllerItemList.Clear();

            // There is one item per chip, and the list position is the controller address. For
            // example, with ChipCount 2 the items read 控制器0带载信息 and 控制器1带载信息.
            for (int index = 0; index < iCount; index++)
            {
                // Each new item gets the same status images as the fixed step items, so status
                // changes show the same icons.
                GuidItem item = new GuidItem();
                item.ForeColor = Color.Black;
                item.MoveTextColor = Color.LimeGreen;
                // A new Font is created for every item on each rebuild.
                item.MoveTextFont = new Font("新宋体", 9f, FontStyle.Underline | FontStyle.Bold);
                item.NormalImage = Properties.Resources.GuidNode;
                item.EditImage = Properties.Resources.edit;
                item.DealingImage = Properties.Resources.Doing;
                item.DoneSucceedImage = Properties.Resources.Done;
                item.DoneFailedImage = Properties.Resources.Alarm;
                // Every item shares one click handler, which finds its address by position in
                // _controllerItemList.
                item.ClickLabel += new EventHandler(this.OnController_gdItem_Click);
                this._controllerItemList.Add(item);
                // The item goes into the grouper's item collection to be shown; the label text is
                // set after it has been added.
                this.grouper_Controller.GuidItemCollection.Add(item);
                // The label is built from the current static strings, so it follows the last
                // language applied by UpdateLanguage.
                item.Text = UC_ConfigGuid.stc_ControllerName + index.ToString() + UC_ConfigGuid.stc_LoadInfo;
            }
        }

        /// <summary>
        /// 清除控制器设定界面
        /// </summary>
        private void ClearControllerConfigUI()
        {
            // This clears the grouper's item collection, while InitControllerConfigUI clears its
            // Controls; either way the address list is emptied to stay in step with the items.
            grouper_Controller.GuidItemCollection.Clear();
            // Emptying the address list keeps OnGuidOperResEvent from indexing items that are no
            // longer shown.
            _controllerItemList.Clear();
        }

        /// <summary>
        /// 刷新控制器的显示语言
        /// </summary>
        private void ReloadControllerLangRes()
        {
            // Labels are rebuilt from the position, so the address numbering stays the same after
            // a language change.
            for (var i = 0; i < _controllerItemList.Count; i++)
            {
                // With three items, the labels are rebuilt with addresses 0, 1 and 2 in list
                // order.
                _controllerItemList[i].Text = UC_ConfigGuid.stc_ControllerName + i.ToString() + UC_ConfigGuid.stc_LoadInfo;
            }
        }

        /// <summary>
        ///     窗口加载的事件方法，处理对应事项的初始化
        /// </summary>
        /// <param name="sender">引发事件的通信对象</param>
        /// <param name="e">事件附带的参数</param>
        private void UC_ConfigGuid_Load(object sender, EventArgs e)
        {
            // The saved wizard settings load into a static field shared by all instances. When
            // loading gives nothing or another type, defaults are used, so GuidSysInf is never
            // null after Load.
            GuidSysInf = _configReader.LoadInfo() as GuidSysInfo;
            // A failed load or a stored object of another type both lead to the default object
            // below.
            if (GuidSysInf == null)
            {
                // The defaults are not written here; the file changes only when SaveConfigInfo is
                // called.
                GuidSysInf = new GuidSysInfo();
            }
            //初始化子控件
            this.InitControllerConfigUI();
            // The step pages are created here, so until Load has run the null checks elsewhere
            // skip them, and the calls without checks need Load to have happened first.
            this._programCtr = new ConfigGuid_ProgramCtrl(_serverOperator);
            // Every page is built with the operator held now; a later ServerOperator assignment
            // forwards a new value to all of them.
            this._ctrllerConfig = new ConfigGuid_Controller(_serverOperator);
            this._sysParamSetting = new ConfigGuid_SystemParam(_serverOperator);
            this._assInfo = new ConfigGuid_AssignerInfo(_serverOperator);
            this._modAutoSetting = new ConfigGuid_ModuleAutoSetting(_serverOperator);
            this._scannerSetting = new ConfigGuid_ScannerInfo(_serverOperator);


            // Program is the first step, so only its page starts visible; the others stay hidden
            // until InitStepInterface shows them.
            this._programCtr.Parent = this.panel_StepUI;
            // Fill docking makes each page cover the whole panel, so the hidden ones do not take
            // up space beside the visible one.
            this._programCtr.Dock = DockStyle.Fill;
            this._programCtr.Visible = true;
            this._programCtr.BackColor = Color.Transparent;
            // All six pages report through the one handler, which tells them apart by GuidOperStep
            // rather than by sender.
            this._programCtr.GuidOperResEvent += new GuidOperEventHandler(this.OnGuidOperResEvent);


            //模块自动检测
            this._modAutoSetting.Parent = this.panel_StepUI;
            this._modAutoSetting.Dock = DockStyle.Fill;
            // Hidden now; ClearAllSteps and InitStepInterface decide its visibility from here on.
            this._modAutoSetting.Visible = false;
            this._modAutoSetting.BackColor = Color.Transparent;
            this._modAutoSetting.GuidOperResEvent += new GuidOperEventHandler(this.OnGuidOperResEvent);


            //扫描板设置
            this._scannerSetting.Parent = this.panel_StepUI;
            this._scannerSetting.Dock = DockStyle.Fill;
            this._scannerSetting.Visible = false;
            this._scannerSetting.BackColor = Color.Transparent;
            this._scannerSetting.GuidOperResEvent += new GuidOperEventHandler(this.OnGuidOperResEvent);

            //控制器设置
            this._ctrllerConfig.Parent = this.panel_StepUI;
            this._ctrllerConfig.Dock = DockStyle.Fill;
            this._ctrllerConfig.Visible = false;
            this._ctrllerConfig.BackColor = Color.Transparent;
            // The controller page has the same progress wiring as the others; its index argument
            // selects the item in _controllerItemList.
            this._ctrllerConfig.GuidOperResEvent += new GuidOperEventHandler(this.OnGuidOperResEvent);
            // Only the controller page reports selection changes, so the chosen item in the left
            // step list follows selections made inside that page.
            this._ctrllerConfig.SelectedControllerChanged += new SelectControllerEventHandler(this.OnSelectedControllerChanged);

            //基本设置
            this._sysParamSetting.Parent = this.panel_StepUI;
            this._sysParamSetting.Dock = DockStyle.Fill;
            this._sysParamSetting.Visible = false;
            this._sysParamSetting.BackColor = Color.Transparent;
            this._sysParamSetting.GuidOperResEvent += new GuidOperEventHandler(this.OnGuidOperResEvent);

            //分配器带载方式
            this._assInfo.Parent = this.panel_StepUI;
            this._assInfo.Dock = DockStyle.Fill;
            this._assInfo.Visible = false;
            this._assInfo.BackColor = Color.Transparent;
            this._assInfo.GuidOperResEvent += new GuidOperEventHandler(this.OnGuidOperResEvent);
        }

        /// <summary>
        ///     上一步：将引导界面切换到上一步
        /// </summary>
        private void crystalButton_Last_Click(object sender, EventArgs e)
        {
            // Last and Next step through GuidUIStep by its numeric order, so that order must match
            // the on-screen order. ClearAllSteps and InitStepInterface enable the buttons so that
            // the first and last steps cannot be passed.
            this._curGuidStep--;
            // The new value is shown at once, and no bounds check is done here; the disabled
            // buttons alone keep the value inside the steps.
            this.InitStepInterface(this._curGuidStep);
        }

        /// <summary>
        ///     下一步：将引导界面切换到下一步
        /// </summary>
        private void crystalButton_Next_Click(object sender, EventArgs e)
        {
            // Next is disabled on the Param step, so this runs only from steps where
            // InitStepInterface enabled it.
            this._curGuidStep++;
            this.InitStepInterface(this._curGuidStep);
        }

        /// <summary>
        ///     单击程序配置阶段的项所触发的事件
        /// </summary>
        /// <param name="sender">引发事件的通信对象</param>
        /// <param name="e">事件附带的参数</param>
        private void GuidItem_LoadProgram_ClickLabel(object sender, EventArgs e)
        {
            // Clicking a step item jumps straight to that step, so steps need not be visited in
            // order.
            this._curGuidStep = GuidUIStep.Program;
            // The fixed step items each set the step directly, so a click works even when Last or
            // Next is disabled.
            this.InitStepInterface(this._curGuidStep);
        }

        /// <summary>
        ///     单击模块配置阶段的项所触发的事件
        /// </summary>
        /// <param name="sender">引发事件的通信对象</param>
        /// <param name="e">事件附带的参数</param>
        private void guidItem_ModuleInfo_ClickLabel(object sender, EventArgs e)
        {
            this._curGuidStep = GuidUIStep.Module;
            this.InitStepInterface(this._curGuidStep);
        }

        /// <summary>
        ///     单击扫描板设置阶段的项所触发的事件
        /// </summary>
        /// <param name="sender">引发事件的通信对象</param>
        /// <param name="e">事件附带的参数</param>
        private void guidItem_ScannerInfo_ClickLabel(object sender, EventArgs e)
        {
            this._curGuidStep = GuidUIStep.Scanner;
            this.InitStepInterface(this._curGuidStep);
        }

        /// <summary>
        ///     单击分配器带载方式阶段的项所触发的事件
        /// </summary>
        /// <param name="sender">引发事件的通信对象</param>
        /// <param name="e">事件附带的参数</param>
        private void guidItem_AssignerInfo_ClickLabel(object sender, EventArgs e)
        {
            this._curGuidStep = GuidUIStep.Assigner;
            this.InitStepInterface(this._curGuidStep);
        }

        /// <summary>
        ///     单击基本参数配置阶段的项所触发的事件
        /// </summary>
        /// <param name="sender">引发事件的通信对象</param>
        /// <param name="e">事件附带的参数</param>
        private void guidItem_BasicParam_ClickLabel(object sender, EventArgs e)
        {
            this._curGuidStep = GuidUIStep.Param;
            this.InitStepInterface(this._curGuidStep);
        }

        /// <summary>
        /// 控制器步骤点击后的动作
        /// </summary>
        private void OnController_gdItem_Click(object sender, EventArgs e)
        {
            // The page is switched first, because ClearAllSteps inside it resets every BeChosen
            // item before the clicked one is marked.
            this._curGuidStep = GuidUIStep.Controllers;
            // InitStepInterface leaves controller items unmarked in this case, so the loop below
            // supplies the mark.
            this.InitStepInterface(this._curGuidStep);

            //记住点击的项目，设置选择状态
            var item = sender as GuidItem;
            // Stays 0 when the sender is not in the list, so the page is then pointed at the first
            // controller.
            int ctrAddr = 0;
            // Only BeChosen items are reset, so finished or failed markers on other controllers
            // stay. If the sender is not in the list, address 0 is selected.
            for (var i = 0; i < this._controllerItemList.Count; i++)
            {
                if (this._controllerItemList[i].CurGuidStatus == GuidItem.GuidStatus.BeChosen)
                {
                    this._controllerItemList[i].CurGuidStatus = GuidItem.GuidStatus.NotGuid;
                }

                // Reference comparison, so only the exact item instance that raised the click is
                // matched.
                if (this._controllerItemList[i] == item)
                {
                    this._controllerItemList[i].CurGuidStatus = GuidItem.GuidStatus.BeChosen;
                    ctrAddr = i;
                }
            }
            //通知子界面修改选中的控制器
            this._ctrllerConfig.SetCurrentController(ctrAddr);
        }

        /// <summary>
        /// 将数据固化到控制器中去
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Finish_Click(object sender, EventArgs e)
        {
            // This shows the no-controller message and stops when there is no operator or no chip.
            if (!IsCanCommunicate(this._serverOperator, this.ParentForm))
            {
                // The message is shown by IsCanCommunicate against the parent form before
                // returning.
                return;
            }

            //发送保存命令
            if (this._serverOperator.IsHasChips())
            {
                // SaveParasToFlash is sent to every chip in turn, addressed 0 to ChipCount-1, and
                // its result is not checked before FinishClick is raised.
                for (byte ctrAddr = 0; ctrAddr < this._serverOperator.LedInf.ChipCount; ctrAddr++)
                {
                    // The address is passed as a byte, the same address type that UpdateControl
                    // receives.
                    this._serverOperator.ICtrler.SaveParasToFlash(ctrAddr);
                }
            }

            //通知主界面固化完成
            if (null != _finishClick)
            {
                // Subscribers get a new object as sender, not this control.
                _finishClick(new object(), new EventArgs());
            }
        }


        /// <summary>
        /// 设置部件的状态
        /// </summary>
        /// <param name="operStep">操作步骤</param>
        /// <param name="stepStatus">操作状态</param>
        private void OnGuidOperResEvent(GuidOperStep operStep, GuidItem.GuidStatus stepStatus, int ctrllerIndex)
        {
            // Routes each page's report to the left-column item it belongs to; steps not listed in
            // the switch change nothing.
            switch (operStep)
            {
                //程序预处理
                case GuidOperStep.ChangeProgram:
                // A program change and a return to initial state both report on the program item.
                case GuidOperStep.ReturnInit:
                    this.GuidItem_LoadProgram.CurGuidStatus = stepStatus;
                    break;
                //模块自动检测
                case GuidOperStep.ModuleInfo:
                    this.guidItem_ModuleInfo.CurGuidStatus = stepStatus;
                    break;
                //扫描板设置
                case GuidOperStep.ScannerInfo:
                    this.guidItem_ScannerInfo.CurGuidStatus = stepStatus;
                    break;
                //带载方式
                case GuidOperStep.AssignerLoadType:
                    this.guidItem_AssignerInfo.CurGuidStatus = stepStatus;
                    break;
                //控制器设置
                case GuidOperStep.ControllerInfo:
                    // Indexes beyond the current item list are ignored, for example after the
                    // items were cleared by a failed load type.
                    if (this._controllerItemList.Count > ctrllerIndex)
                    {
                        // For example, with two controller items an index of 1 updates the second
                        // item and an index of 2 is ignored.
                        this._controllerItemList[ctrllerIndex].CurGuidStatus = stepStatus;
                    }
                    break;
                //基本参数设置
                case GuidOperStep.BasicParam:
                    this.guidItem_BasicParam.CurGuidStatus = stepStatus;
                    // Only a Finished status from the basic parameter step raises
                    // GuidConfigFinished; other steps never raise it.
                    if (stepStatus == GuidItem.GuidStatus.Finished && _guidConfigFinished != null)
                    {
                        // The same event fires again each time this step reports Finished.
                        _guidConfigFinished(this, new EventArgs());
                    }
                    break;
            }
        }

        /// <summary>
        /// 控制器或者扫描板选择改变后的动作
        /// </summary>
        /// <param name="addr"></param>
        private void OnSelectedControllerChanged(int addr)
        {
            // Only the BeChosen mark moves. Other statuses such as done or failed are kept on the
            // items that are not selected.
            for (var i = 0; i < this._controllerItemList.Count; i++)
            {
                // An addr outside the list, such as -1, marks nothing but still clears the old
                // mark.
                if (i == addr)
                {
                    this._controllerItemList[i].CurGuidStatus = GuidItem.GuidStatus.BeChosen;
                }
                else if (this._controllerItemList[i].CurGuidStatus == GuidItem.GuidStatus.BeChosen)
                {
                    this._controllerItemList[i].CurGuidStatus = GuidItem.GuidStatus.NotGuid;
                }
            }
        }

        /// <summary>
        ///清除操作结果信息 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            // Only the log is emptied; item statuses and step pages are unchanged.
            this.dotNetListBox_OperResult.Clear();
        }

        /// <summary>
        /// 根据当前UI步骤，初始化对应的部件
        /// </summary>
        /// <param name="guidStep"></param>
        private void InitStepInterface(GuidUIStep guidStep)
        {
            // Each case follows one pattern: reset all steps, show one page, enable the allowed
            // buttons, highlight the group in cyan with a bold green title, and mark its item
            // chosen.
            switch (guidStep)
            {
                // Program is the first step: Last stays disabled as ClearAllSteps left it.
                case GuidUIStep.Program:
                    // Navigation can reach this case before Load, and ClearAllSteps would then
                    // fail on the null pages.
                    this.ClearAllSteps();
                    this._programCtr.Visible = true;
                    this.crystalButton_Next.Enabled = true;
                    this.grouper_Program.BackgroundGradientColor = Color.Cyan;
                    this.grouper_Program.ForeColor = Color.Green;
                    this.grouper_Program.GroupTitleFont = new Font(this.grouper_Program.Font, FontStyle.Bold);
                    this.GuidItem_LoadProgram.CurGuidStatus = GuidItem.GuidStatus.BeChosen;
                    break;
                // Last and Next are both enabled, so this is treated as a middle step.
                case GuidUIStep.Module:
                    this.ClearAllSteps();
                    this._modAutoSetting.Visible = true;
                    this.crystalButton_Last.Enabled = true;
                    this.crystalButton_Next.Enabled = true;
                    this.grouper_Module.BackgroundGradientColor = Color.Cyan;
                    this.grouper_Module.ForeColor = Color.Green;
                    // The Module title font is built from the Scanner grouper's font.
                    this.grouper_Module.GroupTitleFont = new Font(this.grouper_Scanner.Font, FontStyle.Bold);
                    this.guidItem_ModuleInfo.CurGuidStatus = GuidItem.GuidStatus.BeChosen;
                    break;
                case GuidUIStep.Scanner:
                    this.ClearAllSteps();
                    this._scannerSetting.Visible = true;
                    this.crystalButton_Last.Enabled = true;
                    this.crystalButton_Next.Enabled = true;
                    this.grouper_Scanner.BackgroundGradientColor = Color.Cyan;
                    this.grouper_Scanner.ForeColor = Color.Green;
                    this.grouper_Scanner.GroupTitleFont = new Font(this.grouper_Scanner.Font, FontStyle.Bold);
                    this.guidItem_ScannerInfo.CurGuidStatus = GuidItem.GuidStatus.BeChosen;
                    break;
                // No controller item is marked here; OnController_gdItem_Click or
                // OnSelectedControllerChanged marks the chosen one.
                case GuidUIStep.Controllers:
                    this.ClearAllSteps();
                    this._ctrllerConfig.Visible = true;
                    this.crystalButton_Last.Enabled = true;
                    this.crystalButton_Next.Enabled = true;
                    this.grouper_Controller.BackgroundGradientColor = Color.Cyan;
                    this.grouper_Controller.ForeColor = Color.Green;
                    this.grouper_Controller.GroupTitleFont = new Font(this.grouper_Controller.Font, FontStyle.Bold);
                    break;
                // Last stays enabled so the user can step back from the final page.
                case GuidUIStep.Param:
                    this.ClearAllSteps();
                    this._sysParamSetting.Visible = true;
                    this.crystalButton_Last.Enabled = true;
                    // Param is treated as the last step, so Next is disabled here.
                    this.crystalButton_Next.Enabled = false;
                    this.grouper_SystemParam.BackgroundGradientColor = Color.Cyan;
                    this.grouper_SystemParam.ForeColor = Color.Green;
                    this.grouper_SystemParam.GroupTitleFont = new Font(this.grouper_SystemParam.Font, FontStyle.Bold);
                    this.guidItem_BasicParam.CurGuidStatus = GuidItem.GuidStatus.BeChosen;
                    break;
                // Assigner is handled as a middle step like Module and Scanner, with both buttons
                // enabled.
                case GuidUIStep.Assigner:
                    this.ClearAllSteps();
                    this._assInfo.Visible = true;
                    this.crystalButton_Last.Enabled = true;
                    this.crystalButton_Next.Enabled = true;
                    this.Grouper_Assigner.BackgroundGradientColor = Color.Cyan;
                    this.Grouper_Assigner.ForeColor = Color.Green;
                    this.Grouper_Assigner.GroupTitleFont = new Font(this.Grouper_Assigner.Font, FontStyle.Bold);
                    this.guidItem_AssignerInfo.CurGuidStatus = GuidItem.GuidStatus.BeChosen;
                    break;
            }
        }

        /// <summary>
        /// 清除当前设定步骤的标记
        /// </summary>
        private void ClearAllSteps()
        {
            //隐藏所有相关界面
            this._programCtr.Visible = false;
            // All pages are hidden first, so each case in InitStepInterface only has to show one
            // page.
            this._modAutoSetting.Visible = false;
            this._scannerSetting.Visible = false;
            this._ctrllerConfig.Visible = false;
            this._sysParamSetting.Visible = false;
            this._assInfo.Visible = false;

            // Both buttons start disabled, and each step case enables only the ones it allows.
            this.crystalButton_Last.Enabled = false;
            // Both buttons start disabled here, so a step case that enables neither leaves the
            // user with only the item clicks.
            this.crystalButton_Next.Enabled = false;

            // LightSkyBlue is the unselected background, the value every group except Program has
            // in InitializeComponent.
            this.grouper_Program.BackgroundGradientColor = Color.LightSkyBlue;
            this.grouper_Module.BackgroundGradientColor = Color.LightSkyBlue;
            this.grouper_Controller.BackgroundGradientColor = Color.LightSkyBlue;
            this.grouper_SystemParam.BackgroundGradientColor = Color.LightSkyBlue;
            this.grouper_Scanner.BackgroundGradientColor = Color.LightSkyBlue;
            this.Grouper_Assigner.BackgroundGradientColor = Color.LightSkyBlue;

            this.grouper_Program.ForeColor = Color.Black;
            // A new regular Font is built from each group's own Font on every call, replacing the
            // bold title set for the chosen step.
            this.grouper_Program.GroupTitleFont = new Font(this.grouper_Program.Font, FontStyle.Regular);
            this.grouper_Module.ForeColor = Color.Black;
            this.grouper_Module.GroupTitleFont = new Font(this.grouper_Module.Font, FontStyle.Regular);
            this.grouper_Controller.ForeColor = Color.Black;
            this.grouper_Controller.GroupTitleFont = new Font(this.grouper_Controller.Font, FontStyle.Regular);
            this.grouper_SystemParam.ForeColor = Color.Black;
            this.grouper_SystemParam.GroupTitleFont = new Font(this.grouper_SystemParam.Font, FontStyle.Regular);
            this.grouper_Scanner.ForeColor = Color.Black;
            this.grouper_Scanner.GroupTitleFont = new Font(this.grouper_Scanner.Font, FontStyle.Regular);
            this.Grouper_Assigner.ForeColor = Color.Black;
            this.Grouper_Assigner.GroupTitleFont = new Font(this.Grouper_Assigner.Font, FontStyle.Regular);

            // Only the selection mark is cleared; progress statuses set by OnGuidOperResEvent stay
            // visible.
            if (this.guidItem_ScannerInfo.CurGuidStatus == GuidItem.GuidStatus.BeChosen)
            {
                this.guidItem_ScannerInfo.CurGuidStatus = GuidItem.GuidStatus.NotGuid;
            }
            if (this.guidItem_AssignerInfo.CurGuidStatus == GuidItem.GuidStatus.BeChosen)
            {
                this.guidItem_AssignerInfo.CurGuidStatus = GuidItem.GuidStatus.NotGuid;
            }
            if (this.guidItem_ModuleInfo.CurGuidStatus == GuidItem.GuidStatus.BeChosen)
            {
                this.guidItem_ModuleInfo.CurGuidStatus = GuidItem.GuidStatus.NotGuid;
            }
            if (this.GuidItem_LoadProgram.CurGuidStatus == GuidItem.GuidStatus.BeChosen)
            {
                this.GuidItem_LoadProgram.CurGuidStatus = GuidItem.GuidStatus.NotGuid;
            }
            if (this.guidItem_BasicParam.CurGuidStatus == GuidItem.GuidStatus.BeChosen)
            {
                this.guidItem_BasicParam.CurGuidStatus = GuidItem.GuidStatus.NotGuid;
            }
            // The controller items get the same treatment, so at most one item of either kind
            // keeps the chosen mark after a step case runs.
            for (var i = 0; i < this._controllerItemList.Count; i++)
            {
                if (this._controllerItemList[i].CurGuidStatus == GuidItem.GuidStatus.BeChosen)
                {
                    this._controllerItemList[i].CurGuidStatus = GuidItem.GuidStatus.NotGuid;
                }
            }
        }

        /// <summary>
        /// 保存配置参数
        /// </summary>
        public static void SaveConfigInfo()
        {
            // This static call writes the shared GuidSysInf through the last reader created, so it
            // needs at least one instance to exist.
            _configReader.SaveInfo(GuidSysInf);
        }

        /// <summary>
        /// 判断是否能操作控制器
        /// </summary>
        public static bool IsCanCommunicate(LCTServerOperator serverOper, Form frm)
        {
            //控制器数量为0
            if (null == serverOper || !serverOper.IsHasChips())
            {
                // The null operator and the zero-chip case show the same message.
                CustomMessageBox.ShowCustomMessageBox(frm, stc_NoController);
                // Both a null operator and a zero-chip operator end here, so callers cannot tell
                // which case occurred.
                return false;
            }

            // True needs a non-null operator whose IsHasChips returned true.
            return true;
        }

        /// <summary>
        /// 输出调试信息
        /// </summary>
        public static void OutputDebugInfo(string info)
        {
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child controls are released by the base class; only the container is handled here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Always called, so the base class releases its resources whether or not disposing is
            // true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UC_ConfigGuid));
            this.label_GuidNote = new Label();
            this.tableLayoutPanel_Main = new TableLayoutPanel();
            this.tableLayoutPanel_GuidPage = new TableLayoutPanel();
            this.tableLayoutPanel_GuidButton = new TableLayoutPanel();
            this.crystalButton_Last = new Nova.Control.CrystalButton();
            this.crystalButton_Finish = new Nova.Control.CrystalButton();
            this.crystalButton_Next = new Nova.Control.CrystalButton();
            this.dotNetListBox_OperResult = new DotNetListBox();
            this.panel_StepUI = new GroupBox();
            this.label_SaveParam = new Label();
            this.guidGroupContainer_Steps = new GuidGroupContainer();
            this.grouper_Program = new SingleGuidGrouper();
            this.grouper_Module = new SingleGuidGrouper();
            this.grouper_Scanner = new SingleGuidGrouper();
            this.Grouper_Assigner = new SingleGuidGrouper();
            this.grouper_Controller = new SingleGuidGrouper();
            this.grouper_SystemParam = new SingleGuidGrouper();
            this.panel_SeperateGuid = new Panel();
            this.configGuid_ProgramNote1 = new ConfigGuid_ProgramNote();
            this.button_Clear = new Button();
            this.GuidItem_LoadProgram = new GuidItem();
            this.guidItem_ModuleInfo = new GuidItem();
            this.guidItem_ScannerInfo = new GuidItem();
            this.guidItem_AssignerInfo = new GuidItem();
            this.guidItem_BasicParam = new GuidItem();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.tableLayoutPanel_GuidPage.SuspendLayout();
            this.tableLayoutPanel_GuidButton.SuspendLayout();
            this.guidGroupContainer_Steps.SuspendLayout();
            this.grouper_Program.SuspendLayout();
            this.grouper_Module.SuspendLayout();
            this.grouper_Scanner.SuspendLayout();
            this.Grouper_Assigner.SuspendLayout();
            this.grouper_SystemParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_GuidNote
            // 
            this.label_GuidNote.Anchor = AnchorStyles.Left;
            this.label_GuidNote.AutoSize = true;
            this.label_GuidNote.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label_GuidNote.Location = new Point(614, 7);
            this.label_GuidNote.Name = "label_GuidNote";
            this.label_GuidNote.Size = new Size(65, 12);
            this.label_GuidNote.TabIndex = 0;
            this.label_GuidNote.Text = "操作说明栏";
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.BackColor = Color.Transparent;
            this.tableLayoutPanel_Main.ColumnCount = 4;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160f));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 173f));
            this.tableLayoutPanel_Main.Controls.Add(this.tableLayoutPanel_GuidPage, 2, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.label_GuidNote, 3, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.guidGroupContainer_Steps, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.configGuid_ProgramNote1, 3, 1);
            this.tableLayoutPanel_Main.Controls.Add(this.panel_SeperateGuid, 1, 0);
            this.tableLayoutPanel_Main.Dock = DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new Point(0, 0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 2;
            this.tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            this.tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel_Main.Size = new Size(784, 520);
            this.tableLayoutPanel_Main.TabIndex = 1;
            // 
            // tableLayoutPanel_GuidPage
            // 
            this.tableLayoutPanel_GuidPage.BackColor = Color.Transparent;
            this.tableLayoutPanel_GuidPage.ColumnCount = 2;
            this.tableLayoutPanel_GuidPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel_GuidPage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel_GuidPage.Controls.Add(this.tableLayoutPanel_GuidButton, 0, 3);
            this.tableLayoutPanel_GuidPage.Controls.Add(this.dotNetListBox_OperResult, 0, 1);
            this.tableLayoutPanel_GuidPage.Controls.Add(this.panel_StepUI, 0, 0);
            this.tableLayoutPanel_GuidPage.Controls.Add(this.label_SaveParam, 0, 2);
            this.tableLayoutPanel_GuidPage.Controls.Add(this.button_Clear, 1, 1);
            this.tableLayoutPanel_GuidPage.Dock = DockStyle.Fill;
            this.tableLayoutPanel_GuidPage.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tableLayoutPanel_GuidPage.Location = new Point(166, 0);
            this.tableLayoutPanel_GuidPage.Margin = new Padding(0);
            this.tableLayoutPanel_GuidPage.Name = "tableLayoutPanel_GuidPage";
            this.tableLayoutPanel_GuidPage.RowCount = 4;
            this.tableLayoutPanel_Main.SetRowSpan(this.tableLayoutPanel_GuidPage, 2);
            this.tableLayoutPanel_GuidPage.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel_GuidPage.RowStyles.Add(new RowStyle(SizeType.Absolute, 76f));
            this.tableLayoutPanel_GuidPage.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
            this.tableLayoutPanel_GuidPage.RowStyles.Add(new RowStyle(SizeType.Absolute, 37f));
            this.tableLayoutPanel_GuidPage.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel_GuidPage.Size = new Size(445, 520);
            this.tableLayoutPanel_GuidPage.TabIndex = 3;
            // 
            // tableLayoutPanel_GuidButton
            // 
            this.tableLayoutPanel_GuidButton.ColumnCount = 5;
            this.tableLayoutPanel_GuidPage.SetColumnSpan(this.tableLayoutPanel_GuidButton, 2);
            this.tableLayoutPanel_GuidButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel_GuidButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 76f));
            this.tableLayoutPanel_GuidButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 76f));
            this.tableLayoutPanel_GuidButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75f));
            this.tableLayoutPanel_GuidButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22f));
            this.tableLayoutPanel_GuidButton.Controls.Add(this.crystalButton_Last, 1, 0);
            this.tableLayoutPanel_GuidButton.Controls.Add(this.crystalButton_Finish, 2, 0);
            this.tableLayoutPanel_GuidButton.Controls.Add(this.crystalButton_Next, 3, 0);
            this.tableLayoutPanel_GuidButton.Dock = DockStyle.Fill;
            this.tableLayoutPanel_GuidButton.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tableLayoutPanel_GuidButton.Location = new Point(0, 483);
            this.tableLayoutPanel_GuidButton.Margin = new Padding(0);
            this.tableLayoutPanel_GuidButton.Name = "tableLayoutPanel_GuidButton";
            this.tableLayoutPanel_GuidButton.RowCount = 1;
            this.tableLayoutPanel_GuidButton.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel_GuidButton.Size = new Size(445, 37);
            this.tableLayoutPanel_GuidButton.TabIndex = 0;
            // 
            // crystalButton_Last
            // 
            this.crystalButton_Last.Anchor = AnchorStyles.None;
            this.crystalButton_Last.BackColor = Color.DodgerBlue;
            this.crystalButton_Last.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Last.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Last.ButtonClickColor = Color.Green;
            this.crystalButton_Last.ButtonCornorRadius = 5;
            this.crystalButton_Last.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Last.ButtonSelectedColor = Color.DodgerBlue;
            this.crystalButton_Last.Enabled = false;
            this.crystalButton_Last.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.crystalButton_Last.ForeColor = Color.Black;
            this.crystalButton_Last.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Last.IsButtonFoucs = false;
            this.crystalButton_Last.Location = new Point(199, 2);
            this.crystalButton_Last.Margin = new Padding(0);
            this.crystalButton_Last.Name = "crystalButton_Last";
            this.crystalButton_Last.Size = new Size(70, 33);
            this.crystalButton_Last.TabIndex = 0;
            this.crystalButton_Last.Text = "上一步";
            this.crystalButton_Last.Transparency = 50;
            this.crystalButton_Last.UseVisualStyleBackColor = false;
            this.crystalButton_Last.Click += new EventHandler(this.crystalButton_Last_Click);
            // 
            // crystalButton_Finish
            // 
            this.crystalButton_Finish.Anchor = AnchorStyles.None;
            this.crystalButton_Finish.BackColor = Color.DodgerBlue;
            this.crystalButton_Finish.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Finish.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Finish.ButtonClickColor = Color.Green;
            this.crystalButton_Finish.ButtonCornorRadius = 5;
            this.crystalButton_Finish.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Finish.ButtonSelectedColor = Color.DodgerBlue;
            this.crystalButton_Finish.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.crystalButton_Finish.ForeColor = Color.Black;
            this.crystalButton_Finish.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Finish.IsButtonFoucs = false;
            this.crystalButton_Finish.Location = new Point(275, 2);
            this.crystalButton_Finish.Margin = new Padding(0);
            this.crystalButton_Finish.Name = "crystalButton_Finish";
            this.crystalButton_Finish.Size = new Size(70, 33);
            this.crystalButton_Finish.TabIndex = 1;
            this.crystalButton_Finish.Text = "固化";
            this.crystalButton_Finish.Transparency = 50;
            this.crystalButton_Finish.UseVisualStyleBackColor = false;
            this.crystalButton_Finish.Click += new EventHandler(this.crystalButton_Finish_Click);
            // 
            // crystalButton_Next
            // 
            this.crystalButton_Next.Anchor = AnchorStyles.None;
            this.crystalButton_Next.BackColor = Color.DodgerBlue;
            this.crystalButton_Next.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Next.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Next.ButtonClickColor = Color.Green;
            this.crystalButton_Next.ButtonCornorRadius = 5;
            this.crystalButton_Next.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Next.ButtonSelectedColor = Color.DodgerBlue;
            this.crystalButton_Next.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.crystalButton_Next.ForeColor = Color.Black;
            this.crystalButton_Next.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Next.IsButtonFoucs = false;
            this.crystalButton_Next.Location = new Point(351, 2);
            this.crystalButton_Next.Margin = new Padding(0);
            this.crystalButton_Next.Name = "crystalButton_Next";
            this.crystalButton_Next.Size = new Size(69, 33);
            this.crystalButton_Next.TabIndex = 2;
            this.crystalButton_Next.Text = "下一步";
            this.crystalButton_Next.Transparency = 50;
            this.crystalButton_Next.UseVisualStyleBackColor = false;
            this.crystalButton_Next.Click += new EventHandler(this.crystalButton_Next_Click);
            // 
            // dotNetListBox_OperResult
            // 
            this.dotNetListBox_OperResult.Dock = DockStyle.Fill;
            this.dotNetListBox_OperResult.DoubleBufferingEnabled = true;
            this.dotNetListBox_OperResult.HighLightColor = Color.FromArgb(235, 237, 249);
            this.dotNetListBox_OperResult.IconImageList = null;
            this.dotNetListBox_OperResult.Location = new Point(3, 384);
            this.dotNetListBox_OperResult.Name = "dotNetListBox_OperResult";
            this.dotNetListBox_OperResult.SelectedIndex = -1;
            this.dotNetListBox_OperResult.Size = new Size(409, 70);
            this.dotNetListBox_OperResult.TabIndex = 2;
            // 
            // panel_StepUI
            // 
            this.tableLayoutPanel_GuidPage.SetColumnSpan(this.panel_StepUI, 2);
            this.panel_StepUI.Dock = DockStyle.Fill;
            this.panel_StepUI.Location = new Point(1, 1);
            this.panel_StepUI.Margin = new Padding(1);
            this.panel_StepUI.Name = "panel_StepUI";
            this.panel_StepUI.Padding = new Padding(1);
            this.panel_StepUI.Size = new Size(443, 379);
            this.panel_StepUI.TabIndex = 3;
            this.panel_StepUI.TabStop = false;
            // 
            // label_SaveParam
            // 
            this.label_SaveParam.Anchor = AnchorStyles.Left;
            this.label_SaveParam.AutoSize = true;
            this.label_SaveParam.Font = new Font("新宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label_SaveParam.Location = new Point(3, 464);
            this.label_SaveParam.Name = "label_SaveParam";
            this.label_SaveParam.Size = new Size(201, 12);
            this.label_SaveParam.TabIndex = 3;
            this.label_SaveParam.Text = "注：点击'固化'可固化控制器参数";
            // 
            // guidGroupContainer_Steps
            // 
            this.guidGroupContainer_Steps.BackColor = Color.Transparent;
            this.guidGroupContainer_Steps.Controls.Add(this.grouper_Program);
            this.guidGroupContainer_Steps.Controls.Add(this.grouper_Module);
            this.guidGroupContainer_Steps.Controls.Add(this.grouper_Scanner);
            this.guidGroupContainer_Steps.Controls.Add(this.Grouper_Assigner);
            this.guidGroupContainer_Steps.Controls.Add(this.grouper_Controller);
            this.guidGroupContainer_Steps.Controls.Add(this.grouper_SystemParam);
            this.guidGroupContainer_Steps.Dock = DockStyle.Fill;
            this.guidGroupContainer_Steps.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.guidGroupContainer_Steps.GroupInterval = 2;
            this.guidGroupContainer_Steps.Location = new Point(0, 0);
            this.guidGroupContainer_Steps.Margin = new Padding(0);
            this.guidGroupContainer_Steps.Name = "guidGroupContainer_Steps";
            this.tableLayoutPanel_Main.SetRowSpan(this.guidGroupContainer_Steps, 2);
            this.guidGroupContainer_Steps.Size = new Size(160, 520);
            this.guidGroupContainer_Steps.TabIndex = 2;
            // 
            // grouper_Program
            // 
            this.grouper_Program.BackgroundColor = Color.White;
            this.grouper_Program.BackgroundGradientColor = Color.Cyan;
            this.grouper_Program.BackgroundGradientMode = Grouper.GroupBoxGradientMode.Vertical;
            this.grouper_Program.BorderColor = Color.DeepSkyBlue;
            this.grouper_Program.BorderThickness = 1f;
            this.grouper_Program.Controls.Add(this.GuidItem_LoadProgram);
            this.grouper_Program.CustomGroupBoxColor = Color.White;
            this.grouper_Program.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.grouper_Program.ForeColor = Color.Green;
            this.grouper_Program.GroupImage = null;
            this.grouper_Program.GroupTitle = "控制系统程序";
            this.grouper_Program.GroupTitleBorder = false;
            this.grouper_Program.GroupTitleFont = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.grouper_Program.GroupTitleIndentMode = Grouper.TitleIndentMode.Center;
            this.grouper_Program.Name = "grouper_Program";
            this.grouper_Program.Padding = new Padding(23, 20, 23, 20);
            this.grouper_Program.PaintGroupBox = false;
            this.grouper_Program.RoundCorners = 10;
            this.grouper_Program.ShadowColor = Color.DarkGray;
            this.grouper_Program.ShadowControl = true;
            this.grouper_Program.ShadowThickness = 3;
            this.grouper_Program.Size = new Size(156, 52);
            this.grouper_Program.TabIndex = 0;
            this.grouper_Program.Text = "控制系统程序";
            // 
            // grouper_Module
            // 
            this.grouper_Module.BackgroundColor = Color.White;
            this.grouper_Module.BackgroundGradientColor = Color.LightSkyBlue;
            this.grouper_Module.BackgroundGradientMode = Grouper.GroupBoxGradientMode.Vertical;
            this.grouper_Module.BorderColor = Color.DeepSkyBlue;
            this.grouper_Module.BorderThickness = 1f;
            this.grouper_Module.Controls.Add(this.guidItem_ModuleInfo);
            this.grouper_Module.CustomGroupBoxColor = Color.White;
            this.grouper_Module.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.grouper_Module.GroupImage = null;
            this.grouper_Module.GroupTitle = "模块";
            this.grouper_Module.GroupTitleBorder = false;
            this.grouper_Module.GroupTitleFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.grouper_Module.GroupTitleIndentMode = Grouper.TitleIndentMode.Center;
            this.grouper_Module.Name = "grouper_Module";
            this.grouper_Module.Padding = new Padding(20);
            this.grouper_Module.PaintGroupBox = false;
            this.grouper_Module.RoundCorners = 10;
            this.grouper_Module.ShadowColor = Color.DarkGray;
            this.grouper_Module.ShadowControl = true;
            this.grouper_Module.ShadowThickness = 3;
            this.grouper_Module.Size = new Size(156, 52);
            this.grouper_Module.TabIndex = 1;
            this.grouper_Module.Text = "模块";
            // 
            // grouper_Scanner
            // 
            this.grouper_Scanner.BackgroundColor = Color.White;
            this.grouper_Scanner.BackgroundGradientColor = Color.LightSkyBlue;
            this.grouper_Scanner.BackgroundGradientMode = Grouper.GroupBoxGradientMode.Vertical;
            this.grouper_Scanner.BorderColor = Color.DeepSkyBlue;
            this.grouper_Scanner.BorderThickness = 1f;
            this.grouper_Scanner.Controls.Add(this.guidItem_ScannerInfo);
            this.grouper_Scanner.CustomGroupBoxColor = Color.White;
            this.grouper_Scanner.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.grouper_Scanner.GroupImage = null;
            this.grouper_Scanner.GroupTitle = "扫描板";
            this.grouper_Scanner.GroupTitleBorder = false;
            this.grouper_Scanner.GroupTitleFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.grouper_Scanner.GroupTitleIndentMode = Grouper.TitleIndentMode.Left;
            this.grouper_Scanner.Name = "grouper_Scanner";
            this.grouper_Scanner.Padding = new Padding(20);
            this.grouper_Scanner.PaintGroupBox = false;
            this.grouper_Scanner.RoundCorners = 10;
            this.grouper_Scanner.ShadowColor = Color.DarkGray;
            this.grouper_Scanner.ShadowControl = true;
            this.grouper_Scanner.ShadowThickness = 3;
            this.grouper_Scanner.Size = new Size(156, 52);
            this.grouper_Scanner.TabIndex = 2;
            this.grouper_Scanner.Text = "扫描板";
            // 
            // Grouper_Assigner
            // 
            this.Grouper_Assigner.BackgroundColor = Color.White;
            this.Grouper_Assigner.BackgroundGradientColor = Color.LightSkyBlue;
            this.Grouper_Assigner.BackgroundGradientMode = Grouper.GroupBoxGradientMode.Vertical;
            this.Grouper_Assigner.BorderColor = Color.DeepSkyBlue;
            this.Grouper_Assigner.BorderThickness = 1f;
            this.Grouper_Assigner.Controls.Add(this.guidItem_AssignerInfo);
            this.Grouper_Assigner.CustomGroupBoxColor = Color.White;
            this.Grouper_Assigner.GroupImage = null;
            this.Grouper_Assigner.GroupTitle = "分配器";
            this.Grouper_Assigner.GroupTitleBorder = false;
            this.Grouper_Assigner.GroupTitleFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Grouper_Assigner.GroupTitleIndentMode = Grouper.TitleIndentMode.Left;
            this.Grouper_Assigner.Name = "Grouper_Assigner";
            this.Grouper_Assigner.Padding = new Padding(20);
            this.Grouper_Assigner.PaintGroupBox = false;
            this.Grouper_Assigner.RoundCorners = 10;
            this.Grouper_Assigner.ShadowColor = Color.DarkGray;
            this.Grouper_Assigner.ShadowControl = true;
            this.Grouper_Assigner.ShadowThickness = 3;
            this.Grouper_Assigner.Size = new Size(156, 52);
            this.Grouper_Assigner.TabIndex = 5;
            this.Grouper_Assigner.Text = "分配器";
            // 
            // grouper_Controller
            // 
            this.grouper_Controller.BackgroundColor = Color.White;
            this.grouper_Controller.BackgroundGradientColor = Color.LightSkyBlue;
            this.grouper_Controller.BackgroundGradientMode = Grouper.GroupBoxGradientMode.Vertical;
            this.grouper_Controller.BorderColor = Color.DeepSkyBlue;
            this.grouper_Controller.BorderThickness = 1f;
            this.grouper_Controller.CustomGroupBoxColor = Color.White;
            this.grouper_Controller.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.grouper_Controller.GroupImage = null;
            this.grouper_Controller.GroupTitle = "控制器";
            this.grouper_Controller.GroupTitleBorder = false;
            this.grouper_Controller.GroupTitleFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.grouper_Controller.GroupTitleIndentMode = Grouper.TitleIndentMode.Left;
            this.grouper_Controller.Name = "grouper_Controller";
            this.grouper_Controller.Padding = new Padding(20);
            this.grouper_Controller.PaintGroupBox = false;
            this.grouper_Controller.RoundCorners = 10;
            this.grouper_Controller.ShadowColor = Color.DarkGray;
            this.grouper_Controller.ShadowControl = true;
            this.grouper_Controller.ShadowThickness = 3;
            this.grouper_Controller.Size = new Size(156, 25);
            this.grouper_Controller.TabIndex = 3;
            this.grouper_Controller.Text = "控制器";
            // 
            // grouper_SystemParam
            // 
            this.grouper_SystemParam.BackgroundColor = Color.White;
            this.grouper_SystemParam.BackgroundGradientColor = Color.LightSkyBlue;
            this.grouper_SystemParam.BackgroundGradientMode = Grouper.GroupBoxGradientMode.Vertical;
            this.grouper_SystemParam.BorderColor = Color.DeepSkyBlue;
            this.grouper_SystemParam.BorderThickness = 1f;
            this.grouper_SystemParam.Controls.Add(this.guidItem_BasicParam);
            this.grouper_SystemParam.CustomGroupBoxColor = Color.White;
            this.grouper_SystemParam.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.grouper_SystemParam.GroupImage = null;
            this.grouper_SystemParam.GroupTitle = "系统参数";
            this.grouper_SystemParam.GroupTitleBorder = false;
            this.grouper_SystemParam.GroupTitleFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.grouper_SystemParam.GroupTitleIndentMode = Grouper.TitleIndentMode.Left;
            this.grouper_SystemParam.Name = "grouper_SystemParam";
            this.grouper_SystemParam.Padding = new Padding(20);
            this.grouper_SystemParam.PaintGroupBox = false;
            this.grouper_SystemParam.RoundCorners = 10;
            this.grouper_SystemParam.ShadowColor = Color.DarkGray;
            this.grouper_SystemParam.ShadowControl = true;
            this.grouper_SystemParam.ShadowThickness = 3;
            this.grouper_SystemParam.Size = new Size(156, 52);
            this.grouper_SystemParam.TabIndex = 4;
            this.grouper_SystemParam.Text = "系统参数";
            // 
            // panel_SeperateGuid
            // 
            this.panel_SeperateGuid.BackColor = Color.LightSkyBlue;
            this.panel_SeperateGuid.BorderStyle = BorderStyle.Fixed3D;
            this.panel_SeperateGuid.Dock = DockStyle.Fill;
            this.panel_SeperateGuid.Location = new Point(160, 0);
            this.panel_SeperateGuid.Margin = new Padding(0);
            this.panel_SeperateGuid.Name = "panel_SeperateGuid";
            this.tableLayoutPanel_Main.SetRowSpan(this.panel_SeperateGuid, 2);
            this.panel_SeperateGuid.Size = new Size(6, 520);
            this.panel_SeperateGuid.TabIndex = 4;
            // 
            // configGuid_ProgramNote1
            // 
            this.configGuid_ProgramNote1.Dock = DockStyle.Fill;
            this.configGuid_ProgramNote1.Location = new Point(614, 30);
            this.configGuid_ProgramNote1.Name = "configGuid_ProgramNote1";
            this.configGuid_ProgramNote1.Size = new Size(167, 487);
            this.configGuid_ProgramNote1.TabIndex = 2;
            // 
            // button_Clear
            // 
            this.button_Clear.BackgroundImage = Properties.Resources._120;
            this.button_Clear.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_Clear.Location = new Point(415, 384);
            this.button_Clear.Margin = new Padding(0, 3, 0, 3);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new Size(28, 28);
            this.button_Clear.TabIndex = 4;
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new EventHandler(this.button_Clear_Click);
            // 
            // GuidItem_LoadProgram
            // 
            this.GuidItem_LoadProgram.BackColor = Color.Transparent;
            this.GuidItem_LoadProgram.CurGuidStatus = GuidItem.GuidStatus.BeChosen;
            this.GuidItem_LoadProgram.DealingImage = Properties.Resources.Doing;
            this.GuidItem_LoadProgram.DoneFailedImage = Properties.Resources.Alarm;
            this.GuidItem_LoadProgram.DoneSucceedImage = Properties.Resources.Done;
            this.GuidItem_LoadProgram.EditImage = Properties.Resources.edit;
            this.GuidItem_LoadProgram.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.GuidItem_LoadProgram.GuidBackgroundColor = Color.Transparent;
            this.GuidItem_LoadProgram.IsAutoSize = false;
            this.GuidItem_LoadProgram.MoveGuidBackgroundColor = Color.Transparent;
            this.GuidItem_LoadProgram.MoveTextColor = Color.LimeGreen;
            this.GuidItem_LoadProgram.MoveTextFont = new Font("宋体", 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 134);
            this.GuidItem_LoadProgram.Name = "GuidItem_LoadProgram";
            this.GuidItem_LoadProgram.NormalImage = Properties.Resources.GuidNode;
            this.GuidItem_LoadProgram.Size = new Size(136, 19);
            this.GuidItem_LoadProgram.TabIndex = 0;
            this.GuidItem_LoadProgram.Text = "系统程序配置";
            this.GuidItem_LoadProgram.TextColor = Color.Black;
            this.GuidItem_LoadProgram.TextFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.GuidItem_LoadProgram.ClickLabel += new EventHandler(this.GuidItem_LoadProgram_ClickLabel);
            // 
            // guidItem_ModuleInfo
            // 
            this.guidItem_ModuleInfo.BackColor = Color.Transparent;
            this.guidItem_ModuleInfo.CurGuidStatus = GuidItem.GuidStatus.NotGuid;
            this.guidItem_ModuleInfo.DealingImage = (Image)resources.GetObject("guidItem_ModuleInfo.DealingImage");
            this.guidItem_ModuleInfo.DoneFailedImage = (Image)resources.GetObject("guidItem_ModuleInfo.DoneFailedImage");
            this.guidItem_ModuleInfo.DoneSucceedImage = (Image)resources.GetObject("guidItem_ModuleInfo.DoneSucceedImage");
            this.guidItem_ModuleInfo.EditImage = (Image)resources.GetObject("guidItem_ModuleInfo.EditImage");
            this.guidItem_ModuleInfo.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.guidItem_ModuleInfo.GuidBackgroundColor = Color.Transparent;
            this.guidItem_ModuleInfo.IsAutoSize = false;
            this.guidItem_ModuleInfo.MoveGuidBackgroundColor = Color.Transparent;
            this.guidItem_ModuleInfo.MoveTextColor = Color.LimeGreen;
            this.guidItem_ModuleInfo.MoveTextFont = new Font("宋体", 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 134);
            this.guidItem_ModuleInfo.Name = "guidItem_ModuleInfo";
            this.guidItem_ModuleInfo.NormalImage = (Image)resources.GetObject("guidItem_ModuleInfo.NormalImage");
            this.guidItem_ModuleInfo.Size = new Size(136, 19);
            this.guidItem_ModuleInfo.TabIndex = 0;
            this.guidItem_ModuleInfo.Text = "模块智能配置";
            this.guidItem_ModuleInfo.TextColor = Color.Black;
            this.guidItem_ModuleInfo.TextFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.guidItem_ModuleInfo.ClickLabel += new EventHandler(this.guidItem_ModuleInfo_ClickLabel);
            // 
            // guidItem_ScannerInfo
            // 
            this.guidItem_ScannerInfo.BackColor = Color.Transparent;
            this.guidItem_ScannerInfo.CurGuidStatus = GuidItem.GuidStatus.NotGuid;
            this.guidItem_ScannerInfo.DealingImage = (Image)resources.GetObject("guidItem_ScannerInfo.DealingImage");
            this.guidItem_ScannerInfo.DoneFailedImage = (Image)resources.GetObject("guidItem_ScannerInfo.DoneFailedImage");
            this.guidItem_ScannerInfo.DoneSucceedImage = (Image)resources.GetObject("guidItem_ScannerInfo.DoneSucceedImage");
            this.guidItem_ScannerInfo.EditImage = (Image)resources.GetObject("guidItem_ScannerInfo.EditImage");
            this.guidItem_ScannerInfo.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.guidItem_ScannerInfo.GuidBackgroundColor = Color.Transparent;
            this.guidItem_ScannerInfo.IsAutoSize = false;
            this.guidItem_ScannerInfo.MoveGuidBackgroundColor = Color.Transparent;
            this.guidItem_ScannerInfo.MoveTextColor = Color.LimeGreen;
            this.guidItem_ScannerInfo.MoveTextFont = new Font("宋体", 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 134);
            this.guidItem_ScannerInfo.Name = "guidItem_ScannerInfo";
            this.guidItem_ScannerInfo.NormalImage = (Image)resources.GetObject("guidItem_ScannerInfo.NormalImage");
            this.guidItem_ScannerInfo.Size = new Size(136, 19);
            this.guidItem_ScannerInfo.TabIndex = 0;
            this.guidItem_ScannerInfo.Text = "扫描板性能参数";
            this.guidItem_ScannerInfo.TextColor = Color.Black;
            this.guidItem_ScannerInfo.TextFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.guidItem_ScannerInfo.ClickLabel += new EventHandler(this.guidItem_ScannerInfo_ClickLabel);
            // 
            // guidItem_AssignerInfo
            // 
            this.guidItem_AssignerInfo.CurGuidStatus = GuidItem.GuidStatus.NotGuid;
            this.guidItem_AssignerInfo.DealingImage = Properties.Resources.Doing;
            this.guidItem_AssignerInfo.DoneFailedImage = Properties.Resources.Alarm;
            this.guidItem_AssignerInfo.DoneSucceedImage = Properties.Resources.Done;
            this.guidItem_AssignerInfo.EditImage = Properties.Resources.edit;
            this.guidItem_AssignerInfo.GuidBackgroundColor = Color.Empty;
            this.guidItem_AssignerInfo.IsAutoSize = false;
            this.guidItem_AssignerInfo.MoveGuidBackgroundColor = Color.Transparent;
            this.guidItem_AssignerInfo.MoveTextColor = Color.LimeGreen;
            this.guidItem_AssignerInfo.MoveTextFont = new Font("宋体", 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 134);
            this.guidItem_AssignerInfo.Name = "guidItem_AssignerInfo";
            this.guidItem_AssignerInfo.NormalImage = (Image)resources.GetObject("guidItem_AssignerInfo.NormalImage");
            this.guidItem_AssignerInfo.Size = new Size(136, 19);
            this.guidItem_AssignerInfo.TabIndex = 0;
            this.guidItem_AssignerInfo.Text = "分配器带载方式";
            this.guidItem_AssignerInfo.TextColor = Color.Empty;
            this.guidItem_AssignerInfo.TextFont = null;
            this.guidItem_AssignerInfo.ClickLabel += new EventHandler(this.guidItem_AssignerInfo_ClickLabel);
            // 
            // guidItem_BasicParam
            // 
            this.guidItem_BasicParam.BackColor = Color.Transparent;
            this.guidItem_BasicParam.CurGuidStatus = GuidItem.GuidStatus.NotGuid;
            this.guidItem_BasicParam.DealingImage = (Image)resources.GetObject("guidItem_BasicParam.DealingImage");
            this.guidItem_BasicParam.DoneFailedImage = (Image)resources.GetObject("guidItem_BasicParam.DoneFailedImage");
            this.guidItem_BasicParam.DoneSucceedImage = (Image)resources.GetObject("guidItem_BasicParam.DoneSucceedImage");
            this.guidItem_BasicParam.EditImage = (Image)resources.GetObject("guidItem_BasicParam.EditImage");
            this.guidItem_BasicParam.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.guidItem_BasicParam.GuidBackgroundColor = Color.Transparent;
            this.guidItem_BasicParam.IsAutoSize = false;
            this.guidItem_BasicParam.MoveGuidBackgroundColor = Color.Transparent;
            this.guidItem_BasicParam.MoveTextColor = Color.LimeGreen;
            this.guidItem_BasicParam.MoveTextFont = new Font("宋体", 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 134);
            this.guidItem_BasicParam.Name = "guidItem_BasicParam";
            this.guidItem_BasicParam.NormalImage = (Image)resources.GetObject("guidItem_BasicParam.NormalImage");
            this.guidItem_BasicParam.Size = new Size(136, 19);
            this.guidItem_BasicParam.TabIndex = 0;
            this.guidItem_BasicParam.Text = "基本参数设置";
            this.guidItem_BasicParam.TextColor = Color.Black;
            this.guidItem_BasicParam.TextFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.guidItem_BasicParam.ClickLabel += new EventHandler(this.guidItem_BasicParam_ClickLabel);
            // 
            // UC_ConfigGuid
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.DoubleBuffered = true;
            this.Name = "UC_ConfigGuid";
            this.Size = new Size(784, 520);
            this.Load += new EventHandler(this.UC_ConfigGuid_Load);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.tableLayoutPanel_Main.PerformLayout();
            this.tableLayoutPanel_GuidPage.ResumeLayout(false);
            this.tableLayoutPanel_GuidPage.PerformLayout();
            this.tableLayoutPanel_GuidButton.ResumeLayout(false);
            this.guidGroupContainer_Steps.ResumeLayout(false);
            this.grouper_Program.ResumeLayout(false);
            this.grouper_Module.ResumeLayout(false);
            this.grouper_Scanner.ResumeLayout(false);
            this.Grouper_Assigner.ResumeLayout(false);
            this.grouper_SystemParam.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
