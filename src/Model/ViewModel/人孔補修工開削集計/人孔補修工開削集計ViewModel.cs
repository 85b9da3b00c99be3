/*
 * Defines the rows shown as aggregation results. Each row is one priced work item holding its
 * code, name, shape, unit, a list of quantities and a total, all kept as strings.
 */
using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.人孔補修工開削集計
{
    /// <summary>
    /// 人孔補修工開削計算明細ビューモデル
    /// </summary>
	public class 人孔補修工開削集計ViewModel : BaseViewModel
    {
        /// <summary>
        /// 人孔補修工開削計算明細データリスト
        /// </summary>
        public List<人孔補修工開削集計DataModel> 集計DataModelList { get; set; }
    }

    /// <summary>
    /// 画面３計算結果のView Model定義
    /// </summary>
	public class 人孔補修工開削集計DataModel
    {
        public string 単価コード { get; set; }
        public string 工種 { get; set; }
        public string 形状 { get; set; }
        public string 単位 { get; set; }
        /// <summary>
        /// Holds one string per quantity column. 合計 is stored alongside it and is not derived from
        /// this list here.
        /// </summary>
        public List<string> 数量 { get; set; }
        public string 合計 { get; set; }
        public string 単価区分 { get; set; }
        public string 施工区分 { get; set; }
    }
}
