using System;
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;

namespace 精算システム_維持補修.Model.ViewModel.桝上部入力
{
    /// <summary>
    /// ます入力VM
    /// </summary>
    [Serializable]
    public class 桝上部入力ViewModel : BaseViewModel
    {
        /// <summary>
        /// 桝上部入力DataModelのリスト
        /// </summary>
        public List<桝上部入力DataModel> 桝上部入力DataModel { get; set; }

        /// <summary>
        /// 計算実行時パラメータVM
        /// </summary>
        public 桝上部計算ViewModel 計算実行vm { get; set; }
    }

}
