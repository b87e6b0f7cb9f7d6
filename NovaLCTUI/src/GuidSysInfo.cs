using System;

namespace Nova.LCT.UI
{
    /// <summary>
    /// 配置向导软件所需要的系统信息
    /// </summary>
    [Serializable]
    public class GuidSysInfo
    {
        /// <summary>
        /// 数据文件存储的位置
        /// </summary>
        public string ProgramDataFolder = ConstDefine.APPDATA_PATH + @"\Data";

        /// <summary>
        /// 最后一次使用的LED程序的序号（主要是点位提示，系统计算，应关联到相应的Group组，以便进行多种程序之间的切换要求）
        /// </summary>
        public int SelProgramIndex = 0;       
        
      
    }
}
