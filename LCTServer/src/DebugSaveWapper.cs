/*
 * Process-wide static state: one text log saver and two flags that start false.
 */
using Nova.Control;
using Nova.Diagnostics;
using LCT.Common;

namespace LCT.Server
{
    public static class DebugSaveWapper
    {
        /// <summary>
        /// The path is joined by plain concatenation, so the server path needs a trailing
        /// separator.
        /// </summary>
        public static TextDebugSaver TextSaver =
           new TextDebugSaver(LedInfo.STR_SERVERPATH + @"Log\LCTServer.txt", false);

        public static bool bTerminate = false;
        public static bool bOpen = false;
    }
}
