/*
 * Appends each exception as a timestamped entry, using its full ToString text, to a file in the
 * program's directory.
 */
using System;
using System.IO;

namespace BELSAVEX
{
    public static class Log
    {
        // 把异常追加到程序目录下的 log.txt
        public static void LogException(Exception ex)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt");
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex + Environment.NewLine);
        }
    }
}
