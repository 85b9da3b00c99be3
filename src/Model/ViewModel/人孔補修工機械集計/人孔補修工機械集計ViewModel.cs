/*
 * Row and list holders for a machine manhole repair summary: each row carries unit-price identity
 * strings, a list of quantity strings with a string total, and category strings.
 */
using System.Collections.Generic;

namespace 精算システム_維持補修.Model.ViewModel.人孔補修工機械集計
{
    public class 人孔補修工機械集計DataModel
    {
        // ------------------<<  人孔補修工機械集計TBL  >>------------------
        // 単価マスタjoin時に記載。TBLには紐付かない
        public string 単価コード { get; set; }
        public string 工種 { get; set; }
        public string 形状 { get; set; }
        public string 単位 { get; set; }

        // 人孔補修工機械入力TBL
        public List<string> 数量 { get; set; }
        /// <summary>
        /// The total is a separate string; nothing here derives it from the 数量 list.
        /// </summary>
        public string 合計 { get; set; }

        // 機械工法TBL join時に記載。TBLには紐付かない
        public string 単価区分 { get; set; }
        public string 施工区分 { get; set; }

    }

    public class 人孔補修工機械集計ViewModel : BaseViewModel
    {
        public List<人孔補修工機械集計DataModel> 集計DataModelList { get; set; }
    }
}
