using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.陥没調査集計
{
    /// <summary>
    /// 陥没調査集計DataModel
    /// </summary>
    public class 陥没調査集計DataModel
    {
        /// <summary>
        /// 単価コード
        /// </summary>
        public string 単価コード { get; set; }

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
        /// 合計
        /// </summary>
        public string 合計 { get; set; }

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
