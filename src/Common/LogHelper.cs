using System;
using System.IO;

namespace Com.Common
{
    /// <summary>
    /// 日志，写入bin文件夹下的log文件夹
    /// </summary>
    public static class LogHelper
    {
        private static readonly object locker = new object();

        /// <summary>
        /// Appends one line with the time and the message to log/yyyyMMdd.log.
        /// </summary>
        public static void Error(string msg)
        {
            lock (locker)
            {
                DateTime now = DateTime.Now;
                string folder = CommonHelper.GetFullPath("log");
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, now.ToString("yyyyMMdd") + ".log"), now.ToString("yyyy-MM-dd HH:mm:ss") + " ERROR " + msg + Environment.NewLine);
            }
        }
    }
}
