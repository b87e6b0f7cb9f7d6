/*
 * Lets the user enter a scanner-board layout in two numeric boxes, exposed as ScannerCols and
 * ScannerRows. ScannerCols is the number of ports carrying boards (1–16), and ScannerRows is the
 * number of boards per port (1–20000). Each setter passes its value through
 * ControlRestrict.SetControlValue. It colours the box and its label red when that call reports an
 * error, and black otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using Nova.LCT.GigabitSystem.Common;
using Nova.LCT.Configure.Model;
using Nova.Xml;

using Nova.LCT.GigabitSystem.UI;
using Nova.Resource.Language;
using Nova.LCT.Configure.DAL;

namespace Nova.LCT.UI
{
    public partial class ConfigGuid_CtrllerInfo_LeftRight : UserControl
    {
        public int ScannerCols
        {
            // The decimal value is cast to int. The box's whole-number range keeps this exact.
            get { return (Int32)this.numericUpDown_ScannerCols.Value; }
            set 
            {
                bool bError;
                ControlRestrict.SetControlValue(this.numericUpDown_ScannerCols, value, out bError);
                // Black is reset on success, so a later valid value clears an earlier red mark.
                if (bError)
                {
                    numericUpDown_ScannerCols.ForeColor = System.Drawing.Color.Red;
                    label_ScannerCols.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    numericUpDown_ScannerCols.ForeColor = System.Drawing.Color.Black;
                    label_ScannerCols.ForeColor = System.Drawing.Color.Black;
                }
            }
        }
       
        public int ScannerRows
        {
            get { return (Int32)this.numericUpDown_ScannerRows.Value; }
            set 
            {
                bool bError;
                // The same error marking as ScannerCols, applied to the rows box and its label.
                ControlRestrict.SetControlValue(this.numericUpDown_ScannerRows, value, out bError);
                if (bError)
                {
                    numericUpDown_ScannerRows.ForeColor = System.Drawing.Color.Red;
                    label_ScannerRows.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    numericUpDown_ScannerRows.ForeColor = System.Drawing.Color.Black;
                    label_ScannerRows.ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        public ConfigGuid_CtrllerInfo_LeftRight()
        {
            InitializeComponent();
        }
    }
}
