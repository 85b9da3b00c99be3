/*
 * Edit dialog for one record: the caller sets 選択行情報 before showing it, Load copies its name into
 * the text box, and OK passes that row's ID with the edited text to the service's 更新 and then
 * closes.
 */
using 精算システム_維持補修.Model.ViewModel.お客様サービス課長変更;
using 精算システム_維持補修.Service.お客様サービス課長変更;
using System;
using System.Windows.Forms;

namespace 精算システム_維持補修
{
    public partial class Form13お客様サービス課長変更 : Form
    {
        private readonly お客様サービス課長変更Service _お客様サービス課長変更Service = new お客様サービス課長変更Service();
        /// <summary>
        /// Must be set before the form loads, since Load and BindToViewModel both read it; a null
        /// value would throw there.
        /// </summary>
        public Model.ViewModel.お客様サービス課長登録.お客様サービス課長ListViewModel 選択行情報 { get; set; }
        public Form13お客様サービス課長変更()
        {
            InitializeComponent();
        }

        private お客様サービス課長変更ViewModel BindToViewModel()
        {
            var viewmodel = new お客様サービス課長変更ViewModel();
            // The ID comes from the row the dialog opened with, so only the name can change.
            viewmodel.ID = 選択行情報.ID;
            viewmodel.お客様サービス課長名 = txお客様サービス課長名.Text;
            return viewmodel;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form13お客様サービス課長変更_Load(object sender, EventArgs e)
        {
            txお客様サービス課長名.Text = 選択行情報.お客様サービス課長;
        }

        /// <summary>
        /// OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOK_Click(object sender, EventArgs e)
        {
            // Close runs only after 更新 returns; if it throws, the dialog stays open.
            _お客様サービス課長変更Service.更新(BindToViewModel());
            Close();
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btキャンセル_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the service, so edits in the text box are discarded.
            Close();
        }
    }
}
