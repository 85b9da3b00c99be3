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
    public class 桝上部計算実行_即日仮復旧ViewModel : BaseViewModel
    {
        /// <summary> 復旧方法CODE </summary>
        public int 復旧方法CODE { get; set; }
        /// <summary> 計算諸元List </summary>
        public List<計算諸元> 計算諸元List { get; set; }
        /// <summary> 掘削工_路盤掘削_砕石List </summary>
        public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List { get; set; }
        /// <summary> 掘削工_路盤掘削_遮断砂List </summary>
        public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List { get; set; }
        /// <summary> 掘削工_路床掘削List </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List { get; set; }
        /// <summary> 計算表用_掘削工_路床掘削List </summary>
        public List<掘削工_路床掘削> 計算表用_掘削工_路床掘削List { get; set; }
        /// <summary> 復旧List </summary>
        public List<復旧> 復旧List { get; set; }
        /// <summary> 舗装版切断工List </summary>
        public List<舗装版切断工> 舗装版切断工List { get; set; }
        /// <summary> 舗装版切断工_斜め切断List </summary>
        public List<舗装版切断工_斜め切断> 舗装版切断工_斜め切断工List { get; set; }
        /// <summary> 舗装版破砕工List </summary>
        public List<舗装版破砕工> 舗装版破砕工List { get; set; }
        /// <summary> 埋戻工List </summary>
        public List<埋戻工> 埋戻工List { get; set; }
        /// <summary> 計算表用_埋戻工List </summary>
        public List<埋戻工> 計算表用_埋戻工List { get; set; }
        /// <summary> SheetData </summary>
        public object[,] SheetData { get; set; }
        /// <summary> 桝材料Coこわし </summary>
        public List<桝こわし> 桝材料CoこわしList { get; set; }
        /// <summary> 仮復旧List </summary>
        public List<仮復旧> 仮復旧List { get; set; }
        /// <summary> 材料List </summary>
        public List<材料> 材料List { get; set; }
    }
}
