using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.陥没調査計算実行
{
    /// <summary>
    /// 陥没調査計算実行ViewModel
    /// </summary>
    [Serializable]
    public class 陥没調査計算実行ViewModel
    {
        /// <summary>
        /// Jsonファイルから読み込んだ計算結果
        /// </summary>
        public List<陥没調査計算実行DataModel> 計算DataModelList { get; set; }

        /// <summary>
        /// Key:工種_単価区分_施工区分
        /// Value:復旧計算ViewModel
        /// </summary>
        public 復旧計算ViewModel 復旧計算DataModel { get; set; }

        /// <summary>
        /// Key:工種_単価区分名_単位
        /// Value:清算値
        /// </summary>
        public Dictionary<(string, CommonConst.計算Key, string), 工種データ> 清算値 { get; set; } = new Dictionary<(string,CommonConst.計算Key, string), 工種データ>();
        /// <summary>
        /// Key:Civil区分コード単価区分_工種_施工区分
        /// Value:清算値
        /// </summary>
        public Dictionary<(string, string, int), 工種データ> 復旧_清算値 { get; set; } = new Dictionary<(string, string, int), 工種データ>();
    }
}
