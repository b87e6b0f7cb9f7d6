/*
 * A WinForms user control that shows the controllers reported by an LCTServerOperator in three
 * views: a one-column grid, one tab per controller holding a ConfigGuid_Controller_SingleInfo
 * sub-view, and a layout drawing each controller's rectangle. InitControllerUI rebuilds these
 * views to match LedInf.ChipCount. UpdateControl calls it after connect or search commands, and
 * after a successful file open, before passing the update on to every sub-view. The grid rows, tab
 * pages and _ctrlerList entries stay parallel by index, and only their last entries are ever added
 * or removed. Selecting a grid row or a tab selects the matching one in the other view and raises
 * SelectedControllerChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using LCT.Common;
using Nova.Resource.Language;
using Nova.LCT.Communication;
using Nova.LCT.Parse;

namespace Nova.LCT.UI
{
    public class ConfigGuid_Controller : UserControl,IUpdate,IConfigGuid
    {
        #region 构造函数及公共属性 
            //构造函数
        public ConfigGuid_Controller()
        {
            // InitializeComponent must run first because it creates the grid that
            // InitControllerList configures. This constructor leaves _serverOperator null, so
            // InitControllerUI only logs and returns until ServerOperator is set.
            InitializeComponent();
            InitControllerList();
        }

        public ConfigGuid_Controller(LCTServerOperator serverOperator)
        {
            InitializeComponent();
            _serverOperator = serverOperator;
            InitControllerList();
        }
            //事件
        public event GuidOperEventHandler GuidOperResEvent;
        public event SelectControllerEventHandler SelectedControllerChanged;
            //服务通信实例
        public LCTServerOperator ServerOperator
        {
            get { return _serverOperator; }
            // Existing sub-views keep the operator they were created with; only tabs added later
            // receive the new value.
            set { _serverOperator = value; }
        }
        #endregion

        #region 更新，使能
            //更新
        public void UpdateControl(byte addr, string info, FreamResults res)
        {
            // The info string is parsed into a command type that decides whether the views are
            // rebuilt.
            TransUpdateType cmdType = LCTServerMethodParse.GetTransInfoType(info);

            //连接，查询，调入时用到整屏配置
            if (
                cmdType == TransUpdateType.ConnectDeviceCmd
                || cmdType == TransUpdateType.SearchControllerCmd
                )
            {
                //重新生成
                InitControllerUI();
            }
            //数据载入
            if (cmdType ==TransUpdateType.OpenFileCmd && res == FreamResults.OPT_SUCCESS)
            {
                InitControllerUI();
            }

            // This runs after any rebuild, so tabs added by InitControllerUI also receive this
            // update.
            for (int i = 0; i < _ctrlerList.Count; i++)
            {
                _ctrlerList[i].UpdateControl(addr, info, res);
            }
        }

        public void UpdateLanguage(string lanFileName)
        {
            _strLangFile = lanFileName;

            Hashtable HsTable = null;
            // Reads the "ControllerInfo" section; ListUpdateLanguage then rebuilds the grid column
            // so its header uses the new controller name.
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "ControllerInfo", ref HsTable);
            ListUpdateLanguage(HsTable);

            // The loop is bounded by the tab count but indexes _ctrlerList, so it relies on both
            // having the same length.
            for (int i = 0; i < tabControl_Controller.TabPages.Count; i++)
            {
                // Regenerates the tab caption from the updated static CtrllerName.
                UpdateCtrllerTabPage(i);
                _ctrlerList[i].UpdateLanguage(lanFileName);
            }
        }

        public void EnableControls(bool enable)
        {
            for (int i = 0; i < tabControl_Controller.TabPages.Count; i++)
            {
                _ctrlerList[i].EnableControls(enable);
            }
        }
        #endregion

        #region 选择控制器接口
        /// <summary>
        /// An out-of-range index throws in the Rows indexer; the exception is caught and traced.
        /// Because the grid is set first, the tab selection is then left unchanged.
        /// </summary>
        public void SetCurrentController(int index)
        {
            try
            {
                dataGridView_ControllerList.Rows[index].Selected = true;
                // A changed tab index fires tabControl_Controller_SelectedIndexChanged, which
                // raises SelectedControllerChanged.
                tabControl_Controller.SelectedIndex = index;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }
        #endregion

        #region 私有函数
        #region 列表处理
        /// <summary>
        /// The row item bound to the grid's "Index" column. AddControllertoList gives it a 1-based
        /// value.
        /// </summary>
        public class ControllerIndexData
        {
            int _index;
           
            public ControllerIndexData(int index)
            {
                this._index = index;
            }

            public int Index
            {
                get
                { return _index; }
                set
                { _index = value; }
            }
        }
            //初始化显示和绑定 表
        private void InitControllerList()
        {
            // Adds a single read-only column bound to ControllerIndexData.Index, with CtrllerName
            // as its header. ListUpdateLanguage calls this again after clearing the columns, so
            // the header picks up a new name.
            dataGridView_ControllerList.AutoGenerateColumns = false;
            dataGridView_ControllerList.RowHeadersWidth = 20;

            DataGridViewTextBoxColumn singleUnitIndexColumn = new DataGridViewTextBoxColumn();
            singleUnitIndexColumn.DataPropertyName = "Index";
            singleUnitIndexColumn.HeaderText = CtrllerName;//控制器名
            singleUnitIndexColumn.Name = "Index";
            singleUnitIndexColumn.ReadOnly = true;
            singleUnitIndexColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            this.dataGridView_ControllerList.Columns.Add(singleUnitIndexColumn);
            this.dataGridView_ControllerList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            this.dataGridView_ControllerList.AutoGenerateColumns = false;
            this.dataGridView_ControllerList.AllowUserToAddRows = false;
            this.dataGridView_ControllerList.DataSource = _ctrllerListSource;
        }

        private void ListUpdateLanguage(Hashtable HsTable)
        {
            try
            {
                if (HsTable != null)
                {
                    dataGridView_ControllerList.Columns.Clear();

                    // Keys are looked up in lower case, so this looks for "ctrllername". A null
                    // table leaves the column as it is, and any exception is swallowed.
                    if (HsTable.Contains("CtrllerName".ToLower()))   //控制器名
                    {
                        // The name is static, so the change applies to every instance of this
                        // control.
                        ConfigGuid_Controller.CtrllerName = ((string)HsTable["CtrllerName".ToLower()]);
                    }
                    InitControllerList();
                }
            }
            catch (System.Exception)
            {
            }
        }


            //新增一个
        private void AddControllertoList()
        {
            try
            {
                // The new value is one more than the current row count. With 2 rows, the new entry
                // shows Index 3.
                _ctrllerListSource.Add(new ControllerIndexData(dataGridView_ControllerList.Rows.Count + 1));
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "NovaLCT2010-ConfigGuid_Controller-AddControllertoList:");
            }
        }

            //在Index的位置退掉一个
        private void DeleteControllerFromList(int Index)
        {
            try
            {
                // An index out of range is caught and only traced.
                _ctrllerListSource.RemoveAt(Index);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "NovaLCT2010-ConfigGuid_Controller-DeleteControllerFromList:");
            }
        }

        //清空
            private void ClearControllerList()
            {
                try
                {
                    _ctrllerListSource.Clear();
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message, "NovaLCT2010-ConfigGuid_Controller-DeleteControllerFromList:");
                }
            }
        #endregion
        #region TabPage选项卡管理控件
        //在panel中添加
        private void AddCtrllerTabPage(int ctrllerAddr)
        {
            // ctrllerAddr is 0-based and the caption is 1-based. InitControllerUI passes
            // _ctrlerList.Count before the add, so with 2 existing tabs the new one gets address 2
            // and the caption CtrllerName followed by "3".
            string tabText = ConfigGuid_Controller.CtrllerName + (ctrllerAddr + 1).ToString();
            tabControl_Controller.TabPages.Add(tabText);

            ConfigGuid_Controller_SingleInfo newCtrller = new ConfigGuid_Controller_SingleInfo(_serverOperator);
            // The sub-view gets the last language file set by UpdateLanguage; until then this is
            // the empty string.
            newCtrller.UpdateLanguage(_strLangFile);
            TabPage tabPage = tabControl_Controller.TabPages[tabControl_Controller.TabPages.Count - 1];

            newCtrller.GuidOperResEvent += new GuidOperEventHandler(OnControllerGuidOperRes);
            newCtrller.Parent = tabPage;
            newCtrller.Dock = DockStyle.Fill;
            newCtrller.UpdateControls(ctrllerAddr);
            //需要保存每个控制器的信息
            _ctrlerList.Add(newCtrller);
        }
        //从panel中删掉一个
        private void RemoveCtrllerTabPage()
        {
            // Only the last page and the last sub-view are removed, which keeps the tabs and
            // _ctrlerList aligned by index.
            int i = (tabControl_Controller.TabPages.Count -1);
            TabPage tabPage = tabControl_Controller.TabPages[i];
            tabControl_Controller.TabPages.RemoveAt(i);
            tabPage.Dispose();
            _ctrlerList.RemoveAt(i);
        }

        //改变某个控制器视图的
        private void UpdateCtrllerTabPage(int ctrllerAddr)
        {
            // Indexes outside _ctrlerList are ignored.
            if (ctrllerAddr >= 0 && ctrllerAddr < _ctrlerList.Count)
            {
                string tabText = ConfigGuid_Controller.CtrllerName + (ctrllerAddr + 1).ToString();
                tabControl_Controller.TabPages[ctrllerAddr].Text = tabText;

                //每个创建的子视图
                _ctrlerList[ctrllerAddr].UpdateControls(ctrllerAddr);
            }
        }

        //清除所有创建的，释放资源
        private void ClearCtrllerTabPage()
        {
            // Each page's child controls are detached before the pages are cleared. The pages and
            // the sub-views are disposed and the sub-views dropped from _ctrlerList.
            TabPage[] tabPages = new TabPage[this.tabControl_Controller.TabPages.Count];
            ((ICollection)this.tabControl_Controller.TabPages).CopyTo(tabPages, 0);
            for (int i = 0; i < this.tabControl_Controller.TabPages.Count; i++)
            {
                this.tabControl_Controller.TabPages[i].Controls.Clear();
            }
            this.tabControl_Controller.TabPages.Clear();
            // The copied array still holds the pages after TabPages.Clear has emptied the
            // collection, so they can be disposed here.
            foreach (TabPage tabPage in tabPages)
            {
                tabPage.Dispose();
            }
            // The sub-views were detached from their pages above, so they are disposed separately
            // here.
            this._ctrlerList.ForEach(ctrller => ctrller.Dispose());
            this._ctrlerList.Clear();
        }
        #endregion
        #region 控制器分布视图管理控件
        //根据输入的，初始化和控制器分布图和控制器列表
        private void InitControllerUI()
        {
            // The rectangles and the layout are cleared on every call, so each rebuild starts
            // empty. On the null-operator path below they stay empty.
            this._rtRectList.Clear(); //全屏块矩形
            this.uiLayout_Static_ControllerLayOut.ClearRects();

            if (_serverOperator == null)
            {
                Trace.WriteLine("异常!!-" + this.Name + ":与服务通信对象为空!");
                return;
            }
            if (_serverOperator.IsHasChips() )  //有配置
            {
                //用户点击了上面的，这儿控制器数目变了,0号自动调用
                if (_ctrlerList.Count > _serverOperator.LedInf.ChipCount)
                {
                    // Removes surplus entries from the end. With 5 tabs and ChipCount 3, this loop
                    // runs twice and drops the last tab and the last grid row each time.
                    for ( int i = _ctrlerList.Count - _serverOperator.LedInf.ChipCount; i > 0 ; i--)
                    {
                        RemoveCtrllerTabPage();
                        this.DeleteControllerFromList(_ctrllerListSource.Count -1);//删掉最后一个
                    }
                }
                else if( _serverOperator.LedInf.ChipCount > _ctrlerList.Count)
                {
                    // Adds the missing entries. With 1 tab and ChipCount 4, this loop runs three
                    // times and creates tabs at addresses 1, 2 and 3.
                    for (int i = _serverOperator.LedInf.ChipCount - _ctrlerList.Count; i > 0; i--)
                    {
                        AddControllertoList();
                        AddCtrllerTabPage(_ctrlerList.Count);
                    }
                }
                // Every existing tab is refreshed, not only the new ones. The loop requires
                // ChipInfoList to hold at least ChipCount entries.
                for (int i = 0; i < _serverOperator.LedInf.ChipCount; i++)
                {
                    UpdateCtrllerTabPage(i);
                    // Each controller's rectangle comes from its controllerInfo x, y, width and
                    // height.
                    _rtRectList.Add(new Rectangle(_serverOperator.LedInf.ChipInfoList[i].controllerInfo.xpos,
                                        _serverOperator.LedInf.ChipInfoList[i].controllerInfo.ypos,
                                        _serverOperator.LedInf.ChipInfoList[i].controllerInfo.width,
                                        _serverOperator.LedInf.ChipInfoList[i].controllerInfo.height));
                }
            }
            else //还没有配过
            {
                // With no chips, every tab, sub-view and grid row is removed.
                ClearCtrllerTabPage();
                _ctrllerListSource.Clear();
            }
            #region 控制器分布图添加控制器信息
            // Sets the layout's real size to the working area of the screen holding this control,
            // replacing the 1000×800 set in InitializeComponent.
            Rectangle rect = Screen.GetWorkingArea(this);
            this.uiLayout_Static_ControllerLayOut.RealWidth = (uint)rect.Width;
            this.uiLayout_Static_ControllerLayOut.RealHeight = (uint)rect.Height;
            for (int i = 0; i < _rtRectList.Count; i++)
            {
                this.uiLayout_Static_ControllerLayOut.AddRect(_rtRectList[i]);
            }
            // Highlights the first controller and selects the first grid row. This relies on the
            // grid having a row for each rectangle.
            if (_rtRectList.Count > 0)
            {
                this.uiLayout_Static_ControllerLayOut.HighLight(_rtRectList[0]);
                this.dataGridView_ControllerList.Rows[0].Selected = true;
            }
            #endregion
        }
       
        #endregion

        private void OnControllerGuidOperRes(GuidOperStep operStep, Nova.Control.GuidGrouper.GuidItem.GuidStatus stepStatus, int ctrllerIndex)
        {
            if (null != GuidOperResEvent)
            {
                // BeginInvoke runs the subscribers on a thread-pool thread instead of the UI
                // thread, and this method returns before they finish.
                GuidOperResEvent.BeginInvoke(operStep, stepStatus, ctrllerIndex, null, null);
            }
        }
        #endregion

        #region 事件处理函数
        private void ConfigGuid_Controller_Load(object sender, EventArgs e)
        {
            // The first build of the views happens when the control loads.
            InitControllerUI();
        }
        private void dataGridView_ControllerList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The selection is read after the click has been handled, so it reflects the row
                // that was just clicked.
                if (dataGridView_ControllerList.SelectedRows != null && dataGridView_ControllerList.SelectedRows.Count > 0)
                {
                    tabControl_Controller.SelectedIndex = dataGridView_ControllerList.SelectedRows[0].Index;
                    if (null != SelectedControllerChanged)
                    {
                        SelectedControllerChanged(tabControl_Controller.SelectedIndex);
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        private void tabControl_Controller_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the grid row in step with the tab. With no tabs, SelectedIndex is -1, and
                // the resulting exception is caught and traced.
                dataGridView_ControllerList.Rows[tabControl_Controller.SelectedIndex].Selected = true;
                if (null != SelectedControllerChanged)
                {
                    SelectedControllerChanged(tabControl_Controller.SelectedIndex);
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }
        #endregion
        #region 控件定义
        #region 控制器列表控制
        //静态内容，页面上需要动态送
        public static string CtrllerName = "控制器";
        /// <summary>
        /// The list bound to the grid; it holds one ControllerIndexData for each tab in
        /// _ctrlerList.
        /// </summary>
        private BindingSource _ctrllerListSource = new BindingSource(typeof(ControllerIndexData), "");           //绑定数据源 

        //分布视图控制器
        private List<Rectangle> _rtRectList = new List<Rectangle>();            //控制器分布矩形
        #endregion

        //控制器信息
        private List<ConfigGuid_Controller_SingleInfo> _ctrlerList = new List<ConfigGuid_Controller_SingleInfo>();
        /// <summary>
        /// Passed to each newly created sub-view so it starts in the current language.
        /// </summary>
        private string _strLangFile = "";
        private LCTServerOperator _serverOperator;
        #endregion

        /// <summary>
        /// Disposes only the designer components container here; tab pages and sub-views are
        /// released in ClearCtrllerTabPage and RemoveCtrllerTabPage.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl_Controller = new System.Windows.Forms.TabControl();
            this.groupBox_CtrllerList = new System.Windows.Forms.GroupBox();
            this.dataGridView_ControllerList = new System.Windows.Forms.DataGridView();
            this.groupBox_CtrllerLayout = new System.Windows.Forms.GroupBox();
            this.uiLayout_Static_ControllerLayOut = new Nova.Control.UILayout.UILayout_Static();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.groupBox_CtrllerList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ControllerList)).BeginInit();
            this.groupBox_CtrllerLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.ColumnCount = 2;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Controls.Add(this.tabControl_Controller, 1, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.groupBox_CtrllerList, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.groupBox_CtrllerLayout, 0, 1);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 2;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Size = new System.Drawing.Size(450, 360);
            this.tableLayoutPanel_Main.TabIndex = 0;
            // 
            // tabControl_Controller
            // 
            this.tabControl_Controller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Controller.Location = new System.Drawing.Point(128, 3);
            this.tabControl_Controller.Name = "tabControl_Controller";
            this.tableLayoutPanel_Main.SetRowSpan(this.tabControl_Controller, 2);
            this.tabControl_Controller.SelectedIndex = 0;
            this.tabControl_Controller.Size = new System.Drawing.Size(319, 354);
            this.tabControl_Controller.TabIndex = 0;
            this.tabControl_Controller.SelectedIndexChanged += new System.EventHandler(this.tabControl_Controller_SelectedIndexChanged);
            // 
            // groupBox_CtrllerList
            // 
            this.groupBox_CtrllerList.Controls.Add(this.dataGridView_ControllerList);
            this.groupBox_CtrllerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_CtrllerList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_CtrllerList.Location = new System.Drawing.Point(3, 3);
            this.groupBox_CtrllerList.Name = "groupBox_CtrllerList";
            this.groupBox_CtrllerList.Size = new System.Drawing.Size(119, 199);
            this.groupBox_CtrllerList.TabIndex = 1;
            this.groupBox_CtrllerList.TabStop = false;
            this.groupBox_CtrllerList.Text = "控制器列表";
            // 
            // dataGridView_ControllerList
            // 
            this.dataGridView_ControllerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ControllerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_ControllerList.Location = new System.Drawing.Point(3, 17);
            this.dataGridView_ControllerList.MultiSelect = false;
            this.dataGridView_ControllerList.Name = "dataGridView_ControllerList";
            this.dataGridView_ControllerList.RowTemplate.Height = 23;
            this.dataGridView_ControllerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_ControllerList.Size = new System.Drawing.Size(113, 179);
            this.dataGridView_ControllerList.TabIndex = 0;
            this.dataGridView_ControllerList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_ControllerList_MouseClick);
            // 
            // groupBox_CtrllerLayout
            // 
            this.groupBox_CtrllerLayout.Controls.Add(this.uiLayout_Static_ControllerLayOut);
            this.groupBox_CtrllerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_CtrllerLayout.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_CtrllerLayout.Location = new System.Drawing.Point(3, 208);
            this.groupBox_CtrllerLayout.Name = "groupBox_CtrllerLayout";
            this.groupBox_CtrllerLayout.Size = new System.Drawing.Size(119, 149);
            this.groupBox_CtrllerLayout.TabIndex = 2;
            this.groupBox_CtrllerLayout.TabStop = false;
            this.groupBox_CtrllerLayout.Text = "控制器全屏分布图";
            // 
            // uiLayout_Static_ControllerLayOut
            // 
            this.uiLayout_Static_ControllerLayOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLayout_Static_ControllerLayOut.HighLightColor = System.Drawing.Color.Red;
            this.uiLayout_Static_ControllerLayOut.Lable = true;
            this.uiLayout_Static_ControllerLayOut.LableColor = System.Drawing.Color.Black;
            this.uiLayout_Static_ControllerLayOut.LineColor = System.Drawing.Color.RoyalBlue;
            this.uiLayout_Static_ControllerLayOut.Location = new System.Drawing.Point(3, 17);
            this.uiLayout_Static_ControllerLayOut.Name = "uiLayout_Static_ControllerLayOut";
            this.uiLayout_Static_ControllerLayOut.RealHeight = ((uint)(800u));
            this.uiLayout_Static_ControllerLayOut.RealWidth = ((uint)(1000u));
            this.uiLayout_Static_ControllerLayOut.Size = new System.Drawing.Size(113, 129);
            this.uiLayout_Static_ControllerLayOut.TabIndex = 0;
            // 
            // ConfigGuid_Controller
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.Name = "ConfigGuid_Controller";
            this.Size = new System.Drawing.Size(450, 360);
            this.Load += new System.EventHandler(this.ConfigGuid_Controller_Load);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.groupBox_CtrllerList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ControllerList)).EndInit();
            this.groupBox_CtrllerLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region 组件定义
        private TableLayoutPanel tableLayoutPanel_Main;
        private TabControl tabControl_Controller;
        private GroupBox groupBox_CtrllerList;
        private DataGridView dataGridView_ControllerList;
        private GroupBox groupBox_CtrllerLayout;
        #region 控制器分布视图
        /// <summary>
        /// Draws the rectangles collected in _rtRectList and highlights the first one.
        /// </summary>
        private Nova.Control.UILayout.UILayout_Static uiLayout_Static_ControllerLayOut;
        #endregion
        #endregion
    }
}
