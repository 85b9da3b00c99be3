/*
 * Lets the user pick one of six calculation patterns, adjust its title and add it. The list box is
 * filled from the service's Init for patterns 0 to 5. Selecting an entry loads that pattern's
 * default title into the text box. OK packs the index, name and edited title into a ViewModel for
 * the service's 追加, then closes.
 */
using System;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.維補計算パターンの追加;
using 精算システム_維持補修.Service.維補計算パターンの追加;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 維持補修計算パターンの追加画面クラス
    /// </summary>
    public partial class Form維補計算パターンの追加 : Form
    {
        /// <summary>
        /// パターンの数（維補計算パターンの追加Serviceのパターン0～5）
        /// </summary>
        private const int パターン数 = 6;

        private 維補計算パターンの追加Service _維補計算パターンの追加Service = new 維補計算パターンの追加Service();

        public Form維補計算パターンの追加()
        {
            InitializeComponent();
            Text = FormTitle.維持補修計算パターンの追加;
            for (int パターン = 0; パターン < パターン数; パターン++)
            {
                lbパターン.Items.Add(_維補計算パターンの追加Service.Init(パターン).パターン名);
            }
            lbパターン.SelectedIndex = 0;
        }

        private void lbパターン_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Init is called with the list position as the pattern number; this holds only because
            // the constructor added the names in order 0 to 5.
            txタイトル.Text = _維補計算パターンの追加Service.Init(lbパターン.SelectedIndex).タイトル;
        }

        private 維補計算パターンの追加ViewModel BindToViewModel()
        {
            return new 維補計算パターンの追加ViewModel
            {
                パターン = lbパターン.SelectedIndex,
                パターン名 = lbパターン.SelectedItem as string,
                タイトル = txタイトル.Text
            };
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            _維補計算パターンの追加Service.追加(BindToViewModel());
            Close();
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
