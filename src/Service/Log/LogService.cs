/*
 * Appends timestamped lines to a per-day file in a Log folder beside the running application. The
 * public methods only pick the level tag and turn their argument into text; all of them then go
 * through 書き込み.
 */
using System;
using System.IO;

namespace 精算システム_維持補修.Service.Log
{
    public static class LogService
    {
        /// <summary>
        /// デバッグログを出力する
        /// </summary>
        public static void OutputDebugLog(string str)
        {
            書き込み("DEBUG", str);
        }

        /// <summary>
        /// エラーログを出力する
        /// </summary>
        public static void OutputErrorLog(object o)
        {
            // Convert.ToString turns a null object into an empty string, so a line is still
            // written.
            書き込み("ERROR", Convert.ToString(o));
        }

        /// <summary>
        /// エラーログを出力する
        /// </summary>
        public static void OutputErrorLog(Exception e)
        {
            書き込み("ERROR", e.ToString());
        }

        /// <summary>
        /// exeと同じフォルダのLog\yyyyMMdd.logに日時付きで追記する
        /// </summary>
        private static void 書き込み(string level, string text)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            // CreateDirectory does nothing if the folder already exists, so each write can call
            // it.
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                $"{DateTime.Now:yyyy/MM/dd HH:mm:ss} [{level}] {text}{Environment.NewLine}");
        }
    }
}
