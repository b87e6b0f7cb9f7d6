/*
 * Wait dialog with a spinning indicator and a caller-set message. Pressing Cancel raises ExitEvent
 * to any subscribers. On Load, the form applies the language file named in the static
 * stc_LangFileName.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using Nova.Resource.Language;

namespace Nova.LCT.UI
{
    public partial class FormProcessing : Form
    {

        public event EventHandler ExitEvent;
        /// <summary>
        /// Shared by all instances and read only in Load, so it must be set before the form is
        /// shown.
        /// </summary>
        public static string stc_LangFileName = "";

        public string ProcessText { set { label_WaitNote.Text = value; } }

        public FormProcessing()
        {
            InitializeComponent();

            label_WaitNote.BackColor = System.Drawing.Color.Transparent;
        }

        private void FormProcessing_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            if (null != ExitEvent)
            {
                ExitEvent(this, e);
            }
        }

        private void FormProcessing_Load(object sender, EventArgs e)
        {
            MultiLanguageUtils.UpdateLanguage(stc_LangFileName, this);
            progressIndicator_Wait.AnimationSpeed = 50;
            progressIndicator_Wait.Start();
        }
    }
}
