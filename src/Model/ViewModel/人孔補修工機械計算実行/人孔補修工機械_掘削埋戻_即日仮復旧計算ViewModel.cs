/*
 * Two serializable data holders with no logic. The view model bundles a record ID, a restoration
 * method code, lists of parameter, section and material rows, and a 2D SheetData grid, while the
 * second class carries four decimal measurements.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;

namespace 精算システム_維持補修.Model.ViewModel.人孔補修工機械計算実行
{
    [Serializable]
    public class 人孔補修工機械_掘削埋戻_即日仮復旧計算ViewModel : BaseViewModel
    {
        public string 人孔補修工機械ID { get; set; }
        public int 復旧方法CODE { get; set; }
        public List<計算諸元> 計算諸元List { get; set; }

        // 断面計算実行TBL
        public List<舗装版破砕工> 舗装版破砕工List { get; set; }
        public List<人孔材料Coこわし> 人孔材料CoこわしList { get; set; }
        public List<復旧> 復旧List { get; set; }
        public List<人孔内部補修> 人孔内部補修List { get; set; }   // 新規(2024/04/01)

        // 材料計算実行TBL
        public List<材料> 材料List { get; set; }

        // スプレッド拡張対応
        public object[,] SheetData { get; set; }
    }

    /// <summary>
    /// This is not the element type of 計算諸元List above, which uses the separately imported 計算諸元
    /// type; all four values are 0 until set.
    /// </summary>
    [Serializable]
    public class 人孔補修工機械計算_計算諸元
    {
        public decimal 施工径 { get; set; }
        public decimal 施工面積 { get; set; }
        public decimal 舗装版破砕面積 { get; set; }

        // 2024/04/03 追加
        // 【単価組み合わせ:施工区分関連】
        public decimal 既設口環_鉄枠面積 { get; set; }
    }
}
