// Stand-in for the maker's Nova.Diagnostics library: TextDebugSaver, a text log file. The server
// part creates one as a static field; only its constructor is used, and it must not fail when the
// log folder does not exist (nothing is touched on disk until something is written).
namespace Nova.Diagnostics
{
    public class TextDebugSaver
    {
        private readonly string _filePath;
        private readonly bool _bAppend;

        /// <param name="filePath">日志文件路径.</param>
        /// <param name="bAppend">true: 追加到已有文件; false: 第一次写入时重新开始.</param>
        public TextDebugSaver(string filePath, bool bAppend)
        {
            _filePath = filePath;
            _bAppend = bAppend;
        }
    }
}
