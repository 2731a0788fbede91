using System;
using System.IO;
using System.Reflection;

namespace NSEC.Util
{
    /// <summary>
    /// 日志级别（各模块沿用的不同写法指向同一级别）
    /// </summary>
    public enum LOG_LEVEL
    {
        DEBUG = 0,
        /// <summary>
        /// Aliases share one number, so the name Enum.ToString prints for a level may be any of
        /// them.
        /// </summary>
        INFO = 1, Info = INFO, LL_INFO = INFO,
        WARNING = 2, LL_WARN = WARNING,
        ERROR = 3, Error = ERROR, ERROR_LOG = ERROR, LL_ERROR = ERROR, _ERROR = ERROR, LOG_LEVEL_ERROR = ERROR,
        FATAL = 4
    }

    /// <summary>
    /// 日志：写到程序目录下的 log\{程序名}.log，同时输出到标准错误
    /// </summary>
    public static class Logger
    {
        private static readonly object locker = new object();
        /// <summary>
        /// Fixed when the type loads. The folder is taken from this assembly's location and the
        /// file name from the entry assembly, or NSEC when there is none.
        /// </summary>
        private static readonly string LOG_FILE = Path.Combine(
            Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "log"),
            (Assembly.GetEntryAssembly() == null ? "NSEC" : Assembly.GetEntryAssembly().GetName().Name) + ".log");

        public static void Log(LOG_LEVEL level, string msg)
        {
            Log(level, null, msg);
        }

        /// <summary>
        /// tag 为模块名或异常
        /// </summary>
        public static void Log(LOG_LEVEL level, object tag, string msg)
        {
            // An exception tag goes after the message with its full text. Any other tag is
            // prefixed as "tag: ".
            string line = tag is Exception
                ? string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}: {3}", DateTime.Now, level, msg, tag)
                : string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, level, tag == null ? "" : tag + ": ", msg);
            // The lock stops lines from different threads in this process from interleaving.
            lock (locker)
            {
                Console.Error.WriteLine(line);
                // File errors are ignored; the line has already gone to standard error.
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LOG_FILE));
                    File.AppendAllText(LOG_FILE, line + Environment.NewLine);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
