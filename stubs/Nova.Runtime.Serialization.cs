// Stand-in for the maker's Nova.Runtime.Serialization library: DataAccessor keeps one object in a
// file through a formatter, FormatterCreator makes the formatter. The wizard keeps its settings
// (GuidSysInfo) this way.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Nova.Runtime.Serialization
{
    public static class FormatterCreator
    {
        public enum FormatType
        {
            Binary,
        }

        public static IFormatter CreateFormatter(FormatType type)
        {
            switch (type)
            {
                case FormatType.Binary:
                default:
                    return new BinaryFormatter();
            }
        }
    }

    /// <summary>
    /// 用指定的格式化器读写一个对象文件.
    /// </summary>
    public class DataAccessor
    {
        private readonly IFormatter _formatter;
        private readonly string _fileName;

        public DataAccessor(IFormatter formatter, string fileName)
        {
            _formatter = formatter;
            _fileName = fileName;
        }

        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// 读出文件中的对象; 文件不存在或无法读出 (损坏, 类型不符) 时返回 null.
        /// </summary>
        public object LoadInfo()
        {
            if (_formatter == null || string.IsNullOrEmpty(_fileName) || !File.Exists(_fileName))
            {
                return null;
            }
            try
            {
                using (FileStream fs = new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return _formatter.Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("DataAccessor.LoadInfo " + _fileName + ": " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 把对象写入文件 (需要时创建目录); 成功返回 true.
        /// </summary>
        public bool SaveInfo(object info)
        {
            if (_formatter == null || string.IsNullOrEmpty(_fileName) || info == null)
            {
                return false;
            }
            try
            {
                string dir = Path.GetDirectoryName(_fileName);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                // Written to memory first, so that a failing serialization leaves the old file as
                // it was.
                using (MemoryStream ms = new MemoryStream())
                {
                    _formatter.Serialize(ms, info);
                    File.WriteAllBytes(_fileName, ms.ToArray());
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("DataAccessor.SaveInfo " + _fileName + ": " + ex.Message);
                return false;
            }
        }
    }
}
