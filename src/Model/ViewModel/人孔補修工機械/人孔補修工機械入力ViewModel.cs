/*
 * Wraps a list of 人孔補修工機械入力DataModel inputs and one 人孔補修工機械計算ViewModel on top of BaseViewModel.
 * Both start null until assigned.
 */
using System;
using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.人孔補修工機械
{
    [Serializable]
    public class 人孔補修工機械入力ViewModel : BaseViewModel
    {
        public List<人孔補修工機械入力DataModel> 人孔補修工機械入力DataModel { get; set; }
        public 精算システム_維持補修.Model.ViewModel.人孔補修工機械計算実行.人孔補修工機械計算ViewModel 人孔補修工機械計算vm { get; set; }
    }
}
