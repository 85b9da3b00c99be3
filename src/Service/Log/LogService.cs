using System;

namespace 精算システム_維持補修.Service.Log
{
    /// <summary>
    /// Shared log entry points; callers may pass a plain string, any object or an exception.
    /// </summary>
    public static class LogService
    {
        /// <summary>
        /// デバッグログを出力する
        /// </summary>
        public static void OutputDebugLog(string str)
        {
        }

        /// <summary>
        /// エラーログを出力する
        /// </summary>
        public static void OutputErrorLog(object o)
        {
        }

        /// <summary>
        /// エラーログを出力する
        /// </summary>
        public static void OutputErrorLog(Exception e)
        {
        }
    }
}
