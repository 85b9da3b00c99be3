using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;

namespace 精算システム_維持補修.Model.ViewModel.桝上部計算実行
{
    /// <summary>
    /// ます計算実行VM
    /// </summary>
    [Serializable]
    public class 桝上部計算実行_本復旧ViewModel : BaseViewModel
    {
        /// <summary> 計算諸元List </summary>
        public List<計算諸元> 計算諸元List { get; set; }
        /// <summary> 舗装版切断工List </summary>
        public List<舗装版切断工> 舗装版切断工List { get; set; }
        /// <summary> 舗装版切断工_斜め切断List </summary>
        public List<舗装版切断工_斜め切断> 舗装版切断工_斜め切断工List { get; set; }
        /// <summary> 仮復旧部_舗装版破砕工List </summary>
        public List<仮復旧部_舗装版破砕工> 仮復旧部_舗装版破砕工List { get; set; }
        /// <summary> 影響範囲部_舗装版破砕工List </summary>
        public List<影響範囲部_舗装版破砕工> 影響範囲部_舗装版破砕工List { get; set; }
        /// <summary> 路盤砕石掘削List </summary>
        public List<掘削工_路盤掘削_砕石> 路盤砕石掘削List { get; set; }
        /// <summary> 舗装復旧List </summary>
        public List<復旧> 舗装復旧List { get; set; }
        /// <summary> 材料List </summary>
        public List<材料> 材料List { get; set; }
        /// <summary> SheetData </summary>
        public object[,] SheetData { get; set; }
    }
}
