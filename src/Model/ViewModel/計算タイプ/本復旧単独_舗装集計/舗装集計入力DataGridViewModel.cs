/*
 * One grid row of the paving-tally input screen, holding only its remark.
 */
using 精算システム_維持補修.Model.ViewModel;

namespace 精算システム_維持補修.Model.ViewModel.計算タイプ.本復旧単独_舗装集計
{
    public class 舗装集計入力DataGridViewModel
    {
        /// <summary>
        /// 備考
        /// </summary>
        public string 備考 { get; set; }
    }
}
