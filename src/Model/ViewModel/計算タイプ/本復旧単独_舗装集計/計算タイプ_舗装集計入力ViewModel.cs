using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.計算タイプ.本復旧単独_舗装集計
{
    /// <summary>
    /// 計算タイプ_舗装集計入力ViewModel
    /// </summary>
    public class 計算タイプ_舗装集計入力ViewModel : BaseViewModel
    {        
        /// <summary>
        /// 箇所数
        /// </summary>
        public string 箇所数 { get; set; }

        /// <summary>
        /// data
        /// </summary>
        public List<舗装集計入力DataGridViewModel> DataList { get; set; }
    }
}
