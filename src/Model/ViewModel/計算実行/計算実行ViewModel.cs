/*
 * Holds the state of one calculation run: two settled-value dictionaries and the per-part
 * calculation view models for 桝, 取付管, 本管 and 復旧. Each whole-part model for 桝, 取付管 and 本管 is paired
 * with a list of per-section models.
 */
using System;
using System.Collections.Generic;
using unvell.ReoGrid;

using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using static 精算システム_維持補修.Const.CommonConst;
using unvell.ReoGrid.Formula;
using 精算システム_維持補修.Const;

namespace 精算システム_維持補修.Model.ViewModel.計算実行
{
    /// <summary>
    /// Both dictionaries start empty and use value-tuple keys compared field by field, so equal
    /// TypeName, key and code values reach the same 工種データ. Dictionary.Add with an existing key
    /// throws, while the indexer overwrites the entry. The sub-view-models and lists have no
    /// initialiser and are null until assigned.
    /// </summary>
    [Serializable()]
    public class 計算実行ViewModel : BaseViewModel
    {
        /// <summary>
        ///清算値
        /// </summary>
        public Dictionary<(string TypeName, 計算Key key, string CivilCode), タイプ.工種データ> 清算値 { get; set; }
            = new Dictionary<(string TypeName, 計算Key key, string CivilCode), タイプ.工種データ>();

        /// <summary>
        ///復旧清算値
        /// </summary>
        public Dictionary<(string TypeName, string key, int Qty), タイプ.工種データ> 復旧_清算値 { get; set; }
            = new Dictionary<(string TypeName, string key, int Qty), タイプ.工種データ>();


        /// <summary>
        /// 桝全体計算VM
        /// </summary>
        public 桝全体計算ViewModel 桝全体計算vm { get; set; }

        /// <summary>
        /// 桝断面計算VM
        /// </summary>
        public List<桝断面計算ViewModel> 桝断面計算vmList { get; set; }

        /// <summary>
        /// 取付管全体計算VM
        /// </summary>
        public 取付管全体計算ViewModel 取付管全体計算vm { get; set; }

        /// <summary>
        /// 取付管断面計算VM
        /// </summary>
        public List<取付管断面計算ViewModel> 取付管断面計算vmList { get; set; }

        /// <summary>
        /// 本管全体計算VM
        /// </summary>
        public 本管全体計算ViewModel 本管全体計算vm { get; set; }

        /// <summary>
        /// 本管断面計算VM
        /// </summary>
        public List<本管断面計算ViewModel> 本管断面計算vmList { get; set; }

        /// <summary>
        /// 復旧計算VM
        /// </summary>
        public 復旧計算ViewModel 復旧計算vm { get; set; }
    }
}
