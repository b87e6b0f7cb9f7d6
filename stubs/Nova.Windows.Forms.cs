// Stand-in for the maker's Nova.Windows.Forms library: the message box helper (CustomMessageBox,
// MessageBoxIconType) that the wizard pages use.
// CustomMessageBox shows a real System.Windows.Forms.MessageBox. Its caption for the 2-argument
// overload is "提示", translated from the language file (section "CustomMessageBox", key "notice",
// see Nova.Resource.Language.MultiLanguageUtils) once LangFileName is set.
using System.Collections;
using System.Windows.Forms;
using Nova.Resource.Language;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// 消息框图标类型.
    /// </summary>
    public enum MessageBoxIconType
    {
        Error,
        Warning,
    }

    /// <summary>
    /// 带多语言标题的消息框.
    /// </summary>
    public static class CustomMessageBox
    {
        private const string DEFAULT_CAPTION = "提示";
        private static string _langFileName = "";
        private static string _defaultCaption = DEFAULT_CAPTION;

        /// <summary>
        /// 语言文件; 设置后从其 "CustomMessageBox" 节读取默认标题 (键 "notice").
        /// </summary>
        public static string LangFileName
        {
            get { return _langFileName; }
            set
            {
                _langFileName = value ?? "";
                _defaultCaption = DEFAULT_CAPTION;
                Hashtable table = null;
                MultiLanguageUtils.ReadLanguageResource(_langFileName, "CustomMessageBox", ref table);
                if (table != null && table.Contains("notice"))
                {
                    _defaultCaption = (string)table["notice"];
                }
            }
        }

        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text)
        {
            return Show(owner, text, _defaultCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            MessageBoxIcon icon = MessageBoxIcon.None;
            if (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ||
                buttons == MessageBoxButtons.OKCancel)
            {
                icon = MessageBoxIcon.Question;
            }
            return Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text, string caption,
                                                        MessageBoxButtons buttons, MessageBoxIconType iconType)
        {
            MessageBoxIcon icon = (iconType == MessageBoxIconType.Error) ? MessageBoxIcon.Error : MessageBoxIcon.Warning;
            return Show(owner, text, caption, buttons, icon);
        }

        private static DialogResult Show(IWin32Window owner, string text, string caption,
                                         MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // An owner that is not shown (or already disposed) cannot own a dialog; the box is
            // then shown without one.
            System.Windows.Forms.Control ownerCtrl = owner as System.Windows.Forms.Control;
            if (ownerCtrl != null && (ownerCtrl.IsDisposed || !ownerCtrl.IsHandleCreated))
            {
                owner = null;
            }
            if (owner == null)
            {
                return MessageBox.Show(text ?? "", caption ?? "", buttons, icon);
            }
            return MessageBox.Show(owner, text ?? "", caption ?? "", buttons, icon);
        }
    }
}
