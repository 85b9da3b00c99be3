/*
 * Lists each sewer office with its customer service manager and lets the user edit one row. Both
 * Load and every edit rebuild the list from a fresh Init() result. Each item keeps its row object
 * in Tag, which the edit handler passes to the change dialog. Double-clicking a row runs the 変更
 * handler.
 */
using System;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.お客様サービス課長登録;
using 精算システム_維持補修.Service.お客様サービス課長登録;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 下水道事務所のお客さまサービス課長一覧画面クラス
    /// </summary>
    public partial class Formお客様サービス課長登録 : Form
    {
        private お客様サービス課長登録Service _お客様サービス課長登録Service = new お客様サービス課長登録Service();

        public Formお客様サービス課長登録()
        {
            InitializeComponent();
            Text = FormTitle.お客様サービス課長登録;
        }

        private void Formお客様サービス課長登録_Load(object sender, EventArgs e)
        {
            BindToView(_お客様サービス課長登録Service.Init());
        }

        private void BindToView(お客様サービス課長登録ViewModel viewModel)
        {
            // Clearing first stops rows from doubling when an edit rebinds.
            lvお客様サービス課長.Items.Clear();
            foreach (var row in viewModel.お客様サービス課長List)
            {
                var item = new ListViewItem(new[] { row.下水道事務所, row.お客様サービス課長 }) { Tag = row };
                lvお客様サービス課長.Items.Add(item);
            }
        }

        /// <summary>
        /// 選択した下水道事務所のお客さまサービス課長を変更する
        /// </summary>
        private void bt変更_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so SelectedItems[0] is the only possible selection.
            if (lvお客様サービス課長.SelectedItems.Count == 0)
            {
                return;
            }
            var row = (お客様サービス課長ListViewModel)lvお客様サービス課長.SelectedItems[0].Tag;
            new Form13お客様サービス課長変更 { 選択行情報 = row }.ShowDialog();
            // ShowDialog blocks until the change dialog closes, so the reload shows what it saved.
            // The list is rebuilt even if nothing changed.
            BindToView(_お客様サービス課長登録Service.Init());
        }

        private void bt閉じる_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
