/*
 * Pairs a location count, kept as a string, with a list of remark rows; the list starts null.
 */
using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.計算タイプ
{
    public class 計算タイプ_箇所数_備考ViewModel : BaseViewModel
    {        
        /// <summary>
        /// 箇所数
        /// </summary>
        public string 箇所数 { get; set; }

        /// <summary>
        /// data
        /// </summary>
        public List<箇所数_備考DataGridViewModel> DataList { get; set; }
    }
}
