// Stand-in for the maker's Nova.LCT.EmbeddedOS library: the controller's MCU program image as the
// LED control system stand-in receives it (over the network or the serial boot loader). The
// byte before the last one names the board type the program is made for.
using System;
using System.IO;

namespace Nova.LCT.EmbeddedOS
{
    public class McuProgramImage
    {
        public readonly byte[] Data;

        private McuProgramImage(byte[] data)
        {
            Data = data;
        }

        /// <summary>程序长度(字节).</summary>
        public int Length
        {
            get { return Data.Length; }
        }

        /// <summary>板型: 倒数第二个字节(例如 0xE0, 0xF0).</summary>
        public byte BoardType
        {
            get { return Data[Data.Length - 2]; }
        }

        /// <summary>读程序文件; 文件不存在, 读不出或短于 2 字节时返回 null.</summary>
        public static McuProgramImage Load(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return null;
            }
            try
            {
                byte[] data = File.ReadAllBytes(fileName);
                return data.Length >= 2 ? new McuProgramImage(data) : null;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return null;
            }
        }
    }
}
