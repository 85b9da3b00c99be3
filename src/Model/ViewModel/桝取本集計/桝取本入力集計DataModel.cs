/*
 * One summary row for a unit-price code and its two divisions. 数量 holds one text quantity per
 * column with the total last, so its length decides how many columns the row fills.
 */
using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.桝取本集計
{
    /// <summary>
    /// 桝取本集計の1行（単価コード・単価区分・施工区分ごと）
    /// </summary>
    public class 桝取本入力集計DataModel
    {
        public string 単価コード { get; set; }
        public string 工種 { get; set; }
        public string 形状 { get; set; }
        public string 単位 { get; set; }
        /// <summary>
        /// 列ごとの数量。最後が合計
        /// </summary>
        public List<string> 数量 { get; set; }
        /// <summary>
        /// 単価区分(緊急or迅速or本復旧)
        /// </summary>
        public string 単価区分 { get; set; }
        /// <summary>
        /// 施工区分(昼or夜)
        /// </summary>
        public string 施工区分 { get; set; }
    }
}
