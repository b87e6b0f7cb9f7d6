// Stand-in for the maker's Nova.Codec.KeyCodec library: DataFileKeyCodec opens the program files of
// a program package. The real encoding of these files is not known and no decoder is written: the
// data pass through unchanged (see DESIGN.md). A file that cannot be read gives false.
using System;
using System.IO;

namespace Nova.Codec.KeyCodec
{
    public static class DataFileKeyCodec
    {
        /// <summary>
        /// 把 srcFile 的内容写到 dstFile (需要时创建目录).
        /// </summary>
        public static bool DecryptFile(string srcFile, string dstFile)
        {
            byte[] data = null;
            if (!DecryptFiletoData(srcFile, ref data))
            {
                return false;
            }
            try
            {
                string dir = Path.GetDirectoryName(dstFile);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                File.WriteAllBytes(dstFile, data);
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("DataFileKeyCodec.DecryptFile " + dstFile + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 读出 srcFile 的数据到新数组 data.
        /// </summary>
        public static bool DecryptFiletoData(string srcFile, ref byte[] data)
        {
            if (string.IsNullOrEmpty(srcFile) || !File.Exists(srcFile))
            {
                return false;
            }
            try
            {
                data = File.ReadAllBytes(srcFile);
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("DataFileKeyCodec.DecryptFiletoData " + srcFile + ": " + ex.Message);
                return false;
            }
        }
    }
}
