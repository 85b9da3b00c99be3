using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.陥没調査集計
{
    /// <summary>
    /// 陥没調査集計ViewModelのクラスです
    /// </summary>
    public class 陥没調査集計ViewModel : BaseViewModel
    {
        /// <summary>
        /// 断面ごとの集計リスト
        /// </summary>
        public Dictionary<string, List<陥没調査集計DataModel>> 断面集計DataModelList { get; set; }

        /// <summary>
        /// 合計集計リスト
        /// </summary>
        public List<陥没調査集計DataModel> 合計集計DataModelList { get; set; }
    }
}
