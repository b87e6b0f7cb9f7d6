// Stand-in for the maker's Nova.LCT.EmbeddedOS library: the controller's MCU program image as the
// LED control system stand-in receives it (over the network or the serial boot loader).
using Nova.LCT.GigabitSystem.Common.LedCtrller;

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

        /// <summary>读程序文件; 文件不存在, 读不出或为空时返回 null.</summary>
        public static McuProgramImage Load(string fileName)
        {
            byte[] data = LedController.ReadFile(fileName);
            return data != null ? new McuProgramImage(data) : null;
        }
    }
}
