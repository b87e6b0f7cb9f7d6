/*
 * Walks the user through identifying unused scan lines on an LED module by cycling the panel
 * through rotated copies of the scan-line table and asking what each state looks like.
 * InitParameters sizes the form to the first chip's scan type and preselects the answer boxes;
 * Shown starts a 3-second timer whose ticks call SetStatus, which sends one rotation to chip 0 and
 * highlights the matching radio button. Clicking a radio button jumps to that state and restarts
 * the timer. On Next, GetScabLineParaFromUI turns the "all black" answers into a compacted table,
 * SendParameters sends it to every chip, and UpdateControl fires the finish event once the last
 * chip replies. ScanLineArray must be set before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using LCT.Common;
using Nova.LCT.GigabitSystem.Common;
using Nova.LCT.Communication;
using Nova.LCT.UI;
using Nova.LCT.EmbeddedOS;
using Nova.Windows.Forms;

namespace Nova.LCT.UI
{
    /// <summary>
    /// 智能设置向导6
    /// </summary>
    public partial class Form_AutoSetStep6 : SmartSetForm
    {
        #region 成员变量
        /// <summary>
        /// Scan-line table supplied through ScanLineArray; SetStatus rotates its first _scanParaCnt
        /// entries, and SendParameters replaces it with the converted table that was sent to the
        /// chips.
        /// </summary>
        private byte[] _scanLineArray = null;
        /// <summary>
        /// Number of states the user is asked about, taken from the scan type chosen in
        /// InitParameters; GetScabLineParaFromUI only handles the values 4, 8 and 16.
        /// </summary>
        private int _scanParaCnt = 0;
        /// <summary>
        /// Scan count of the first chip's actual scan setting; the number of states marked "all
        /// black" must equal _scanParaCnt minus this value.
        /// </summary>
        private int _scanRealParaCnt = 0;
        /// <summary>
        /// Static, so text translated by UpdateLanguage is shared by every instance of this form;
        /// index 0 is the "bright rows" answer and index 1 the "all black" answer that marks a line
        /// as unused.
        /// </summary>
        private static string[] stc_ModuleShowStatus = { "有亮行(列)", "全黑" };

        /// <summary>
        /// Index of the state SetStatus shows next; wrapped back to 0 once it reaches _scanParaCnt.
        /// </summary>
        private int _paraIndex = 0;
        /// <summary>
        /// Set only while the final table is being sent, so UpdateControl ignores the
        /// SetScanlinePara replies caused by the timer's preview sends.
        /// </summary>
        private bool _bSetNewScanPara = false;
        /// <summary>
        /// Collects any non-success reply during the final send; read when the last chip answers.
        /// </summary>
        private bool _bSetScanParaFailed = false;
        #endregion

        #region 属性
        /// <summary>
        /// Must be assigned before the form is shown, because SetStatus and GetScabLineParaFromUI
        /// index it without a null check.
        /// </summary>
        public byte[] ScanLineArray
        {
            get { return _scanLineArray; }
            set { _scanLineArray = value; }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Form_AutoSetStep6()
        {
            InitializeComponent();

            //默认全部为0
            for (int i = 0; i < _sameScanLineArray.Length; i++)
            {
                // Field initializers run before the constructor body, so _sameScanLineArray
                // already holds 16 bytes here.
                _sameScanLineArray[i] = 0;
            }
        }

        #region 方法
        /// <summary>
        /// 初始化显示参数
        /// </summary>
        public override void InitParameters()
        {
            // Base set-up runs first; the rest is skipped when there is no operator or no chips,
            // leaving both counts at 0.
            base.InitParameters();

            LCTServerOperator oper = ConfigGuid_ModuleAutoSetting.ServerOper;
            if (null != oper && oper.IsHasChips())
            {
                TableLayoutRowStyleCollection rowStyles = tableLayoutPanel_Main.RowStyles;
                // The first chip's scan value plus one selects how many states to offer: up to 4
                // hides the 8- and 16-state panels, up to 8 hides only the 16-state panel,
                // anything larger keeps all three.
                if (((int)oper.LedInf.ChipInfoList[0].scan + 1) <= 4)
                {
                    
                    // Sum the two row heights before zeroing them so the form can shrink by the
                    // same amount; with the designer's 54 and 108 the form loses 162 pixels.
                    int dif = (int)(rowStyles[2].Height + rowStyles[3].Height);

                    rowStyles[2].Height = 0;
                    rowStyles[3].Height = 0;

                    this.Height -= dif;

                    _scanParaCnt = TypeConvertor.GetScanCount(ScanType.S4_Scan);
                }
                else if (((int)oper.LedInf.ChipInfoList[0].scan + 1) <= 8)
                {
                    int dif = (int)(rowStyles[3].Height);
                    rowStyles[3].Height = 0;

                    this.Height -= dif;


                    _scanParaCnt = TypeConvertor.GetScanCount(ScanType.S8_Scan);
                }
                else
                {
                    _scanParaCnt = TypeConvertor.GetScanCount(ScanType.S16_Scan);
                }

                // The real count, not the panel count, drives the preselection, so for a real
                // count of 6 on the 8-state panel boxes 7 and 8 start as "all black".
                _scanRealParaCnt = TypeConvertor.GetScanCount(oper.LedInf.ChipInfoList[0].scan);
                InitComboBox(_scanRealParaCnt);
            }
        }

        /// <summary>
        /// 发送参数
        /// </summary>
        /// <returns></returns>
        public override bool SendParameters()
        {
            byte[] scanLinePara = null;

            // Stops here without changing the timer or sending anything when a box is empty, the
            // answers do not match the expected unused count, or there are no chips.
            if (!GetScabLineParaFromUI(out scanLinePara))
            {
                return false;
            }

            // The compacted table is converted with the real scan count and stored back into
            // _scanLineArray, so any later timer tick rotates this converted table rather than the
            // original.
            _scanLineArray=ConfigGuid_ModuleAutoSetting.ArrayAsGlayCode(scanLinePara,_scanRealParaCnt);

            // The preview timer must stop before the final send; otherwise a tick could overwrite
            // chip 0 with a rotated table while the final values are being written.
            timer_SwitchStatus.Enabled = false;

            // Arm the reply tracking before sending, so replies that arrive during the loop below
            // are counted.
            _bSetNewScanPara = true;
            _bSetScanParaFailed = false;

            LCTServerOperator oper = ConfigGuid_ModuleAutoSetting.ServerOper;

            // Sends the same table to every chip address from 0 to ChipCount-1; each reply comes
            // back through UpdateControl.
            for (byte chip = 0; chip < oper.LedInf.ChipCount; chip++)
            {
                oper.ICtrler.SetScanlinePara(chip, _scanLineArray);
            }

            Form_AutoSetStep5.OutputScanPara(_scanLineArray);

            return true;
        }

        /// <summary>
        /// Collects replies to the final send; the step ends only when the reply for the highest
        /// chip address arrives, and replies from the other chips only update the failure flag.
        /// </summary>
        public override void UpdateControl(byte addr, string info, FreamResults res)
        {
            if (_bSetNewScanPara && info == "SetScanlinePara")
            {
                // One failed chip is enough to report the whole step as unsuccessful.
                if (res != FreamResults.OPT_SUCCESS)
                {
                    _bSetScanParaFailed = true;
                }

                LCTServerOperator oper = ConfigGuid_ModuleAutoSetting.ServerOper;

                // Example: with 3 chips, the reply for address 2 completes the step, and success
                // is reported only if none of the replies counted so far failed.
                if (addr == oper.LedInf.ChipCount - 1)
                {

                    _bSetNewScanPara = false;
                    // Clearing the flag first means that any later SetScanlinePara reply is
                    // ignored and cannot fire the finish event a second time.
                    InvokeFinishEvent(AutoSetStepType.UnusedScan, !_bSetScanParaFailed);
                }
            }
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="lanFileName">当前语言文件名</param>
        public override void UpdateLanguage(string lanFileName)
        {
            base.UpdateLanguage(lanFileName);

            // Each answer text is replaced only when the language table has the lower-cased key;
            // otherwise the current text stays.
            if (_hsLangTable != null && _hsLangTable.Contains("HasBrightRowOrCol".ToLower()))
            {
                stc_ModuleShowStatus[0] = (string)_hsLangTable["HasBrightRowOrCol".ToLower()];
            }

            if (_hsLangTable != null && _hsLangTable.Contains("ShowBlack".ToLower()))
            {
                stc_ModuleShowStatus[1] = (string)_hsLangTable["ShowBlack".ToLower()];
            }


            // Clearing Items also clears the selection, so every box ends with SelectedIndex -1
            // and the preselection from InitComboBox has to be applied again after a language
            // change.
            comboBox_Status1.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status1.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status2.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status2.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status3.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status3.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status4.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status4.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status5.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status5.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status6.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status6.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status7.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status7.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status8.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status8.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status9.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status9.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status10.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status10.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status11.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status11.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status12.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status12.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status13.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status13.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status14.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status14.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status15.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status15.Items.Add(stc_ModuleShowStatus[i]);
            }

            comboBox_Status16.Items.Clear();

            for (int i = 0; i < stc_ModuleShowStatus.Length; i++)
            {
                comboBox_Status16.Items.Add(stc_ModuleShowStatus[i]);
            }
        }
        #endregion


        #region 待发送数据参数
        /// <summary>
        /// Holds one rotated preview table; the 16 entries cover the largest panel, and entries
        /// past _scanParaCnt are sent as 0.
        /// </summary>
        private byte[] _sameScanLineArray = new byte[16];
        #endregion


        #region 方法
        /// <summary>
        /// The radio buttons never change their Checked state by themselves, so this method is the
        /// only place the highlighted state is set: all are cleared, then the one at index is
        /// checked and painted yellow.
        /// </summary>
        private void CheckStatus(int index)
        {
            radioButton_Status1.Checked = false;
            radioButton_Status2.Checked = false;
            radioButton_Status3.Checked = false;
            radioButton_Status4.Checked = false;
            radioButton_Status5.Checked = false;
            radioButton_Status6.Checked = false;
            radioButton_Status7.Checked = false;
            radioButton_Status8.Checked = false;
            radioButton_Status9.Checked = false;
            radioButton_Status10.Checked = false;
            radioButton_Status11.Checked = false;
            radioButton_Status12.Checked = false;
            radioButton_Status13.Checked = false;
            radioButton_Status14.Checked = false;
            radioButton_Status15.Checked = false;
            radioButton_Status16.Checked = false;

            radioButton_Status1.BackColor = Color.Transparent;
            radioButton_Status2.BackColor = Color.Transparent;
            radioButton_Status3.BackColor = Color.Transparent;
            radioButton_Status4.BackColor = Color.Transparent;
            radioButton_Status5.BackColor = Color.Transparent;
            radioButton_Status6.BackColor = Color.Transparent;
            radioButton_Status7.BackColor = Color.Transparent;
            radioButton_Status8.BackColor = Color.Transparent;
            radioButton_Status9.BackColor = Color.Transparent;
            radioButton_Status10.BackColor = Color.Transparent;
            radioButton_Status11.BackColor = Color.Transparent;
            radioButton_Status12.BackColor = Color.Transparent;
            radioButton_Status13.BackColor = Color.Transparent;
            radioButton_Status14.BackColor = Color.Transparent;
            radioButton_Status15.BackColor = Color.Transparent;
            radioButton_Status16.BackColor = Color.Transparent;

            // Index 0 maps to button 1 and index 15 to button 16, matching the order in which
            // SetStatus rotates the table.
            switch (index)
            {
                case 0:
                    {
                        radioButton_Status1.Checked = true;
                        radioButton_Status1.BackColor = Color.Yellow;

                        break;
                    }
                case 1:
                    {
                        radioButton_Status2.Checked = true;
                        radioButton_Status2.BackColor = Color.Yellow;

                        break;
                    }
                case 2:
                    {
                        radioButton_Status3.Checked = true;
                        radioButton_Status3.BackColor = Color.Yellow;

                        break;
                    }
                case 3:
                    {
                        radioButton_Status4.Checked = true;
                        radioButton_Status4.BackColor = Color.Yellow;

                        break;
                    }
                case 4:
                    {
                        radioButton_Status5.Checked = true;
                        radioButton_Status5.BackColor = Color.Yellow;

                        break;
                    }
                case 5:
                    {
                        radioButton_Status6.Checked = true;
                        radioButton_Status6.BackColor = Color.Yellow;

                        break;
                    }
                case 6:
                    {
                        radioButton_Status7.Checked = true;
                        radioButton_Status7.BackColor = Color.Yellow;

                        break;
                    }
                case 7:
                    {
                        radioButton_Status8.Checked = true;
                        radioButton_Status8.BackColor = Color.Yellow;

                        break;
                    }
                case 8:
                    {
                        radioButton_Status9.Checked = true;
                        radioButton_Status9.BackColor = Color.Yellow;

                        break;
                    }
                case 9:
                    {
                        radioButton_Status10.Checked = true;
                        radioButton_Status10.BackColor = Color.Yellow;

                        break;
                    }
                case 10:
                    {
                        radioButton_Status11.Checked = true;
                        radioButton_Status11.BackColor = Color.Yellow;

                        break;
                    }
                case 11:
                    {
                        radioButton_Status12.Checked = true;
                        radioButton_Status12.BackColor = Color.Yellow;

                        break;
                    }
                case 12:
                    {
                        radioButton_Status13.Checked = true;
                        radioButton_Status13.BackColor = Color.Yellow;

                        break;
                    }
                case 13:
                    {
                        radioButton_Status14.Checked = true;
                        radioButton_Status14.BackColor = Color.Yellow;

                        break;
                    }
                case 14:
                    {
                        radioButton_Status15.Checked = true;
                        radioButton_Status15.BackColor = Color.Yellow;

                        break;
                    }
                case 15:
                    {
                        radioButton_Status16.Checked = true;
                        radioButton_Status16.BackColor = Color.Yellow;

                        break;
                    }
                // An index outside 0 to 15 leaves every button cleared and transparent.
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Turns the answers into a table: lines marked "all black" are dropped and the remaining
        /// entries of _scanLineArray move forward in order, with zeros filling the tail.
        /// </summary>
        private bool GetScabLineParaFromUI(out byte[] scanLinePara)
        {
            scanLinePara = null;

            LCTServerOperator oper = ConfigGuid_ModuleAutoSetting.ServerOper;
            if (null != oper && oper.IsHasChips())
            {
                List<int> unusedScan = new List<int>();

                // Only the boxes on the visible panels are checked; for any other _scanParaCnt no
                // branch runs and unusedScan stays empty.
                if (_scanParaCnt == 4)
                {
                    // Every visible box needs an answer; an empty one shows a message in the
                    // current language and returns false.
                    if (-1 == comboBox_Status1.SelectedIndex || -1 == comboBox_Status2.SelectedIndex
                    || -1 == comboBox_Status3.SelectedIndex || -1 == comboBox_Status4.SelectedIndex)
                    {
                        string info = "请选择状态对应的模块现象!";
                        
                        if (_hsLangTable!=null && _hsLangTable.Contains("ChooseInStatus".ToLower()))
                        {
                            info = (string)_hsLangTable["ChooseInStatus".ToLower()];
                        }

                        CustomMessageBox.ShowCustomMessageBox(this, info);

                        return false;
                    }

                    // SelectedIndex 1 is the "all black" entry, so the state at this position is
                    // recorded as unused.
                    if (1 == comboBox_Status1.SelectedIndex)
                    {
                        unusedScan.Add(0);
                    }

                    if (1 == comboBox_Status2.SelectedIndex)
                    {
                        unusedScan.Add(1);
                    }

                    if (1 == comboBox_Status3.SelectedIndex)
                    {
                        unusedScan.Add(2);
                    }

                    if (1 == comboBox_Status4.SelectedIndex)
                    {
                        unusedScan.Add(3);
                    }

                }
                else if (_scanParaCnt == 8)
                {
                    if (-1 == comboBox_Status1.SelectedIndex || -1 == comboBox_Status2.SelectedIndex
                   || -1 == comboBox_Status3.SelectedIndex || -1 == comboBox_Status4.SelectedIndex
                    || -1 == comboBox_Status5.SelectedIndex || -1 == comboBox_Status6.SelectedIndex
                   || -1 == comboBox_Status7.SelectedIndex || -1 == comboBox_Status8.SelectedIndex)
                    {
                        string info = "请选择状态对应的模块现象!";

                        if (_hsLangTable!=null && _hsLangTable.Contains("ChooseInStatus".ToLower()))
                        {
                            info = (string)_hsLangTable["ChooseInStatus".ToLower()];
                        }


                        CustomMessageBox.ShowCustomMessageBox(this, info);

                        return false;
                    }

                    if (1 == comboBox_Status1.SelectedIndex)
                    {
                        unusedScan.Add(0);
                    }

                    if (1 == comboBox_Status2.SelectedIndex)
                    {
                        unusedScan.Add(1);
                    }

                    if (1 == comboBox_Status3.SelectedIndex)
                    {
                        unusedScan.Add(2);
                    }

                    if (1 == comboBox_Status4.SelectedIndex)
                    {
                        unusedScan.Add(3);
                    }


                    if (1 == comboBox_Status5.SelectedIndex)
                    {
                        unusedScan.Add(4);
                    }

                    if (1 == comboBox_Status6.SelectedIndex)
                    {
                        unusedScan.Add(5);
                    }

                    if (1 == comboBox_Status7.SelectedIndex)
                    {
                        unusedScan.Add(6);
                    }

                    if (1 == comboBox_Status8.SelectedIndex)
                    {
                        unusedScan.Add(7);
                    }

                }
                else if (_scanParaCnt == 16)
                {
                    if (-1 == comboBox_Status1.SelectedIndex || -1 == comboBox_Status2.SelectedIndex
                   || -1 == comboBox_Status3.SelectedIndex || -1 == comboBox_Status4.SelectedIndex
                    || -1 == comboBox_Status5.SelectedIndex || -1 == comboBox_Status6.SelectedIndex
                   || -1 == comboBox_Status7.SelectedIndex || -1 == comboBox_Status8.SelectedIndex
                   || -1 == comboBox_Status9.SelectedIndex || -1 == comboBox_Status10.SelectedIndex
                   || -1 == comboBox_Status11.SelectedIndex || -1 == comboBox_Status12.SelectedIndex
                   || -1 == comboBox_Status13.SelectedIndex || -1 == comboBox_Status14.SelectedIndex
                   || -1 == comboBox_Status15.SelectedIndex || -1 == comboBox_Status16.SelectedIndex)
                    {
                        string info = "请选择状态对应的模块现象!";

                        if (_hsLangTable!=null && _hsLangTable.Contains("ChooseInStatus".ToLower()))
                        {
                            info = (string)_hsLangTable["ChooseInStatus".ToLower()];
                        }

                        CustomMessageBox.ShowCustomMessageBox(this, info);

                        return false;
                    }

                    if (1 == comboBox_Status1.SelectedIndex)
                    {
                        unusedScan.Add(0);
                    }

                    if (1 == comboBox_Status2.SelectedIndex)
                    {
                        unusedScan.Add(1);
                    }

                    if (1 == comboBox_Status3.SelectedIndex)
                    {
                        unusedScan.Add(2);
                    }

                    if (1 == comboBox_Status4.SelectedIndex)
                    {
                        unusedScan.Add(3);
                    }


                    if (1 == comboBox_Status5.SelectedIndex)
                    {
                        unusedScan.Add(4);
                    }

                    if (1 == comboBox_Status6.SelectedIndex)
                    {
                        unusedScan.Add(5);
                    }

                    if (1 == comboBox_Status7.SelectedIndex)
                    {
                        unusedScan.Add(6);
                    }

                    if (1 == comboBox_Status8.SelectedIndex)
                    {
                        unusedScan.Add(7);
                    }

                    if (1 == comboBox_Status9.SelectedIndex)
                    {
                        unusedScan.Add(8);
                    }

                    if (1 == comboBox_Status10.SelectedIndex)
                    {
                        unusedScan.Add(9);
                    }

                    if (1 == comboBox_Status11.SelectedIndex)
                    {
                        unusedScan.Add(10);
                    }

                    if (1 == comboBox_Status12.SelectedIndex)
                    {
                        unusedScan.Add(11);
                    }

                    if (1 == comboBox_Status13.SelectedIndex)
                    {
                        unusedScan.Add(12);
                    }

                    if (1 == comboBox_Status14.SelectedIndex)
                    {
                        unusedScan.Add(13);
                    }

                    if (1 == comboBox_Status15.SelectedIndex)
                    {
                        unusedScan.Add(14);
                    }

                    if (1 == comboBox_Status16.SelectedIndex)
                    {
                        unusedScan.Add(15);
                    }

                }

                // The number of "all black" answers must equal the difference between the panel
                // count and the real count; for 8 states and a real count of 6, exactly two must
                // be marked.
                if (unusedScan.Count != (_scanParaCnt - _scanRealParaCnt))
                {
                    string info = "无法支持当前所选现象!请重新选择或联系厂商!";

                    if (_hsLangTable!=null && _hsLangTable.Contains("ChooseUnsupport".ToLower()))
                    {
                        info = (string)_hsLangTable["ChooseUnsupport".ToLower()];
                    }
                    
                    CustomMessageBox.ShowCustomMessageBox(this, info);
                    
                    return false;
                }

                // The result is as long as _scanLineArray and starts as all zeros, so the slots
                // freed by dropped lines end as 0.
                scanLinePara = new byte[_scanLineArray.Length];

                for (int i = 0; i < scanLinePara.Length; i++)
                {
                    scanLinePara[i] = 0;
                }

                int curIndex = 0;
                for (int i = 0; i < _scanParaCnt; i++)
                {
                    if (!unusedScan.Contains(i))
                    {
                        scanLinePara[curIndex] = _scanLineArray[i];
                        curIndex++;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Preselects "bright rows" for the first scanCnt boxes and "all black" for the rest, which
        /// is the answer set that already meets the count check in GetScabLineParaFromUI.
        /// </summary>
        private void InitComboBox(int scanCnt)
        {
            comboBox_Status1.SelectedIndex = (scanCnt >= 1) ? 0 : 1;
            comboBox_Status2.SelectedIndex = (scanCnt >= 2) ? 0 : 1;
            comboBox_Status3.SelectedIndex = (scanCnt >= 3) ? 0 : 1;
            comboBox_Status4.SelectedIndex = (scanCnt >= 4) ? 0 : 1;
            comboBox_Status5.SelectedIndex = (scanCnt >= 5) ? 0 : 1;
            comboBox_Status6.SelectedIndex = (scanCnt >= 6) ? 0 : 1;
            comboBox_Status7.SelectedIndex = (scanCnt >= 7) ? 0 : 1;
            comboBox_Status8.SelectedIndex = (scanCnt >= 8) ? 0 : 1;

            comboBox_Status9.SelectedIndex = (scanCnt >= 9) ? 0 : 1;
            comboBox_Status10.SelectedIndex = (scanCnt >= 10) ? 0 : 1;
            comboBox_Status11.SelectedIndex = (scanCnt >= 11) ? 0 : 1;
            comboBox_Status12.SelectedIndex = (scanCnt >= 12) ? 0 : 1;
            comboBox_Status13.SelectedIndex = (scanCnt >= 13) ? 0 : 1;
            comboBox_Status14.SelectedIndex = (scanCnt >= 14) ? 0 : 1;
            comboBox_Status15.SelectedIndex = (scanCnt >= 15) ? 0 : 1;
            comboBox_Status16.SelectedIndex = (scanCnt >= 16) ? 0 : 1;
        }

        /// <summary>
        /// Produces one preview state per call: it rotates the table, sends it to chip 0 only,
        /// highlights the matching radio button and moves on to the next index.
        /// </summary>
        private void SetStatus()
        {
            LCTServerOperator oper = ConfigGuid_ModuleAutoSetting.ServerOper;

            if (null != oper && oper.IsHasChips())
            {
                // Wrap-around check on entry, so the index set by ClickChangeStatus or left by the
                // previous tick is brought back into range before use.
                if (_paraIndex >= _scanParaCnt)
                {
                    _paraIndex = 0;
                }

                int curDataIndex = _paraIndex;

                // Rotates the first _scanParaCnt entries to start at _paraIndex; with 4 states,
                // index 1 and a table a, b, c, d this yields b, c, d, a followed by zeros.
                for (int i = 0; i < _scanLineArray.Length; i++)
                {
                    if (i >= _scanParaCnt)
                    {
                        _sameScanLineArray[i] = 0;
                    }
                    else
                    {
                        _sameScanLineArray[i] = _scanLineArray[curDataIndex];

                        curDataIndex++;
                        if (curDataIndex >= _scanParaCnt)
                        {
                            curDataIndex = 0;
                        }
                    }
                }

                // Only chip 0 gets the preview; the table for every chip is sent later by
                // SendParameters.
                oper.ICtrler.SetScanlinePara(0, _sameScanLineArray);
                Form_AutoSetStep5.OutputScanPara(_sameScanLineArray);

                // Highlight the state that was just sent, before the index moves on.
                CheckStatus(_paraIndex);

                // Advance for the next tick; the wrap-around happens on the next call rather than
                // here.
                _paraIndex++;
            }
        }

        /// <summary>
        /// Shows the chosen state at once and then restarts the timer, so the next automatic change
        /// comes a full interval later instead of partway through the previous one.
        /// </summary>
        private void ClickChangeStatus(int index)
        {
            _paraIndex = index;

            SetStatus();
            // Turning a WinForms Timer off and on again resets its countdown.
            timer_SwitchStatus.Enabled = false;
            timer_SwitchStatus.Enabled = true;
        }
        #endregion


        #region 响应方法
        /// <summary>
        /// Runs InitParameters, which sets the counts and the preselection, and then builds the
        /// light-point display from the first chip's module size.
        /// </summary>
        private void Form_AutoSetStep6_Load(object sender, EventArgs e)
        {
            InitParameters();

            LCTServerOperator oper = ConfigGuid_ModuleAutoSetting.ServerOper;
            if (null != oper && oper.IsHasChips())
            {
                // Twice the module's pixel columns and rows; a module with 16 columns gives 32
                // labels per row.
                int labelCntInRow = oper.LedInf.ChipInfoList[0].controllerInfo.pixColsInMod * 2;
                int labelCntInCol = oper.LedInf.ChipInfoList[0].controllerInfo.pixRowsInMod * 2;

                ShowLightPointsInDispZone(labelCntInRow, labelCntInCol,
                    oper.LedInf.ChipInfoList[0].PointCountInDistribute,
                    oper.LedInf.ChipInfoList[0].controllerInfo.pixColsInMod);
            }
        }

        /// <summary>
        /// Stops the preview timer, closes _configForm and, unless a close is already in progress,
        /// reports the step as unsuccessful.
        /// </summary>
        private void Form_AutoSetStep6_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer_SwitchStatus.Enabled = false;

            _configForm.Close();

            // IsClosing keeps the finish event from being raised a second time when the close was
            // started by another path.
            if (!this.IsClosing)
            {
                this.IsClosing = true;
                this.InvokeFinishEvent(AutoSetStepType.UnusedScan, false);
            }
        }

        /// <summary>
        /// Starts the preview cycle from the first state once the form is on screen.
        /// </summary>
        private void Form_AutoSetStep6_Shown(object sender, EventArgs e)
        {
            _paraIndex = 0;
            timer_SwitchStatus.Enabled = true;

            // Called directly so the first state appears at once instead of after the first
            // 3-second interval.
            timer_SwitchStatus_Tick(null, null);
        }

        private void timer_SwitchStatus_Tick(object sender, EventArgs e)
        {
            SetStatus();
        }

        /// <summary>
        /// Communication is checked first; the start event is raised only when the final table was
        /// built and sent.
        /// </summary>
        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            if (!UC_ConfigGuid.IsCanCommunicate(ConfigGuid_ModuleAutoSetting.ServerOper, this))
            {
                return;
            }

            if (SendParameters())
            {
                this.InvokeStartEvent(AutoSetStepType.UnusedScan);
            }
        }

        /// <summary>
        /// Reports the step as unsuccessful without sending the table.
        /// </summary>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            this.InvokeFinishEvent(AutoSetStepType.UnusedScan, false);
        }

        /// <summary>
        /// Each radio button handler passes its zero-based index, so button 1 maps to index 0.
        /// </summary>
        private void radioButton_Status1_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(0);
        }

        private void radioButton_Status2_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(1);
        }

        private void radioButton_Status3_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(2);
        }

        private void radioButton_Status4_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(3);
        }

        private void radioButton_Status5_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(4);
        }

        private void radioButton_Status6_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(5);
        }

        private void radioButton_Status7_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(6);
        }

        private void radioButton_Status8_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(7);
        }

        private void radioButton_Status9_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(8);
        }

        private void radioButton_Status10_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(9);
        }

        private void radioButton_Status11_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(10);
        }

        private void radioButton_Status12_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(11);
        }

        private void radioButton_Status13_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(12);
        }

        private void radioButton_Status14_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(13);
        }

        private void radioButton_Status15_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(14);
        }

        private void radioButton_Status16_Click(object sender, EventArgs e)
        {
            ClickChangeStatus(15);
        }
        #endregion
    }
}
