/*
 * Checks that OutputErrorLog appends an exception's type, message and stack trace to a date-named
 * file in a Log folder beside the test binary.
 */
using System;
using System.IO;
using Xunit;
using 精算システム_維持補修.Service.Log;

namespace 精算システム_維持補修.Tests
{
    public class LogServiceTests
    {
        [Fact]
        public void エラーログは例外の内容とスタックをexe横のLogフォルダに日付付きで追記する()
        {
            Exception ex;
            // The exception is thrown and caught so that it carries a stack trace, which the
            // second assertion finds by this method's name.
            try { throw new InvalidOperationException("ログ試験"); } catch (Exception e) { ex = e; }

            LogService.OutputErrorLog(ex);

            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            string text = File.ReadAllText(path);
            Assert.Contains("[ERROR] System.InvalidOperationException: ログ試験", text);
            Assert.Contains(nameof(エラーログは例外の内容とスタックをexe横のLogフォルダに日付付きで追記する), text);
        }
    }
}
