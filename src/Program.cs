/*
 * Starts the Windows Forms application and opens the password-entry form. It first registers a
 * UI-thread exception handler that logs the error and shows it in a dialog, then applies visual
 * styles and runs startup configuration and a default-data check. A failure during startup is
 * shown in a message box but does not stop the program, so the password form still opens.
 * ShowErrorMessage builds the dialog text for any exception.
 */
using System;
using 精算システム_維持補修.Util;
using System.Windows.Forms;
using unvell.ReoGrid;

namespace 精算システム_維持補修
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //共通のエラー処理
            Application.ThreadException += Application_ThreadException;

            // Both rendering settings must be applied before any window is created, so they come
            // before the startup dialog and Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                // Both calls share one try, so if AppConfig.Start throws, the default-data check
                // is skipped.
                AppConfig.Start();
                DataStore.デフォルトデータチェック();
            }
            catch (Exception ex)
            {
                // string.Format turns the inner exception into its full text, or into an empty
                // string when it is null.
                MessageBox.Show(string.Format("起動時にエラーが発生しました。\r\n{0}\r\n{1}"
                        , ex.Message, ex.InnerException)
                    , AppConfig.システム名
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error
                    , MessageBoxDefaultButton.Button1);
            }

            // Reached whether or not startup failed.
            Application.Run(new Form01パスワード入力());
        }


        //エラーが発生した時にメッセージを表示する処理
        public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // The error is logged before the modal dialog opens, so the log entry exists even
            // while the dialog blocks.
            精算システム_維持補修.Service.Log.LogService.OutputErrorLog(e.Exception);
            ShowErrorMessage(e.Exception, "エラーが発生しました。");
        }

        public static void ShowErrorMessage(Exception ex, string extraMessage)
        {
            var message = extraMessage +
                            System.Environment.NewLine +
                            "【エラー内容】" + System.Environment.NewLine +
                            ex.Message + System.Environment.NewLine;

            // Only one level of inner exception is added to the message.
            if (ex.InnerException != null)
            {
                message += ex.InnerException.Message + System.Environment.NewLine;
            }

            System.Windows.Forms.MessageBox.Show(message,
                AppConfig.システム名,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
        }
    }
}
