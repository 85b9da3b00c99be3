using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.陥没調査計算実行
{
    /// <summary>
    /// 陥没調査全体計算ViewModel
    /// </summary>
    [Serializable]
    public class 陥没調査全体計算ViewModel
    {
        /// <summary>
        /// 山留工リスト　カメラ室内構築工 をここから抽出する
        /// </summary>
        public List<山留工> 山留工List { get; set; }

        /// <summary>
        /// 材料リスト　カメラ室内構築工 をここから抽出する
        /// </summary>
        public List<材料> 材料List { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 陥没調査全体計算ViewModel()
        {
            // Both lists start empty, so after construction they are never null, even when a file
            // has no such entries.
            山留工List = new List<山留工>();
            材料List = new List<材料>();
        }

        /// <summary>
        /// Raw cell values of the sheet; unlike the lists, this stays null until it is set.
        /// </summary>
        public object[,] SheetData { get; set; }
    }
}
