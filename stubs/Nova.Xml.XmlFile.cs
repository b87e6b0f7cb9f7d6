// Stand-in for the maker's Nova.Xml.XmlFile library: the flag with which an XML file is opened
// (only read access is used by the wizard; see Nova.LCT.Files.XmlFPGADictionary).
namespace Nova.Xml.XmlFile
{
    /// <summary>
    /// XML 文件打开方式.
    /// </summary>
    public enum XmlFileFlag
    {
        /// <summary>只读: 读入后不写回.</summary>
        ReadOnly,
    }
}
