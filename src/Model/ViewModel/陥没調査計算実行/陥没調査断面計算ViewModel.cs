using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;

namespace 精算システム_維持補修.Model.ViewModel.陥没調査計算実行
{
    /// <summary>
    /// 陥没調査断面計算ViewModel
    /// </summary>
    [Serializable]
    public class 陥没調査断面計算ViewModel : BaseViewModel
    {
        /// <summary>
        /// Identifies this cross-section among the 断面計算 entries of one survey.
        /// </summary>
        public string 陥没調査断面ID { get; set; }

        /// <summary>
        /// 取付管_路面状況
        /// </summary>
        public CommonConst.取付管_路面状況 路面状況 { get; set; }

        /// <summary>
        /// 計算諸元List
        /// </summary>
        public List<計算諸元> 計算諸元List { get; set; }

        /// <summary>
        /// L形側溝設置工リスト
        /// </summary>
        public List<L形側溝設置工> L形側溝設置工List { get; set; }

        /// <summary>
        /// アスコン等処理工リスト
        /// </summary>
        public List<アスコン等処分工> アスコン等処分工List { get; set; }

        /// <summary>
        /// コンクリートこわし工リスト
        /// </summary>
        public List<コンクリートこわし工> コンクリートこわし工List { get; set; }

        /// <summary>
        /// 桝接続工リスト
        /// </summary>
        public List<桝接続工> 桝接続工List { get; set; }

        /// <summary>
        /// 掘削工_路盤_砕石_掘削List
        /// </summary>
        public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List { get; set; }

        /// <summary>
        /// 掘削工_路盤_遮断砂_掘削List
        /// </summary>
        public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List { get; set; }

        /// <summary>
        /// 掘削工_路床掘削List
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List { get; set; }

        /// <summary>
        /// 復旧_路床List
        /// </summary>
        public List<復旧> 復旧List { get; set; }

        /// <summary>
        /// 舗装版切断_チェックボタン全てにチェックが入っていないと計算しない 充当工法の補足よりチェックボタン追加2020年1月14日
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List { get; set; }

        /// <summary>
        /// 舗装版切断_斜め切断
        /// </summary>
        public List<舗装版切断工_斜め切断> 舗装版切断工_斜め切断工List { get; set; }

        /// <summary>
        /// 舗装版破砕_アスファルト
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List { get; set; }

        /// <summary>
        /// 埋戻工　国交省単価と当社単価で選択肢が狭いため追加
        /// </summary>
        public List<埋戻工> 埋戻工List { get; set; }

        /// <summary>
        /// 客土埋戻工
        /// </summary>
        public List<客土埋戻工> 客土埋戻工List { get; set; }

        /// <summary>
        /// 客土掘削
        /// </summary>
        public List<客土掘削工> 客土掘削工List { get; set; }

        /// <summary>
        /// Raw cell values for this section's sheet; this class's constructor does not set it, so
        /// it stays null until assigned.
        /// </summary>
        public object[,] SheetData { get; set; }
    }
}
