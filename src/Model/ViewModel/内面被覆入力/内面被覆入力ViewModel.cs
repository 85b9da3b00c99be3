/*
 * Holds the 内面被覆 input rows together with, in 集計vm, a matching aggregation view model.
 * [Serializable] lets it take part in 入力ListViewModel.CloneCopy's binary copy.
 */
using System;
using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.内面被覆入力
{
    /// <summary>
    /// 内面被覆入力データ画面用ViewModel
    /// </summary>
    [Serializable]
    public class 内面被覆入力ViewModel : BaseViewModel
    {
        public List<内面被覆入力DataModel> 内面被覆入力DataModel { get; set; }

        /// <summary>
        /// 内面被覆入力DataModel のviewmodel
        /// </summary>
        public 内面被覆集計.内面被覆集計ViewModel 集計vm { get; set; }

    }
}
