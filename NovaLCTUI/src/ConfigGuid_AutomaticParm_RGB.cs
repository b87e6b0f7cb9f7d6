/*
 * Helps the user work out which chip group drives each of a module's four RGB slots: the
 * controller cycles through four mapping states, and the user records which colour lights up. A
 * shared state index (0–3) is advanced by the 3-second timer, set by the radio buttons, or reset
 * to 0 when the control becomes visible. Each change calls SetRGBMappingValue, which writes a
 * rotated group order to the controller and checks the matching radio button. GetRGBParam reads
 * the answers from the four combo boxes and validates them. ServerOperator must be assigned first,
 * or no mapping is ever written.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using Nova.LCT.GigabitSystem.Common;
using Nova.LCT.Configure.Model;
using Nova.Xml;

using Nova.LCT.GigabitSystem.UI;
using Nova.LCT.Communication;
using Nova.Resource.Language;
using Nova.LCT.GigabitSystem.Common.LedCtrller;

namespace Nova.LCT.UI
{
    public partial class ConfigGuid_AutomaticParm_RGB : UserControl
    {
        /// <summary>
        /// Each value is one more than the index of its combo box item, so RedA=1 sits at index 0.
        /// EndFlags stands for "no valid selection".
        /// </summary>
        public enum LightLEDType
        {
            RedA = 1,
            Green = 2,
            Blue = 3,
            BlackOrRedB = 4,
            EndFlags = 5
        }
        
        /// <summary>
        /// Item labels shared by all four combo boxes, in LightLEDType order. UploadLanguage
        /// overwrites them per instance.
        /// </summary>
        public string[] LingLEDTypeString = { "红A", "绿", "蓝", "红B或黑"};
        private FormConfigDisp _dispColorForm;
        /// <summary>
        /// Current mapping state, 0 to 3. The timer, the radio button handlers and the visibility
        /// handler all read and change it.
        /// </summary>
        private int _dispIndex;
        private LCTServerOperator _serverOperator;

        /// <summary>
        /// One chip-group byte per combo box with the same suffix, filled by GetRGBParam.
        /// </summary>
        public struct RGBParam
        {
            public byte M0;
            public byte M1;
            public byte M2;
            public byte M3;
        }

        public ConfigGuid_AutomaticParm_RGB()
        {
            InitializeComponent();
            // Initial selections are the chip-group enum values used directly as item indices.
            // Setting an index outside 0..3 would throw.
            comboBox_M1.SelectedIndex = (int)LedParamVeriSingle.LedChipRgbGroupEnum.GreenChipGroup;
            comboBox_M2.SelectedIndex = (int)LedParamVeriSingle.LedChipRgbGroupEnum.BlueChipGroup;
            comboBox_M0.SelectedIndex = (int)LedParamVeriSingle.LedChipRgbGroupEnum.RedAChipGroup;
            comboBox_M3.SelectedIndex = (int)LedParamVeriSingle.LedChipRgbGroupEnum.BlackOrBRedChipGroup;
        }

        //多语言集成
        public void UploadLanguage(string lanFileName)
        {
            Hashtable table = null;
            // Looks up translated labels in the "SmartSetting" section. Keys are matched in lower
            // case, and a missing table or key keeps the current label.
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "SmartSetting", ref table);

            if (table != null && table.Contains("RedA".ToLower()))
            {
                LingLEDTypeString[0] = (string)table["RedA".ToLower()];
            }
            if (table != null && table.Contains("Green".ToLower()))
            {
                LingLEDTypeString[1] = (string)table["Green".ToLower()];
            }
            if (table != null && table.Contains("Blue".ToLower()))
            {
                LingLEDTypeString[2] = (string)table["Blue".ToLower()];
            }
            if (table != null && table.Contains("RedB_Black".ToLower()))
            {
                LingLEDTypeString[3] = (string)table["RedB_Black".ToLower()];
            }


            // Selections are saved first because clearing the items resets SelectedIndex to -1.
            int index0 = comboBox_M0.SelectedIndex;
            int index1 = comboBox_M1.SelectedIndex;
            int index2 = comboBox_M2.SelectedIndex;
            int index3 = comboBox_M3.SelectedIndex;

            comboBox_M0.Items.Clear();
            comboBox_M1.Items.Clear();
            comboBox_M2.Items.Clear();
            comboBox_M3.Items.Clear();

            for (int i = 0; i < LingLEDTypeString.Length; i++)
            {
                comboBox_M0.Items.Add(LingLEDTypeString[i]);
                comboBox_M1.Items.Add(LingLEDTypeString[i]);
                comboBox_M2.Items.Add(LingLEDTypeString[i]);
                comboBox_M3.Items.Add(LingLEDTypeString[i]);
            }

            // A saved index is restored only if it still fits the refilled list. An index of -1
            // (nothing selected) leaves the box unselected.
            if (index0 >= 0 && index0 < comboBox_M0.Items.Count)
            {
                comboBox_M0.SelectedIndex = index0;
            }
            if (index1 >= 0 && index1 < comboBox_M1.Items.Count)
            {
                comboBox_M1.SelectedIndex = index1;
            }
            if (index2 >= 0 && index2 < comboBox_M2.Items.Count)
            {
                comboBox_M2.SelectedIndex = index2;
            }
            if (index3 >= 0 && index3 < comboBox_M3.Items.Count)
            {
                comboBox_M3.SelectedIndex = index3;
            }
        }

        /// <summary>
        /// Write-only. It must be set before Load fires for the zone colour to be applied.
        /// </summary>
        public FormConfigDisp dispForm
        {
            set { _dispColorForm = value; }
        }

        /// <summary>
        /// Write-only. While it is null, state changes update nothing, not even the radio buttons.
        /// </summary>
        public LCTServerOperator ServerOperator
        {
            set { _serverOperator = value;}
        }

        /// <summary>
        /// Fills rgbParamA from the four combo boxes and returns false if any box has no selection
        /// (mapped to 255) or if any two boxes hold the same group.
        /// </summary>
        public bool GetRGBParam(ref RGBParam rgbParamA)
        {

            // Each box goes from item index to LightLEDType to group byte. For example, index 2
            // gives Blue, which gives BlueChipGroup. The struct is filled even when the method
            // then returns false.
            rgbParamA.M0 = GetValueFromColor(GetLedTypeFormComboBox(comboBox_M0));
            rgbParamA.M1 = GetValueFromColor(GetLedTypeFormComboBox(comboBox_M1));
            rgbParamA.M2 = GetValueFromColor(GetLedTypeFormComboBox(comboBox_M2));
            rgbParamA.M3 = GetValueFromColor(GetLedTypeFormComboBox(comboBox_M3));

            // InvalidChipGroup is returned for an unselected box.
            if ((byte)LedParamVeriSingle.LedChipRgbGroupEnum.InvalidChipGroup == rgbParamA.M0 || (byte)LedParamVeriSingle.LedChipRgbGroupEnum.InvalidChipGroup == rgbParamA.M1
                || (byte)LedParamVeriSingle.LedChipRgbGroupEnum.InvalidChipGroup == rgbParamA.M2 || (byte)LedParamVeriSingle.LedChipRgbGroupEnum.InvalidChipGroup == rgbParamA.M3)
            {
                return false;
            }

            // These six comparisons cover every pair of the four slots. For example, M0 and M2
            // both Green gives false.
            if (rgbParamA.M0 == rgbParamA.M1 || rgbParamA.M0 == rgbParamA.M2 || rgbParamA.M3 == rgbParamA.M1
                || rgbParamA.M3 == rgbParamA.M2 || rgbParamA.M0 == rgbParamA.M3 || rgbParamA.M1 == rgbParamA.M2)
            {
                return false;
            }
            return true;
        }

        /// 功能：设置RGB推测状态是否开启
        /// 参数：bStart 设置状态为是否开启，true为开启自动切换
        /// 返回：无
        public void SetStatusSwitch(bool bStart)
        {
            // When enabled, the state advances every 3000 ms (the timer interval) through
            // timer_Switch_Tick.
            timer_Switch.Enabled = bStart;
        }

        /// 功能：设置模块RGB亮灭信息，并设置界面内容
        /// 返回：无
        private void SetRGBMappingValue()
        {
            // Nothing is written or checked unless an operator is assigned and it reports chips.
            if (_serverOperator != null && _serverOperator.IsHasChips())
            {
                // Slot order per state, as written: 0 = RedA, Green, Blue, BlackOrBRed; 1 =
                // BlackOrBRed, RedA, Green, Blue; 2 = Green, Blue, BlackOrBRed, RedA; 3 = Blue,
                // BlackOrBRed, RedA, Green.
                if ( _dispIndex == 0)
                {

                    radioButton_Status1.Checked = true;
                    radioButton_Status2.Checked = false;
                    radioButton_Status3.Checked = false;
                    radioButton_Status4.Checked = false;

                    // The address is card 0 in every state; the four groups rotate by one position
                    // per state, so each state lights a different group at a given slot.
                    _serverOperator.ICtrler.WriteRGBMapping(0, (byte)RGBChipGroupEnum.RedAChipGroup,
                        (byte)RGBChipGroupEnum.GreenChipGroup, (byte)RGBChipGroupEnum.BlueChipGroup, (byte)RGBChipGroupEnum.BlackOrBRedChipGroup);
                }
                else if (_dispIndex == 1)
                {
                    _serverOperator.ICtrler.WriteRGBMapping(0, (byte)RGBChipGroupEnum.BlackOrBRedChipGroup,
                        (byte)RGBChipGroupEnum.RedAChipGroup, (byte)RGBChipGroupEnum.GreenChipGroup, (byte)RGBChipGroupEnum.BlueChipGroup);
                    radioButton_Status1.Checked = false;
                    radioButton_Status2.Checked = true;
                    radioButton_Status3.Checked = false;
                    radioButton_Status4.Checked = false;
                }
                else if (_dispIndex == 2)
                {
                    _serverOperator.ICtrler.WriteRGBMapping(0, (byte)RGBChipGroupEnum.GreenChipGroup,
                        (byte)RGBChipGroupEnum.BlueChipGroup, (byte)RGBChipGroupEnum.BlackOrBRedChipGroup, (byte)RGBChipGroupEnum.RedAChipGroup);

                    radioButton_Status1.Checked = false;
                    radioButton_Status2.Checked = false;
                    radioButton_Status3.Checked = true;
                    radioButton_Status4.Checked = false;
                }
                else
                {
                    _serverOperator.ICtrler.WriteRGBMapping(0, (byte)RGBChipGroupEnum.BlueChipGroup,
                        (byte)RGBChipGroupEnum.BlackOrBRedChipGroup, (byte)RGBChipGroupEnum.RedAChipGroup, (byte)RGBChipGroupEnum.GreenChipGroup);

                    radioButton_Status1.Checked = false;
                    radioButton_Status2.Checked = false;
                    radioButton_Status3.Checked = false;
                    radioButton_Status4.Checked = true;
                }
            }                    
        }

        private void ClickChangeRGBMapping(int dispIndex)
        {
            _dispIndex = dispIndex;
            SetRGBMappingValue();

            // Turning the timer off and on restarts its countdown, so the next switch comes a full
            // interval after the click. The timer is left running even if it was off.
            timer_Switch.Enabled = false;
            timer_Switch.Enabled = true;
        }

        /// <summary>
        /// Any value other than the four colours, including EndFlags, becomes InvalidChipGroup,
        /// which GetRGBParam rejects.
        /// </summary>
        private byte GetValueFromColor(LightLEDType ledType)
        {
            switch (ledType)
            {
                case LightLEDType.RedA:
                    return (byte)LedParamVeriSingle.LedChipRgbGroupEnum.RedAChipGroup;                
                case LightLEDType.Green:
                    return (byte)LedParamVeriSingle.LedChipRgbGroupEnum.GreenChipGroup;                
                case LightLEDType.Blue:
                    return (byte)LedParamVeriSingle.LedChipRgbGroupEnum.BlueChipGroup;                
                case LightLEDType.BlackOrRedB:
                    return (byte)LedParamVeriSingle.LedChipRgbGroupEnum.BlackOrBRedChipGroup;                
                default :
                    break;
            }
            return (byte)LedParamVeriSingle.LedChipRgbGroupEnum.InvalidChipGroup;
        }

        private LightLEDType GetLedTypeFormComboBox(ComboBox comboControl)
        {
            // Item index i maps to the enum value i + 1. An index of -1 (nothing selected) or any
            // other index falls through to EndFlags.
            switch (comboControl.SelectedIndex)
            {
                case (int)LightLEDType.RedA - 1:
                    return LightLEDType.RedA;
                case (int)LightLEDType.Green - 1:
                    return LightLEDType.Green;
                case (int)LightLEDType.Blue - 1:
                    return LightLEDType.Blue;
                case (int)LightLEDType.BlackOrRedB - 1:
                    return LightLEDType.BlackOrRedB;
                default:
                    break;
            }
            return LightLEDType.EndFlags;
        }

        private void ConfigGuid_AutomaticParm_RGB_VisibleChanged(object sender, EventArgs e)
        {
            // Becoming visible always restarts from state 0. Hiding the control changes nothing,
            // and the timer is not touched here.
            if (Visible)
            {
                _dispIndex = 0;
                SetRGBMappingValue();
            }
        }

        private void timer_Switch_Tick(object sender, EventArgs e)
        {
            _dispIndex++;
            // The index wraps after state 3: 0, 1, 2, 3, 0.
            if (_dispIndex > 3)
            {
                _dispIndex = 0;
            }

            SetRGBMappingValue();
        }

        private void ConfigGuid_AutomaticParm_RGB_Load(object sender, EventArgs e)
        {
            if (_dispColorForm != null)
            {
                // The display form's zone is set to red once, when the control first loads.
                _dispColorForm.SetZoneColor(Color.Red);
            }
        }

        private void radioButton_Status1_Click(object sender, EventArgs e)
        {
            // The timer is not restarted here, so the next tick may come sooner than 3 s and
            // advances from this state.
            _dispIndex = 0;
            SetRGBMappingValue();
        }

        private void radioButton_Status2_Click(object sender, EventArgs e)
        {
            _dispIndex = 1;
            SetRGBMappingValue();
        }

        private void radioButton_Status3_Click(object sender, EventArgs e)
        {
            _dispIndex = 2;
            SetRGBMappingValue();
        }

        private void radioButton_Status4_Click(object sender, EventArgs e)
        {
            _dispIndex = 3;
            SetRGBMappingValue();
        }

    }
}
