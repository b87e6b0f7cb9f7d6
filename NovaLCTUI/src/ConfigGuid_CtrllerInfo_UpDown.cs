using System;
using System.Drawing;
using System.Windows.Forms;
using LCT.Common;

namespace Nova.LCT.UI
{
    public partial class ConfigGuid_CtrllerInfo_UpDown : UserControl
    {
        public ConfigGuid_CtrllerInfo_UpDown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 前8口扫描板数
        /// </summary>
        public int First8ScannerCols
        {
            get { return (int)(numericUpDown_ScannerCols.Value); }
            set
            {
                //根据数据结构决定范围
                bool bTagMod;
                // SetControlValue reports through bTagMod whether the value had to be changed to
                // fit the control's range (1 to 8 here); a changed value is shown in red below.
                ControlRestrict.SetControlValue(numericUpDown_ScannerCols, value, out bTagMod);

                //根据带载规则判断是合法
                if (bTagMod == false)
                {
                    // Only a value that fit the range is then checked against the 232 load rule,
                    // so an out-of-range value is never checked twice and stays red.
                    bTagMod = !ConfigGuid_Controller_SingleInfo.IsColumnsValid(AssignerConnectType.UpDown, value);    //232带载
                }

                //根据扫描板数变化，变化颜色，提示用户该设置不合法.
                label_First8Cols.ForeColor = bTagMod ? Color.Red : Color.Black;
                numericUpDown_ScannerCols.ForeColor = bTagMod ? Color.Red : Color.Black;

                //后8口扫描板数显示
                int nLastScancount = (int)numericUpDown_ScannerCols.Value;     //与前8口相同
                // The last-8 count always mirrors the first-8 count as the spinner shows it and is
                // read-only, so it shares the same red/black state.
                textBox_Last8ScannerCols.Text = nLastScancount.ToString();
                textBox_Last8ScannerCols.ForeColor = bTagMod ? Color.Red : Color.Black;

            }
        }

        /// <summary>
        /// 前8口带载扫描板的像素行数
        /// </summary>
        public int First8PixelRows
        {
            get { return (int)(numericUpDown_First8PixelRows.Value); }
            set
            {
                //根据数据结构决定范围
                bool bTagMod;
                // Range here is 2 to 40000 in steps of 2 from the designer; a value outside it is
                // adjusted and flagged red, with no load-rule check.
                ControlRestrict.SetControlValue(numericUpDown_First8PixelRows, value, out bTagMod);

                label_First8PixelRows.ForeColor = bTagMod ? Color.Red : Color.Black;
                numericUpDown_First8PixelRows.ForeColor = bTagMod ? Color.Red : Color.Black;


            }
        }

        /// <summary>
        /// 后8口带载扫描板的像素行数
        /// </summary>
        public int Last8PixelRows
        {
            get { return (int)(numericUpDown_Last8PixelRows.Value); }
            set
            {
                //根据数据结构决定范围
                bool bTagMod;
                // The last-8 rows control allows 0 to 40000 with step 1, unlike the first-8 rows
                // control.
                ControlRestrict.SetControlValue(numericUpDown_Last8PixelRows, value, out bTagMod);

                label_Last8PixelRows.ForeColor = bTagMod ? Color.Red : Color.Black;
                numericUpDown_Last8PixelRows.ForeColor = bTagMod ? Color.Red : Color.Black;
            }
        }

        private void numericUpDown_ScannerCols_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the read-only last-8 box in step when the user edits the spinner directly; the
            // colour is only updated through the First8ScannerCols setter.
            textBox_Last8ScannerCols.Text = numericUpDown_ScannerCols.Value.ToString();
        }
    }
}
