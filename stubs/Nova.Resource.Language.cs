// Stand-in for the maker's Nova.Resource.Language library: MultiLanguageUtils reads the UI texts of
// one language from a language file.
//
// The language file is plain XML, one <Section> per screen or message table, one <Item> per text:
//
//   <?xml version="1.0" encoding="utf-8"?>
//   <Language>
//     <Section name="UC_ConfigGuid">
//       <Item key="crystalButton_Next" value="Next"/>
//     </Section>
//     <Section name="ConfigGuidInfo">
//       <Item key="控制器" value="Controller"/>
//     </Section>
//   </Language>
//
// Section names are matched exactly. Keys are matched without regard to case: the tables handed
// back hold the keys lower-cased, which is how the callers look them up. In a control section the
// key is a control's Name and the value becomes that control's Text.
// A missing or empty file name, a missing file, an unreadable file or a missing section changes
// nothing.
using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace Nova.Resource.Language
{
    public static class MultiLanguageUtils
    {
        /// <summary>
        /// 读取语言文件中一节的键值对 (键为小写). 文件或节不存在时 table 保持不变, 返回 false.
        /// </summary>
        public static bool ReadLanguageResource(string lanFileName, string section, ref Hashtable table)
        {
            Hashtable read = ReadSection(lanFileName, section);
            if (read == null)
            {
                return false;
            }
            table = read;
            return true;
        }

        /// <summary>
        /// 按控件名设置控件及其所有子控件的文字, 文字取自语言文件的 section 节.
        /// </summary>
        public static void UpdateLanguage(string lanFileName, string section, System.Windows.Forms.Control ctrl)
        {
            if (ctrl == null)
            {
                return;
            }
            Hashtable table = ReadSection(lanFileName, section);
            if (table == null || table.Count == 0)
            {
                return;
            }
            ApplyTexts(table, ctrl);
        }

        /// <summary>
        /// 节名为控件的 Name.
        /// </summary>
        public static void UpdateLanguage(string lanFileName, System.Windows.Forms.Control ctrl)
        {
            if (ctrl == null)
            {
                return;
            }
            UpdateLanguage(lanFileName, ctrl.Name, ctrl);
        }

        private static void ApplyTexts(Hashtable table, System.Windows.Forms.Control ctrl)
        {
            if (!string.IsNullOrEmpty(ctrl.Name))
            {
                string key = ctrl.Name.ToLower();
                if (table.Contains(key))
                {
                    ctrl.Text = (string)table[key];
                }
            }
            foreach (System.Windows.Forms.Control child in ctrl.Controls)
            {
                ApplyTexts(table, child);
            }
        }

        /// <summary>
        /// The items of one section, keys lower-cased; null when the file or the section is not there
        /// or the file is not readable XML.
        /// </summary>
        private static Hashtable ReadSection(string lanFileName, string section)
        {
            if (string.IsNullOrEmpty(lanFileName) || section == null || !File.Exists(lanFileName))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(lanFileName);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("MultiLanguageUtils: " + lanFileName + ": " + ex.Message);
                return null;
            }
            if (doc.DocumentElement == null)
            {
                return null;
            }
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                XmlElement sec = node as XmlElement;
                if (sec == null || sec.Name != "Section" || sec.GetAttribute("name") != section)
                {
                    continue;
                }
                Hashtable table = new Hashtable();
                foreach (XmlNode itemNode in sec.ChildNodes)
                {
                    XmlElement item = itemNode as XmlElement;
                    if (item == null || item.Name != "Item" || !item.HasAttribute("key"))
                    {
                        continue;
                    }
                    // A later item with the same key wins.
                    table[item.GetAttribute("key").ToLower()] = item.GetAttribute("value");
                }
                return table;
            }
            return null;
        }
    }
}
