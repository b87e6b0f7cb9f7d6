/*
 * Shared static file names, folder paths and numeric limits for the configuration guide; the paths
 * are built by appending to APPDATA_PATH, which sits under the current user's roaming application
 * data folder and ends with a backslash.
 */
using System.Windows.Forms;

namespace Nova.LCT.UI
{
    public class ConstDefine
    {
        public ConstDefine()
        {
            
        }

        /// <summary>
        /// 数据的列表名称
        /// </summary>
        [System.NonSerialized] public static readonly string DATA_LISTNAME = "LCTDictionary.xml";
        /// <summary>
        /// 在当前用户下存储数据文件、临时文件的目录
        /// </summary>
        [System.NonSerialized]
        public static readonly string APPDATA_PATH = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\LCT\ConfigGuid\";

        /// <summary>
        /// Static initializers run in declaration order, so APPDATA_PATH must stay above the fields
        /// that append to it, or they would be built from a null base and lose the folder prefix.
        /// </summary>
        [System.NonSerialized]
        public static readonly string FPGA_TEMP_PATH = ConstDefine.APPDATA_PATH + @"tmp\";

        [System.NonSerialized]
        public static readonly string STR_MCU_FILE_SCAN =  @"~temp";
               
        [System.NonSerialized]
        public static readonly string STR_GAMATABLES_FILE = ConstDefine.APPDATA_PATH + @"\GammaTables.rbf";
        
        [System.NonSerialized]   public static readonly string DEFAULT_POINTFILE = ConstDefine.APPDATA_PATH + @"\Temp\default.dat";

        [System.NonSerialized]   public static readonly int MAX_DBTPOINT_COUNT = 512;
       
        [System.NonSerialized]  public static readonly int MAXPIXELS_LIGHTCOEF = 16384;

        [System.NonSerialized]  public static readonly int MAXPIXELS_CHROMACOEF = 4096;

        [System.NonSerialized]  public static readonly double DEFALUT_GAMMA = 2.8;

        [System.NonSerialized] public static readonly byte DEFALUT_BRIGHT = 255;
    }
}
