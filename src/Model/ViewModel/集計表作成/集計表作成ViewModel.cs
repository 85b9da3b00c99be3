using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.集計表作成
{
    /// <summary>
    /// Holds the targets being summed and the raw rows read for them.
    /// </summary>
    public class 集計表作成ViewModel
    {
        /// <summary>
        /// 集計対象数
        /// </summary>
        public int 集計対象数 { get; set; }

        /// <summary>
        /// 集計対象名リスト
        /// </summary>
        public List<string> 集計対象名List { get; set; }

        /// <summary>
        /// 生データ取得用クラスリスト
        /// </summary>
        public List<集計表作成DataModel> 集計表作成DataModelList { get; set; }

    }
}
