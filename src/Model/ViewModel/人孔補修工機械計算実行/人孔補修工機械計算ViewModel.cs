/*
 * Bundles the list of per-record calculation models with a result dictionary keyed by a five-part
 * tuple of 単価コード, 工種, 形状, 計算Key and 計算項目サブ. The dictionary is created empty with each instance,
 * while 計算DataList starts null. Tuple keys compare by value, so calling Add with an existing
 * five-part key throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.人孔補修工機械計算実行
{
    [Serializable]
    public class 人孔補修工機械計算ViewModel : BaseViewModel
    {
        public List<人孔補修工機械計算実行DataModel> 計算DataList { get; set; }

        /// <summary>
        /// 　キー
        ///  - 単価コード
        ///  - 工種
        ///  - 形状
        ///  - 計算項目(列挙体)
        ///  - 計算項目サブ
        /// </summary>
        public Dictionary<(
            string 単価コード,
            string 工種,
            string 形状,
            CommonConst.計算Key 計算項目,
            string 計算項目サブ
        ), 工種データ> 人孔補修工機械清算値 { get; set; } = new Dictionary<(
            string 単価コード,
            string 工種,
            string 形状,
            CommonConst.計算Key 計算項目,
            string 計算項目サブ
        ), 工種データ>();
    }
}
