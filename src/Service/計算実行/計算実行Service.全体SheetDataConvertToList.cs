/*
 * Splits the tagged cell data of a calculation view model's sheet into one typed list per
 * work-item kind. Each method first passes the sheet data through CollectTag, then filters the
 * result by the exact TypeName string and casts each matching Data object to its model class.
 * Every list property is replaced by a new list on each call, so earlier contents are discarded.
 * The 山留工 and 材料 types are shared by both sheets.
 */
using System.Linq;
using unvell.ReoGrid;
using unvell.ReoGrid.Data;
using unvell.ReoGrid.Drawing.Shapes;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Logs;
using unvell.ReoGrid.Print;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.桝全体;

namespace 精算システム_維持補修.Service.計算実行
{
    public partial class 計算実行Service:BaseService
    {
        /// <summary>
        /// Fills the six lists of the attachment-pipe sheet. An entry whose TypeName matches none
        /// of the six strings is silently left out of every list.
        /// </summary>
        public void 取付管全体SheetDataConvertToList(Model.ViewModel.計算実行.取付管全体計算ViewModel vm)
        {

            var SheetData = CollectTag(vm.SheetData);

            // The string comparison is exact and case-sensitive. If a Data object carries this
            // TypeName but is not of the cast type, the cast throws InvalidCastException.
            vm.取付管占有延長List = SheetData.Where(a => a.Data.TypeName.Equals("取付管占有延長")).Select(a => (Model.ViewModel.計算実行.タイプ.取付管全体.取付管占有延長)a.Data).ToList();
            vm.既設取付管CoこわしList = SheetData.Where(a => a.Data.TypeName.Equals("既設取付管Coこわし")).Select(a => (Model.ViewModel.計算実行.タイプ.取付管全体.既設取付管Coこわし)a.Data).ToList();
            vm.取付管布設工List = SheetData.Where(a => a.Data.TypeName.Equals("取付管布設工")).Select(a => (Model.ViewModel.計算実行.タイプ.取付管全体.取付管布設工)a.Data).ToList();
            vm.山留工List = SheetData.Where(a => a.Data.TypeName.Equals("山留工")).Select(a => (Model.ViewModel.計算実行.タイプ.山留工)a.Data).ToList();
            vm.桝接続工List = SheetData.Where(a => a.Data.TypeName.Equals("桝接続工")).Select(a => (Model.ViewModel.計算実行.タイプ.桝接続工)a.Data).ToList();
            vm.材料List = SheetData.Where(a => a.Data.TypeName.Equals("材料")).Select(a => (Model.ViewModel.計算実行.タイプ.材料)a.Data).ToList();
        }

        /// <summary>
        /// Fills the seven lists of the main-pipe sheet in the same way. Each list keeps the order
        /// in which its items come out of CollectTag.
        /// </summary>
        public void 本管全体SheetDataConvertToList(Model.ViewModel.計算実行.本管全体計算ViewModel vm)
        {

            var SheetData = CollectTag(vm.SheetData);

            vm.本管補修延長List = SheetData.Where(a => a.Data.TypeName.Equals("本管補修延長")).Select(a => (Model.ViewModel.計算実行.タイプ.本管全体.本管補修延長)a.Data).ToList();
            vm.既設本管CoこわしList = SheetData.Where(a => a.Data.TypeName.Equals("既設本管Coこわし")).Select(a => (Model.ViewModel.計算実行.タイプ.本管全体.既設本管Coこわし)a.Data).ToList();
            vm.本管基礎掘削List = SheetData.Where(a => a.Data.TypeName.Equals("本管基礎掘削")).Select(a => (Model.ViewModel.計算実行.タイプ.本管全体.本管基礎掘削)a.Data).ToList();
            vm.本管基礎工List = SheetData.Where(a => a.Data.TypeName.Equals("本管基礎工")).Select(a => (Model.ViewModel.計算実行.タイプ.本管全体.本管基礎工)a.Data).ToList();
            vm.本管布設工List = SheetData.Where(a => a.Data.TypeName.Equals("本管布設工")).Select(a => (Model.ViewModel.計算実行.タイプ.本管全体.本管布設工)a.Data).ToList();
            vm.山留工List = SheetData.Where(a => a.Data.TypeName.Equals("山留工")).Select(a => (Model.ViewModel.計算実行.タイプ.山留工)a.Data).ToList();
            vm.材料List = SheetData.Where(a => a.Data.TypeName.Equals("材料")).Select(a => (Model.ViewModel.計算実行.タイプ.材料)a.Data).ToList();
        }
    }
}
