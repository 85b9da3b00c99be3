/*
 * Carries the paving-tally calculation results: one 舗装集計計算DataModel per entry in 計算DataList, plus
 * settled 工種データ values keyed by type name, string key, 計算Key and quantity text.
 */
using System;
using System.Collections.Generic;

using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using static 精算システム_維持補修.Const.CommonConst;
using unvell.ReoGrid.Formula;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計計算実行
{
    [Serializable()]
    public class 舗装集計計算実行ViewModel : BaseViewModel
    {
        /// <summary>
        /// Has no initialiser, so it is null until assigned.
        /// </summary>
        public List<舗装集計計算DataModel> 計算DataList { get; set; }

        /// <summary>
        ///舗装集計清算値
        /// </summary>
        public Dictionary<(string TypeName, string key, 計算Key key2, string Qty), 工種データ> 舗装集計清算値 { get; set; }
            = new Dictionary<(string TypeName, string key, 計算Key key2, string Qty), 工種データ>();
    }
}
