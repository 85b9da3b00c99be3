/*
 * Plain data holders for picking a unit price: the view model carries the 単価区分 master rows, and
 * 単価選択DTO bundles one chosen price, its category and a quantity.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Model.EntityDataModel.Master;

namespace 精算システム_維持補修.Model.ViewModel.単価の選択
{
    /// <summary>
    /// 単価の選択ViewModel
    /// </summary>
    public class 単価の選択ViewModel :BaseViewModel
    {
        /// <summary>
        /// 単価区分マスター
        /// </summary>
        public List<単価区分EntityDataModel> 単価区分List { get; set; }
    }

    public class 単価選択DTO
    {
        public 単価EntityDataModel 単価edm { get; set; }

        public 単価区分EntityDataModel 単価区分edm { get; set; }

        public string 施工区分 { get; set; }

        public string 単価区分 { get; set; }

        /// <summary>
        /// Quantity is kept as text and is not parsed here.
        /// </summary>
        public string 数量 { get; set; }
    }
}
