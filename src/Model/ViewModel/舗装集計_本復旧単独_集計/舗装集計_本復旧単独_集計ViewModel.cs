using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計_本復旧単独_集計
{
    /// <summary>
    /// 舗装集計_本復旧単独_集計ViewModelのクラスです
    /// </summary>
    public class 舗装集計_本復旧単独_集計ViewModel : BaseViewModel
    {
        /// <summary>
        /// 集計リスト
        /// </summary>
        public List<舗装集計_本復旧単独_集計DataModel> 集計DataModelList { get; set; }
    }
}
