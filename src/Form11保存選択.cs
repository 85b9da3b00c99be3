/*
 * Asks for the name of new construction data, showing the data directory from AppConfig as the
 * place it will be saved. OK copies the text box into a view model and checks it with Validation;
 * only when the check passes is the name put into 登録工事名 and the dialog closed. Cancel clears 登録工事名
 * and closes. The caller reads 登録工事名 after the dialog closes; closing from the title bar also
 * leaves it null.
 */
using System;
using System.IO;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.保存選択;
using 精算システム_維持補修.Service.保存選択;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 保存選択画面クラス（新規保存する工事名の入力）
    /// </summary>
    public partial class Form11保存選択 : Form
    {
        private 保存Service _保存Service = new 保存Service();

        /// <summary>
        /// 呼出元から渡される値（どの呼出元もfalse）
        /// </summary>
        private readonly bool _flag;

        /// <summary>
        /// 登録する工事名（キャンセル時はnull）
        /// </summary>
        public string 登録工事名 { get; private set; }

        public Form11保存選択(bool flag)
        {
            InitializeComponent();
            _flag = flag;
            Text = FormTitle.保存選択;
            lb保存先.Text = AppConfig.DataDirPath;
        }

        private 保存選択ViewModel BindToViewModel()
        {
            return new 保存選択ViewModel
            {
                保存先フォルダ名 = tx保存先フォルダ名.Text
            };
        }

        /// <summary>
        /// 入力チェック（エラーが無い場合は空文字）
        /// </summary>
        private string Validation(保存選択ViewModel viewModel)
        {
            var name = viewModel.保存先フォルダ名;
            if (string.IsNullOrWhiteSpace(name))
            {
                return "工事名を入力してください。";
            }
            // Checks the platform's invalid file-name characters and, separately, the path
            // separators and wildcard characters, so a name such as "A/B" or "A:B" is rejected.
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
            {
                return "工事名にフォルダ名として使えない文字があります。";
            }
            // The reserved placeholder name from AppConfig cannot be used as a real name.
            if (name == AppConfig.工事名未設定)
            {
                return "この工事名は使用できません。";
            }
            // Runs last, so the service is only asked about names that passed the cheaper
            // character checks.
            if (_保存Service.ExsistDataDir(name))
            {
                return "同じ名前の工事データがあります。";
            }
            return string.Empty;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            var viewModel = BindToViewModel();
            var message = Validation(viewModel);
            // Validation returns string.Empty on success, so any other text is an error to show.
            if (message != string.Empty)
            {
                MessageBox.Show(message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning leaves the dialog open, so the user can correct the name.
                return;
            }
            登録工事名 = viewModel.保存先フォルダ名;
            Close();
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            登録工事名 = null;
            Close();
        }
    }
}
