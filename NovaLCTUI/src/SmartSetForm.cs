/*
 * Serves as a base form for smart-setting steps. It draws a test zone on a separate display form
 * placed at the controller's screen position, shows a modal progress dialog between steps, and
 * raises start and finish events to subscribers. Derived forms override the virtual hooks, whose
 * base versions do nothing or return fixed values. The zone methods read the first chip's
 * controller geometry from the shared ConfigGuid_ModuleAutoSetting.ServerOper and do nothing when
 * there is no operator or no chips. Texts come from the language table loaded by UpdateLanguage,
 * with built-in fallback strings.
 */
namespace Nova.LCT.UI
{
    using Nova.LCT.Communication;
    using Nova.Resource.Language;
    using Nova.Windows.Forms;
    using global::LCT.Common;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    public class SmartSetForm : Form
    {
        /// <summary>
        /// Fixed point count that ShowDisplayZoneByPoints lays out across the module's column
        /// count: 0x4000 is 16384 points.
        /// </summary>
        public static readonly int TOTALPOINTCOUNT = 0x4000;
        public bool IsClosing = false;
        protected Hashtable _hsLangTable = null;
        protected string _langFileName = "";
        protected FormProcessing _processForm;
        /// <summary>
        /// Set by ShowProcessForm so that OnExitSmartSetting can report which step was abandoned.
        /// </summary>
        private AutoSetStepType _stepType;
        /// <summary>
        /// Created together with this form and reused by every zone method; the constructor keeps
        /// it out of the taskbar, hidden and fully transparent until a zone method sets Opacity to
        /// 1.
        /// </summary>
        protected FormConfigDisp _configForm = new FormConfigDisp();
        /// <summary>
        /// Backing delegates for the two events; the explicit accessors combine handlers here so
        /// InvokeStartEvent and InvokeFinishEvent can null-check and call them.
        /// </summary>
        private AutoSetBeginEventHandler _setStartedHandler;
        private AutoSetFinishEventHandler _setFinishedHandler;

        public event AutoSetBeginEventHandler SetStartedEvent
        {
            add
            {
                _setStartedHandler += value;
            }
            remove
            {
                _setStartedHandler -= value;
            }
        }

        public event AutoSetFinishEventHandler SetFinishedEvent
        {
            add
            {
                _setFinishedHandler += value;
            }
            remove
            {
                _setFinishedHandler -= value;
            }
        }

        public SmartSetForm()
        {
            _configForm.ShowInTaskbar = false;
            _configForm.Hide();
            _configForm.Opacity = 0.0;
        }

        public virtual bool SendParameters()
        {
            return true;
        }

        public virtual void InitParameters()
        {
        }

        public virtual void UpdateControl(byte addr, string info, FreamResults res)
        {
        }

        public virtual void UpdateLanguage(string lanFileName)
        {
            // Loads the "SmartSetting" section into _hsLangTable, which ShowProcessForm and
            // OnExitSmartSetting query with lowercase keys, then localizes this form's controls by
            // its Name.
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "SmartSetting", ref _hsLangTable);
            MultiLanguageUtils.UpdateLanguage(lanFileName, base.Name, this);
            _langFileName = lanFileName;
        }

        protected virtual void ShowDisplayZone(Color modColor, DisplayZoneType zoneType)
        {
            // Adds a default 20-pixel margin to both the zone width and height.
            ShowEnlargeDisplayZone(modColor, zoneType, 20, 20);
        }

        protected virtual void ShowEnlargeDisplayZone(Color modColor, DisplayZoneType zoneType, int extraWidth, int extraHeight)
        {
            int xpos;
            int ypos;
            int pixColsInMod;
            int pixRowsInMod;
            int width;
            int height;

            LCTServerOperator serverOper = ConfigGuid_ModuleAutoSetting.ServerOper;
            if ((serverOper != null) && serverOper.IsHasChips())
            {
                ChipInfo info = serverOper.LedInf.ChipInfoList[0];
                xpos = serverOper.LedInf.ChipInfoList[0].controllerInfo.xpos;
                ypos = serverOper.LedInf.ChipInfoList[0].controllerInfo.ypos;
                pixColsInMod = serverOper.LedInf.ChipInfoList[0].controllerInfo.pixColsInMod;
                pixRowsInMod = serverOper.LedInf.ChipInfoList[0].controllerInfo.pixRowsInMod;
                // For OneGroupLever, the module is split by the data group count along the cascade
                // direction. For example, a 128x64 module with Datagroup 4 gives a 128x16 zone for
                // vertical cascade and a 32x64 zone otherwise.
                if (zoneType == DisplayZoneType.OneGroupLever)
                {
                    int groupCount = Convert.ToInt32(info.Datagroup);
                    if ((info.ScannerCascade == ScannerCascadeType.Vertical) || (info.ScannerCascade == ScannerCascadeType.VeryTrue))
                    {
                        width = pixColsInMod;
                        height = pixRowsInMod / groupCount;
                    }
                    else
                    {
                        width = pixColsInMod / groupCount;
                        height = pixRowsInMod;
                    }
                }
                else
                {
                    width = pixColsInMod;
                    height = pixRowsInMod;
                }
                // The zone content is set, then the form is shown, positioned and sized to the
                // zone plus margins, and only then made opaque, so it becomes visible already in
                // place.
                _configForm.SetPointZoneInfo(width, height, Color.Black, modColor);
                _configForm.Show();
                _configForm.Left = xpos;
                _configForm.Top = ypos;
                _configForm.Width = width + extraWidth;
                _configForm.Height = height + extraHeight;
                _configForm.Opacity = 1.0;
            }
        }

        protected virtual void ShowDisplayZoneByPoints(Color dispColor)
        {
            LCTServerOperator serverOper = ConfigGuid_ModuleAutoSetting.ServerOper;
            if ((serverOper != null) && serverOper.IsHasChips())
            {
                int xpos = serverOper.LedInf.ChipInfoList[0].controllerInfo.xpos;
                int ypos = serverOper.LedInf.ChipInfoList[0].controllerInfo.ypos;
                int pixColsInMod = serverOper.LedInf.ChipInfoList[0].controllerInfo.pixColsInMod;
                // Rounds up so that every point fits. With 100 columns, 16384 / 100 is 163 with
                // remainder 84, so the height becomes 164 rows; with 128 columns it is exactly 128
                // rows.
                int height = TOTALPOINTCOUNT / pixColsInMod;
                if ((TOTALPOINTCOUNT % pixColsInMod) != 0)
                {
                    height++;
                }
                _configForm.SetPointZoneInfo(pixColsInMod, height, Color.Black, dispColor);
                _configForm.Show();
                _configForm.Left = xpos;
                _configForm.Top = ypos;
                _configForm.Width = pixColsInMod + 20;
                _configForm.Height = height + 20;
                _configForm.Opacity = 1.0;
            }
        }

        protected virtual void ShowLightPointsInDispZone(int width, int height, int lightPointCnt, int lightPointCols)
        {
            LCTServerOperator serverOper = ConfigGuid_ModuleAutoSetting.ServerOper;
            if ((serverOper != null) && serverOper.IsHasChips())
            {
                int xpos = serverOper.LedInf.ChipInfoList[0].controllerInfo.xpos;
                int ypos = serverOper.LedInf.ChipInfoList[0].controllerInfo.ypos;
                // Splits the points into full rows plus a partial last row. For example, 50 points
                // over 16 columns gives 3 full rows and 2 leftover points, drawn by
                // SetBackupZoneInfo as a one-row strip at row 3 starting at column 0; 48 points
                // adds no partial row.
                int fullRows = lightPointCnt / lightPointCols;
                bool hasAdditions = (lightPointCnt % lightPointCols) != 0;
                int lightPointRows = hasAdditions ? 1 : 0;
                int lightPointAddtions = lightPointCnt % lightPointCols;
                _configForm.SetPointZoneInfo(lightPointCols, fullRows, Color.Black, Color.White);
                if (hasAdditions)
                {
                    _configForm.SetBackupZoneInfo(0, fullRows, lightPointAddtions, lightPointRows, Color.White);
                }
                _configForm.Show();
                _configForm.Left = xpos;
                _configForm.Top = ypos;
                // Unlike the other zone methods, this one uses the caller's width and height as
                // given, with no margin added.
                _configForm.Width = width;
                _configForm.Height = height;
                _configForm.Opacity = 1.0;
            }
        }

        /// <summary>
        /// The base version returns false for any text; derived forms override it.
        /// </summary>
        protected virtual bool IsSmartSet(string info)
        {
            return false;
        }

        protected virtual bool IsSmartSetFinished(byte addr, string info)
        {
            return false;
        }

        protected virtual void ShowProcessForm(AutoSetStepType setType)
        {
            _stepType = setType;
            _processForm = new FormProcessing();
            _processForm.ExitEvent += new EventHandler(OnExitSmartSetting);
            // Fallback text, used when no language table is loaded or the table lacks the
            // lowercase key.
            string prepareForNextStep = "正在准备下一步智能设置环境，请稍候:";
            if ((_hsLangTable != null) && _hsLangTable.Contains("PrepareForNextStep".ToLower()))
            {
                prepareForNextStep = (string)_hsLangTable["PrepareForNextStep".ToLower()];
            }
            _processForm.ProcessText = prepareForNextStep;
            // ShowDialog blocks this method until HideProcessForm closes the dialog or the user
            // exits. A new dialog is created on every call, and the exit handler is attached to
            // that new dialog each time; a closed dialog is disposed.
            _processForm.ShowDialog();
            _processForm.Dispose();
        }

        protected virtual void HideProcessForm()
        {
            // Closing the dialog ends the ShowDialog call in ShowProcessForm, which then disposes
            // it. This must only be called after ShowProcessForm has created a dialog.
            _processForm.Close();
        }

        /// <summary>
        /// Runs when the progress dialog raises ExitEvent. It shows the exit message, then closes
        /// this form.
        /// </summary>
        protected virtual void OnExitSmartSetting(object sender, EventArgs e)
        {
            string exitSmartSetting = "用户选择退出智能设置!";
            if ((_hsLangTable != null) && _hsLangTable.Contains("ExitSmartSetting".ToLower()))
            {
                exitSmartSetting = (string)_hsLangTable["ExitSmartSetting".ToLower()];
            }
            CustomMessageBox.ShowCustomMessageBox(this, exitSmartSetting);
            // Reports the step stored by ShowProcessForm as failed before the form closes, so
            // subscribers learn that the step ended without success.
            InvokeFinishEvent(_stepType, false);
            base.Close();
        }

        protected void InvokeStartEvent(AutoSetStepType type)
        {
            // A delegate with no subscribers is null, so invoking it without this check would
            // throw.
            if (_setStartedHandler != null)
            {
                _setStartedHandler(this, type);
            }
        }

        protected void InvokeFinishEvent(AutoSetStepType type, bool bRes)
        {
            if (_setFinishedHandler != null)
            {
                _setFinishedHandler(this, type, bRes);
            }
        }

        /// <summary>
        /// Designer layout: a 0x124 by 0x10a (292 by 266) client area with a fixed tool-window
        /// border and no automatic scaling.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x124, 0x10a);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "SmartSetForm";
            base.ResumeLayout(false);
        }
    }
}
