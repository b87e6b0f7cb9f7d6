// Stand-in for the maker's Nova.LCT.Files library: XmlFPGADictionary reads the program-package
// list (LCTDictionary.xml in the program-data folder): a version and one record per control-system
// program, each naming its MCU (scanner-board) file and its three FPGA files (scanner converter,
// assigner, controller), as paths relative to that folder.
//
// The file is plain XML:
//
//   <?xml version="1.0" encoding="utf-8"?>
//   <LCTDictionary version="V1.0">
//     <Record name="Standard" mcu="mcu.bin" scanner="scanner.rbf" assigner="assigner.rbf" controller="controller.rbf"/>
//   </LCTDictionary>
//
// A missing attribute reads as "". A missing or malformed file gives loaded == false and no records.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Nova.Xml.XmlFile;

namespace Nova.LCT.Files
{
    public class XmlFPGADictionary
    {
        /// <summary>Number of entries of a record: name, MCU, scanner converter, assigner, controller.</summary>
        public const int RECORD_PROPERTY_COUNT = 5;
        private static readonly string[] RECORD_ATTRIBUTES = { "name", "mcu", "scanner", "assigner", "controller" };

        private readonly string _fileName;
        private string _version = "";
        private List<string[]> _records = new List<string[]>();

        public XmlFPGADictionary(string fileName, XmlFileFlag flag, ref bool loaded)
        {
            _fileName = fileName;
            loaded = Load();
        }

        private bool Load()
        {
            _version = "";
            _records = new List<string[]>();
            if (string.IsNullOrEmpty(_fileName) || !File.Exists(_fileName))
            {
                return false;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(_fileName);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("XmlFPGADictionary " + _fileName + ": " + ex.Message);
                return false;
            }
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "LCTDictionary")
            {
                return false;
            }
            _version = root.GetAttribute("version");
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement rec = node as XmlElement;
                if (rec == null || rec.Name != "Record")
                {
                    continue;
                }
                string[] props = new string[RECORD_PROPERTY_COUNT];
                for (int i = 0; i < RECORD_PROPERTY_COUNT; i++)
                {
                    props[i] = rec.GetAttribute(RECORD_ATTRIBUTES[i]);
                }
                _records.Add(props);
            }
            return true;
        }

        public string GetVersion()
        {
            return _version;
        }

        public int GetRecordCount()
        {
            return _records.Count;
        }

        /// <summary>
        /// 第 index 条记录: [0] 名称, [1] MCU 程序, [2] 扫描转换板 FPGA, [3] 分配器 FPGA, [4] 控制器 FPGA.
        /// </summary>
        public string[] GetRecordProperty(int index)
        {
            if (index < 0 || index >= _records.Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            return (string[])_records[index].Clone();
        }

        /// <summary>
        /// 释放读入的内容; 之后记录数为 0.
        /// </summary>
        public void CloseXmlFile()
        {
            _records = new List<string[]>();
            _version = "";
        }
    }
}
