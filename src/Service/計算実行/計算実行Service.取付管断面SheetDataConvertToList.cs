/*
 * Splits the tagged cells of a 取付管断面 calculation sheet into one typed list per work item on the
 * view model. 取付管断面SheetDataConvertToList gathers the tags with CollectTag, then for each kind
 * filters by the tag data's TypeName string and casts the data to the matching class.
 */
using System;
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using unvell.ReoGrid;

namespace 精算システム_維持補修.Service.計算実行 {
    public partial class 計算実行Service : BaseService {
        /// <summary>
        /// Every list property is overwritten with a new list, which is empty when no tag of that
        /// kind exists. Tags whose TypeName matches none of the strings below are dropped, and each
        /// list keeps the order returned by CollectTag.
        /// </summary>
        public void 取付管断面SheetDataConvertToList(取付管断面計算ViewModel vm) {
            var list = CollectTag(vm.SheetData);
            // TypeName is compared by exact, case-sensitive Equals, and the cast throws
            // InvalidCastException if a tag's data is not actually of the named class.
            vm.計算諸元List = list.Where(a => a.Data.TypeName.Equals("計算諸元"))
                .Select(a => (計算諸元)a.Data).ToList();
            vm.L形側溝設置工List = list.Where(a => a.Data.TypeName.Equals("L形側溝設置工"))
                .Select(a => (L形側溝設置工)a.Data).ToList();
            vm.アスコン等処分工List = list.Where(a => a.Data.TypeName.Equals("アスコン等処分工"))
                .Select(a => (アスコン等処分工)a.Data).ToList();
            vm.コンクリートこわし工List = list.Where(a => a.Data.TypeName.Equals("コンクリートこわし工"))
                .Select(a => (コンクリートこわし工)a.Data).ToList();
            vm.桝接続工List = list.Where(a => a.Data.TypeName.Equals("桝接続工"))
                .Select(a => (桝接続工)a.Data).ToList();
            // The filter string is the data class name, not the list property name: 掘削工_路盤掘削_砕石
            // fills 掘削工_路盤_砕石_掘削List, and 舗装版切断工_斜め切断 likewise fills 舗装版切断工_斜め切断工List.
            vm.掘削工_路盤_砕石_掘削List = list.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_砕石"))
                .Select(a => (掘削工_路盤掘削_砕石)a.Data).ToList();
            vm.掘削工_路盤_遮断砂_掘削List = list.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_遮断砂"))
                .Select(a => (掘削工_路盤掘削_遮断砂)a.Data).ToList();
            vm.掘削工_路床掘削List = list.Where(a => a.Data.TypeName.Equals("掘削工_路床掘削"))
                .Select(a => (掘削工_路床掘削)a.Data).ToList();
            vm.復旧List = list.Where(a => a.Data.TypeName.Equals("復旧"))
                .Select(a => (復旧)a.Data).ToList();
            vm.舗装版切断工List = list.Where(a => a.Data.TypeName.Equals("舗装版切断工"))
                .Select(a => (舗装版切断工)a.Data).ToList();
            vm.舗装版切断工_斜め切断工List = list.Where(a => a.Data.TypeName.Equals("舗装版切断工_斜め切断"))
                .Select(a => (舗装版切断工_斜め切断)a.Data).ToList();
            vm.舗装版破砕工List = list.Where(a => a.Data.TypeName.Equals("舗装版破砕工"))
                .Select(a => (舗装版破砕工)a.Data).ToList();
            vm.埋戻工List = list.Where(a => a.Data.TypeName.Equals("埋戻工"))
                .Select(a => (埋戻工)a.Data).ToList();
            vm.客土埋戻工List = list.Where(a => a.Data.TypeName.Equals("客土埋戻工"))
                .Select(a => (客土埋戻工)a.Data).ToList();
            vm.客土掘削工List = list.Where(a => a.Data.TypeName.Equals("客土掘削工"))
                .Select(a => (客土掘削工)a.Data).ToList();
        }
    }
}
