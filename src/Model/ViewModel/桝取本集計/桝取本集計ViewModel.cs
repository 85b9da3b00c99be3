using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.桝取本集計
{
    /// <summary>
    /// 桝取本集計ViewModel
    /// </summary>
    public class 桝取本集計ViewModel : BaseViewModel
    {
        /// <summary>
        /// 桝の集計（数量は 桝全体, 断面ごと…, 合計）
        /// </summary>
        public List<桝取本入力集計DataModel> 桝入力集計DataModelList { get; set; } = new List<桝取本入力集計DataModel>();

        /// <summary>
        /// 取付管の集計（数量は 取付管全体, 断面ごと…, 合計）
        /// </summary>
        public List<桝取本入力集計DataModel> 取付管入力集計DataModelList { get; set; } = new List<桝取本入力集計DataModel>();

        /// <summary>
        /// 本管の集計（数量は 本管全体, 断面ごと…, 合計）
        /// </summary>
        public List<桝取本入力集計DataModel> 本管入力集計DataModelList { get; set; } = new List<桝取本入力集計DataModel>();

        /// <summary>
        /// 合計の集計（数量は 断面のある桝・取付管・本管の合計, 復旧, 合計）
        /// </summary>
        public List<桝取本入力集計DataModel> 合計集計DataModelList { get; set; } = new List<桝取本入力集計DataModel>();
    }
}
