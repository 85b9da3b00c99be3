using System;
using System.Collections.Generic;

using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using unvell.ReoGrid.Formula;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計計算実行
{
    /// <summary>
    /// Results of one pavement-total input: one list for each work item, plus the raw sheet values.
    /// </summary>
    [Serializable()]
    public class 舗装集計計算DataModel : BaseViewModel
    {

        /// <summary>
        /// 舗装集計入力ID
        /// </summary>
        public string 舗装集計入力ID { get; set; }
        
        /// <summary>
        /// 計算諸元
        /// </summary>
        public List<計算諸元> 計算諸元List { get; set; }

        /// <summary>
        /// 舗装版切断工
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List { get; set; }

        /// <summary>
        /// 仮復旧部 舗装版破砕工
        /// </summary>
        public List<仮復旧部_舗装版破砕工> 仮復旧部_舗装版破砕工List { get; set; }

        /// <summary>
        /// 仮復旧部 掘削工 路盤掘削 砕石
        /// </summary>
        public List<仮復旧部_掘削工_路盤掘削_砕石> 仮復旧部_掘削工_路盤_砕石_掘削List { get; set; }

        /// <summary>
        /// 影響範囲部 舗装版破砕工
        /// </summary>
        public List<影響範囲部_舗装版破砕工> 影響範囲部_舗装版破砕工List { get; set; }

        /// <summary>
        /// 影響範囲部 掘削工 路盤掘削 砕石
        /// </summary>
        public List<影響範囲部_掘削工_路盤掘削_砕石> 影響範囲部_掘削工_路盤_砕石List { get; set; }

        /// <summary>
        /// 影響範囲部 掘削工 路盤掘削 遮断砂
        /// </summary>
        public List<影響範囲部_掘削工_路盤掘削_遮断砂> 影響範囲部_掘削工_路盤_遮断砂List { get; set; }

        /// <summary>
        /// 街きょ面積
        /// </summary>
        public List<街きょ> 街きょ面積List { get; set; }

        /// <summary>
        /// 舗装復旧
        /// </summary>
        public List<舗装復旧> 舗装復旧List { get; set; }

        /// <summary>
        /// 関連補修工事
        /// </summary>
        public List<関連補修工事> 関連補修工事List { get; set; }

        /// <summary>
        /// 追加工種
        /// </summary>
        public List<追加工種> 追加工種List { get; set; }

        /// <summary>
        /// 試算表用
        /// </summary>
        public List<試算表用計算諸元> 試算表用計算諸元List { get; set; }= new List<試算表用計算諸元>();

        /// <summary>
        /// Raw cell values of the sheet, indexed by row and column.
        /// </summary>
        public object[,] SheetData { get; set; }

    }
}
