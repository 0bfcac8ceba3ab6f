// Stand-in for the maker's log class: appends HTML entries to the file the program names, leaving
// out entries above the level it was given.
using System;
using System.IO;
using System.Net;

namespace OfficeClip.Tools.Utility
{
    public enum LOG_LEVEL { LOG_ERROR, LOG_INFO, LOG_DEBUG }

    public class Log
    {
        private readonly string mFile;
        private readonly LOG_LEVEL mLevel;

        public Log(string file, LOG_LEVEL level)
        {
            mFile = file;
            mLevel = level;
        }

        public LOG_LEVEL GetLogLevel()
        {
            return mLevel;
        }

        public void WriteError(string title, string text) { Write(LOG_LEVEL.LOG_ERROR, "Error", title, text); }
        public void WriteInfo(string title, string text) { Write(LOG_LEVEL.LOG_INFO, "Info", title, text); }
        public void WritePass(string title, string text) { Write(LOG_LEVEL.LOG_INFO, "Pass", title, text); }
        public void WriteEvent(string title, string text) { Write(LOG_LEVEL.LOG_INFO, "Event", title, text); }
        public void WriteDebug(string title, string text) { Write(LOG_LEVEL.LOG_DEBUG, "Debug", title, text); }

        // The text may hold HTML, such as the tables that LogDataRow writes.
        private void Write(LOG_LEVEL level, string kind, string title, string text)
        {
            if (level > mLevel)
                return;
            File.AppendAllText(mFile, string.Format("<p><b>{0:yyyy-MM-dd HH:mm:ss} {1}: {2}</b><br />{3}</p>\n",
                DateTime.Now, kind, WebUtility.HtmlEncode(title), text));
        }
    }
}
