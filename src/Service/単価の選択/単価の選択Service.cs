/*
 * Builds the unit-price selection view model and picks which cached unit-price categories it
 * offers, based on the display type.
 */
using System;
using System.Data;
using System.Linq;
using 精算システム_維持補修.Dao.Master;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.ViewModel.単価の選択;

namespace 精算システム_維持補修.Service.単価の選択
{
    public class 単価の選択Service : BaseService
    {
        public 単価の選択ViewModel CreateViewModel(Form16単価の選択.表示タイプ type)
        {
            // ALL offers every cached 単価区分. Any other type gets a new list holding only the
            // entries whose 分類 is "2" or "3".
            return new 単価の選択ViewModel
            {
                単価区分List = type.Equals(Form16単価の選択.表示タイプ.ALL) ? CacheDataStore.単価区分List : CacheDataStore.単価区分List.Where(a => a.分類 == "2" || a.分類 == "3").ToList()
            };
        }
    }
}
