/*
 * Password entry dialog. The OK button, or Enter in the password box, passes the typed text to
 * パスワード入力Service.Authentication. On success the form hides, resets AppConfig.工事名 to its unset
 * value and shows Form02入力画面 as a modal dialog. Once that dialog returns, this form closes. On
 * failure only the prompt label changes, and Cancel exits the whole application.
 */
using System;
using System.Windows.Forms;
using 精算システム_維持補修.Service.パスワード入力;

namespace 精算システム_維持補修
{
    /// <summary>
    /// パスワード入力画面クラス
    /// </summary>
    public partial class Form01パスワード入力 : Form
    {
        private パスワード入力Service _パスワード入力Service = new パスワード入力Service();

        public Form01パスワード入力()
        {
            InitializeComponent();

        }
        /// <summary>
        /// フォームLoadイベント 
        /// </summary>
        /// <date>2020/10/4</date>
        private void Form01パスワード入力_Load( object sender , EventArgs e )
        {
            StartPosition = FormStartPosition.CenterParent;
            Activate();
        }
        /// <summary>
        /// キャンセルボタン押下イベント
        /// </summary>
        /// <date>2020/10/4</date>
        private void btキャンセル_Click( object sender , EventArgs e )
        {
            // Application.Exit closes every open form and ends the message loop, not just this
            // dialog.
            Application.Exit();
        }

        /// <summary>
        /// OKボタン押下イベント
        /// </summary>
        /// <date>2020/10/4</date>
        private void btOK_Click( object sender , EventArgs e )
        {
            //パスワード認証チェックを行う
            if ( _パスワード入力Service.Authentication( BindToViewModel() ) )
            {
                // The form is only hidden here; ShowDialog below blocks until Form02 closes, and
                // only then is this form minimised and closed.
                Visible = false;
                //工事名をクリアする
                AppConfig.工事名 = AppConfig.工事名未設定;
                Form02入力画面 form = new Form02入力画面();
                form.ShowDialog();
                WindowState = FormWindowState.Minimized;
                Close();
            }
            else
            {
                // The label doubles as the error message, and the password box keeps its text.
                lbパスワード.Text = "パスワードが違います。再入力して下さい。";
            }
        }

        /// <summary>
        /// ViewModelにバインドする
        /// </summary>
        /// <date>2020/10/4</date>
        /// <returns></returns>
        private Model.ViewModel.パスワード入力.パスワード入力ViewModel BindToViewModel()
        {
            return new Model.ViewModel.パスワード入力.パスワード入力ViewModel
            {
                Password = txパスワード.Text
            };
        }
        /// <summary>
        /// パスワードテキストボックス KeyDownイベント
        /// </summary>
        /// <date>2020/10/12</date>
        private void txパスワード_KeyDown( object sender , KeyEventArgs e )
        {
            //Enterキーが押されたら起動
            if ( e.KeyData == Keys.Return )
            {
                // KeyData equals Keys.Return only for Enter pressed with no modifier keys, so
                // Shift+Enter or Ctrl+Enter does nothing.
                btOK_Click( sender, e );
            }
        }

    }
}
