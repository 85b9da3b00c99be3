/*
 * Holds the chosen calculation type and title, plus the sub-view-models for the 桝/取付管/本管 input and
 * for the count-and-remark grids with and without a split count.
 */
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.計算タイプ.桝_取付管_本管補修工;

namespace 精算システム_維持補修.Model.ViewModel.計算タイプ
{
    /// <summary>
    /// None of the three sub-view-models is initialised here, so each stays null until assigned.
    /// </summary>
    public class 計算タイプViewModel : BaseViewModel
    {
        /// <summary>
        /// 計算タイプ
        /// </summary>
        public 精算システム_維持補修.Const.CommonConst.計算タイプ 計算タイプ { get; set; }

        /// <summary>
        /// タイトル
        /// </summary>
        public string タイトル { get; set; }

        /// <summary>
        /// 桝_取付管_本管補修工ViewModel
        /// </summary>
        public 計算タイプ_桝取本ViewModel 桝取本入力vm { get; set; }
        
        /// <summary>
        /// 計算タイプ_箇所数_備考ViewModel
        /// </summary>
        public 計算タイプ_箇所数_備考ViewModel 箇所数_備考vm { get; set; }

        /// <summary>
        /// 計算タイプ_箇所数_備考_分割数ViewModel
        /// </summary>
        public 計算タイプ_箇所数_備考_分割数ViewModel 箇所数_備考_分割数vm { get; set; }
    }
}
