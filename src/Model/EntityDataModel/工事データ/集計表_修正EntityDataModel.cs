using 精算システム_維持補修.Model.EntityDataModel.使用単価;

namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{
    /// <summary>
    /// A manual correction to a summary-sheet line, keyed by CIVILコード together with the category
    /// strings. The value is held as a string.
    /// </summary>
    public class 集計表_修正EntityDataModel
    {
        /// <summary>
        /// CIVILコード
        /// </summary>
        public string CIVILコード { get; set; }

        /// <summary>
        /// 施工区分
        /// </summary>
        public string 施工区分 { get; set; }

        /// <summary>
        /// 単価区分
        /// </summary>
        public string 単価区分 { get; set; }

        /// <summary>
        /// 清算値
        /// </summary>
        public string 清算値 { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        public string 備考 { get; set; }
    }
}
