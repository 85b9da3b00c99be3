/*
 * Asks how to save and records the pressed button in 選択保存タイプ, which the caller reads after the
 * dialog closes. Each handler sets the value, then closes. Closing from the title bar keeps the
 * initial キャンセル. Passing true for isNewData disables 上書き保存, so new data cannot return that choice.
 */
using System;
using System.Windows.Forms;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 保存確認画面クラス
    /// </summary>
    public partial class Form25保存確認 : Form
    {
        /// <summary>
        /// 保存の種類（キャンセルは画面を閉じただけの場合）
        /// </summary>
        public enum 保存
        {
            キャンセル = 0,
            新規保存,
            上書き保存,
            保存せずに閉じる
        }

        /// <summary>
        /// 選択された保存の種類
        /// </summary>
        public 保存 選択保存タイプ { get; private set; } = 保存.キャンセル;

        public Form25保存確認(bool isNewData)
        {
            InitializeComponent();
            // 新規データには上書きする工事フォルダがない
            bt上書き保存.Enabled = !isNewData;
        }

        private void bt新規保存_Click(object sender, EventArgs e)
        {
            選択保存タイプ = 保存.新規保存;
            Close();
        }

        private void bt上書き保存_Click(object sender, EventArgs e)
        {
            選択保存タイプ = 保存.上書き保存;
            Close();
        }

        private void bt保存せずに閉じる_Click(object sender, EventArgs e)
        {
            選択保存タイプ = 保存.保存せずに閉じる;
            Close();
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            // This matches the initial value, so cancelling and closing from the title bar give
            // the same result.
            選択保存タイプ = 保存.キャンセル;
            Close();
        }
    }
}
