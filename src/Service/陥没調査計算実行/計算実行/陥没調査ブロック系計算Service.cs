/*
 * A generic block-type 陥没調査 service whose per-type differences come in through the constructor.
 * Each subclass supplies its differences in its base call: a label, a selector for the thickness
 * and construction-type values, and the keys and price lookups for installation and material.
 * 計算諸元作成 must run first, since both list methods take its result.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ;
using 精算システム_維持補修.Model.ViewModel.陥没調査;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// 陥没調査 ブロック系（L形側溝・境界ブロック・植栽ブロック・歩道止石）の計算処理。
    /// 切断・破砕・掘削・埋戻は共通のブロック系の計算を使い、ここでは計算諸元と復旧（設置工・材料）を作る
    /// </summary>
    public class 陥没調査ブロック系計算Service<T> : 陥没調査断面計算BaseService where T : ブロック系断面Base, new()
    {
        /// <summary>
        /// The label is used both for the data list and as the prefix of the restoration item
        /// names.
        /// </summary>
        private readonly string _名称;
        /// <summary>
        /// Reads block, base concrete and crushed-stone thickness and the construction-type code
        /// from the view model on each call.
        /// </summary>
        private readonly Func<陥没調査断面ViewModel, (string ブロック厚, string 基礎Co厚, string 砕石厚, int ブロック施工タイプ)> _厚;
        private readonly CommonConst.計算Key _設置工Key;
        private readonly Func<陥没調査断面ViewModel, 単価EntityDataModel> _設置工単価;
        private readonly CommonConst.計算Key _材料Key;
        private readonly Func<陥没調査断面ViewModel, 単価EntityDataModel> _材料単価;

        protected 陥没調査ブロック系計算Service(string 名称,
            Func<陥没調査断面ViewModel, (string, string, string, int)> 厚,
            CommonConst.計算Key 設置工Key, Func<陥没調査断面ViewModel, 単価EntityDataModel> 設置工単価,
            CommonConst.計算Key 材料Key, Func<陥没調査断面ViewModel, 単価EntityDataModel> 材料単価)
        {
            _名称 = 名称;
            _厚 = 厚;
            _設置工Key = 設置工Key;
            _設置工単価 = 設置工単価;
            _材料Key = 材料Key;
            _材料単価 = 材料単価;
        }

        public T 計算諸元作成(string 基本_掘削幅, 陥没調査断面ViewModel 断面vm)
        {
            var 厚 = _厚(断面vm);
            return ブロック系_計算諸元作成<T>(基本_掘削幅, 断面vm, 厚.ブロック厚, 厚.基礎Co厚, 厚.砕石厚, 厚.ブロック施工タイプ);
        }

        public List<計算諸元> 計算諸元List作成(陥没調査断面ViewModel data, T 計算諸元)
        {
            return ブロック系_計算諸元List作成(計算諸元, _名称);
        }

        public List<復旧> 復旧List作成(陥没調査断面ViewModel item, T 計算諸元)
        {
            // The installation price is fetched at once on every call, while the material lookup
            // is deferred to the helper. The item names become, for example, "歩道止石設置" and
            // "歩道止石材料".
            return ブロック系_復旧List作成(item, 計算諸元,
                _設置工Key, $"{_名称}設置", _設置工単価(item),
                _材料Key, $"{_名称}材料", () => _材料単価(item));
        }
    }
}
