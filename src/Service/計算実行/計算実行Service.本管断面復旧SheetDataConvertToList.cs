/*
 * Splits the tagged data gathered from a sheet's view model into one strongly typed list per
 * calculation type, and replaces each of those lists on the view model. Each method calls
 * CollectTag once on vm.SheetData. It then filters the result by an exact TypeName string and
 * casts each matching Data to that list's element type. A tag whose TypeName matches none of the
 * strings is left out of every list. The two methods share only CollectTag and run independently.
 */
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using Dapper;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace 精算システム_維持補修.Service.計算実行 {
    public partial class 計算実行Service : BaseService {

        /// <summary>
        /// Builds every 本管断面 list from vm.SheetData, and each assignment enumerates collectTagData
        /// again. A type with no matching tags ends up as an empty list, not null.
        /// </summary>
        public void 本管断面SheetDataConvertToList(Model.ViewModel.計算実行.本管断面計算ViewModel vm) {
            var collectTagData = CollectTag(vm.SheetData);
            // A tag whose TypeName does not match its actual runtime type throws
            // InvalidCastException when ToList runs.
            vm.計算諸元List = collectTagData.Where(a => a.Data.TypeName.Equals("計算諸元")).Select(a => (Model.ViewModel.計算実行.タイプ.計算諸元)a.Data).ToList();
            // Equals here is an ordinal, case-sensitive match. A tag whose Data or TypeName is
            // null throws NullReferenceException in any of these filters.
            vm.L形側溝設置工List = collectTagData.Where(a => a.Data.TypeName.Equals("L形側溝設置工")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.L形側溝設置工)a.Data).ToList();
            vm.アスコン等処分工List = collectTagData.Where(a => a.Data.TypeName.Equals("アスコン等処分工")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.アスコン等処分工)a.Data).ToList();
            vm.コンクリートこわし工List = collectTagData.Where(a => a.Data.TypeName.Equals("コンクリートこわし工")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.コンクリートこわし工)a.Data).ToList();
            vm.桝接続工List = collectTagData.Where(a => a.Data.TypeName.Equals("桝接続工")).Select(a => (Model.ViewModel.計算実行.タイプ.桝接続工)a.Data).ToList();
            // Filter strings follow the tag's TypeName, not the property name. Here 掘削工_路盤掘削_砕石
            // feeds 掘削工_路盤_砕石_掘削List, and the 遮断砂 and 斜め切断 lines below differ in the same way.
            vm.掘削工_路盤_砕石_掘削List = collectTagData.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_砕石")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_砕石)a.Data).ToList();
            vm.掘削工_路盤_遮断砂_掘削List = collectTagData.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_遮断砂")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.掘削工_路盤掘削_遮断砂)a.Data).ToList();
            vm.掘削工_路床掘削List = collectTagData.Where(a => a.Data.TypeName.Equals("掘削工_路床掘削")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.掘削工_路床掘削)a.Data).ToList();
            vm.復旧List = collectTagData.Where(a => a.Data.TypeName.Equals("復旧")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.復旧)a.Data).ToList();
            vm.舗装版切断工List = collectTagData.Where(a => a.Data.TypeName.Equals("舗装版切断工")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.舗装版切断工)a.Data).ToList();
            vm.舗装版切断工_斜め切断工List = collectTagData.Where(a => a.Data.TypeName.Equals("舗装版切断工_斜め切断")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.舗装版切断工_斜め切断)a.Data).ToList();
            vm.舗装版破砕工List = collectTagData.Where(a => a.Data.TypeName.Equals("舗装版破砕工")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.舗装版破砕工)a.Data).ToList();
            vm.埋戻工List = collectTagData.Where(a => a.Data.TypeName.Equals("埋戻工")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.埋戻工)a.Data).ToList();
            vm.客土埋戻工List = collectTagData.Where(a => a.Data.TypeName.Equals("客土埋戻工")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.客土埋戻工)a.Data).ToList();
            vm.客土掘削工List = collectTagData.Where(a => a.Data.TypeName.Equals("客土掘削工")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.客土掘削工)a.Data).ToList();
            vm.管撤去List = collectTagData.Where(a => a.Data.TypeName.Equals("管撤去")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.管撤去)a.Data).ToList();
            vm.管布設List = collectTagData.Where(a => a.Data.TypeName.Equals("管布設")).Select(a => (Model.ViewModel.計算実行.タイプ.断面.管布設)a.Data).ToList();
        }


        /// <summary>
        /// Follows the same pattern for the 復旧 sheet but fills only three lists. The 材料 type is
        /// taken from the タイプ namespace rather than タイプ.復旧.
        /// </summary>
        public void 復旧SheetDataConvertToList(Model.ViewModel.計算実行.復旧計算ViewModel vm) {
            var collectTagData = CollectTag(vm.SheetData);
            vm.仮復旧List = collectTagData.Where(a => a.Data.TypeName.Equals("仮復旧")).Select(a => (Model.ViewModel.計算実行.タイプ.復旧.仮復旧)a.Data).ToList();
            vm.即日復旧List = collectTagData.Where(a => a.Data.TypeName.Equals("即日復旧")).Select(a => (Model.ViewModel.計算実行.タイプ.復旧.即日復旧)a.Data).ToList();
            vm.材料List = collectTagData.Where(a => a.Data.TypeName.Equals("材料")).Select(a => (Model.ViewModel.計算実行.タイプ.材料)a.Data).ToList();
        }
    }
}
