using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.集計表作成
{
    /// <summary>
    /// One aggregated line of the summary table, keyed by its Civil code and split by 単価区分 and
    /// 施工区分.
    /// </summary>
    public class 集計表作成DataModel
    {
        /// <summary>
        /// Civilコード
        /// </summary>
        public string Key { get; set; }

        public string 単価コード { get; set; }

        /// <summary>
        /// 緊急 or 迅速 or 本復旧
        /// </summary>
        public string 単価区分 { get; set; }

        /// <summary>
        /// 昼 or 夜
        /// </summary>
        public string 施工区分 { get; set; }

        /// <summary>
        /// 工種
        /// </summary>
        public string 工種 { get; set; }

        /// <summary>
        /// 形状
        /// </summary>
        public string 形状 { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string 単位 { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public List<string> 数量 { get; set; }

        /// <summary>
        /// 合計 and 清算値 are held as strings, so callers must parse them before doing any arithmetic.
        /// </summary>
        public string 合計 { get; set; }

        public string 清算値 { get; set; }
        /// <summary>
        /// 備考
        /// </summary>
        public string 備考 { get; set; }
    }
}
