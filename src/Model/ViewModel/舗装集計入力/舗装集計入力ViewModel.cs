/*
 * Holds one paving-tally input screen's state: a remark, the rows written to the database, and the
 * calculation-run view model carried alongside them.
 */
using System;
using System.Collections.Generic;

using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計入力
{
    [Serializable()]
    public class 舗装集計入力ViewModel
    {

        /// <summary>
        /// 備考
        /// </summary>
        public string 備考 { get; set; }

        /// <summary>
        /// DBに出力する情報
        /// </summary>
        public List<舗装集計入力DataModel> 舗装集計入力DataModelList { get; set; } = new List<舗装集計入力DataModel>();

        public 舗装集計計算実行ViewModel 舗装集計計算実行vm { get; set; }
    }
}
