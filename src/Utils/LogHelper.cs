/*
 * Appends timestamped lines to per-type text files under Logs\yyyy\MM\dd beside the executable,
 * and reads a day's file back. Both paths build the folder through GetLogFileDir, which creates
 * each missing level. Both touch the file under one shared lock, so writes from several threads do
 * not interleave.
 */
using NOTE_MAIN.Model;
using System;
using System.IO;
using System.Text;
namespace NOTE_MAIN.Utils
{
    public static class LogHelper
    {
        static string logDir = "Logs";
        static object thisLock = new object();

        /// <summary>
        /// 写入日志到文件
        /// </summary>
        public static void WriteLogs(LogTypeEnum logType, string content)
        {
            // Folders are created outside the lock; CreateDirectory does nothing for a folder that
            // exists, so racing callers do not fail.
            string logDir = GetLogFileDir(DateTime.Now);

            lock (thisLock)
            {

                // The file is named after the enum member, for example ERROR.txt; this local
                // shadows the static folder name.
                logDir = Path.Combine(logDir, string.Format("{0}.txt", logType.ToString()));
                if (!File.Exists(logDir))
                {
                    var fs = File.Create(logDir);
                    fs.Close();
                }
                // Appends using Encoding.Default, which GetLogContent must match when reading the
                // file back.
                StreamWriter sw = new StreamWriter(logDir, true, Encoding.Default);
                sw.WriteLine(string.Format("{0} --> {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), content));
                sw.Close();
            }
        }

        public static string GetLogContent(LogTypeEnum logType, DateTime date)
        {
            string logDir = GetLogFileDir(date);

            logDir = Path.Combine(logDir, string.Format("{0}.txt", logType.ToString()));
            if (!File.Exists(logDir))
            {
                // A day without a file reads as an empty string, though its folders have already
                // been created by GetLogFileDir.
                return "";
            }
            // Read under the writers' lock, so the file is not open for writing while it is read.
            lock (thisLock)
            {
                return File.ReadAllText(logDir, Encoding.Default);
            }
        }

        /// <summary>
        /// 获取日志文件根目录
        /// </summary>
        private static string GetLogFileDir(DateTime date)
        {
            string logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LogHelper.logDir);
            if (!Directory.Exists(logDir))
            {
                Directory.CreateDirectory(logDir);
            }

            logDir = Path.Combine(logDir, date.ToString("yyyy"));
            if (!Directory.Exists(logDir))
            {
                Directory.CreateDirectory(logDir);
            }

            logDir = Path.Combine(logDir, date.ToString("MM"));
            if (!Directory.Exists(logDir))
            {
                Directory.CreateDirectory(logDir);
            }

            logDir = Path.Combine(logDir, date.ToString("dd"));
            if (!Directory.Exists(logDir))
            {
                Directory.CreateDirectory(logDir);
            }
            return logDir;
        }
    }
}
